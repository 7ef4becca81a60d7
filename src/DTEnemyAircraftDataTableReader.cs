/*
 * Adapts the DTEnemyAircraftData table to the TableReader base. It names the serialized .bytes
 * asset, reads the FlatBuffers list root from the ByteBuffer, and exposes the row count, the
 * indexed row and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTEnemyAircraftData
/// 描述: 数据表
/// </summary>
public class DTEnemyAircraftDataTableReader : TableReader<GameConfig.DTEnemyAircraftData, GameConfig.DTEnemyAircraftDataList, DTEnemyAircraftDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTEnemyAircraftData.bytes"; }
    }

    protected override GameConfig.DTEnemyAircraftData? GetData(GameConfig.DTEnemyAircraftDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTEnemyAircraftDataList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Enemy aircraft rows are keyed by their unsigned Id column, independent of where they sit in
    /// the list.
    /// </summary>
    protected override uint GetKey(GameConfig.DTEnemyAircraftData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTEnemyAircraftDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTEnemyAircraftDataList.GetRootAsDTEnemyAircraftDataList(byteBuffer);
    }
}
