/*
 * A debug page of buttons that each call the social service wrapper directly, once per press. They
 * cover login and loading, showing, resetting and updating achievements.
 */
using UnityEngine;

namespace DebugMenuPages
{
    public class DebugSocial
    {

        public DebugSocial()
        {
        }

        public void gui()
        {
            var social = SocialServiceUtilityInterface.Instance;

            if (GUILayout.Button("login"))
            {
                // The login result passed to the callback is ignored.
                social.login(
                    delegate(bool success)
                    {
                    }
                );
            }
            if (GUILayout.Button("loadAchievementDescriptions"))
            {
                social.loadAchievementDescriptions();
            }
            if (GUILayout.Button("loadAchievements"))
            {
                social.loadAchievements();
            }
                
            if (GUILayout.Button("showAchievements"))
            {
                social.showAchievements();
            }
            if (GUILayout.Button("resetAchievements ios only"))
            {
                social.resetAchievements(null);
            }
            if (GUILayout.Button("updateAchievement"))
            {
                // Sends an empty id with 0 and no callback.
                social.updateAchievement(string.Empty, 0, null);
            }
            if (GUILayout.Button("updateAchievement x 100"))
            {
                // Sends 100 updates in one frame, each with a distinct id string built from
                // Time.time plus the loop index, each with 0 and no callback.
                for (int i = 0; i < 100; i++)
                {
                    social.updateAchievement((Time.time + i).ToString(), 0, null);
                }
            }
        }
    }
}
