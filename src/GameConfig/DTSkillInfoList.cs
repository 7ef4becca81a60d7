/*
 * Reads and builds a root FlatBuffers table whose only field is a vector of DTSkillInfo table
 * offsets. GetRootAsDTSkillInfoList locates the root, DataLength gives the count, and Data(j)
 * returns a DTSkillInfo positioned on the j-th element in the same buffer. When writing, the
 * element tables and the vector must be complete before this table is started, since the builder
 * allows one open object at a time.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTSkillInfoList : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTSkillInfoList GetRootAsDTSkillInfoList(ByteBuffer _bb) { return GetRootAsDTSkillInfoList(_bb, new DTSkillInfoList()); }
    public static DTSkillInfoList GetRootAsDTSkillInfoList(ByteBuffer _bb, DTSkillInfoList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTSkillInfoList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is a 4-byte relative offset at the vector start plus j*4, resolved by __indirect.
    /// There is no bound check, and an absent vector gives null.
    /// </summary>
    public DTSkillInfo? Data(int j) { int o = __p.__offset(4); return o != 0 ? (DTSkillInfo?)(new DTSkillInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    /// <summary>
    /// Gives 0 both for an absent vector and for an empty one.
    /// </summary>
    public int DataLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<DTSkillInfoList> CreateDTSkillInfoList(FlatBufferBuilder builder,
        VectorOffset dataOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AddData(builder, dataOffset);
      return EndDTSkillInfoList(builder);
    }

    public static void StartDTSkillInfoList(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddData(FlatBufferBuilder builder, VectorOffset dataOffset) { builder.AddOffset(0, dataOffset.Value, 0); }
    /// <summary>
    /// The reverse loop matches the builder's back-to-front writing, so the resulting vector keeps
    /// data[0] first.
    /// </summary>
    public static VectorOffset CreateDataVector(FlatBufferBuilder builder, Offset<DTSkillInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static VectorOffset CreateDataVectorBlock(FlatBufferBuilder builder, Offset<DTSkillInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartDataVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DTSkillInfoList> EndDTSkillInfoList(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTSkillInfoList>(o);
    }
  };


}
