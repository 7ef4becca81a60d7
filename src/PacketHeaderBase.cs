/*
 * Packet header that records only the packet length; it is valid whenever PacketLength is zero or
 * more, so a header reset to 0 by Clear still counts as valid, while any negative length marks it
 * invalid.
 */
using GameFramework;
using GameFramework.Network;

namespace Galvaro
{
    /// <summary>
    /// 封包基础头。
    /// </summary>
    public sealed class PacketHeaderBase : IPacketHeader, IReference
    {
        /// <summary>
        /// 获取或设置包大小。
        /// </summary>
        public int PacketLength
        {
            get;
            set;
        }

        /// <summary>
        /// 获取封包是否有效。
        /// </summary>
        public bool IsValid
        {
            get
            {
                return PacketLength >= 0;
            }
        }

        /// <summary>
        /// 清理封包头。
        /// </summary>
        public void Clear()
        {
            PacketLength = 0;
        }
    }
}
