/*
 * Saves the server's description of the tollgate now running so the client can rebuild it. Handle
 * copies the tollgate ID, random swatch ID, lineup ID, running frame index and status into a new
 * TollgateServerInitData. It then hands that object to the tollgate data store.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishServerNowTollgateinfoNoticeHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerNowTollgateinfoNotice;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            FishingFishTollgateInfo msg = packet as FishingFishTollgateInfo;

            // A fresh object is built for each notice, so earlier data given to SetTollgateInfo is
            // never changed afterwards.
            TollgateServerInitData serverInitData = new TollgateServerInitData();
            serverInitData.TollgateID = (int)msg.tollgateID;
            serverInitData.RandswatchID = (int)msg.randSwatchID;
            serverInitData.LineupID = (int)msg.lineupID;
            // The start frame comes from runningFrameIndex, so the client picks up the tollgate at
            // the frame the server has already reached.
            serverInitData.StartFrameIndex = (int)msg.runningFrameIndex;
            serverInitData.TollgateStatus = msg.tollgateStatus;

            Log.Info(string.Format("kFishServerNowTollgateinfoNotice id {0}, randswatch {1}, lineup {2}, startFramIndex {3}, status {4}",
                serverInitData.TollgateID, serverInitData.RandswatchID, serverInitData.LineupID, msg.tollgateFrameIndex, msg.tollgateStatus));

            GameEntry.GameData.TollgateData.SetTollgateInfo(serverInitData);
        }
    }
}
