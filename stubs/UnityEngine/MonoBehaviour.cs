// Stand-in for the Unity engine's MonoBehaviour, which is not here: it lets the script build
// and run outside the engine. It has no members, since the script calls none.
namespace UnityEngine
{
    /// <summary>
    /// The base class of a script in the engine.
    /// </summary>
    public class MonoBehaviour { }
}
