// Namespaces that files of this part import and that hold nothing yet.
namespace DrateVio.Virtual.Util.WebServiceHelper { }
namespace DrateVio.Virtual.Util.Structs.WebRPT.ACCESSCORE.v3_8_1.Response { }

// Imported by files of the DAL part; a namespace is seen from another assembly only through a
// type in it.
namespace DrateVio.Virtual.Util.Criptografia { internal static class NamespaceMarker { } }
namespace DrateVio.Virtual.Util.Structs.WebRPT.Contents { internal static class NamespaceMarker { } }
namespace DrateVio.Virtual.Util.Helpers.Lib { internal static class NamespaceMarker { } }
