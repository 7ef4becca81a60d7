/*
 * Feeds the DTGameConfig table into the generic TableReader base. It supplies the .bytes asset
 * path, reads the FlatBuffers list root from the buffer, and reports the row count, the row at
 * index i and each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTGameConfig
/// 描述: 数据表
/// </summary>
public class DTGameConfigTableReader : TableReader<GameConfig.DTGameConfig, GameConfig.DTGameConfigList, DTGameConfigTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTGameConfig.bytes"; }
    }

    /// <summary>
    /// The row comes back as a nullable struct from the generated FlatBuffers list accessor.
    /// </summary>
    protected override GameConfig.DTGameConfig? GetData(GameConfig.DTGameConfigList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTGameConfigList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTGameConfig data)
    {
        return data.Id;
    }

    protected override GameConfig.DTGameConfigList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTGameConfigList.GetRootAsDTGameConfigList(byteBuffer);
    }
}
