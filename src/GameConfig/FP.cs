/*
 * FlatBuffers struct stored inline: eight bytes holding one long, Raw, read directly at the
 * struct's position with no vtable. CreateFP aligns the builder to 8 bytes and writes the value.
 */
using Google.FlatBuffers;

namespace GameConfig {
  public struct FP : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public FP __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public long Raw { get { return __p.bb.GetLong(__p.bb_pos + 0); } }

    public static Offset<FP> CreateFP(FlatBufferBuilder builder, long Raw) {
      // Aligns to 8 bytes with 8 bytes of room, so the long lands on an aligned address.
      builder.Prep(8, 8);
      builder.PutLong(Raw);
      // The builder's current offset after writing marks where this struct starts.
      return new Offset<FP>(builder.Offset);
    }
  };


}
