// DAL files import DrateVio.Virtual.Types.Jornada without using anything from it yet. A namespace
// only exists in an assembly through a type it holds, so this empty internal class keeps the
// namespace visible to the parts that reference this one (as 003 does for
// DrateVio.Virtual.Util.Criptografia).
namespace DrateVio.Virtual.Types.Jornada { internal static class NamespaceMarker { } }
