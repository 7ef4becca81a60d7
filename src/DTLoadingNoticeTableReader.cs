/*
 * Binds the DTLoadingNotice table to the shared TableReader base. It names the .bytes asset, reads
 * the FlatBuffers list root from the buffer, and reports the row count, the row at index i and
 * each row's Id key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTLoadingNotice
/// 描述: 数据表
/// </summary>
public class DTLoadingNoticeTableReader : TableReader<GameConfig.DTLoadingNotice, GameConfig.DTLoadingNoticeList, DTLoadingNoticeTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTLoadingNotice.bytes"; }
    }

    protected override GameConfig.DTLoadingNotice? GetData(GameConfig.DTLoadingNoticeList dataList, int i)
    {
        return dataList.Data(i);
    }

    /// <summary>
    /// The count is the FlatBuffers vector length; valid indexes run from zero up to this count
    /// minus one.
    /// </summary>
    protected override int GetDataLength(GameConfig.DTLoadingNoticeList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTLoadingNotice data)
    {
        return data.Id;
    }

    protected override GameConfig.DTLoadingNoticeList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTLoadingNoticeList.GetRootAsDTLoadingNoticeList(byteBuffer);
    }
}
