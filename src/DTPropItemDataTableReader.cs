/*
 * Feeds the DTPropItemData table into the TableReader base. It names the serialized .bytes asset,
 * reads the FlatBuffers list root from the buffer, and reports the row count, the row at index i
 * and each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTPropItemData
/// 描述: 数据表
/// </summary>
public class DTPropItemDataTableReader : TableReader<GameConfig.DTPropItemData, GameConfig.DTPropItemDataList, DTPropItemDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTPropItemData.bytes"; }
    }

    protected override GameConfig.DTPropItemData? GetData(GameConfig.DTPropItemDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTPropItemDataList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Prop item rows are keyed by their unsigned Id column, not by their list position.
    /// </summary>
    protected override uint GetKey(GameConfig.DTPropItemData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTPropItemDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTPropItemDataList.GetRootAsDTPropItemDataList(byteBuffer);
    }
}
