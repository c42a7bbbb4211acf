// DAL files import DrateVio.Virtual.Types.Comum (as an alias) without using anything from it yet.
// A namespace only exists in an assembly through a type it holds, so this empty internal class
// keeps the namespace visible to the parts that reference this one.
namespace DrateVio.Virtual.Types.Comum { internal static class NamespaceMarker { } }
