// Namespaces that files of this part import and that hold nothing yet.
namespace DrateVio.Virtual.Util.WebServiceHelper { }
namespace DrateVio.Virtual.Util.Structs.WebRPT.ACCESSCORE.v3_8_1.Response { }
