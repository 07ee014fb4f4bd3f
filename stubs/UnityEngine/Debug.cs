// Stand-in of the Unity engine: Debug writes to the error stream; errors are also kept in
// EngineHost.LoggedErrors.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            LogWarning(string.Format(format, args));
        }

        public static void LogError(object message)
        {
            string text = message == null ? "Null" : message.ToString();
            EngineHost.LoggedErrors.Add(text);
            Console.Error.WriteLine("Error: " + text);
        }
    }
}
