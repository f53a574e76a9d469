/*
 * Plays the character-acquisition effect as a coroutine, then calls back once it ends. The
 * coroutine first decides whether to skip: unknown monster ids, low-rarity characters already
 * owned and, outside the tutorial, ids already shown since the last reset() all skip it. Otherwise
 * it loads the base and mask textures from the monster's asset bundle while input is locked, then
 * spawns the effect prefab and a full-screen invisible cancel button. It waits through two timed
 * phases that trigger a jingle and a voice, then restores the camera depth, removes the back-key
 * handler and destroys what it spawned. endCallback is invoked on each exit path, early or normal.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class  ChrGetMovie {
    /// <summary>
    /// Monster ids already shown since the last reset(); a second request for the same id ends at
    /// once. It stays null until setup() or reset() runs, and while null no duplicate check is
    /// made.
    /// </summary>
    private List<string>    getChrList_;
    /// <summary>
    /// Suffixes added to the map image name to form the asset names of the base texture and its
    /// mask inside the bundle.
    /// </summary>
    private readonly string imageExtention_g        = "_04";
    private readonly string imageMaskExtention_g    = "_04_mask";

    public ChrGetMovie() {}

    /// <summary>
    /// Same as reset(); call it before the first movie so the duplicate list exists.
    /// </summary>
    public void setup() {
        reset();
    }

    /// <summary>
    /// Clears the duplicate list by replacing it, so every id can play its movie again.
    /// </summary>
    public void reset() {
        getChrList_ = new List<string>();
    }

    /// <summary>
    /// Run with StartCoroutine. isNew and borderRarity only matter when isTutorial is false;
    /// crystalId sets the effect's Rare value, and transform parents the cancel button.
    /// </summary>
    public IEnumerator  chrGetMovie( string monsterId, int crystalId, Transform transform, int isNew = 0, Action startCallback = null, Action endCallback = null, bool isTutorial = false, int borderRarity = 3 ) {
        if( null != startCallback ) {
            startCallback();
        }

        // Ids missing from the monster table end here, after startCallback but before any asset is
        // loaded.
        MonsterTableAccessor monsterTable_ = Singleton<MonsterTableAccessor>.Instance;
        if( false == monsterTable_.ContainsKey( monsterId ) ) {// 不正なデータはすっとばす
            if( null != endCallback ) {
                endCallback();
            }
            yield break;
        }

        if( false == isTutorial ) {
            //レア度がしきい値rarityより低くて、初めて手に入れたキャラではない場合は演出はスキップ
            //isNew（0：持っていたキャラ、1：初めて手に入れたキャラ、2：進化で手に入れたキャラ）
            int rare = monsterTable_.getRare( monsterId );
            // Example with the default borderRarity 3: rarity 2 with isNew 0 is skipped, while
            // rarity 2 with isNew 1 or 2, or rarity 3 with isNew 0, goes on to play.
            if( rare < borderRarity && 0 == isNew ) {
                if( null != endCallback ) {
                    endCallback();
                }
                yield break;
            }
            // In the tutorial this block is passed over, so tutorial movies neither check nor fill
            // the duplicate list.
            if( null != getChrList_ ) {
                if( getChrList_.Contains( monsterId ) ) {
                    if( null != endCallback ) {
                        endCallback();
                    }
                    yield break;
                }
                getChrList_.Add( monsterId );
            }
        }

        // 演出開始
        string textureName = Singleton<MonsterTableAccessor>.Instance.getMapImage(monsterId);
        // The texture name maps to a file group, and the group maps to the bundle URL passed to
        // the loader.
        var assetsTable = Singleton<CharacterassetsTableAccessor>.Instance;
        var assetBundleName = assetsTable.getFileGroup( textureName );
        string path = AssetPathConverter.convertUnity3dUrl( assetBundleName );

        var charaLoader = Singleton<PoliticCharacterLoader>.Instance;
        string loadGroupName = charaLoader.getGroupName();

        bool loadEnd = false;
        Texture2D baseTex = null;
        Texture2D maskTex = null;

        var loader = ServiceLocator<Loader>.Instance;
        // The callback sets loadEnd even when the result is not an AssetBundle, so the wait below
        // always ends; both textures then stay null.
        loader.load(loadGroupName, path, (assetName, result) => {
            AssetBundle assetBundle = result as AssetBundle;
            if (null != assetBundle) {
                baseTex = assetBundle.LoadU5S( textureName + imageExtention_g,      typeof(Texture2D)) as Texture2D;
                maskTex = assetBundle.LoadU5S( textureName + imageMaskExtention_g,  typeof(Texture2D)) as Texture2D;
            }
            loadEnd = true;
        });
        // Input stays locked only for the loading wait and is unlocked before the effect starts.
        UIManager.instance.LockInput();
        while (false == loadEnd) {
            yield return null;
        }
        UIManager.instance.UnlockInput();
        // The main camera depth is saved here and restored after the effect, while it sits at 0.
        float mainCameraDepthCache_ = Camera.main.depth;

        // 3Dモデル用カメラの設定
        Camera.main.depth = 0f;

        var prefab = SceneResources.load<GameObject>("firstLoadAssets.unity3d","eff_Chara_Drop_Root_02");
        GameObject  effRoot     = UnityEngine.Object.Instantiate(prefab) as GameObject;
        eff_Chara_Drop_Root effcs = effRoot.GetComponent<eff_Chara_Drop_Root>();
        effcs.MainTexture   = baseTex;
        effcs.MaskTexture   = maskTex;
        // Rare is crystalId minus 3; crystalId 5 gives 2.
        effcs.Rare          = ( crystalId - 3 );

        var soundPlayer = ServiceLocator<SoundPlayer>.Instance;
        soundPlayer.sePlay("nt_mov_008");

        var effectCancel    = false;

        var hudRoot = ServiceLocator<HudRoot>.Instance;
        // The button has its renderer turned off and spans the full screen, so a tap anywhere
        // cancels without anything visible.
        UIButton button     = new GameObject("effectCancelButton").AddComponent<UIButton>();
        button.transform.parent         = transform;
        // Placed at local z -100 under the given transform.
        button.transform.localPosition  = Vector3.forward * ( -100f );
        button.GetComponent<Renderer>().enabled = false;
        // ScreenWidthHalf and ScreenHeightHalf are doubled to get the full screen size.
        button.SetSize( hudRoot.ScreenWidthHalf * 2, hudRoot.ScreenHeightHalf * 2 );
        HudUtil.setButtonDelegate( button, null, () => {
            effectCancel    = true;
            soundPlayer.seStopAll();
        }, false);

        var hudMain = HudMain.Instance;
        // The back key does the same as a tap; the returned id is needed to pop exactly this
        // handler at the end.
        var backkeyActionId = hudMain.pushAndroidBackKeyAction(() => {
            effectCancel    = true;
            soundPlayer.seStopAll();
        } );

        // Timeline in seconds: the first wait runs to 5, then the jingle starts, and the second
        // wait runs to 6.5, then the voice starts.
        float    waitTime    = 6.5f;
        float    effTime     = 0f;
        var      seJingName  = string.Empty;
        var      seVoiceName = string.Empty;
        var      monsterTable= Singleton<MonsterTableAccessor>.Instance;
        var      rariety     = monsterTable.getRare( monsterId );

        // Rarities 4 and 5 share a jingle but use different voices.
        switch( rariety ) {
        case 2:
            seJingName  = "nt_jing_mas_012";
            seVoiceName = "VOICE_cget_0001";
            break;
        case 3:
            seJingName  = "nt_jing_mas_013";
            seVoiceName = "VOICE_cget_0002";
            break;
        case 4:
            seJingName  = "nt_jing_mas_014";
            seVoiceName = "VOICE_cget_0003";
            break;
        case 5:
            seJingName  = "nt_jing_mas_014";
            seVoiceName = "VOICE_cget_0004";
            break;
        // Any other rarity leaves both names empty, so the length checks below play nothing.
        default:
            break;
        }
        // effTime adds up real frame time; a cancel ends this loop, and since the flag stays set
        // the second loop ends on its first check too. The jingle and voice calls after each loop
        // still run.
        while( effTime < 5f ) {
            if( effectCancel ) {
                break;
            }
            effTime += Time.deltaTime;
            yield return null;
        }
        if( 0 < seJingName.Length ) {
            soundPlayer.sePlay( seJingName );
        }
        while( effTime < waitTime ) {
            if( effectCancel ) {
                break;
            }
            effTime += Time.deltaTime;
            yield return null;
        }
        if( 0 < seVoiceName.Length ) {
            soundPlayer.voicePlay( seVoiceName );
        }

        // Cleanup runs in this order whether or not the effect was cancelled.
        Camera.main.depth   = mainCameraDepthCache_;

        hudMain.popAndroidBackKeyAction( backkeyActionId );

        Resources.UnloadAsset(baseTex);
        Resources.UnloadAsset(maskTex);

        UnityEngine.Object.Destroy(button.gameObject);
        UnityEngine.Object.Destroy( effRoot );

        // Called last, after all spawned objects are queued for destruction.
        if( null != endCallback ) {
            endCallback();
        }
    }
}
