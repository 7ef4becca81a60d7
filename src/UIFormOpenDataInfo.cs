/*
 * Pooled carrier for the form id, script file name and caller data used when opening a UI form.
 * Create takes an instance from ReferencePool and fills it, and Clear resets every field for
 * reuse.
 */
using GameFramework;

namespace Galvaro
{
    /// <summary>
    /// 描述ui界面打开时需要的数据
    /// </summary>
    public class UIFormOpenDataInfo : IReference
    {
        /// <summary>
        /// 界面id，通过DataTable配表查询，具体资源表现见DTUIFormData
        /// </summary>
        public int FormID
        {
            get;
            set;
        }

        public string LuaFile { get; set; } = string.Empty;

        /// <summary>
        /// 打开时传入的数据
        /// </summary>
        public object UserData
        {
            get;
            set;
        }

        /// <summary>
        /// 创建一个UIFormOpenDataInfo
        /// </summary>
        public static UIFormOpenDataInfo Create(int id, string strLuaFile, object userData)
        {
            // Acquire can hand back a previously released instance, so every field is assigned
            // here.
            UIFormOpenDataInfo openInfo = ReferencePool.Acquire<UIFormOpenDataInfo>();
            openInfo.FormID = id;
            openInfo.LuaFile = strLuaFile;
            openInfo.UserData = userData;

            return openInfo;
        }

        /// <summary>
        /// Invoked by ReferencePool on release; LuaFile goes back to empty, matching its
        /// initializer.
        /// </summary>
        public virtual void Clear()
        {
            FormID = 0;
            LuaFile = string.Empty;
            UserData = null;
        }
    }
}
