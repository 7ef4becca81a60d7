/*
 * Turns the server's logic-init-over reply into a common game event with no payload. The packet's
 * contents are never read; only its arrival matters.
 */
using GameFramework.Network;
using Galvaro.Net.PB;

namespace Galvaro.Net
{
    public class FishServerLogicInitInfoOverResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerLogicInitInfoOverRes;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            // Both the sender and the event data are null, so listeners can only tell from the
            // event ID that initialization finished.
            GameEntry.Event.Fire(null, CommonEventArgs.Create(LuaEventID.EVENT_LOGIC_INIT_OVER_RES, null));
        }
    }
}
