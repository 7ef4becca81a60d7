/*
 * Supplies the DTStoreProductData table to the shared TableReader base. It gives the path of the
 * serialized bytes, reads the generated FlatBuffers list root from the ByteBuffer, and exposes the
 * row count, the indexed row and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTStoreProductData
/// 描述: 数据表
/// </summary>
public class DTStoreProductDataTableReader : TableReader<GameConfig.DTStoreProductData, GameConfig.DTStoreProductDataList, DTStoreProductDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTStoreProductData.bytes"; }
    }

    protected override GameConfig.DTStoreProductData? GetData(GameConfig.DTStoreProductDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTStoreProductDataList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Each store product row is keyed by its unsigned Id column rather than by its index in the
    /// list.
    /// </summary>
    protected override uint GetKey(GameConfig.DTStoreProductData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTStoreProductDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTStoreProductDataList.GetRootAsDTStoreProductDataList(byteBuffer);
    }
}
