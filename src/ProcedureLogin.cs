/*
 * Runs the login screen. OnEnter opens the login form, plays music, resets login logic and the
 * room ID, subscribes to UI and login events, and asks the platform layer whether a third-party
 * login is needed. A login click passes account data to LoginLogic and, for normal and third-party
 * logins, starts connecting. A success event with an OK login result only sets mIsLoginSuccess,
 * and OnUpdate then stores GS_LOBBY as the next scene, closes every form and moves to
 * ProcedureChangeScene. A storage-permission message box is tracked by its serial ID so that its
 * close event can be told apart from other common boxes.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using Galvaro.SDK;
using Galvaro.Net;
using static Galvaro.Constant.Logic;

namespace Galvaro {
    public class ProcedureLogin : ProcedureBase {
        /// <summary>
        /// Written by OnLoginSuccess and read by OnUpdate; reset on entry.
        /// </summary>
        private bool mIsLoginSuccess = false;
        private int? mLoginFormSerialID = null;
        /// <summary>
        /// Serial ID of the open permission box, or null when none is shown.
        /// </summary>
        private int? mPermissionMBSerialID = null;

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            mIsLoginSuccess = false;
            mLoginFormSerialID = GameEntry.UI.OpenUIForm(Constant.UIFormID.UILoginMainForm);
            GameEntry.Sound.PlayMusic((int)GameEnumType.SoundType.TYPE_MUSIC_1);

            // If the form fails to open, the method returns before subscribing, so no login event
            // can set mIsLoginSuccess and this procedure stays in place.
            if (!mLoginFormSerialID.HasValue)
            {
                Log.Error("Open LoginUIForm error!!!!");
                return;
            }

            GameEntry.GameLogic.LoginLogic.Reset();
            GameEntry.GameData.TollgateData.RoomID = -1;

            AddEvents();
            CheckThirdpartyLogin();
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds) {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            if (mIsLoginSuccess)
            {
                procedureOwner.SetData<VarInt>(Constant.ProcedureData.NextSceneId, (int)GameEnumType.GameScene.GS_LOBBY);
                GameEntry.UI.CloseAllUIForms();
                ChangeState<ProcedureChangeScene>(procedureOwner);
            }
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown) {
            base.OnLeave(procedureOwner, isShutdown);

            RemoveEvents();
        }

        private void AddEvents()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_LOGIN_REGISTER_PHONEREGISTER, OnPhoneRegister);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_LOGIN_ONCLICKLOGIN, OnClickLogin);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, OnLoginSuccess);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_LOGIN_REGISTER_PHONEREGISTER, OnPhoneRegister);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_LOGIN_ONCLICKLOGIN, OnClickLogin);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, OnLoginSuccess);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
        }

        private void CheckThirdpartyLogin()
        {
            Log.Debug("CheckThirdpartyLogin!");

            Singleton<PlatformManager>.Instance.IsNeedThirdpartyLogin();
        }

        private void OnLoginSuccess(object sender, GameEventArgs e)
        {
            Log.Info(string.Format("ProcedureLogin login success"));
            CommonEventArgs ce = e as CommonEventArgs;            
            // Both the argument type and the cached LoginResult must match; a success event with
            // any other result leaves the flag false.
            if(ce != null && GameEntry.GameData.ServerCacheData.LoginResult == (int)LoginResultID.OK){
                mIsLoginSuccess = true;
            }
        }

        private void CheckPermission(int nPermission)
        {
           // Only the external-storage write permission is handled; any other value is logged as
           // an error.
           if ((int)PlatformConstant.Permission.PERMISSION_WRITE_EXTERNAL_STORAGE == nPermission)
           {
               if(!Singleton<PlatformManager>.Instance.CheckHasPermission(nPermission))
               {
                   // The serial ID is saved so OnMessageBoxClose can match this box's close event.
                   mPermissionMBSerialID = GameEntry.UI.OpenUIForm(Constant.UIFormID.UIMessageBoxForm, GameEntry.Localization.GetString("Permission.WriteExternalStorage"), null, null, (int)Constant.MessageBox.CommonBoxType.PermissionBox);
               }
            }
            else
            {
                Log.Error("CheckPermission type error! nPermission{0}", nPermission);
            }
        }

        private void OnMessageBoxClose(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs lcse = e as LuaCSharpEventArgs;
            // Param1 of the close event is the serial ID of the closed box, so other boxes are
            // ignored.
            if (lcse != null && mPermissionMBSerialID.HasValue && lcse.Param1 == mPermissionMBSerialID.Value) // Permission MessageBox
            {
                // Choosing the left option asks the platform for the permission again; either
                // choice clears the stored ID.
                if (lcse.Param2 == (int)Constant.MessageBox.UserOption.LeftOption)
                {
                    Singleton<PlatformManager>.Instance.RequestPermission((int)PlatformConstant.Permission.PERMISSION_WRITE_EXTERNAL_STORAGE);
                }
                
                mPermissionMBSerialID = null;
            }
        }

        private void OnClickLogin(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs lcse = e as LuaCSharpEventArgs;
            // Param[0] is the login type. Third-party and normal logins pass Param[1] and Param[2]
            // along with it as two strings, while other types record only the type and start
            // nothing.
            int nLoginType = Convert.ToInt32(lcse.Param[0]);
            if(nLoginType == (int)GameEnumType.LoginType.LOGINTYPE_THIRDPARTY
               || nLoginType == (int)GameEnumType.LoginType.LOGINTYPE_NORMAL)
            {
                GameEntry.GameLogic.LoginLogic.SetLoginAccountInfo(nLoginType, (string)lcse.Param[1], (string)lcse.Param[2]);
                GameEntry.GameLogic.ReconnectLoginLogic.CheckConnectNetAndStartLogin(true, false);
            }
            else
            {
                GameEntry.GameLogic.LoginLogic.SetLoginAccountInfo(nLoginType);
            }
        }

        private void OnPhoneRegister(object sender, GameEventArgs e)
        {
        }
    }
}
