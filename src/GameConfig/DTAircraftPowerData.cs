/*
 * Reads and builds a two-field table: a uint Id in field 0 and an int BetValue in field 1. Both
 * fields read 0 when absent. The table is written with CreateDTAircraftPowerData, or with
 * StartDTAircraftPowerData, the two Add methods and EndDTAircraftPowerData.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTAircraftPowerData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTAircraftPowerData GetRootAsDTAircraftPowerData(ByteBuffer _bb) { return GetRootAsDTAircraftPowerData(_bb, new DTAircraftPowerData()); }
    public static DTAircraftPowerData GetRootAsDTAircraftPowerData(ByteBuffer _bb, DTAircraftPowerData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTAircraftPowerData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    /// <summary>
    /// Field 1 lives at vtable slot 6 (4 + 2*1), which matches index 1 in AddBetValue; when the
    /// field is absent, BetValue reads 0.
    /// </summary>
    public int BetValue { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<DTAircraftPowerData> CreateDTAircraftPowerData(FlatBufferBuilder builder,
        uint Id = 0,
        int BetValue = 0) {
      // Two slots; BetValue is added before Id, but each Add names its own index, so the order
      // only affects where the bytes land, not which field is read back.
      builder.StartTable(2);
      AddBetValue(builder, BetValue);
      AddId(builder, Id);
      return EndDTAircraftPowerData(builder);
    }

    public static void StartDTAircraftPowerData(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static void AddBetValue(FlatBufferBuilder builder, int BetValue) { builder.AddInt(1, BetValue, 0); }
    public static Offset<DTAircraftPowerData> EndDTAircraftPowerData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTAircraftPowerData>(o);
    }
  };


}
