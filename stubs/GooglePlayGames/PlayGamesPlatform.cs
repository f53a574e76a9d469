// Stand-in for the Google Play Games plug-in: the platform answers like Unity's local one, so the player is never signed in.
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        static PlayGamesPlatform instance_;

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance_ == null) instance_ = new PlayGamesPlatform();
                return instance_;
            }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance_ = new PlayGamesPlatform();
        }

        // Makes this platform Social.Active.
        public static void Activate()
        {
            Social.Active = Instance;
        }

        // Nobody is signed in, so there is nothing to end.
        public void SignOut() { }
    }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Logger
    {
        public static bool WarningLogEnabled { get; set; }
    }
}
