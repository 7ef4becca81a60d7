/*
 * Handles keep-alive packet id 20019 with an empty Handle, so such packets are consumed without
 * effect.
 */
using GameFramework.Network;

namespace Galvaro.Net
{
    public class GameServerKeepAliveHandler : PacketHandlerBase
    {
        public GameServerKeepAliveHandler()
        {
        }

        public override int Id
        {
            get
            {
                return 20019;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
        }
    }
}
