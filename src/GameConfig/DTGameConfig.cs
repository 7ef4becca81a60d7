/*
 * Reads and builds one FlatBuffers table with a uint Id, a float GlobalConfigParam and a vector of
 * uints, GlobalConfigParamB. Reading works through a ByteBuffer view that GetRootAs or __assign
 * fixes, and absent fields read as 0. Building creates the uint vector first, then opens the table
 * with CreateDTGameConfig or Start, adds the fields and ends it.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTGameConfig : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTGameConfig GetRootAsDTGameConfig(ByteBuffer _bb) { return GetRootAsDTGameConfig(_bb, new DTGameConfig()); }
    public static DTGameConfig GetRootAsDTGameConfig(ByteBuffer _bb, DTGameConfig obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTGameConfig __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    public float GlobalConfigParam { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// Reads element j straight from the vector at 4 bytes per element, so j = 3 reads 12 bytes
    /// past the start. It returns 0 if the field is absent, but it does not check j against
    /// GlobalConfigParamBLength.
    /// </summary>
    public uint GlobalConfigParamB(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
    public int GlobalConfigParamBLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<DTGameConfig> CreateDTGameConfig(FlatBufferBuilder builder,
        uint Id = 0,
        float GlobalConfigParam = 0.0f,
        VectorOffset GlobalConfigParamBOffset = default(VectorOffset)) {
      // GlobalConfigParamBOffset must already be built, since the builder cannot create a vector
      // inside an open table.
      builder.StartTable(3);
      AddGlobalConfigParamB(builder, GlobalConfigParamBOffset);
      AddGlobalConfigParam(builder, GlobalConfigParam);
      AddId(builder, Id);
      return EndDTGameConfig(builder);
    }

    public static void StartDTGameConfig(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static void AddGlobalConfigParam(FlatBufferBuilder builder, float GlobalConfigParam) { builder.AddFloat(1, GlobalConfigParam, 0.0f); }
    public static void AddGlobalConfigParamB(FlatBufferBuilder builder, VectorOffset GlobalConfigParamBOffset) { builder.AddOffset(2, GlobalConfigParamBOffset.Value, 0); }
    public static VectorOffset CreateGlobalConfigParamBVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
    /// <summary>
    /// Copies the whole array in one step and keeps the order of data, unlike the loop above, which
    /// has to run backwards.
    /// </summary>
    public static VectorOffset CreateGlobalConfigParamBVectorBlock(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    /// <summary>
    /// For a manual build, add numElems uints starting with the last element, then call
    /// builder.EndVector to get the VectorOffset.
    /// </summary>
    public static void StartGlobalConfigParamBVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DTGameConfig> EndDTGameConfig(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTGameConfig>(o);
    }
  };


}
