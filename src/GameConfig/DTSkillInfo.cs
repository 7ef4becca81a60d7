/*
 * Maps a FlatBuffers table with one unsigned Id field onto a struct that reads in place from a
 * ByteBuffer. __assign, or GetRootAsDTSkillInfo for a root table, sets the position, and Id is
 * read on each call. Writers use StartDTSkillInfo, AddId and EndDTSkillInfo in that order.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTSkillInfo : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTSkillInfo GetRootAsDTSkillInfo(ByteBuffer _bb) { return GetRootAsDTSkillInfo(_bb, new DTSkillInfo()); }
    public static DTSkillInfo GetRootAsDTSkillInfo(ByteBuffer _bb, DTSkillInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTSkillInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable offset 4 is slot 0. The field is left out when the value is 0, so the getter falls
    /// back to 0.
    /// </summary>
    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

    public static Offset<DTSkillInfo> CreateDTSkillInfo(FlatBufferBuilder builder,
        uint Id = 0) {
      builder.StartTable(1);
      AddId(builder, Id);
      return EndDTSkillInfo(builder);
    }

    public static void StartDTSkillInfo(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static Offset<DTSkillInfo> EndDTSkillInfo(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTSkillInfo>(o);
    }
  };


}
