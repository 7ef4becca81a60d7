/*
 * Spawns one-off screen effects and passes their logics to an EffectLogicCollection, which applies
 * the display rules. Each Show method does nothing unless Start has run. Otherwise it records a
 * fresh serial id as pending and asks the entity component to show the effect; Register later
 * clears the pending id and hands the logic on. InitEffectManager must run first to set the camera
 * offset and screen centre, and Stop hides effects still being created before the collection
 * removes the rest.
 */
using UnityEngine;
using GameFramework.Event;
using System;
using System.Collections.Generic;
using System.Linq;
using Log = UnityGameFramework.Runtime.Log;

namespace Galvaro
{
    public class EffectManager
    {
        bool mIsWorking = false;
        EffectLogicCollection mEffectLogicCollection = new EffectLogicCollection();
        public Vector2 ScreenCenterPos { get; private set; } = Vector2.zero;
        public Vector2 UICameraOffset { get; private set; }
        LinkedList<int> mListCreatingSeriaID = new LinkedList<int>();


        public void Start()
        {
            mIsWorking = true;
            mEffectLogicCollection.Start();
        }

        public void InitEffectManager()
        {
            float mainCamPosX = MonoSingleton<GameHierarchyCache>.Instance.MainCamera.transform.position.x;
            float mainCamPosY = MonoSingleton<GameHierarchyCache>.Instance.MainCamera.transform.position.y;

            float uiCamPosX = MonoSingleton<GameHierarchyCache>.Instance.UICamera.transform.position.x;
            float uiCamPosY = MonoSingleton<GameHierarchyCache>.Instance.UICamera.transform.position.y;
            // UI camera minus main camera position; ShowTurntableEffect adds it to caller
            // positions, and it is built into ScreenCenterPos.
            UICameraOffset = new Vector2(uiCamPosX - mainCamPosX, uiCamPosY - mainCamPosY);

            // The fixed point (360, 720) moved into UI-camera space: with an offset of (1000, 0)
            // it becomes (1360, 720).
            ScreenCenterPos = new Vector2(360f + UICameraOffset.x, 720f + UICameraOffset.y);
        }

        public void Stop()
        {
            mIsWorking = false;
            // Pending entities are hidden before the collection stops, since they have no
            // registered logic for its Clear to remove.
            ClearAllEntities();
            mEffectLogicCollection.Stop();
        }

        public void Register(EffectLogicBase logic, Type type)
        {
            // A logic whose id was not pending is logged but still passed on; the collection
            // ignores it while stopped.
            if(!mListCreatingSeriaID.Remove(logic.Id))
            {
                Log.Error("effectmanager can't find the id in CreatingIDs:{0}", logic.Id);
            }
            mEffectLogicCollection.Register(logic, type);
        }

        public void UnRegister(EffectLogicBase logic, Type type)
        {
            mEffectLogicCollection.UnRegister(logic, type);
        }

        public void ShowTurntableEffect(long nDisplayNumber, Vector2 disPlayPos)
        {
            if(!mIsWorking)
            {
                return;
            }
            Vector2 showPos = disPlayPos + UICameraOffset;
            int serial = EntityExtension.GenerateSerialId(GameEntry.Entity);
            // Pending ids go to the front; order does not matter, since they are removed only by
            // value or all at once.
            mListCreatingSeriaID.AddFirst(serial);
            EffectTurntableData data = EffectTurntableData.Create(serial, nDisplayNumber, showPos);
            GameEntry.Entity.ShowTurntableEffect(data);
        }

        public void ShowSoGreatEffect(long nDisplayNumber)
        {
            if(!mIsWorking)
            {
                return;
            }
            int serial = EntityExtension.GenerateSerialId(GameEntry.Entity);
            mListCreatingSeriaID.AddFirst(serial);
            // Uses the precomputed screen centre, so no offset is added here.
            EffectSoGreatData data = EffectSoGreatData.Create(serial, nDisplayNumber, ScreenCenterPos);
            GameEntry.Entity.ShowSoGreatEffect(data);
        }

        public void ShowMissileBombEffect()
        {
            if (!mIsWorking)
            {
                return;
            }
            int serial = EntityExtension.GenerateSerialId(GameEntry.Entity);
            mListCreatingSeriaID.AddFirst(serial);
            EffectMissileBombData data = EffectMissileBombData.Create(serial, ScreenCenterPos);
            GameEntry.Entity.ShowMissileBombEffect(data);
        }

        void ClearAllEntities()
        {
            foreach (int serial in mListCreatingSeriaID.ToList())
            {
                GameEntry.Entity.HideEntity(serial);
            }
            mListCreatingSeriaID.Clear();
        }
    }
}
