/*
 * Wraps a root table whose field 0 is a vector of DTAircraftPowerData tables. Reading starts with
 * GetRootAsDTAircraftPowerDataList on a finished buffer, then loops Data(j) for j below
 * DataLength. Writing creates the rows, then the vector, then this table, in that order, on one
 * builder.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTAircraftPowerDataList : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTAircraftPowerDataList GetRootAsDTAircraftPowerDataList(ByteBuffer _bb) { return GetRootAsDTAircraftPowerDataList(_bb, new DTAircraftPowerDataList()); }
    /// <summary>
    /// Writes into obj and returns it; because the struct is a value type, the caller must use the
    /// returned value, since the variable it passed in is not updated.
    /// </summary>
    public static DTAircraftPowerDataList GetRootAsDTAircraftPowerDataList(ByteBuffer _bb, DTAircraftPowerDataList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTAircraftPowerDataList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entry j is read at the vector start plus j*4, then __indirect adds the offset stored there
    /// to that position to reach the row table.
    /// </summary>
    public DTAircraftPowerData? Data(int j) { int o = __p.__offset(4); return o != 0 ? (DTAircraftPowerData?)(new DTAircraftPowerData()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int DataLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<DTAircraftPowerDataList> CreateDTAircraftPowerDataList(FlatBufferBuilder builder,
        VectorOffset dataOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AddData(builder, dataOffset);
      return EndDTAircraftPowerDataList(builder);
    }

    public static void StartDTAircraftPowerDataList(FlatBufferBuilder builder) { builder.StartTable(1); }
    /// <summary>
    /// Pass the offset returned by CreateDataVector or EndVector. A default VectorOffset of 0
    /// equals the default and is not stored, so DataLength then reads 0.
    /// </summary>
    public static void AddData(FlatBufferBuilder builder, VectorOffset dataOffset) { builder.AddOffset(0, dataOffset.Value, 0); }
    public static VectorOffset CreateDataVector(FlatBufferBuilder builder, Offset<DTAircraftPowerData>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static VectorOffset CreateDataVectorBlock(FlatBufferBuilder builder, Offset<DTAircraftPowerData>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartDataVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DTAircraftPowerDataList> EndDTAircraftPowerDataList(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTAircraftPowerDataList>(o);
    }
  };


}
