/*
 * Reads the DTRoomConfig table through the generic TableReader base. It gives the .bytes asset
 * path, reads the FlatBuffers list root from the ByteBuffer, and exposes the row count, the
 * indexed row and each row's Id as its key.
 */
using Google.FlatBuffers;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

/// <summary>
/// 文件: DTRoomConfig
/// 描述: 数据表
/// </summary>
public class DTRoomConfigTableReader : TableReader<GameConfig.DTRoomConfig, GameConfig.DTRoomConfigList, DTRoomConfigTableReader>
{
    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTRoomConfig.bytes"; }
    }

    /// <summary>
    /// The row comes back as a nullable struct from the generated FlatBuffers accessor.
    /// </summary>
    protected override GameConfig.DTRoomConfig? GetData(GameConfig.DTRoomConfigList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTRoomConfigList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTRoomConfig data)
    {
        return data.Id;
    }

    protected override GameConfig.DTRoomConfigList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTRoomConfigList.GetRootAsDTRoomConfigList(byteBuffer);
    }
}
