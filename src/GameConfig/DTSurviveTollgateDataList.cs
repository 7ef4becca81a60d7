/*
 * Reads and writes a FlatBuffers table whose only field is a vector of DTSurviveTollgateData
 * tables. Readers wrap a ByteBuffer at a table position and resolve the field through the vtable
 * on each access. Writers first build the element tables, then the offset vector, then the list
 * table, and GetRootAs reads a finished buffer.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTSurviveTollgateDataList : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTSurviveTollgateDataList GetRootAsDTSurviveTollgateDataList(ByteBuffer _bb) { return GetRootAsDTSurviveTollgateDataList(_bb, new DTSurviveTollgateDataList()); }
    /// <summary>
    /// The int at Position is the root table's offset from Position; e.g. Position 0 holding 12
    /// puts the table at byte 12.
    /// </summary>
    public static DTSurviveTollgateDataList GetRootAsDTSurviveTollgateDataList(ByteBuffer _bb, DTSurviveTollgateDataList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTSurviveTollgateDataList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable offset 4 is field slot 0, and each vector element is a 4-byte relative offset that
    /// __indirect turns into the element table's position. j must be below DataLength, since the
    /// index is not checked here, and an absent vector gives null.
    /// </summary>
    public DTSurviveTollgateData? Data(int j) { int o = __p.__offset(4); return o != 0 ? (DTSurviveTollgateData?)(new DTSurviveTollgateData()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    /// <summary>
    /// Gives 0 when the vector field is absent.
    /// </summary>
    public int DataLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// The vector must be finished before this call, because the builder cannot build it while the
    /// table is open.
    /// </summary>
    public static Offset<DTSurviveTollgateDataList> CreateDTSurviveTollgateDataList(FlatBufferBuilder builder,
        VectorOffset dataOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AddData(builder, dataOffset);
      return EndDTSurviveTollgateDataList(builder);
    }

    public static void StartDTSurviveTollgateDataList(FlatBufferBuilder builder) { builder.StartTable(1); }
    /// <summary>
    /// An offset of 0 equals the default passed here, so a default VectorOffset leaves the field
    /// out and it reads back as absent.
    /// </summary>
    public static void AddData(FlatBufferBuilder builder, VectorOffset dataOffset) { builder.AddOffset(0, dataOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so the elements are added last first to keep data[0] first
    /// in the vector.
    /// </summary>
    public static VectorOffset CreateDataVector(FlatBufferBuilder builder, Offset<DTSurviveTollgateData>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static VectorOffset CreateDataVectorBlock(FlatBufferBuilder builder, Offset<DTSurviveTollgateData>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartDataVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DTSurviveTollgateDataList> EndDTSurviveTollgateDataList(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTSurviveTollgateDataList>(o);
    }
  };


}
