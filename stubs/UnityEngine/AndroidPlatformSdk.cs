// Stand-in for the platform SDK's Android side (the Java methods of the game's activity, reached through
// AndroidJavaObject) and for UnityPlayer.UnitySendMessage, by which the Java side answers a GameObject. There is
// no device: every Java call answers its default (see AndroidJavaObject), except the free storage (this machine's),
// a permission request (granted, through UnitySendMessage) and billing. "DoPay" takes no
// money: it answers "unpaid" (pay event, payresult 1) to the game's "(sdk_callback)" object through
// UnitySendMessage. Only a test's own call to AnswerNextPayPaid makes the next pay answer paid (payresult 0).
// Messages are delivered on the main thread at the start of the next frame, as on a phone.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class AndroidPlatformSdk
    {
        private const string CallbackObjectName = "(sdk_callback)";
        private const int SDKEventPay = 1;

        private static readonly Queue<string[]> s_Messages = new Queue<string[]>();
        private static bool s_NextPayPaid;

        /// <summary>For a test only: the next DoPay answers paid; later ones answer unpaid again.</summary>
        public static void AnswerNextPayPaid()
        {
            s_NextPayPaid = true;
        }

        /// <summary>The Java side of a call; false when the stand-in has no answer but the default.</summary>
        internal static bool Call(string methodName, object[] args, out object answer)
        {
            answer = null;
            switch (methodName)
            {
                case "GetAvailableInternalMemorySize":
                case "GetAvailableExternalMemorySize":
                    // The phone's free storage is this machine's, on the drive of persistentDataPath.
                    answer = new System.IO.DriveInfo(System.IO.Path.GetFullPath(Application.persistentDataPath)).AvailableFreeSpace;
                    return true;
                case "RequestPermission":
                    // No one to ask on this machine: the request is granted (permissionresult 0).
                    UnitySendMessage(CallbackObjectName, "OnPermissionResult", string.Format("{{\"permissiontype\":{0},\"permissionresult\":0}}", args[0]));
                    return true;
                case "DoPay":
                    break;
                default:
                    return false;
            }

            int taskSerialId;
            using (JsonDocument payParams = JsonDocument.Parse((string)args[0]))
            {
                taskSerialId = payParams.RootElement.GetProperty("taskserialid").GetInt32();
            }

            int payResult = s_NextPayPaid ? 0 : 1;
            s_NextPayPaid = false;
            string message = payResult == 0 ? "paid" : "unpaid";
            UnitySendMessage(CallbackObjectName, "HandleEvent", string.Format("{{\"eventid\":{0},\"taskserialid\":{1},\"payresult\":{2},\"errormsg\":\"{3}\"}}", SDKEventPay, taskSerialId, payResult, message));
            answer = 0;
            return true;
        }

        /// <summary>Queues a message (method with one string parameter) for the named object.</summary>
        internal static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            lock (s_Messages)
            {
                s_Messages.Enqueue(new[] { gameObjectName, methodName, message });
            }
        }

        /// <summary>Called by EngineLoop.Tick: sends the queued messages to the components of the named objects.</summary>
        internal static void DeliverMessages()
        {
            string[][] messages;
            lock (s_Messages)
            {
                messages = s_Messages.ToArray();
                s_Messages.Clear();
            }

            foreach (string[] message in messages)
            {
                GameObject target = GameObject.Find(message[0]);
                if (target == null)
                {
                    Debug.LogWarning(string.Format("UnitySendMessage: object '{0}' not found.", message[0]));
                    continue;
                }

                foreach (Component component in target.m_Components.ToArray())
                {
                    MethodInfo method = component.GetType().GetMethod(message[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
                    if (method != null)
                    {
                        EngineLoop.Invoke(method, component, new object[] { message[2] });
                    }
                }
            }
        }

        internal static void Reset()
        {
            lock (s_Messages)
            {
                s_Messages.Clear();
            }

            s_NextPayPaid = false;
        }
    }
}
