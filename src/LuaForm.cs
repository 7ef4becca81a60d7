using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// Logic of the UI forms that Lua drives (every form UIExtension opens). It keeps what the form
    /// was opened with: the form id, the Lua file of its DTUIFormData row and the caller's data.
    /// The scripts themselves do not ship with the game, so nothing runs them here.
    /// </summary>
    public class LuaForm : UIFormLogic
    {
        public int FormID { get; private set; }

        public string LuaFile { get; private set; }

        public object FormUserData { get; private set; }

        protected override void OnOpen(object userData)
        {
            base.OnOpen(userData);

            UIFormOpenDataInfo openInfo = userData as UIFormOpenDataInfo;
            if (openInfo == null)
            {
                Log.Warning("LuaForm opened without UIFormOpenDataInfo.");
                return;
            }

            FormID = openInfo.FormID;
            LuaFile = openInfo.LuaFile;
            FormUserData = openInfo.UserData;
        }

        protected override void OnClose(bool isShutdown, object userData)
        {
            FormUserData = null;
            base.OnClose(isShutdown, userData);
        }
    }
}
