/*
 * Reads and builds one FlatBuffers table with a uint Id, a string AssetPath, ints MoveSpeed and
 * BulletSpeed, a float MoneyFireSpeed, and three vectors: Attack and HP of ints and FireSpeed of
 * floats. Each vector has an indexed getter and a Length property, and both read the buffer on
 * every call. To build, create the string and the three vectors first, then call
 * CreateDTMyAircraftData or use Start, the Add methods and End.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct DTMyAircraftData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DTMyAircraftData GetRootAsDTMyAircraftData(ByteBuffer _bb) { return GetRootAsDTMyAircraftData(_bb, new DTMyAircraftData()); }
    public static DTMyAircraftData GetRootAsDTMyAircraftData(ByteBuffer _bb, DTMyAircraftData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DTMyAircraftData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public uint Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
    public string AssetPath { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int MoveSpeed { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Element j sits at j*4 past the vector start, so j = 1 reads bytes 4 to 7. 0 is returned when
    /// the vector is absent, but an index at or past AttackLength is not caught.
    /// </summary>
    public int Attack(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    /// <summary>
    /// An absent vector and an empty one both give 0 here.
    /// </summary>
    public int AttackLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int HP(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int HPLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Uses the same layout as Attack, with each 4-byte element read as a float and 0.0f returned
    /// when the vector is absent.
    /// </summary>
    public float FireSpeed(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0.0f; }
    public int FireSpeedLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// A single float, separate from the FireSpeed vector, that defaults to 0.0f when absent.
    /// </summary>
    public float MoneyFireSpeed { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int BulletSpeed { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<DTMyAircraftData> CreateDTMyAircraftData(FlatBufferBuilder builder,
        uint Id = 0,
        StringOffset AssetPathOffset = default(StringOffset),
        int MoveSpeed = 0,
        VectorOffset AttackOffset = default(VectorOffset),
        VectorOffset HPOffset = default(VectorOffset),
        VectorOffset FireSpeedOffset = default(VectorOffset),
        float MoneyFireSpeed = 0.0f,
        int BulletSpeed = 0) {
      // Eight slots, 0 to 7. The string and vector offsets passed in must already exist, since the
      // builder cannot create them while this table is open.
      builder.StartTable(8);
      // Adds run from slot 7 down to 0. The slot index in each Add decides where a field lands, so
      // the call order does not change what is read.
      AddBulletSpeed(builder, BulletSpeed);
      AddMoneyFireSpeed(builder, MoneyFireSpeed);
      AddFireSpeed(builder, FireSpeedOffset);
      AddHP(builder, HPOffset);
      AddAttack(builder, AttackOffset);
      AddMoveSpeed(builder, MoveSpeed);
      AddAssetPath(builder, AssetPathOffset);
      AddId(builder, Id);
      return EndDTMyAircraftData(builder);
    }

    public static void StartDTMyAircraftData(FlatBufferBuilder builder) { builder.StartTable(8); }
    public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(0, Id, 0); }
    public static void AddAssetPath(FlatBufferBuilder builder, StringOffset AssetPathOffset) { builder.AddOffset(1, AssetPathOffset.Value, 0); }
    public static void AddMoveSpeed(FlatBufferBuilder builder, int MoveSpeed) { builder.AddInt(2, MoveSpeed, 0); }
    public static void AddAttack(FlatBufferBuilder builder, VectorOffset AttackOffset) { builder.AddOffset(3, AttackOffset.Value, 0); }
    /// <summary>
    /// The builder grows toward the front, so pushing data from last to first leaves data[0] at
    /// index 0 when read.
    /// </summary>
    public static VectorOffset CreateAttackVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    /// <summary>
    /// Copies the array in one step and keeps its order.
    /// </summary>
    public static VectorOffset CreateAttackVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartAttackVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddHP(FlatBufferBuilder builder, VectorOffset HPOffset) { builder.AddOffset(4, HPOffset.Value, 0); }
    public static VectorOffset CreateHPVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static VectorOffset CreateHPVectorBlock(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    /// <summary>
    /// For a manual build, add numElems ints from last to first, then builder.EndVector gives the
    /// offset for AddHP.
    /// </summary>
    public static void StartHPVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddFireSpeed(FlatBufferBuilder builder, VectorOffset FireSpeedOffset) { builder.AddOffset(5, FireSpeedOffset.Value, 0); }
    public static VectorOffset CreateFireSpeedVector(FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
    public static VectorOffset CreateFireSpeedVectorBlock(FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
    public static void StartFireSpeedVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// 0.0f is the default, so that exact value is not written and reads back as 0.0f.
    /// </summary>
    public static void AddMoneyFireSpeed(FlatBufferBuilder builder, float MoneyFireSpeed) { builder.AddFloat(6, MoneyFireSpeed, 0.0f); }
    public static void AddBulletSpeed(FlatBufferBuilder builder, int BulletSpeed) { builder.AddInt(7, BulletSpeed, 0); }
    public static Offset<DTMyAircraftData> EndDTMyAircraftData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DTMyAircraftData>(o);
    }
  };


}
