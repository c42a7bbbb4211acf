// Namespaces imported by files of other parts that hold nothing yet; a namespace is seen from
// another assembly only through a type in it.
namespace DrateVio.Virtual.Types.Parametros { internal static class NamespaceMarker { } }
namespace DrateVio.Virtual.Types.Enums.Logistica { internal static class NamespaceMarker { } }
