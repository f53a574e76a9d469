/*
 * Builds the event-quest area selection scene and hands a chosen quest over to map loading.
 * onStart creates the area select HUD under this scene and hooks its battle request to
 * PoliticMapLoader. It then pushes the area_select layout and installs the header and Android back
 * handlers, and onClose undoes the touch, back-key and HUD setup. The isMaintenannce flag is
 * shared by the map loader's two callbacks: once the second finds event-quest maintenance and
 * forces a restart, the first no longer tears down the scenes. onExit pops the layout and deletes
 * the scene only when that pop has finished.
 */
using UnityEngine;
using System.Collections;
using System;

public class BattleQuestEventScene : HudScenePrefab
{
    private BattleQuestEventAreaSelectHud btlQuestEvSelectHud_;
    private bool isMaintenannce;

    public static GameObject createPrefab()
    {
        return SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestEventScene");
    }

    protected override IEnumerator onStart(Hashtable initHash)
    {
        HudMain.MultiTouchEnable = false;
        isMaintenannce = false;
        MessageTableAccessor msgTable = MessageTableAccessor.Instance;
        btlQuestEvSelectHud_ = BattleQuestEventAreaSelectHud.create(String.Empty, null);
        // Setting transform.parent keeps the world position, so the local position is saved before
        // reparenting and restored afterwards to keep the prefab's offset relative to this scene.
        Vector3 tmpLocalPos = btlQuestEvSelectHud_.transform.localPosition;
        btlQuestEvSelectHud_.transform.parent = transform;
        btlQuestEvSelectHud_.transform.localPosition = tmpLocalPos;
        btlQuestEvSelectHud_.onChangeBattleScene += (in_hud, in_areaIdText, in_questIdText, bNew) =>
        {
            PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
            PoliticQuestSettings questOption = PoliticQuestSettings.Instance;
            questOption.setStageId(in_questIdText);
            questOption.IsNew = bNew;
            // The first callback clears every scene, ends the battle menu and clears the building
            // event buttons, but it returns at once if the second callback has already flagged
            // maintenance and sent a forced restart.
            mapLoader.loadFromPresetMap(questOption, () =>
            {
                if (isMaintenannce) return;

                ServiceLocator<SceneManager>.Instance.removeAll();
                HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
                HudMain.Instance.BldgEventMenu.clearButtons();
            },
            () =>
            {
                bool ret = MainteAnnounce.Instance.isMaintenannce(MainteAnnounce.MainteType.EventQuest);
                if (ret)
                {
                    isMaintenannce = true;
                    ServiceLocator<GameRestarter>.Instance.notifyForce(MainteAnnounce.Instance.Message,
                                                MainteAnnounce.Instance.Time,
                                                "event");
                }
            });
        };
        // HudMain is created if absent, and one frame is yielded before pushLayout and setupHeader
        // use HudMain.Instance.
        if (HudMain.Instance == null)
        {
            HudMain.create();
        }
        yield return null;

        HudMain.Instance.pushLayout("area_select");

        Action onBack = () => {
            // Back presses are ignored unless this is the front scene and not being deleted; when
            // pushBackBtn returns true the scene exits as a back press, otherwise the header title
            // is set again.
            if (!IsFowardScene || isDeleting)
                return;

            if (btlQuestEvSelectHud_.pushBackBtn()) {
                onExit(false);
            }
            else {
                HudMain.Instance.Generic.HeaderTitle.Text = msgTable.getMessage("HeaderMsg_052");
            }
        };
        HudMain.Instance.Generic.setupHeader(msgTable.getMessage("HeaderMsg_052"), onBack, delegate
        {
            onExit(true);
        });

        // The returned id is kept so onClose pops exactly this back-key action.
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
    }

    protected override IEnumerator onClose()
    {
        HudMain.MultiTouchEnable = true;
        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        BattleQuestEventAreaSelectHud.destroy(btlQuestEvSelectHud_);
        btlQuestEvSelectHud_ = null;

        return base.onClose();
    }

    private void onExit(bool in_bHomeBtn)
    {
        // onDelete runs only in the popLayout completion callback; pushHomeBtn tells the receiver
        // whether home or back caused the exit.
        HudMain.Instance.popLayout(in_bHomeBtn, delegate (HudLayoutSwitcher.LayoutEndEvent obj) {
            Hashtable ht = new Hashtable();
            ht.Add("pushHomeBtn", in_bHomeBtn);
            onDelete(ht);
        });
    }

}
