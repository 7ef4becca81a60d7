/*
 * Reads and writes one FlatBuffers table with seven fields: a uint Id, a string Tdstring and five
 * ints. A reader points the struct at a table through GetRootAsDTAPKConfig or __assign. Each
 * property then looks up its field in the table's vtable and returns 0 or null when the field was
 * not stored. A writer either calls CreateDTAPKConfig in one step, or calls StartDTAPKConfig, the
 * Add methods and EndDTAPKConfig in that order on one builder, with the Tdstring string built
 * beforehand.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTAPKConfig : IFlatbufferObject
  {
    /// <summary>
    /// Holds the buffer and the table's start position that every accessor reads through, so it
    /// must be set by GetRootAsDTAPKConfig or __assign before any property is used.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTAPKConfig GetRootAsDTAPKConfig(ByteBuffer _bb) { return GetRootAsDTAPKConfig(_bb, new DTAPKConfig()); }
    /// <summary>
    /// The four bytes at the buffer's Position hold the root table's offset relative to that
    /// Position, so adding the two gives the table's absolute start.
    /// </summary>
    public static DTAPKConfig GetRootAsDTAPKConfig(ByteBuffer _bb, DTAPKConfig obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTAPKConfig __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    public string Tdstring { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// A field's vtable slot is 4 plus twice its index, so field 2 reads slot 8 (4 + 2*2), which
    /// matches AddInt(2, ...) in AddIsFriendReward.
    /// </summary>
    public int IsFriendReward { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int IsSurviveModel { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int IsNewGuide { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int IsZhuanZheng { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ThirdpartyLogin { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<DTAPKConfig> CreateDTAPKConfig(FlatBufferBuilder builder,
        uint Id = 0,
        StringOffset TdstringOffset = default(StringOffset),
        int IsFriendReward = 0,
        int IsSurviveModel = 0,
        int IsNewGuide = 0,
        int IsZhuanZheng = 0,
        int ThirdpartyLogin = 0) {
      // Seven slots, one per field; the values are added in reverse field order, but each Add
      // passes its own index, so the order does not change which field a value is read back from.
      builder.StartTable(7);
      AddThirdpartyLogin(builder, ThirdpartyLogin);
      AddIsZhuanZheng(builder, IsZhuanZheng);
      AddIsNewGuide(builder, IsNewGuide);
      AddIsSurviveModel(builder, IsSurviveModel);
      AddIsFriendReward(builder, IsFriendReward);
      AddTdstring(builder, TdstringOffset);
      AddId(builder, Id);
      return EndDTAPKConfig(builder);
    }

    public static void StartDTAPKConfig(FlatBufferBuilder builder) { builder.StartTable(7); }
    /// <summary>
    /// A value equal to the default 0 is normally not stored at all, and Id still reads back as 0
    /// because the missing field falls back to 0.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    /// <summary>
    /// The offset must name a string created on this builder before StartTable, because the builder
    /// does not allow a string to be built while a table is open.
    /// </summary>
    public static void AddTdstring(FlatBufferBuilder builder, StringOffset TdstringOffset) { builder.AddOffset(1, TdstringOffset.Value, 0); }
    public static void AddIsFriendReward(FlatBufferBuilder builder, int IsFriendReward) { builder.AddInt(2, IsFriendReward, 0); }
    public static void AddIsSurviveModel(FlatBufferBuilder builder, int IsSurviveModel) { builder.AddInt(3, IsSurviveModel, 0); }
    public static void AddIsNewGuide(FlatBufferBuilder builder, int IsNewGuide) { builder.AddInt(4, IsNewGuide, 0); }
    public static void AddIsZhuanZheng(FlatBufferBuilder builder, int IsZhuanZheng) { builder.AddInt(5, IsZhuanZheng, 0); }
    public static void AddThirdpartyLogin(FlatBufferBuilder builder, int ThirdpartyLogin) { builder.AddInt(6, ThirdpartyLogin, 0); }
    public static Offset<DTAPKConfig> EndDTAPKConfig(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTAPKConfig>(o);
    }
  };


}
