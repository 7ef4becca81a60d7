/*
 * FlatBuffers table accessor for one text-description record, with a uint Id in field 0 and a
 * vector of strings in field 1. Readers wrap a ByteBuffer position and look up each field through
 * the table's vtable. An absent field gives 0, null or a length of 0. The static methods write a
 * record into a FlatBufferBuilder: the strings and their vector are built first, then StartTable,
 * the Add calls and EndDTTextDescription.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTTextDescription : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTTextDescription GetRootAsDTTextDescription(ByteBuffer _bb) { return GetRootAsDTTextDescription(_bb, new DTTextDescription()); }
    /// <summary>
    /// The buffer begins with a 32-bit offset to the root table, relative to the buffer's current
    /// position.
    /// </summary>
    public static DTTextDescription GetRootAsDTTextDescription(ByteBuffer _bb, DTTextDescription obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTTextDescription __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable slot 4 is field 0. An offset of 0 means the field was not written, so the reader
    /// returns the default.
    /// </summary>
    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    /// <summary>
    /// Each vector element is a 4-byte offset to a string, so element j is found at the vector
    /// start plus j * 4. The index is not range-checked here.
    /// </summary>
    public string TextDescription(int j) { int o = __p.__offset(6); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
    public int TextDescriptionLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<DTTextDescription> CreateDTTextDescription(FlatBufferBuilder builder,
        uint Id = 0,
        VectorOffset TextDescriptionOffset = default(VectorOffset)) {
      // Two fields are reserved, matching the slots used by AddId and AddTextDescription.
      builder.StartTable(2);
      AddTextDescription(builder, TextDescriptionOffset);
      AddId(builder, Id);
      return EndDTTextDescription(builder);
    }

    public static void StartDTTextDescription(FlatBufferBuilder builder) { builder.StartTable(2); }
    /// <summary>
    /// The trailing 0 is the default. FlatBuffers skips writing a value equal to the default unless
    /// it is told to write defaults.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static void AddTextDescription(FlatBufferBuilder builder, VectorOffset TextDescriptionOffset) { builder.AddOffset(1, TextDescriptionOffset.Value, 0); }
    /// <summary>
    /// FlatBuffers builds back to front, so elements are added in reverse to be read in index
    /// order.
    /// </summary>
    public static VectorOffset CreateTextDescriptionVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    /// <summary>
    /// Copies the whole offset array in one call instead of adding the elements one at a time.
    /// </summary>
    public static VectorOffset CreateTextDescriptionVectorBlock(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartTextDescriptionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DTTextDescription> EndDTTextDescription(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTTextDescription>(o);
    }
  };


}
