// Stands in for the Google Play Games plug-in: Activate does nothing more, SignOut signs the
// local user of UnityEngine.Social out. The two types below are named by src/GooglePlayGames and
// are left empty.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private static readonly PlayGamesPlatform s_instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Instance { get { return s_instance; } }

        public static PlayGamesPlatform Activate() { return s_instance; }

        public void SignOut() { UnityEngine.Social.s_localUser.m_authenticated = false; }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}
