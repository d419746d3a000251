// Stand-in for the Unity engine's Android bridge, not the bridge itself: no Java is called. Each
// CallStatic is recorded with its class, method and arguments and written through Debug.Log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>
        /// Every CallStatic since the engine's last reset, as "class.method(arguments)".
        /// </summary>
        public static readonly List<string> calls = new List<string>();

        public AndroidJavaClass(string className) : base(className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Debug.Log("CallStatic " + call);
        }

        /// <summary>
        /// Gives a stand-in object named after the class and field.
        /// </summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(className + "." + fieldName);
        }
    }
}
