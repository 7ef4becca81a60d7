/// <summary>
/// A FlatBuffers data table reader as PreloadDataTableList and DataTableAssets see it: the path of
/// its .bytes asset, and the parse of those bytes into its rows.
/// </summary>
public interface ITableReader
{
    string TablePath { get; }

    void ParseTable(byte[] bytes);
}
