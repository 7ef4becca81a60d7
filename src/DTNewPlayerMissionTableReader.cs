/*
 * Connects the DTNewPlayerMission table to the TableReader base. It names the .bytes asset, reads
 * the generated FlatBuffers list root from the buffer, and reports the number of rows, the row at
 * index i and the Id that keys each row.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTNewPlayerMission
/// 描述: 数据表
/// </summary>
public class DTNewPlayerMissionTableReader : TableReader<GameConfig.DTNewPlayerMission, GameConfig.DTNewPlayerMissionList, DTNewPlayerMissionTableReader>
{
    /// <summary>
    /// Asset path of the binary mission table; renaming the asset means changing this string as
    /// well.
    /// </summary>
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTNewPlayerMission.bytes"; }
    }

    protected override GameConfig.DTNewPlayerMission? GetData(GameConfig.DTNewPlayerMissionList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTNewPlayerMissionList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTNewPlayerMission data)
    {
        return data.Id;
    }

    protected override GameConfig.DTNewPlayerMissionList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTNewPlayerMissionList.GetRootAsDTNewPlayerMissionList(byteBuffer);
    }
}
