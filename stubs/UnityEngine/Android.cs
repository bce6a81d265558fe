// Part of the stand-in engine: the Java bridge for Android. No device is behind it: calls do nothing and give defaults.
using System;

namespace UnityEngine
{
    /// <summary>A Java object reference with no device behind it: Call/Get give default values.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }

        internal AndroidJavaObject() { }

        /// <summary>The Java class name the object was made for.</summary>
        public string ClassName { get; protected set; }
        public void CallStatic(string methodName, params object[] args) { }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
        public FieldType Get<FieldType>(string fieldName) { return default(FieldType); }
        public void Set<FieldType>(string fieldName, FieldType val) { }
        public FieldType GetStatic<FieldType>(string fieldName) { return default(FieldType); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { ClassName = className; }
    }
}
