/*
 * Connects the DTDailyMission table to the shared TableReader base. It gives the path to the
 * FlatBuffers bytes, reads the list root from the buffer, and reports the row count, the row at
 * index i and each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTDailyMission
/// 描述: 数据表
/// </summary>
public class DTDailyMissionTableReader : TableReader<GameConfig.DTDailyMission, GameConfig.DTDailyMissionList, DTDailyMissionTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTDailyMission.bytes"; }
    }

    protected override GameConfig.DTDailyMission? GetData(GameConfig.DTDailyMissionList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTDailyMissionList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTDailyMission data)
    {
        return data.Id;
    }

    /// <summary>
    /// Reads the table root from the start of the buffer using the generated accessor.
    /// </summary>
    protected override GameConfig.DTDailyMissionList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTDailyMissionList.GetRootAsDTDailyMissionList(byteBuffer);
    }
}
