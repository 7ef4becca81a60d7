using GameFramework.Network;

namespace Galvaro
{
    /// <summary>
    /// 网络消息包处理器基类。
    /// </summary>
    public abstract class PacketHandlerBase : IPacketHandler
    {
        /// <summary>
        /// 获取网络消息包编号。
        /// </summary>
        public virtual int Id
        {
            get
            {
                // Subclasses override this with the packet id they handle. The base value 0 is
                // only a default.
                return 0;
            }
        }

        /// <summary>
        /// 处理网络消息包。
        /// </summary>
        /// <param name="sender">网络频道。</param>
        /// <param name="packet">网络消息包。</param>
        public abstract void Handle(object sender, Packet packet);
    }
}
