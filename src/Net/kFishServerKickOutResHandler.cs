/*
 * Handles server kick-out packets (id 40027). It reads the escape type as the reason and queues a
 * kicked-out event through the event sequence instead of firing it at once.
 */
using GameFramework.Network;
using Galvaro.Net.PB;

namespace Galvaro.Net
{
    public class kFishServerKickOutResHandler : PacketHandlerBase
    {
        public kFishServerKickOutResHandler()
        {

        }

        public override int Id
        {
            get
            {
                return 40027;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            FishingKickOut msg = packet as FishingKickOut;
            int reason = msg.escapeType;
            CommonEventArgs kickoutArgs = CommonEventArgs.Create(LuaEventID.EVENT_KICKOUT_BYSERVER, null, reason);
            GameEntry.GameLogic.SeqLogic.EventSequence.AddOneEvent(kickoutArgs);
        }
    }
}
