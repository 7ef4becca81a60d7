/*
 * Holds one sound's settings as a FlatBuffers table: an unsigned Id, two strings, two ints and a
 * float in slots 0 to 5. Strings are stored elsewhere in the buffer and referenced by offset. A
 * writer therefore creates them with the builder's CreateString before StartDTSoundData, then
 * passes the StringOffset values to CreateDTSoundData or to the Add methods. Getters read each
 * field in place and return 0 or null for anything not written.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTSoundData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTSoundData GetRootAsDTSoundData(ByteBuffer _bb) { return GetRootAsDTSoundData(_bb, new DTSoundData()); }
    public static DTSoundData GetRootAsDTSoundData(ByteBuffer _bb, DTSoundData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTSoundData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    /// <summary>
    /// Decodes the UTF-8 string on every access and returns null if the field was not written.
    /// </summary>
    public string AssetPath { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public string SoundGroupName { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int SoundPriority { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Stored as an int rather than a bool. A 0 is not written and reads back as 0.
    /// </summary>
    public int Loop { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// A volume of 0.0f equals the default, so AddSoundVolume writes nothing for it, and this
    /// getter returns 0.0f from the missing field.
    /// </summary>
    public float SoundVolume { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    public static Offset<DTSoundData> CreateDTSoundData(FlatBufferBuilder builder,
        uint Id = 0,
        StringOffset AssetPathOffset = default(StringOffset),
        StringOffset SoundGroupNameOffset = default(StringOffset),
        int SoundPriority = 0,
        int Loop = 0,
        float SoundVolume = 0.0f) {
      // Six slots. The string offsets for slots 1 and 2 must point to strings already finished in
      // this builder.
      builder.StartTable(6);
      AddSoundVolume(builder, SoundVolume);
      AddLoop(builder, Loop);
      AddSoundPriority(builder, SoundPriority);
      AddSoundGroupName(builder, SoundGroupNameOffset);
      AddAssetPath(builder, AssetPathOffset);
      AddId(builder, Id);
      return EndDTSoundData(builder);
    }

    public static void StartDTSoundData(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    /// <summary>
    /// A default StringOffset has Value 0, which equals the default here, so no AssetPath field is
    /// written and the getter returns null.
    /// </summary>
    public static void AddAssetPath(FlatBufferBuilder builder, StringOffset AssetPathOffset) { builder.AddOffset(1, AssetPathOffset.Value, 0); }
    public static void AddSoundGroupName(FlatBufferBuilder builder, StringOffset SoundGroupNameOffset) { builder.AddOffset(2, SoundGroupNameOffset.Value, 0); }
    public static void AddSoundPriority(FlatBufferBuilder builder, int SoundPriority) { builder.AddInt(3, SoundPriority, 0); }
    public static void AddLoop(FlatBufferBuilder builder, int Loop) { builder.AddInt(4, Loop, 0); }
    public static void AddSoundVolume(FlatBufferBuilder builder, float SoundVolume) { builder.AddFloat(5, SoundVolume, 0.0f); }
    public static Offset<DTSoundData> EndDTSoundData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTSoundData>(o);
    }
  };


}
