using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// Opens and closes the game's UI forms by form id (Constant.UIFormID). A form id is the key of
    /// its DTUIFormData row, which gives the prefab, the UI group, whether it pauses the forms it
    /// covers and the Lua file that drives it (handed to the form in a UIFormOpenDataInfo).
    /// </summary>
    public static class UIExtension
    {
        /// <summary>
        /// The serial id of the opening form, or null when the form id has no DTUIFormData row.
        /// </summary>
        public static int? OpenUIForm(this UIComponent uiComponent, int uiFormId, object userData = null)
        {
            GameConfig.DTUIFormData? dtUIForm = GetUIFormData(uiFormId);
            if (dtUIForm == null)
            {
                Log.Warning("Can not open UI form '{0}': no DTUIFormData row.", uiFormId);
                return null;
            }

            return uiComponent.OpenUIForm(AssetUtility.GetUIFormAsset(dtUIForm.Value.AssetPath), dtUIForm.Value.UIGroupName,
                Constant.AssetPriority.UIFormAsset, dtUIForm.Value.PauseCoveredUIForm == 1,
                UIFormOpenDataInfo.Create(uiFormId, dtUIForm.Value.LuaFile, userData));
        }

        /// <summary>
        /// Several values for the form travel as one object[] user data, e.g. a message box's text,
        /// callbacks and box type: OpenUIForm(UIMessageBoxForm, text, null, null, boxType).
        /// </summary>
        public static int? OpenUIForm(this UIComponent uiComponent, int uiFormId, params object[] userData)
        {
            return OpenUIForm(uiComponent, uiFormId, (object)userData);
        }

        /// <summary>
        /// Whether a form of this form id is open (loaded).
        /// </summary>
        public static bool HasUIForm(this UIComponent uiComponent, int uiFormId)
        {
            GameConfig.DTUIFormData? dtUIForm = GetUIFormData(uiFormId);
            return dtUIForm != null && uiComponent.HasUIForm(AssetUtility.GetUIFormAsset(dtUIForm.Value.AssetPath));
        }

        public static void CloseAllUIForms(this UIComponent uiComponent)
        {
            uiComponent.CloseAllLoadingUIForms();
            uiComponent.CloseAllLoadedUIForms();
        }

        /// <summary>
        /// Shows a short text in the tips form.
        /// </summary>
        public static void ShowUITips(this UIComponent uiComponent, string strTips)
        {
            OpenUIForm(uiComponent, Constant.UIFormID.UITipsForm, strTips);
        }

        private static GameConfig.DTUIFormData? GetUIFormData(int uiFormId)
        {
            DTUIFormDataTableReader uiFormReader = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTUIFormDataTableReader>();
            return uiFormReader != null ? uiFormReader.GetInfoN((uint)uiFormId) : null;
        }
    }
}
