/*
 * Keeps one shared key-value table, installed by Set, and returns the caller's default before Set
 * runs or when a key is absent.
 */
using System.Collections.Generic;

public static class RemoteConfigHelper
{
    static Dictionary<string, string> configs;

    public static void Set(Dictionary<string, string> rc)
    {
        configs = rc;
    }

    public static string Get(string key, string @default = "")
    {
        if (configs == null) return @default;

        if (configs.TryGetValue(key, out var v)) return v;

        return @default;
    }

    public static int GetInt(string key, int @default = 0)
    {
        if (configs == null) return @default;

        // A value that is not numeric makes int.Parse throw instead of falling back.
        if (configs.TryGetValue(key, out var v)) return int.Parse(v);

        return @default;
    }
}
