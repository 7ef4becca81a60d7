/*
 * Describes a FlatBuffers table with an unsigned Id in slot 0 and three unsigned-integer vectors
 * in slots 1 to 3. Each vector has an indexed getter and a Length property, and both return 0 when
 * the vector was not written. To build one, each uint array is first turned into a vector with its
 * CreateXxxVector method. The table is then opened with StartTable(4), the Id and vector offsets
 * are added, and EndTable finishes it. CreateDTRoomConfig runs those last steps in one call.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTRoomConfig : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTRoomConfig GetRootAsDTRoomConfig(ByteBuffer _bb) { return GetRootAsDTRoomConfig(_bb, new DTRoomConfig()); }
    public static DTRoomConfig GetRootAsDTRoomConfig(ByteBuffer _bb, DTRoomConfig obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTRoomConfig __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    /// <summary>
    /// Reads the 4-byte element at the vector start plus j*4, so j = 3 reads bytes 12 to 15 of the
    /// vector body. j is not checked against GlobalConfigParamBLength, and an absent vector returns
    /// 0 for every j.
    /// </summary>
    public uint GlobalConfigParamB(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
    /// <summary>
    /// Slot 1 lives at vtable offset 6, and each later slot adds 2, which is why C and D use 8 and
    /// 10.
    /// </summary>
    public int GlobalConfigParamBLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public uint GlobalConfigParamC(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
    public int GlobalConfigParamCLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    public uint GlobalConfigParamD(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
    public int GlobalConfigParamDLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// The three vector offsets must already be finished in this builder when this runs, because
    /// StartTable cannot be called while a vector is still open.
    /// </summary>
    public static Offset<DTRoomConfig> CreateDTRoomConfig(FlatBufferBuilder builder,
        uint Id = 0,
        VectorOffset GlobalConfigParamBOffset = default(VectorOffset),
        VectorOffset GlobalConfigParamCOffset = default(VectorOffset),
        VectorOffset GlobalConfigParamDOffset = default(VectorOffset)) {
      // Fields are added in reverse slot order. The vtable records each slot's position, so
      // readers do not depend on this order.
      builder.StartTable(4);
      AddGlobalConfigParamD(builder, GlobalConfigParamDOffset);
      AddGlobalConfigParamC(builder, GlobalConfigParamCOffset);
      AddGlobalConfigParamB(builder, GlobalConfigParamBOffset);
      AddId(builder, Id);
      return EndDTRoomConfig(builder);
    }

    /// <summary>
    /// The 4 is the number of field slots. Every Add call between this and EndDTRoomConfig must use
    /// a slot below 4.
    /// </summary>
    public static void StartDTRoomConfig(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static void AddGlobalConfigParamB(FlatBufferBuilder builder, VectorOffset GlobalConfigParamBOffset) { builder.AddOffset(1, GlobalConfigParamBOffset.Value, 0); }
    /// <summary>
    /// Pushes from the last element to the first because the builder writes toward the front. For
    /// {5, 7} it adds 7 then 5, and the vector reads back as 5, 7.
    /// </summary>
    public static VectorOffset CreateGlobalConfigParamBVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
    public static VectorOffset CreateGlobalConfigParamBVectorBlock(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    /// <summary>
    /// Leaves the vector open: the caller adds exactly numElems uints, last one first, then calls
    /// the builder's EndVector to get the VectorOffset.
    /// </summary>
    public static void StartGlobalConfigParamBVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddGlobalConfigParamC(FlatBufferBuilder builder, VectorOffset GlobalConfigParamCOffset) { builder.AddOffset(2, GlobalConfigParamCOffset.Value, 0); }
    public static VectorOffset CreateGlobalConfigParamCVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
    public static VectorOffset CreateGlobalConfigParamCVectorBlock(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartGlobalConfigParamCVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddGlobalConfigParamD(FlatBufferBuilder builder, VectorOffset GlobalConfigParamDOffset) { builder.AddOffset(3, GlobalConfigParamDOffset.Value, 0); }
    public static VectorOffset CreateGlobalConfigParamDVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
    public static VectorOffset CreateGlobalConfigParamDVectorBlock(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartGlobalConfigParamDVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// EndTable writes the vtable for the slots added since StartTable and returns the table's
    /// offset in the builder.
    /// </summary>
    public static Offset<DTRoomConfig> EndDTRoomConfig(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTRoomConfig>(o);
    }
  };


}
