/*
 * Supplies the DTMyAircraftData table to the generic TableReader base. It gives the asset path of
 * the serialized bytes, reads the FlatBuffers list root from the ByteBuffer, and exposes the row
 * count, the indexed row and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTMyAircraftData
/// 描述: 数据表
/// </summary>
public class DTMyAircraftDataTableReader : TableReader<GameConfig.DTMyAircraftData, GameConfig.DTMyAircraftDataList, DTMyAircraftDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTMyAircraftData.bytes"; }
    }

    protected override GameConfig.DTMyAircraftData? GetData(GameConfig.DTMyAircraftDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTMyAircraftDataList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Rows of the player's aircraft table are keyed by their unsigned Id column.
    /// </summary>
    protected override uint GetKey(GameConfig.DTMyAircraftData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTMyAircraftDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTMyAircraftDataList.GetRootAsDTMyAircraftDataList(byteBuffer);
    }
}
