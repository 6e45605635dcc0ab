// Stand-in for the namespaces UnityEngine.UI and UnityEngine.EventSystems: the scripts import them
// but use none of their types.
namespace UnityEngine.UI { internal static class Namespace { } }
namespace UnityEngine.EventSystems { internal static class Namespace { } }
