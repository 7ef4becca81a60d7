/*
 * Reads the DTDailyAttendanceContinuous table through the TableReader base. This class names the
 * .bytes asset, reads the FlatBuffers list root from the loaded ByteBuffer, and reports the row
 * count, the row at index i and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTDailyAttendanceContinuous
/// 描述: 数据表
/// </summary>
public class DTDailyAttendanceContinuousTableReader : TableReader<GameConfig.DTDailyAttendanceContinuous, GameConfig.DTDailyAttendanceContinuousList, DTDailyAttendanceContinuousTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTDailyAttendanceContinuous.bytes"; }
    }

    protected override GameConfig.DTDailyAttendanceContinuous? GetData(GameConfig.DTDailyAttendanceContinuousList dataList, int i)
    {
        return dataList.Data(i);
    }

    /// <summary>
    /// The row count comes straight from the FlatBuffers vector length; index i runs from 0 to this
    /// count minus one.
    /// </summary>
    protected override int GetDataLength(GameConfig.DTDailyAttendanceContinuousList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTDailyAttendanceContinuous data)
    {
        return data.Id;
    }

    protected override GameConfig.DTDailyAttendanceContinuousList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTDailyAttendanceContinuousList.GetRootAsDTDailyAttendanceContinuousList(byteBuffer);
    }
}
