// Namespaces that files of this part import and that hold nothing yet.
namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe.Eventos { }
namespace DrateVio.Virtual.Exceptions { }
namespace DrateVio.Virtual.Exceptions.Services { }
namespace DrateVio.Virtual.Services.Averbacao.Shared { }
namespace DrateVio.Virtual.Services.Averbacao.SulAmerica { }

// Imported by the NFS-e files (NFSe/, Consulta.cs, DiretorioExportacao.cs), which use nothing of them.
namespace DrateVio.Virtual.Services.Params { }
namespace DrateVio.Virtual.Services.Exceptions { }
namespace DrateVio.Util { }
namespace DrateVio.Virtual.Helpers.Enums { }
namespace DrateVio.Virtual.Linq.Linq { }
namespace DrateVio.Virtual.NFSe.Assinador { }
namespace DrateVio.Virtual.BLL.WebForms { }
namespace DrateVio.Virtual.BLL.OpenAccess { }
