/*
 * A debug page for previewing character animations. The first gui call runs InsertEventManager
 * setup and builds the per-part animation list. While no Animator is held, the page lists every
 * character key as a button that spawns its prefab near the main camera. Once an Animator is
 * found, it shows a column of numbered buttons per part that play the matching state, and Destroy
 * removes the instance to return to the character list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace DebugMenuPages
{
    public class DebugInsertEvent
    {
        /// <summary>
        /// Describes one part. animCount_ is how many numbered states exist, partsId_ fills the
        /// middle field of the state name, current_ is the last one played, and scrollPos_ is its
        /// column's scroll offset.
        /// </summary>
        class AnimData
        {
            public string name_;
            public int animCount_;
            public int partsId_;
            public int current_;
            public Vector2 scrollPos_;

            public AnimData( string n, int ac, int p, int c, Vector2 s )
            {
                name_ = n;
                animCount_ = ac;
                partsId_ = p;
                current_ = c;
                scrollPos_ = s;
            }
        }

        /// <summary>
        /// Guards the one-time setup, so manager.setup runs and animDataList_ is built only on the
        /// first gui call.
        /// </summary>
        private bool isSetup = false;
        private int characterNo_;
        private readonly string animStateFormat_ = "talkerAnim_{0:D2}_{1:D2}_{2:D2}";
        private Animator animator_;
        private GameObject instance_;
        private List<AnimData> animDataList_;

        public DebugInsertEvent()
        {
        }

        /*
        * imgui rendering
        */
        public void gui()
        {
            InsertEventManager manager = ServiceLocator<InsertEventManager>.Instance;
            if (!isSetup)
            {
                manager.setup();
                isSetup = true;

                animDataList_ = new List<AnimData>
                {
                    new AnimData("Body", 4, 1, 1, Vector2.zero),
                    new AnimData("Eye", 18, 2, 1, Vector2.zero),
                    new AnimData("Mouth", 14, 3, 1, Vector2.zero),
                    new AnimData("Symbol", 12, 4, 1, Vector2.zero),
                    new AnimData("Face", 4, 5, 1, Vector2.zero),
                };
            }

            if (null == animator_)
            {
                GUILayout.Label("--- Create Character ---");

                Insert_event_characterTableAccessor accessor = Singleton<Insert_event_characterTableAccessor>.Instance;

                for (int i = 0; i < accessor.Keys.Length; i++)
                {
                    string key = accessor.Keys[i];
                    if (GUILayout.Button(key))
                    {
                        string name = accessor.getPrefabName(key);
                        GameObject go = SceneResources.load<GameObject>(name);
                        instance_ = GameObject.Instantiate(go) as GameObject;

                        HudRoot hud = ServiceLocator<HudRoot>.Instance;

                        Vector3 camPos = Camera.main.transform.position;

                        // The prefab is placed relative to the main camera. x shifts by half the
                        // HUD width plus a per-character offset, y drops by half the HUD height,
                        // and z moves 30 units further along.
                        instance_.transform.localPosition =
                            new Vector3(camPos.x+(hud.ScreenWidthHalf + accessor.getChrOffsetRightX(key)),
                                        camPos.y-(hud.ScreenHeightHalf),
                                        camPos.z+30);

                        Transform node = instance_.transform.FindChild("Scale/Animation");
                        if (null == node)
                        {
                            // If the prefab lacks Scale/Animation, the spawned object stays but
                            // animator_ remains null, so the creation buttons keep showing.
                            return;
                        }

                        animator_ = node.gameObject.GetComponent<Animator>();
                        // characterNo_ becomes the first field of every state name played for this
                        // character.
                        characterNo_ = (int)accessor.getChrNo(key);
                    }
                }
            }
            else
            {
                GUILayout.Label("--- Select Animation ---");
                if (GUILayout.Button("Destroy"))
                {
                    GameObject.Destroy(instance_);
                    instance_ = null;
                    // Clearing animator_ sends the next frame back to the creation list.
                    animator_ = null;
                }
                GUILayout.BeginHorizontal();
                for(int i = 0;i < animDataList_.Count;i++){
                    AnimData data = animDataList_[i];
                    GUILayout.BeginVertical();
                    GUILayout.Label(data.name_+" : "+data.current_, "box");
                    data.scrollPos_ = GUILayout.BeginScrollView(data.scrollPos_, GUILayout.MinHeight(100));
                    for (int k = 1; k <= data.animCount_; k++)
                    {
                        if (GUILayout.Button(string.Format("{0}", k), GUILayout.MinHeight(30)))
                        {
                            // Builds a zero-padded state name. For example, character 3, Eye
                            // (partsId_ 2) and button 5 give talkerAnim_03_02_05.
                            string animName = StringUtil.format(animStateFormat_, characterNo_, data.partsId_, k);
                            animator_.Play(animName);
                            data.current_ = k;
                        }
                    }
                    GUILayout.EndScrollView();
                    GUILayout.EndVertical();
                }
                GUILayout.EndHorizontal();
            }
        }
    }
}
