/*
 * Reads and writes one UI form row as a FlatBuffers table of five fields: a uint id, three strings
 * and an int. Getters look each field up in the vtable and return 0 or null when it is absent.
 * CreateDTUIFormData, or Start, the Add methods and End in that order, builds a row from string
 * offsets made beforehand.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTUIFormData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTUIFormData GetRootAsDTUIFormData(ByteBuffer _bb) { return GetRootAsDTUIFormData(_bb, new DTUIFormData()); }
    public static DTUIFormData GetRootAsDTUIFormData(ByteBuffer _bb, DTUIFormData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTUIFormData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field slot n sits at vtable offset 4 + 2n, so Id is slot 0 and LuaFile, at offset 12, is
    /// slot 4.
    /// </summary>
    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    /// <summary>
    /// __string follows the stored offset to a length-prefixed UTF-8 string and decodes it anew on
    /// every read.
    /// </summary>
    public string AssetPath { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public string UIGroupName { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int PauseCoveredUIForm { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string LuaFile { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    /// <summary>
    /// The string offsets must come from the builder before this call, since strings cannot be
    /// created while a table is open.
    /// </summary>
    public static Offset<DTUIFormData> CreateDTUIFormData(FlatBufferBuilder builder,
        uint Id = 0,
        StringOffset AssetPathOffset = default(StringOffset),
        StringOffset UIGroupNameOffset = default(StringOffset),
        int PauseCoveredUIForm = 0,
        StringOffset LuaFileOffset = default(StringOffset)) {
      builder.StartTable(5);
      // Each Add names its own slot, so adding the fields in reverse order does not change where
      // each one is read from.
      AddLuaFile(builder, LuaFileOffset);
      AddPauseCoveredUIForm(builder, PauseCoveredUIForm);
      AddUIGroupName(builder, UIGroupNameOffset);
      AddAssetPath(builder, AssetPathOffset);
      AddId(builder, Id);
      return EndDTUIFormData(builder);
    }

    public static void StartDTUIFormData(FlatBufferBuilder builder) { builder.StartTable(5); }
    /// <summary>
    /// A value equal to the default 0 is not stored, and it reads back the same through the
    /// getter's 0.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static void AddAssetPath(FlatBufferBuilder builder, StringOffset AssetPathOffset) { builder.AddOffset(1, AssetPathOffset.Value, 0); }
    public static void AddUIGroupName(FlatBufferBuilder builder, StringOffset UIGroupNameOffset) { builder.AddOffset(2, UIGroupNameOffset.Value, 0); }
    public static void AddPauseCoveredUIForm(FlatBufferBuilder builder, int PauseCoveredUIForm) { builder.AddInt(3, PauseCoveredUIForm, 0); }
    public static void AddLuaFile(FlatBufferBuilder builder, StringOffset LuaFileOffset) { builder.AddOffset(4, LuaFileOffset.Value, 0); }
    public static Offset<DTUIFormData> EndDTUIFormData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTUIFormData>(o);
    }
  };


}
