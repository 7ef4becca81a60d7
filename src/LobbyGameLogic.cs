/*
 * Lobby-side logic, registered with the other logics; initialising it links its lobby server
 * handler back to it. The remaining lifecycle and network hooks do nothing.
 */
using static Galvaro.GameEnumType;
using GameFramework.Event;
using Google.FlatBuffers;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class LobbyGameLogic:ILogic
    {
        public LobbyServerHandler ServerLobbyHandler { get; } = new LobbyServerHandler();
        public void InitLogic()
        {
            // This is the only setup step; the handler receives its back reference here.
            ServerLobbyHandler.InitLobbyServerHandler(this);
        }

        /// <summary>
        /// Closed or failed connections cause no change in the lobby logic.
        /// </summary>
        public void OnNetClose(GameFramework.Event.GameEventArgs e)
        {
        }

        public void OnNetError(GameFramework.Event.GameEventArgs e)
        {
        }

        public void StartLogic()
        {
        }

        public void StopLogic()
        {
        }
    }
}
