// Stand-in for the Unity engine: the social platform interfaces and the built-in local platform, where sign-in always fails.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    public interface IAchievement { }

    public interface IAchievementDescription { }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback);
        void LoadAchievements(Action<IAchievement[]> callback);
        void ShowAchievementsUI();
    }

    // No social service is reachable: sign-in answers not signed in, reports are refused.
    public class Local : ISocialPlatform
    {
        sealed class User : ILocalUser
        {
            public string id { get { return string.Empty; } }
            public bool authenticated { get { return false; } }
            /// <summary>
            /// Always answers false and leaves the user signed out, unlike the engine's own local
            /// platform, which signs in a local user and answers true.
            /// </summary>
            public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
        }
        readonly User user_ = new User();
        public ILocalUser localUser { get { return user_; } }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (callback != null) callback(false); }
        public void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback) { if (callback != null) callback(new IAchievementDescription[0]); }
        public void LoadAchievements(Action<IAchievement[]> callback) { if (callback != null) callback(new IAchievement[0]); }
        public void ShowAchievementsUI() { }
    }
}
