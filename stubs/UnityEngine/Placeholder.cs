// Stand-in for the Unity engine (assembly UnityEngine).
namespace UnityEngine
{
}
