/*
 * Connects the DTActivityConfig table to the shared TableReader base. It gives the asset path of
 * the FlatBuffers bytes, reads the list root from the buffer, and reports the row count, the row
 * at index i and each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTActivityConfig
/// 描述: 数据表
/// </summary>
public class DTActivityConfigTableReader : TableReader<GameConfig.DTActivityConfig, GameConfig.DTActivityConfigList, DTActivityConfigTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTActivityConfig.bytes"; }
    }

    protected override GameConfig.DTActivityConfig? GetData(GameConfig.DTActivityConfigList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTActivityConfigList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Rows are keyed by their unsigned Id field, so Ids in the exported table identify activities.
    /// </summary>
    protected override uint GetKey(GameConfig.DTActivityConfig data)
    {
        return data.Id;
    }

    protected override GameConfig.DTActivityConfigList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTActivityConfigList.GetRootAsDTActivityConfigList(byteBuffer);
    }
}
