// Namespaces that files of this library import (using Logger; Quaridex.Core; Quaridex.QuaridexXML;
// Lgr; Galdevia.Spark.Logger) but take no type from; declared here so those imports resolve.
namespace Logger { }
namespace Quaridex.Core { }
namespace Quaridex.QuaridexXML { }
namespace Lgr { }
namespace Galdevia.Spark.Logger { }
