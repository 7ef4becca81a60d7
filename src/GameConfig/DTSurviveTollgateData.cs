/*
 * Lays out a FlatBuffers table with an unsigned Id, a signed int in slot 1 and three signed-int
 * vectors in slots 2 to 4. Vector getters index straight into the buffer, and each has a matching
 * Length property; both report 0 when the field is missing. Building follows the usual FlatBuffers
 * order: create the three int vectors first, start the table with five slots, add the scalars and
 * vector offsets, then end it. CreateDTSurviveTollgateData does those last steps in one call.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTSurviveTollgateData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTSurviveTollgateData GetRootAsDTSurviveTollgateData(ByteBuffer _bb) { return GetRootAsDTSurviveTollgateData(_bb, new DTSurviveTollgateData()); }
    public static DTSurviveTollgateData GetRootAsDTSurviveTollgateData(ByteBuffer _bb, DTSurviveTollgateData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTSurviveTollgateData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    /// <summary>
    /// Slot 1 at vtable offset 6. A value of 0 is not stored and reads back as 0 from the default.
    /// </summary>
    public int RandSwatchFilesID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Reads the int at the vector start plus j*4, so j = 2 is 8 bytes in. No bound check is done,
    /// so callers keep j below RandswatchIDLength.
    /// </summary>
    public int RandswatchID(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RandswatchIDLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Same layout as RandswatchID but from slot 3 at vtable offset 10. An absent vector makes
    /// every index return 0.
    /// </summary>
    public int FishMainID(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int FishMainIDLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Slot 4 at vtable offset 12. MaxFramesLength gives the valid index count.
    /// </summary>
    public int MaxFrames(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int MaxFramesLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// The vector arguments default to a VectorOffset of 0. AddOffset writes nothing for a value
    /// equal to its default 0 unless the builder forces defaults, so a vector left out is simply
    /// absent.
    /// </summary>
    public static Offset<DTSurviveTollgateData> CreateDTSurviveTollgateData(FlatBufferBuilder builder,
        uint Id = 0,
        int RandSwatchFilesID = 0,
        VectorOffset RandswatchIDOffset = default(VectorOffset),
        VectorOffset FishMainIDOffset = default(VectorOffset),
        VectorOffset MaxFramesOffset = default(VectorOffset)) {
      // Five slots, matching the highest slot index 4 used by AddMaxFrames.
      builder.StartTable(5);
      AddMaxFrames(builder, MaxFramesOffset);
      AddFishMainID(builder, FishMainIDOffset);
      AddRandswatchID(builder, RandswatchIDOffset);
      AddRandSwatchFilesID(builder, RandSwatchFilesID);
      AddId(builder, Id);
      return EndDTSurviveTollgateData(builder);
    }

    public static void StartDTSurviveTollgateData(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static void AddRandSwatchFilesID(FlatBufferBuilder builder, int RandSwatchFilesID) { builder.AddInt(1, RandSwatchFilesID, 0); }
    public static void AddRandswatchID(FlatBufferBuilder builder, VectorOffset RandswatchIDOffset) { builder.AddOffset(2, RandswatchIDOffset.Value, 0); }
    /// <summary>
    /// Pushes ints from the end of the array so they come out in order. For {3, 1, 4} it adds 4, 1,
    /// 3, and RandswatchID(0) reads 3.
    /// </summary>
    public static VectorOffset CreateRandswatchIDVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    /// <summary>
    /// Writes the whole int array with one Add call instead of one AddInt per element.
    /// </summary>
    public static VectorOffset CreateRandswatchIDVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    /// <summary>
    /// Opens an int vector of numElems items with 4-byte size and alignment. The caller adds the
    /// ints last to first and closes it with the builder's EndVector before the table is started.
    /// </summary>
    public static void StartRandswatchIDVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddFishMainID(FlatBufferBuilder builder, VectorOffset FishMainIDOffset) { builder.AddOffset(3, FishMainIDOffset.Value, 0); }
    public static VectorOffset CreateFishMainIDVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static VectorOffset CreateFishMainIDVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartFishMainIDVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddMaxFrames(FlatBufferBuilder builder, VectorOffset MaxFramesOffset) { builder.AddOffset(4, MaxFramesOffset.Value, 0); }
    public static VectorOffset CreateMaxFramesVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static VectorOffset CreateMaxFramesVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartMaxFramesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// EndTable writes the vtable for whichever of the five slots were added and returns the offset
    /// used to reference this table from a list vector or as the root.
    /// </summary>
    public static Offset<DTSurviveTollgateData> EndDTSurviveTollgateData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTSurviveTollgateData>(o);
    }
  };


}
