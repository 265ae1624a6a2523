// Stand-in for Unity's Android bridge. A Java class is the stand-in type of the same full name, and
// Call dispatches by the Java method's name, throwing on a name or argument count that the class
// lacks, as the JNI call would.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject
    {
        readonly object javaObject;
        readonly Type javaClass;

        internal AndroidJavaObject(object javaObject, Type javaClass)
        {
            this.javaObject = javaObject;
            this.javaClass = javaClass;
        }

        public T GetStatic<T>(string fieldName)
        {
            object value = javaClass.GetField(fieldName).GetValue(null);
            return (T)(object)new AndroidJavaObject(value, value.GetType());
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            MethodInfo method = javaClass.GetMethod(methodName);
            if (method == null || method.GetParameters().Length != args.Length)
            {
                throw new AndroidJavaException("java.lang.NoSuchMethodError: " + methodName + " with " + args.Length + " arguments");
            }
            return (T)method.Invoke(javaObject, args);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(null, typeof(AndroidJavaClass).Assembly.GetType(className, true))
        {
        }
    }
}

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();
    }
}
