// Stand-in for the Unity engine's UnityEngine.Object, which can't be had here; the scripts call none of its members.
namespace UnityEngine
{
    public class Object
    {
    }
}
