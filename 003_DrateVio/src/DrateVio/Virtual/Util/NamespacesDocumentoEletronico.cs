// Namespaces that the electronic-document services (004 DrateVioVirtual2) import and that hold
// nothing of their own yet. A namespace is seen from another assembly only through a type in it.
namespace DrateVio.Virtual.Util.Cte { internal static class NamespaceMarker { } }
namespace DrateVio.Virtual.Util.NFe { internal static class NamespaceMarker { } }
namespace DrateVio.Virtual.Utils { internal static class NamespaceMarker { } }
