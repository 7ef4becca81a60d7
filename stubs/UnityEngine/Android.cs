// Stand-in for the Unity engine: the Java bridge (AndroidJavaObject / AndroidJavaClass). There is no Java
// side on this machine: calls do nothing and answer default values (the platform SDK's pay call aside, see
// AndroidPlatformSdk); an object-typed field answers a blank AndroidJavaObject so that calls on it keep
// answering defaults.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
            object answer;
            AndroidPlatformSdk.Call(methodName, args, out answer);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            object answer;
            if (AndroidPlatformSdk.Call(methodName, args, out answer))
            {
                return (ReturnType)answer;
            }

            return Answer<ReturnType>();
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return Answer<FieldType>();
        }

        private static T Answer<T>()
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(string.Empty);
            }

            // A Java string comes back empty, not null (the login sums the device id's characters).
            if (typeof(T) == typeof(string))
            {
                return (T)(object)string.Empty;
            }

            return default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className)
        {
        }
    }
}
