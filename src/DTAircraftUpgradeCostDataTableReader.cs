/*
 * Adapts the DTAircraftUpgradeCostData table to the generic TableReader base. It supplies the
 * asset path of the serialized bytes, reads the FlatBuffers list root from the buffer, and exposes
 * the row count, the indexed row and each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTAircraftUpgradeCostData
/// 描述: 数据表
/// </summary>
public class DTAircraftUpgradeCostDataTableReader : TableReader<GameConfig.DTAircraftUpgradeCostData, GameConfig.DTAircraftUpgradeCostDataList, DTAircraftUpgradeCostDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTAircraftUpgradeCostData.bytes"; }
    }

    protected override GameConfig.DTAircraftUpgradeCostData? GetData(GameConfig.DTAircraftUpgradeCostDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTAircraftUpgradeCostDataList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Each upgrade-cost row is keyed by its own unsigned Id column, not by its position in the
    /// list.
    /// </summary>
    protected override uint GetKey(GameConfig.DTAircraftUpgradeCostData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTAircraftUpgradeCostDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTAircraftUpgradeCostDataList.GetRootAsDTAircraftUpgradeCostDataList(byteBuffer);
    }
}
