/*
 * Binds the DTSoundData table to the TableReader base. It names the .bytes asset, reads the
 * FlatBuffers list root from the buffer, and reports the row count, the row at index i and each
 * row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTSoundData
/// 描述: 数据表
/// </summary>
public class DTSoundDataTableReader : TableReader<GameConfig.DTSoundData, GameConfig.DTSoundDataList, DTSoundDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTSoundData.bytes"; }
    }

    protected override GameConfig.DTSoundData? GetData(GameConfig.DTSoundDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTSoundDataList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// Sound rows are keyed by their unsigned Id column.
    /// </summary>
    protected override uint GetKey(GameConfig.DTSoundData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTSoundDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTSoundDataList.GetRootAsDTSoundDataList(byteBuffer);
    }
}
