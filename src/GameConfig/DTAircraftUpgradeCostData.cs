/*
 * Reads and builds a FlatBuffers table that holds only a uint Id in field 0, defaulting to 0. A
 * writer calls CreateDTAircraftUpgradeCostData, or calls StartDTAircraftUpgradeCostData, AddId and
 * EndDTAircraftUpgradeCostData in that order.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTAircraftUpgradeCostData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTAircraftUpgradeCostData GetRootAsDTAircraftUpgradeCostData(ByteBuffer _bb) { return GetRootAsDTAircraftUpgradeCostData(_bb, new DTAircraftUpgradeCostData()); }
    public static DTAircraftUpgradeCostData GetRootAsDTAircraftUpgradeCostData(ByteBuffer _bb, DTAircraftUpgradeCostData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    /// <summary>
    /// Re-points this view at the table starting at absolute position _i and returns it; the list's
    /// Data method uses this for each row.
    /// </summary>
    public DTAircraftUpgradeCostData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

    public static Offset<DTAircraftUpgradeCostData> CreateDTAircraftUpgradeCostData(FlatBufferBuilder builder,
        uint Id = 0) {
      builder.StartTable(1);
      AddId(builder, Id);
      return EndDTAircraftUpgradeCostData(builder);
    }

    public static void StartDTAircraftUpgradeCostData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    /// <summary>
    /// EndTable writes the vtable for the fields added since the start and returns the table's
    /// offset, which the list vector then stores.
    /// </summary>
    public static Offset<DTAircraftUpgradeCostData> EndDTAircraftUpgradeCostData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTAircraftUpgradeCostData>(o);
    }
  };


}
