/*
 * Handles the state-update reply for message id 20624. A zero result stores the ad-wall state in
 * GameEntry.GameData.ServerData. If package update info is also present, it fires an
 * ApkVersionInfoEventArgs event with the latest version, expired version and download URL. Any
 * other result is logged as an error, and the same event type is fired with zero versions and an
 * empty URL, so listeners still receive the failing result code.
 */
using GameFramework.Network;
using UnityGameFramework.Runtime;
using Log = UnityGameFramework.Runtime.Log;

namespace Galvaro.Net.PB
{
    public class GameServerStateServerUpdateInfoHandler : PacketHandlerBase
    {
        public override int Id => 20624;

        public override void Handle(object sender, Packet packet)
        {
            Log.Debug("GameServerStateServerUpdateInfoHandler Response!");
            GetStateUpdateInfoResponse chargeRes = packet as GetStateUpdateInfoResponse;
            int result = chargeRes.result;
            
            if(result == 0)
            {
                GameEntry.GameData.ServerData.ADWall = chargeRes.adWallState;
                Log.Debug("GameServerStateServerUpdateInfoHandler AdWall:{0}", GameEntry.GameData.ServerData.ADWall);
                // When the reply succeeds but carries no package info, only the ad-wall state is
                // updated and no version event is fired.
                if(chargeRes.packageUpdateInfoResponse != null)
                {
                    int latestVersion = chargeRes.packageUpdateInfoResponse.latestversion;
                    int expiredversion = chargeRes.packageUpdateInfoResponse.expiredversion;
                    string strDownloadUrl = chargeRes.packageUpdateInfoResponse.url;


                    ApkVersionInfoEventArgs apkVersionInfoEventArgs = ApkVersionInfoEventArgs.Create(result, latestVersion, expiredversion, strDownloadUrl);
                    GameEntry.Event.Fire(apkVersionInfoEventArgs.Id, apkVersionInfoEventArgs);

                    Log.Info("=dbg==FishServerLogicInitInfoOverResHandler!! nLatestVersion:{0},nExpiredVersion:{1},strDownloadUrl:{2}", latestVersion, expiredversion, strDownloadUrl);

                }
            }
            else
            {
                Log.Error("GameServerStateServerUpdateInfoHandler Result:[{0}]", result);
                // The nonzero result goes in the event, so listeners can tell this from a success
                // by its first argument.
                ApkVersionInfoEventArgs apkVersionInfoEventArgs = ApkVersionInfoEventArgs.Create(result, 0, 0, string.Empty);
                GameEntry.Event.Fire(apkVersionInfoEventArgs.Id, apkVersionInfoEventArgs);
            }
            
        }
    }
}
