/*
 * Feeds the DTUIFormData table into the shared TableReader base. It names the serialized .bytes
 * asset, reads the FlatBuffers list root from the buffer, and reports the row count, the row at
 * index i and each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTUIFormData
/// 描述: 数据表
/// </summary>
public class DTUIFormDataTableReader : TableReader<GameConfig.DTUIFormData, GameConfig.DTUIFormDataList, DTUIFormDataTableReader>
{
    /// <summary>
    /// Fixed asset path of the UI form table; it must match the .bytes file under DataTables.
    /// </summary>
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTUIFormData.bytes"; }
    }

    protected override GameConfig.DTUIFormData? GetData(GameConfig.DTUIFormDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTUIFormDataList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTUIFormData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTUIFormDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTUIFormDataList.GetRootAsDTUIFormDataList(byteBuffer);
    }
}
