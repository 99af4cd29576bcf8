// Stand-ins for TouchScript's gestures and Unity's advertisements: the scripts only name these
// namespaces in a using, so each is empty.
namespace TouchScript.Gestures { }
namespace UnityEngine.Advertisements { }
