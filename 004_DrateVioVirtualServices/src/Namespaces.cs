// Namespaces that files of this part import and that hold nothing yet.
namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe.Eventos { }
namespace DrateVio.Virtual.Exceptions { }
namespace DrateVio.Virtual.Exceptions.Services { }
namespace DrateVio.Virtual.Services.Averbacao.Shared { }
namespace DrateVio.Virtual.Services.Averbacao.SulAmerica { }
