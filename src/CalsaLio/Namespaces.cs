// Namespaces that some files import but take no type from.
namespace CalsaLio.Configuration { }
namespace CalsaLio.Core.Signals.Services { }
namespace CalsaLio.Database.API { }
namespace CalsaLio.Utils.Environment { }
