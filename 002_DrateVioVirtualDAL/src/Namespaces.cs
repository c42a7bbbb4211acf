// Namespaces that files of this part import and that hold nothing yet.
namespace DrateVio.Virtual.DAL.Dominio { }
namespace DrateVio.Virtual.DAL.Variaveis { }
namespace DrateVio.Virtual.DAL.Exceptions { }
