/*
 * Reads the DTItemExchangeData table through the TableReader base. It gives the path of the
 * serialized bytes, reads the generated FlatBuffers list root from the ByteBuffer, and exposes the
 * row count, the indexed row and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTItemExchangeData
/// 描述: 数据表
/// </summary>
public class DTItemExchangeDataTableReader : TableReader<GameConfig.DTItemExchangeData, GameConfig.DTItemExchangeDataList, DTItemExchangeDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTItemExchangeData.bytes"; }
    }

    protected override GameConfig.DTItemExchangeData? GetData(GameConfig.DTItemExchangeDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTItemExchangeDataList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Each exchange entry is keyed by its unsigned Id column rather than by its index in the list.
    /// </summary>
    protected override uint GetKey(GameConfig.DTItemExchangeData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTItemExchangeDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTItemExchangeDataList.GetRootAsDTItemExchangeDataList(byteBuffer);
    }
}
