// Global namespaces that Portaria.cs imports. They hold nothing, so they add nothing to the
// assembly and cannot clash with "Util" aliases in the parts that use this one.
namespace Util { }
namespace Util.Virtual.DataType { }
namespace Util.BusinessLogic { }
