// Stand-in for the Unity engine's UI namespace: the scripts import it and use none of its members.
namespace UnityEngine.UI { }
