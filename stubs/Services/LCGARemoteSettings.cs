// Stand-in of the remote-config service wrapper: serves the values the host set with Set; a key
// that was not set gives the caller's default.
using System;
using System.Collections.Generic;
using System.Globalization;

public static class LCGARemoteSettings
{
    private static Dictionary<string, object> m_values = new Dictionary<string, object>();

    public static void Set(string key, object value)
    {
        m_values[key] = value;
    }

    public static void Clear()
    {
        m_values.Clear();
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        object value;
        if (!m_values.TryGetValue(key, out value))
            return defaultValue;
        return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
    }

    public static int GetInt(string key, int defaultValue)
    {
        object value;
        if (!m_values.TryGetValue(key, out value))
            return defaultValue;
        return Convert.ToInt32(value, CultureInfo.InvariantCulture);
    }
}
