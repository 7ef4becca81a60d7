/*
 * Groups active effect logics by a caller-given Type and applies each logic's DisplayType to
 * decide which effects of that type are shown. Register appends the logic to its type's list, then
 * OnRegister shows it, removes it, or removes the older ones. UnRegister drops it and, for
 * one-by-one effects, shows the oldest one left. Both calls do nothing unless Start has run and
 * Stop has not, and Stop removes every held logic.
 */
using GameFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Galvaro
{
    public class EffectLogicCollection
    {
        bool mIsWorking = false;
        // 特效优先级逻辑处理
        Dictionary<Type, List<EffectLogicBase>> mDicLogicCollection = new Dictionary<Type, List<EffectLogicBase>>();

        public void Start()
        {
            mIsWorking = true;
        }

        public void Stop()
        {
            mIsWorking = false;
            Clear();
        }

        public void Register(EffectLogicBase logic, Type type)
        {
            if (!mIsWorking) { return; }
            List<EffectLogicBase> list;
            // A type seen for the first time gets a new list, so OnRegister can always index it;
            // the new logic is always last in its list.
            if (mDicLogicCollection.TryGetValue(type, out list))
            {
                list.Add(logic);
            }
            else
            {
                List<EffectLogicBase> newList = new List<EffectLogicBase>() { logic};
                mDicLogicCollection.Add(type, newList);
            }
            OnRegister(logic, type);
        }

        void OnRegister(EffectLogicBase logic, Type type)
        {
            List<EffectLogicBase> list = mDicLogicCollection[type];
            var displayType = logic.DisplayType;
            switch (displayType)
            {
                // The list already contains the new logic, so Count > 1 means some other effect of
                // this type is present.
                case GameEnumType.EFFECT_DISPLAY_TYPE.EDT_REFUSE_OTHER:
                    // A refusing effect removes itself when another effect of its type is already present.
                    if (list.Count > 1)
                    {
                        logic.OnRemove();
                    }
                    else
                    {
                        logic.Show();
                    }
                    break;
                case GameEnumType.EFFECT_DISPLAY_TYPE.EDT_CHANGE_TO_OTHER:
                    // Starts at Count - 2 to skip the new logic at the end, and goes downward so
                    // indices still to visit stay valid if OnRemove shrinks the list: with three
                    // entries it removes index 1, then 0.
                    for(int i = list.Count - 2; i >= 0; --i)
                    {
                        list[i].OnRemove();
                    }
                    logic.Show();
                    break;
                case GameEnumType.EFFECT_DISPLAY_TYPE.EDT_WITHOUT_LIMIT:
                    logic.Show();
                    break;
                case GameEnumType.EFFECT_DISPLAY_TYPE.EDT_ONE_BY_ONE:
                    // Count == 1 means no other effect of this type is queued, so it shows at
                    // once; otherwise it waits hidden until OnUnRegister reaches it.
                    if(list.Count == 1)
                    {
                        logic.Show();
                    }
                    break;
            }
        }

        public void UnRegister(EffectLogicBase logic, Type type)
        {
            if (!mIsWorking) { return; }
            List<EffectLogicBase> list;
            if (mDicLogicCollection.TryGetValue(type, out list))
            {
                list.Remove(logic);
            }
            OnUnRegister(logic, type);
        }
        void OnUnRegister(EffectLogicBase logic, Type type)
        {
            // Indexes the type directly, so UnRegister needs a type that was registered before;
            // the indexer throws KeyNotFoundException otherwise.
            List<EffectLogicBase> list = mDicLogicCollection[type];
            var displayType = logic.DisplayType;
            // Only the departing logic's DisplayType is checked, and the oldest remaining entry,
            // list[0], is shown next.
            if(displayType == GameEnumType.EFFECT_DISPLAY_TYPE.EDT_ONE_BY_ONE && list.Count > 0)
            {
                list[0].Show();
            }
        }
        public void Clear()
        {
            // Logics are gathered into a separate list first, so OnRemove never runs while the
            // dictionary is being enumerated; when called from Stop, mIsWorking is already false,
            // so any UnRegister that OnRemove triggers returns early.
            List<EffectLogicBase> tmpLogics = new List<EffectLogicBase>();
            foreach(List<EffectLogicBase> list in mDicLogicCollection.Values)
            {
                foreach(EffectLogicBase logic in list)
                {
                    tmpLogics.Add(logic);
                }
            }
            foreach(EffectLogicBase logic in tmpLogics)
            {
                logic.OnRemove();
            }
            mDicLogicCollection.Clear();
            tmpLogics.Clear();
        }
    }
}
