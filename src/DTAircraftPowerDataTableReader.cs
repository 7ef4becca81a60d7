/*
 * Feeds the DTAircraftPowerData table into the TableReader base. It names the .bytes asset, reads
 * the generated FlatBuffers list root from the ByteBuffer, and exposes the count, the indexed row
 * and the Id of each row as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTAircraftPowerData
/// 描述: 数据表
/// </summary>
public class DTAircraftPowerDataTableReader : TableReader<GameConfig.DTAircraftPowerData, GameConfig.DTAircraftPowerDataList, DTAircraftPowerDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTAircraftPowerData.bytes"; }
    }

    /// <summary>
    /// The row comes back as a nullable struct from the generated FlatBuffers accessor.
    /// </summary>
    protected override GameConfig.DTAircraftPowerData? GetData(GameConfig.DTAircraftPowerDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTAircraftPowerDataList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTAircraftPowerData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTAircraftPowerDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTAircraftPowerDataList.GetRootAsDTAircraftPowerDataList(byteBuffer);
    }
}
