// Namespaces the game imports but takes nothing from.
namespace Jalrinor.Serialization.Json { }
namespace Jalrinor.Utils.Timer { }
namespace Jalrinor.Utils.Bundles { }
namespace Jalrinor.Srv { }
namespace Jalrinor.Sqlite { }
namespace Jalrinor.IO { }
namespace Jalrinor.Event { }
namespace Jalrinor.Audios { }
namespace Jalrinor.Assets { }
namespace Quatator.Core.Notifications { }
