// Stand-in for the Game Framework's Unity layer: the UI component. A form's asset comes through the
// resource component (its shipped view file, else a blank placeholder); the form is an instance of it,
// built at that answer: UIForm plus its logic (the placeholder's own UIFormLogic, else one of type
// UIFormLogicTypeName), then OnOpen and OpenUIFormSuccessEventArgs. Closing calls OnClose, fires
// CloseUIFormCompleteEventArgs and destroys the object unless its instance is locked (then it is only hidden).
using System;
using System.Collections.Generic;
using GameFramework;
using GameFramework.Resource;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class UIComponent : GameFrameworkComponent
    {
        private readonly Dictionary<string, Transform> m_Groups = new Dictionary<string, Transform>();
        private readonly Dictionary<int, string> m_LoadingForms = new Dictionary<int, string>();
        private readonly List<UIForm> m_Forms = new List<UIForm>();
        private LoadAssetCallbacks m_LoadAssetCallbacks;
        private int m_Serial;

        /// <summary>
        /// The helper added to each UI group's object (full type name of a UIGroupHelperBase), or null for none.
        /// </summary>
        public string UIGroupHelperTypeName { get; set; }

        /// <summary>
        /// The form logic added to a form whose object has none (full type name of a UIFormLogic), or null.
        /// </summary>
        public string UIFormLogicTypeName { get; set; }

        public bool HasUIGroup(string uiGroupName)
        {
            return uiGroupName != null && m_Groups.ContainsKey(uiGroupName);
        }

        /// <summary>
        /// A group is an object under the component that holds its forms. Opening a form in an unknown
        /// group adds that group with depth 0.
        /// </summary>
        public bool AddUIGroup(string uiGroupName, int depth)
        {
            if (string.IsNullOrEmpty(uiGroupName) || HasUIGroup(uiGroupName))
            {
                return false;
            }

            GameObject groupObject = new GameObject(string.Format("UI Group - {0}", uiGroupName));
            groupObject.AddComponent<RectTransform>();
            groupObject.transform.SetParent(transform, false);
            m_Groups.Add(uiGroupName, groupObject.transform);
            if (!string.IsNullOrEmpty(UIGroupHelperTypeName))
            {
                UIGroupHelperBase helper = (UIGroupHelperBase)groupObject.AddComponent(FindType(UIGroupHelperTypeName));
                helper.SetDepth(depth);
            }

            return true;
        }

        /// <summary>
        /// Starts opening the form and returns its serial id.
        /// </summary>
        public int OpenUIForm(string uiFormAssetName, string uiGroupName, int priority, bool pauseCoveredUIForm, object userData)
        {
            if (string.IsNullOrEmpty(uiFormAssetName))
            {
                throw new GameFrameworkException("UI form asset name is invalid.");
            }

            if (string.IsNullOrEmpty(uiGroupName))
            {
                throw new GameFrameworkException("UI group name is invalid.");
            }

            AddUIGroup(uiGroupName, 0);
            if (m_LoadAssetCallbacks == null)
            {
                m_LoadAssetCallbacks = new LoadAssetCallbacks(OnLoadUIFormSuccess, null);
            }

            int serialId = ++m_Serial;
            m_LoadingForms.Add(serialId, uiFormAssetName);
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(uiFormAssetName, typeof(GameObject), priority, m_LoadAssetCallbacks, new object[] { serialId, uiGroupName, userData });
            return serialId;
        }

        public bool HasUIForm(string uiFormAssetName)
        {
            return m_Forms.Exists(form => form.UIFormAssetName == uiFormAssetName);
        }

        public bool IsLoadingUIForm(string uiFormAssetName)
        {
            return m_LoadingForms.ContainsValue(uiFormAssetName);
        }

        /// <summary>
        /// The open form with this serial id, or null.
        /// </summary>
        public UIForm GetUIForm(int serialId)
        {
            return m_Forms.Find(form => form.SerialId == serialId);
        }

        public void SetUIFormInstanceLocked(UIForm uiForm, bool locked)
        {
            if (uiForm == null)
            {
                throw new GameFrameworkException("UI form is invalid.");
            }

            uiForm.InstanceLocked = locked;
        }

        /// <summary>
        /// A form still loading is dropped when its asset arrives.
        /// </summary>
        public void CloseUIForm(int serialId)
        {
            if (m_LoadingForms.Remove(serialId))
            {
                return;
            }

            UIForm uiForm = GetUIForm(serialId);
            if (uiForm == null)
            {
                throw new GameFrameworkException(string.Format("Can not find UI form '{0}'.", serialId));
            }

            m_Forms.Remove(uiForm);
            if (uiForm.Logic != null)
            {
                uiForm.Logic.OnClose(false, uiForm.UserData);
            }

            GameEntry.GetComponent<EventComponent>().Fire(this, CloseUIFormCompleteEventArgs.Create(serialId));
            uiForm.gameObject.SetActive(false);
            if (!uiForm.InstanceLocked)
            {
                Destroy(uiForm.gameObject);
            }
        }

        public void CloseAllLoadedUIForms()
        {
            foreach (UIForm uiForm in m_Forms.ToArray())
            {
                if (m_Forms.Contains(uiForm))
                {
                    CloseUIForm(uiForm.SerialId);
                }
            }
        }

        public void CloseAllLoadingUIForms()
        {
            m_LoadingForms.Clear();
        }

        private void Update()
        {
            foreach (UIForm uiForm in m_Forms.ToArray())
            {
                if (m_Forms.Contains(uiForm) && uiForm.Logic != null)
                {
                    uiForm.Logic.OnUpdate(Time.deltaTime, Time.unscaledDeltaTime);
                }
            }
        }

        private void OnLoadUIFormSuccess(string uiFormAssetName, object asset, float duration, object userData)
        {
            object[] openInfo = (object[])userData;
            int serialId = (int)openInfo[0];
            if (!m_LoadingForms.Remove(serialId))
            {
                return;
            }

            // The form is an instance of its prefab (the resource component keeps the prefab).
            GameObject formObject = asset is GameObject ? Instantiate((GameObject)asset, null) : new GameObject();
            formObject.SetActive(true);

            string uiGroupName = (string)openInfo[1];
            formObject.name = string.Format("UI Form - {0}", serialId);
            formObject.transform.SetParent(m_Groups[uiGroupName], false);
            UIFormLogic logic = formObject.GetComponent<UIFormLogic>();
            if (logic == null && !string.IsNullOrEmpty(UIFormLogicTypeName))
            {
                logic = (UIFormLogic)formObject.AddComponent(FindType(UIFormLogicTypeName));
            }

            UIForm uiForm = formObject.AddComponent<UIForm>();
            uiForm.Initialize(serialId, uiFormAssetName, logic, openInfo[2]);
            m_Forms.Add(uiForm);
            if (logic != null)
            {
                logic.UIForm = uiForm;
                logic.CachedTransform = formObject.transform;
                logic.OnOpen(openInfo[2]);
            }

            GameEntry.GetComponent<EventComponent>().Fire(this, OpenUIFormSuccessEventArgs.Create(uiForm));
        }

        private static Type FindType(string typeName)
        {
            Type type = LoadedTypes.Find(typeName);
            if (type == null)
            {
                throw new GameFrameworkException(string.Format("Can not find type '{0}'.", typeName));
            }

            return type;
        }
    }
}
