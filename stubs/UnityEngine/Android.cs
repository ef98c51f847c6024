// Stand-in for the Unity engine: the Java bridge of Android players. There is no Java runtime here,
// so every call says so.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { throw new NotSupportedException("No Android runtime: " + className); }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { throw new NotSupportedException(methodName); }
        public FieldType GetStatic<FieldType>(string fieldName) { throw new NotSupportedException(fieldName); }
        public IntPtr GetRawObject() { throw new NotSupportedException(); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
