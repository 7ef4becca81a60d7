/*
 * Enemy bullet for the survive battle: it joins the survive battle's enemy bullet manager after
 * the base show and leaves it after the base hide.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    public class EnemyBulletSurviveLogic : EnemyBulletLogic
    {
        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            GameEntry.GameLogic.BattleSurviveLogic.EnemyBulletMgr.Register(this);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            GameEntry.GameLogic.BattleSurviveLogic.EnemyBulletMgr.Unregister(this);
        }

    }
}
