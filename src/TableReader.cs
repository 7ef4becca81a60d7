using System.Collections.Generic;
using Google.FlatBuffers;

/// <summary>
/// Base of the DT*TableReader classes. Reads the root list of one FlatBuffers table and indexes
/// its rows by GetKey; the rows read in place from the buffer, which they keep alive.
/// </summary>
public abstract class TableReader<TData, TList, TReader> : ITableReader
    where TData : struct
    where TList : struct
    where TReader : TableReader<TData, TList, TReader>, new()
{
    public abstract string TablePath { get; }

    public Dictionary<uint, TData> TableDatas { get; } = new Dictionary<uint, TData>();

    /// <summary>
    /// Replaces the rows with those of the given bytes. Keys are unique, so a repeated key throws.
    /// </summary>
    public void ParseTable(byte[] bytes)
    {
        TableDatas.Clear();
        TList dataList = GetTableDataList(new ByteBuffer(bytes));
        int nLength = GetDataLength(dataList);
        for (int i = 0; i < nLength; i++)
        {
            TData? data = GetData(dataList, i);
            if (data.HasValue)
            {
                TableDatas.Add(GetKey(data.Value), data.Value);
            }
        }
    }

    /// <summary>
    /// The row of the key, or null when the table has no such row.
    /// </summary>
    public TData? GetInfo(uint id)
    {
        TData data;
        if (TableDatas.TryGetValue(id, out data))
        {
            return data;
        }
        return null;
    }

    /// <summary>
    /// The same lookup as GetInfo, under the name part of the callers use.
    /// </summary>
    public TData? GetInfoN(uint id)
    {
        return GetInfo(id);
    }

    protected abstract TData? GetData(TList dataList, int i);

    protected abstract int GetDataLength(TList dataList);

    protected abstract uint GetKey(TData data);

    protected abstract TList GetTableDataList(ByteBuffer byteBuffer);
}
