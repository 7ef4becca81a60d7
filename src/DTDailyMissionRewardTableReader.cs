/*
 * Supplies the DTDailyMissionReward table to the TableReader base. It names the .bytes asset,
 * reads the generated FlatBuffers list root from the ByteBuffer, and exposes the row count, the
 * indexed row and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTDailyMissionReward
/// 描述: 数据表
/// </summary>
public class DTDailyMissionRewardTableReader : TableReader<GameConfig.DTDailyMissionReward, GameConfig.DTDailyMissionRewardList, DTDailyMissionRewardTableReader>
{
    /// <summary>
    /// Asset path of the binary reward table; it must point at an existing .bytes file under
    /// DataTables.
    /// </summary>
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTDailyMissionReward.bytes"; }
    }

    protected override GameConfig.DTDailyMissionReward? GetData(GameConfig.DTDailyMissionRewardList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTDailyMissionRewardList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTDailyMissionReward data)
    {
        return data.Id;
    }

    protected override GameConfig.DTDailyMissionRewardList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTDailyMissionRewardList.GetRootAsDTDailyMissionRewardList(byteBuffer);
    }
}
