/*
 * Binds the DTDailyAttendanceTimes table to the generic TableReader base. It gives the path of the
 * serialized bytes, reads the FlatBuffers list root from the buffer, and exposes the number of
 * rows, the row at index i and each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTDailyAttendanceTimes
/// 描述: 数据表
/// </summary>
public class DTDailyAttendanceTimesTableReader : TableReader<GameConfig.DTDailyAttendanceTimes, GameConfig.DTDailyAttendanceTimesList, DTDailyAttendanceTimesTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTDailyAttendanceTimes.bytes"; }
    }

    protected override GameConfig.DTDailyAttendanceTimes? GetData(GameConfig.DTDailyAttendanceTimesList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTDailyAttendanceTimesList dataList)
    {
        return dataList.DataLength;
    }

    /// <summary>
    /// The unsigned Id column, not the list position, is the key for each row.
    /// </summary>
    protected override uint GetKey(GameConfig.DTDailyAttendanceTimes data)
    {
        return data.Id;
    }

    protected override GameConfig.DTDailyAttendanceTimesList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTDailyAttendanceTimesList.GetRootAsDTDailyAttendanceTimesList(byteBuffer);
    }
}
