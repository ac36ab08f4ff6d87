// Stand-in for the namespaces the scripts import but whose types they do not use: the Facebook
// SDK's, Invector's, Unity's Standard Assets' and four of the engine's. An empty namespace exists
// only in the assembly that declares it, so the engine's are declared here too.
namespace Facebook.Unity
{
}

namespace Facebook.MiniJSON
{
}

namespace Invector.Utils
{
}

namespace UnityStandardAssets.Vehicles.Car
{
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.Events
{
}

namespace UnityEngine.Advertisements
{
}

namespace UnityEngine.SocialPlatforms
{
}
