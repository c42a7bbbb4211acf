// Namespaces that files of this part import and that hold nothing yet.
namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe.Eventos { }
