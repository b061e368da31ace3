/*
 * LoadAsset returns the type's default, null, for every path given.
 */
using System;
using Object = UnityEngine.Object;

public class ResourceHelper
{
    public static T LoadAsset<T>(string path) where T : Object
    {
        return default;
    }
}
