/*
 * Handles the root FlatBuffers table that holds a vector of DTStoreProductData tables in its only
 * slot. GetRootAsDTStoreProductDataList reads the root offset at the buffer's Position, DataLength
 * reports the element count, and Data(j) returns a struct positioned on element j in the same
 * buffer. Before StartDTStoreProductDataList is called, every element table and the offset vector
 * must already be ended in the same builder.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTStoreProductDataList : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTStoreProductDataList GetRootAsDTStoreProductDataList(ByteBuffer _bb) { return GetRootAsDTStoreProductDataList(_bb, new DTStoreProductDataList()); }
    /// <summary>
    /// With Position 0 and a stored root offset of 20, the returned struct reads its table at byte
    /// 20.
    /// </summary>
    public static DTStoreProductDataList GetRootAsDTStoreProductDataList(ByteBuffer _bb, DTStoreProductDataList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTStoreProductDataList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Reads the relative offset at the vector start plus j*4 and resolves it with __indirect. j is
    /// not range-checked, and a missing vector returns null.
    /// </summary>
    public DTStoreProductData? Data(int j) { int o = __p.__offset(4); return o != 0 ? (DTStoreProductData?)(new DTStoreProductData()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int DataLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<DTStoreProductDataList> CreateDTStoreProductDataList(FlatBufferBuilder builder,
        VectorOffset dataOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AddData(builder, dataOffset);
      return EndDTStoreProductDataList(builder);
    }

    public static void StartDTStoreProductDataList(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddData(FlatBufferBuilder builder, VectorOffset dataOffset) { builder.AddOffset(0, dataOffset.Value, 0); }
    /// <summary>
    /// Offsets are added last to first so that index order survives the builder's back-to-front
    /// layout.
    /// </summary>
    public static VectorOffset CreateDataVector(FlatBufferBuilder builder, Offset<DTStoreProductData>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static VectorOffset CreateDataVectorBlock(FlatBufferBuilder builder, Offset<DTStoreProductData>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    /// <summary>
    /// Opens a vector of numElems 4-byte offsets with 4-byte alignment. EndVector must close it
    /// before the table starts.
    /// </summary>
    public static void StartDataVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DTStoreProductDataList> EndDTStoreProductDataList(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTStoreProductDataList>(o);
    }
  };


}
