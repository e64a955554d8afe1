// Stands in for UnityEngine.AndroidJavaClass: this player is not Android, so there is no Java class to call.
using System;

namespace UnityEngine
{
    public sealed class AndroidJavaClass
    {
        readonly string className;
        public AndroidJavaClass(string className) { this.className = className; }
        /// <summary>
        /// This always throws here, unlike Unity on Android.
        /// </summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException("No Java runtime on this player: " + className + "." + methodName);
        }
    }
}
