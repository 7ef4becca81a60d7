/*
 * Adapts the DTTextDescription table to the TableReader base. It supplies the .bytes asset path,
 * reads the FlatBuffers list root from the ByteBuffer, and exposes the row count, the indexed row
 * and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTTextDescription
/// 描述: 数据表
/// </summary>
public class DTTextDescriptionTableReader : TableReader<GameConfig.DTTextDescription, GameConfig.DTTextDescriptionList, DTTextDescriptionTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTTextDescription.bytes"; }
    }

    protected override GameConfig.DTTextDescription? GetData(GameConfig.DTTextDescriptionList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTTextDescriptionList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Text description rows are keyed by their unsigned Id column, independent of their list
    /// position.
    /// </summary>
    protected override uint GetKey(GameConfig.DTTextDescription data)
    {
        return data.Id;
    }

    protected override GameConfig.DTTextDescriptionList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTTextDescriptionList.GetRootAsDTTextDescriptionList(byteBuffer);
    }
}
