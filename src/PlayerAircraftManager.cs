/*
 * Holds the player's aircraft logic for a battle and forwards per-frame updates and auto-shoot
 * toggles to it. Start subscribes to the auto-shoot event, and Stop hides the aircraft entity and
 * unsubscribes. Subclasses add mode events and override ShowPlayerAircraft to create the entity.
 */
using System;
using GameFramework.Event;
using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// 主角战机管理器
    /// </summary>
    public class PlayerAircraftManager
    {
        /// <summary>
        /// Set through SetMyAircraft or the property; each use in this class checks it first, as it
        /// may be empty before the aircraft is shown.
        /// </summary>
        public PlayerAircraftLogic PlayerAircraft { get; set; }
        
        /// <summary>
        /// 战机管理器准备（不是实际start）
        /// </summary>
        public void InitPlayerAircraftManager()
        {
        }

        public void StartPlayerAircraftManager()
        {
            AddEvents();
        }

        public void StopPlayerAircraftManager()
        {
            if (PlayerAircraft)
            {
                GameEntry.Entity.HideEntity(PlayerAircraft.Entity);
            }
            RemoveEvents();
        }

        protected virtual void AddEvents()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_MONEYBATTLE_AUTO_SHOOTING, OnAutoShotSwitch);
        }

        protected virtual void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_MONEYBATTLE_AUTO_SHOOTING, OnAutoShotSwitch); 
        }

        /// <summary>
        /// 显示战机表现
        /// </summary>
        public virtual int ShowPlayerAircraft()
        {
            // The base version creates nothing and returns 0 as the entity id.
            return 0;
        }

        private void OnAutoShotSwitch(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs eventArg = e as LuaCSharpEventArgs;
            if (eventArg != null)
            {
                //设定开关
                bool nFlag = (eventArg.Param1 == 1)? true:false;
                if (PlayerAircraft != null)
                {
                    PlayerAircraft.SetShotAutoShoot(nFlag); 
                }
            }
        }
        /// <summary>
        /// 设置战机
        /// </summary>
        /// <param name="myAircraft"></param>
        public void SetMyAircraft(PlayerAircraftLogic myAircraft)
        {
            PlayerAircraft = myAircraft;
        }

        /// <summary>
        /// 主逻辑刷新
        /// </summary>
        /// <param name="fDeltaTime"></param>
        public void MainLogicUpdate(float fDeltaTime)
        {
            if (PlayerAircraft)
            {
                PlayerAircraft.MainLogicUpdate(fDeltaTime);
            }
        }
    }
}
