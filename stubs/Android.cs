// A plain stand-in for Unity's Android bridge and for the platform side of the sign-in SDK; it is
// neither the engine nor the SDK. Java classes are reached by their names among the classes below.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private Type type;

        private object instance;

        internal AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        public T GetStatic<T>(string fieldName)
        {
            object value = type.GetField(fieldName, BindingFlags.Static | BindingFlags.Public).GetValue(null);
            return (T) (object) new AndroidJavaObject(value.GetType(), value);
        }

        public void Call(string methodName, params object[] args)
        {
            type.GetMethod(methodName).Invoke(instance, args);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(typeof(AndroidJavaClass).Assembly.GetType(className, true), null)
        {
        }
    }
}

namespace com.unity3d.player
{
    using UnityEngine;

    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

        /// <summary>
        /// Hands a message from the platform to the named GameObject.
        /// </summary>
        public static void UnitySendMessage(string obj, string method, string message)
        {
            GameObject target = GameObject.Find(obj);
            if (target != null)
            {
                target.SendMessage(method, message);
            }
        }
    }

    /// <summary>
    /// The activity that carries the sign-in SDK: login() signs the player in and answers to the
    /// "Logout" object.
    /// </summary>
    public class UnityPlayerActivity
    {
        public void login()
        {
            UnityPlayer.UnitySendMessage("Logout", "loginState", "true");
        }
    }
}
