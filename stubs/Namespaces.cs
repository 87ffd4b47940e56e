// Stand-ins for the namespaces that the game's files only name in usings; each holds one internal
// marker type so that it exists, and nothing else.
namespace Common.AudioController { internal class Marker { } }
namespace Common.CrossScene.CrossSystems { internal class Marker { } }
namespace Common.CustomSampler { internal class Marker { } }
namespace Common.GameContent { internal class Marker { } }
namespace Common.Localizations { internal class Marker { } }
namespace Common.Tutorial { internal class Marker { } }
namespace Common.UI.NavigationController { internal class Marker { } }
namespace Common.Utils { internal class Marker { } }
namespace GDWData { internal class Marker { } }
namespace Neptune.Tools { internal class Marker { } }
namespace HeadTurn.ThirdParty.ArabicSupport { internal class Marker { } }
namespace DarkTonic.MasterAudio { internal class Marker { } }
namespace Sirenix.OdinInspector { internal class Marker { } }
namespace SimpleJSON { internal class Marker { } }
namespace SRDebugger.Internal { internal class Marker { } }
namespace UnityEngine.EventSystems { internal class Marker { } }
namespace UnityEngine.Rendering { internal class Marker { } }
namespace UnityEngine.Internal { internal class Marker { } }
namespace UnityEngine.Serialization { internal class Marker { } }
namespace UnityEngine.Purchasing { internal class Marker { } }
