/*
 * Supplies the DTAPKConfig table to the generic TableReader base. It names the .bytes asset, reads
 * the FlatBuffers list root from its buffer, and exposes the row count, the row at index i and
 * each row's Id as the key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTAPKConfig
/// 描述: 数据表
/// </summary>
public class DTAPKConfigTableReader : TableReader<GameConfig.DTAPKConfig, GameConfig.DTAPKConfigList, DTAPKConfigTableReader>
{
    /// <summary>
    /// Fixed asset path for the serialized table; moving or renaming the asset means changing this
    /// string.
    /// </summary>
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTAPKConfig.bytes"; }
    }

    protected override GameConfig.DTAPKConfig? GetData(GameConfig.DTAPKConfigList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTAPKConfigList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTAPKConfig data)
    {
        return data.Id;
    }

    protected override GameConfig.DTAPKConfigList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTAPKConfigList.GetRootAsDTAPKConfigList(byteBuffer);
    }
}
