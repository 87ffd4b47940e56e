// Stand-in for Unity's bridge to Java on Android (UnityEngine): it stands for the phone. Each call is
// recorded in UnityHost.Host.AndroidCalls and printed with its class, member and arguments; what answers
// an AndroidJavaObject answers a stand-in one named after the member, and runOnUiThread runs its runnable.
using System;
using System.Linq;
using UnityHost;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        private readonly string className;

        internal AndroidJavaObject(string className, bool record)
        {
            this.className = className;
        }

        public AndroidJavaObject(string className, params object[] args) : this(className, false)
        {
            Record("new", args);
        }

        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
            if (methodName == "runOnUiThread") ((AndroidJavaRunnable)args[0])();
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return Answer<T>(methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Record(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return Answer<T>(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            Record(fieldName, null);
            return Answer<T>(fieldName);
        }

        public void Dispose()
        {
        }

        private void Record(string member, object[] args)
        {
            var call = className + "." + member + (args == null ? "" : "(" + string.Join(", ", args.Select(a => a is Delegate ? "runnable" : a)) + ")");
            Console.WriteLine("Android: " + call);
            Host.AndroidCalls.Add(call);
        }

        private static T Answer<T>(string member)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(member, false) : default(T);
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, false)
        {
        }
    }
}
