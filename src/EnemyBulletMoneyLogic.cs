/*
 * Enemy bullet for the money battle: it registers with that battle's enemy bullet manager after
 * the base show has started it, and unregisters after the base hide has released its data.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    public class EnemyBulletMoneyLogic : EnemyBulletLogic
    {
        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            GameEntry.GameLogic.BattleMoneyLogic.EnemyBulletMgr.Register(this);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            GameEntry.GameLogic.BattleMoneyLogic.EnemyBulletMgr.Unregister(this);
        }
    }
}
