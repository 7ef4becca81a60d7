/*
 * Connects the DTSurviveTollgateData table to the generic TableReader base. It names the .bytes
 * asset, reads the FlatBuffers list root from the buffer, and reports the number of rows, the row
 * at index i and the Id that keys each row.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTSurviveTollgateData
/// 描述: 数据表
/// </summary>
public class DTSurviveTollgateDataTableReader : TableReader<GameConfig.DTSurviveTollgateData, GameConfig.DTSurviveTollgateDataList, DTSurviveTollgateDataTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTSurviveTollgateData.bytes"; }
    }

    protected override GameConfig.DTSurviveTollgateData? GetData(GameConfig.DTSurviveTollgateDataList dataList, int i)
    {
        return dataList.Data(i);
    }

    /// <summary>
    /// The row count is the FlatBuffers vector length; index i runs from zero up to this count
    /// minus one.
    /// </summary>
    protected override int GetDataLength(GameConfig.DTSurviveTollgateDataList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTSurviveTollgateData data)
    {
        return data.Id;
    }

    protected override GameConfig.DTSurviveTollgateDataList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTSurviveTollgateDataList.GetRootAsDTSurviveTollgateDataList(byteBuffer);
    }
}
