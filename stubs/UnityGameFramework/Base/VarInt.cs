// Stand-in for the Game Framework's Unity layer: an int kept in an FSM's data.
using GameFramework;

namespace UnityGameFramework.Runtime
{
    public sealed class VarInt : Variable<int>
    {
        public VarInt()
        {
        }

        public VarInt(int value)
            : base(value)
        {
        }

        public static implicit operator VarInt(int value)
        {
            return new VarInt(value);
        }

        public static implicit operator int(VarInt value)
        {
            return value.Value;
        }
    }
}
