// Stand-in of the Unity engine's Java bridge (AndroidJavaClass, AndroidJavaObject) to the game's Android
// plug-in and the ad services, which are not rebuilt: each Java call is logged, and a static call or field
// that gives an object hands back a new one named <class>.<member>.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected string className;

        protected AndroidJavaObject() { }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Java("new " + className, args);
        }

        public void Call(string methodName, params object[] args) => Java(className + "." + methodName, args);

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)new AndroidJavaObject { className = className + "." + methodName };
        }

        public T GetStatic<T>(string fieldName)
        {
            Engine.Write($"[engine] Java {className}.{fieldName}");
            return (T)(object)new AndroidJavaObject { className = className + "." + fieldName };
        }

        public void Dispose() { }
        public override string ToString() => className;

        static void Java(string call, object[] args) => Engine.Write($"[engine] Java {call}({string.Join(", ", args)})");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { this.className = className; }
    }
}
