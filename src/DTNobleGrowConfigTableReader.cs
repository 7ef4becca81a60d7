/*
 * Adapts the DTNobleGrowConfig table to the shared TableReader base. It supplies the path to the
 * FlatBuffers bytes, reads the list root from the ByteBuffer, and exposes the row count, the
 * indexed row and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTNobleGrowConfig
/// 描述: 数据表
/// </summary>
public class DTNobleGrowConfigTableReader : TableReader<GameConfig.DTNobleGrowConfig, GameConfig.DTNobleGrowConfigList, DTNobleGrowConfigTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTNobleGrowConfig.bytes"; }
    }

    protected override GameConfig.DTNobleGrowConfig? GetData(GameConfig.DTNobleGrowConfigList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTNobleGrowConfigList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTNobleGrowConfig data)
    {
        return data.Id;
    }

    /// <summary>
    /// Reads the table root from the start of the buffer using the generated accessor.
    /// </summary>
    protected override GameConfig.DTNobleGrowConfigList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTNobleGrowConfigList.GetRootAsDTNobleGrowConfigList(byteBuffer);
    }
}
