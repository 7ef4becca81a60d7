/*
 * Relays game data change events to listeners as Lua-side data change events through the shared
 * event component. InitDataHelper subscribes and DestroyDataHelper unsubscribes, so each init call
 * needs a matching destroy call. PinPlayerDataTable stores a Lua table reference on the helper.
 */
using GameFramework.Event;
using System;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class CSharpLuaDataHelper
    {
        private LuaArrAccess UIBattleMoneyFormData;
        public CSharpLuaDataHelper()
        {
            Log.Debug("CSharpLuaDataHelper construct!");
        }

        public void InitDataHelper()
        {
            
            GameEntry.Event.Subscribe(GameDataChangeEventArgs.EventId, this.OnGameDataChange);
        }

        public void DestroyDataHelper()
        {
            GameEntry.Event.Unsubscribe(GameDataChangeEventArgs.EventId, this.OnGameDataChange);
        }

        private void OnGameDataChange(object sender, GameEventArgs e)
        {
            GameDataChangeEventArgs ne = e as GameDataChangeEventArgs;
            int dataType = (int)ne.DataType;
            // Wraps the incoming arguments in a new event object and fires it with the original
            // sender, so listeners see the same source.
            var tarLuaArgs = CSharpLuaDataChangeEventArgs.Create(ne);
            GameEntry.Event.Fire(sender, tarLuaArgs);
        }

        public void PinPlayerDataTable(LuaArrAccess tablePin) 
        {
            this.UIBattleMoneyFormData = tablePin;
        }

        public void Destroy()
        {
            
        }
    }
}
