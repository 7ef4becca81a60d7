/*
 * Reads and builds one FlatBuffers table holding a uint Id, a string AssetPath and ten int fields.
 * A struct value is only a view on a ByteBuffer: GetRootAs or __assign fixes the table position,
 * and every property looks its field up in the vtable on each read, returning 0 or null when the
 * field is absent. Building runs on a FlatBufferBuilder, either in one CreateDTEnemyAircraftData
 * call or as Start, the Add methods and End, in that order.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTEnemyAircraftData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTEnemyAircraftData GetRootAsDTEnemyAircraftData(ByteBuffer _bb) { return GetRootAsDTEnemyAircraftData(_bb, new DTEnemyAircraftData()); }
    /// <summary>
    /// The four bytes at Position hold the root table's offset relative to Position, so Position 0
    /// holding 12 puts the table at byte 12. obj is passed by value, so use the returned struct,
    /// not obj.
    /// </summary>
    public static DTEnemyAircraftData GetRootAsDTEnemyAircraftData(ByteBuffer _bb, DTEnemyAircraftData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTEnemyAircraftData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable entries sit at byte 4 plus twice the field index, so 4 is field 0 and 26 is field 11.
    /// A 0 from __offset means the field was not written, and the default is returned instead.
    /// </summary>
    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    /// <summary>
    /// Returns null, not an empty string, when the field is absent.
    /// </summary>
    public string AssetPath { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int Gold { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int DropCount { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int DeadEffectType { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ShockLevel { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int BaseHP { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HPGrow { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int BaseAttack { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int AttackGrow { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int BaseImpact { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ImpactGrow { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Create AssetPathOffset with builder.CreateString before calling, because the builder cannot
    /// write a string while this table is open.
    /// </summary>
    public static Offset<DTEnemyAircraftData> CreateDTEnemyAircraftData(FlatBufferBuilder builder,
        uint Id = 0,
        StringOffset AssetPathOffset = default(StringOffset),
        int Gold = 0,
        int DropCount = 0,
        int DeadEffectType = 0,
        int ShockLevel = 0,
        int BaseHP = 0,
        int HPGrow = 0,
        int BaseAttack = 0,
        int AttackGrow = 0,
        int BaseImpact = 0,
        int ImpactGrow = 0) {
      builder.StartTable(12);
      // Each Add names its own slot, so adding from the last slot to the first does not change
      // what the getters read. A value equal to its default of 0 is left out unless the builder
      // forces defaults, and it reads back as 0 either way.
      AddImpactGrow(builder, ImpactGrow);
      AddBaseImpact(builder, BaseImpact);
      AddAttackGrow(builder, AttackGrow);
      AddBaseAttack(builder, BaseAttack);
      AddHPGrow(builder, HPGrow);
      AddBaseHP(builder, BaseHP);
      AddShockLevel(builder, ShockLevel);
      AddDeadEffectType(builder, DeadEffectType);
      AddDropCount(builder, DropCount);
      AddGold(builder, Gold);
      AddAssetPath(builder, AssetPathOffset);
      AddId(builder, Id);
      return EndDTEnemyAircraftData(builder);
    }

    public static void StartDTEnemyAircraftData(FlatBufferBuilder builder) { builder.StartTable(12); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    /// <summary>
    /// An offset of 0 counts as the default, so passing default(StringOffset) leaves the field out
    /// and AssetPath reads null.
    /// </summary>
    public static void AddAssetPath(FlatBufferBuilder builder, StringOffset AssetPathOffset) { builder.AddOffset(1, AssetPathOffset.Value, 0); }
    public static void AddGold(FlatBufferBuilder builder, int Gold) { builder.AddInt(2, Gold, 0); }
    public static void AddDropCount(FlatBufferBuilder builder, int DropCount) { builder.AddInt(3, DropCount, 0); }
    public static void AddDeadEffectType(FlatBufferBuilder builder, int DeadEffectType) { builder.AddInt(4, DeadEffectType, 0); }
    public static void AddShockLevel(FlatBufferBuilder builder, int ShockLevel) { builder.AddInt(5, ShockLevel, 0); }
    public static void AddBaseHP(FlatBufferBuilder builder, int BaseHP) { builder.AddInt(6, BaseHP, 0); }
    public static void AddHPGrow(FlatBufferBuilder builder, int HPGrow) { builder.AddInt(7, HPGrow, 0); }
    public static void AddBaseAttack(FlatBufferBuilder builder, int BaseAttack) { builder.AddInt(8, BaseAttack, 0); }
    public static void AddAttackGrow(FlatBufferBuilder builder, int AttackGrow) { builder.AddInt(9, AttackGrow, 0); }
    public static void AddBaseImpact(FlatBufferBuilder builder, int BaseImpact) { builder.AddInt(10, BaseImpact, 0); }
    public static void AddImpactGrow(FlatBufferBuilder builder, int ImpactGrow) { builder.AddInt(11, ImpactGrow, 0); }
    public static Offset<DTEnemyAircraftData> EndDTEnemyAircraftData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTEnemyAircraftData>(o);
    }
  };


}
