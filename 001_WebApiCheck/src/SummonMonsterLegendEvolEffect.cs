/*
 * Plays a legend evolution effect and then moves on to the evolution result scene. onStart clears
 * the HUD layout and reads the new monster status, the reward item ids and four textures from
 * initHash. It then builds the effect prefab and gives its root component the before and after
 * character textures and one icon per item. Sound and a fixed 10-second timer start one frame
 * later. When the timer ends, toResult removes the effect, undoes the layout and back-key pushes
 * made in onStart, and swaps this prefab for the result scene, passing newStatus_.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SummonMonsterLegendEvolEffect : HudScenePrefab {

    private GameObject effectRoot_;
    private summonMonsterStatus newStatus_;
    private Texture2D[] textures_;

    protected override IEnumerator onStart(Hashtable initHash)
    {
        // The "none" layout hides the normal HUD during the effect, and toResult pops it again.
        HudMain.Instance.pushLayout("none", (obj) => { });
        HudMain.Instance.Generic.setupHeader(string.Empty, null, null, null);

        newStatus_ = (summonMonsterStatus)initHash["monster"];
        List<string> itemId = (List<string>)initHash["itemId"];
        // The texture array is expected to hold at least four entries: index 0 and 1 are the new
        // form's main and mask, and 2 and 3 are the old form's.
        textures_ = (Texture2D[])initHash["texture"];

        effectRoot_ = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "Legend_Revolution"));

        SummonMonsterLegendEvolEffectRoot root_ = effectRoot_.GetComponent<SummonMonsterLegendEvolEffectRoot>();

        SummonMonsterLegendEvolEffectChr.Textures next;
        next.main_ = textures_[0];
        next.mask_ = textures_[1];

        SummonMonsterLegendEvolEffectChr.Textures prev;
        prev.main_ = textures_[2];
        prev.mask_ = textures_[3];

        // The root stores these as {prev, next}, so texture index 0 is the old form and index 1 is
        // the new form on each character plane.
        root_.setCharTextures(prev, next);

        ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
        GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon");
        GameObject monsterPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "newScrollMonsterObject");

        List<Transform> itemObjects = new List<Transform>();
        for (int i = 0; i < itemId.Count; i++) {
            // Entries in the "monster" category become monster icons built from their parameter
            // id, and all other ids become item icons.
            if ("monster" == itemTable.getCategory(itemId[i])) {
                itemObjects.Add(createMonsterObj(monsterPrefab, itemTable.getParameterId(itemId[i])));
            } else {
                itemObjects.Add(createItemObj(prefab, itemId[i]));
            }
        }
        root_.setItems(itemObjects);

        // Sound, the timer and the back-key override start on the frame after the effect objects
        // are built.
        yield return null;

        SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
        soundPlayer.sePlay("nt_mov_016");
        soundPlayer.bgmPlay("nt_jing_mas_002", 0, -1, false, 1, null);

        // The coroutine runs for 10 seconds of scaled time before it calls toResult.
        StartCoroutine(wait());

        // The pushed action does nothing, so the Android back key has no effect until toResult
        // pops this id.
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => { });
    }

    private Transform createItemObj(GameObject prefab, string itemId)
    {
        itemObject obj = ((GameObject)Instantiate(prefab)).GetComponent<itemObject>();
        obj.setSprite(itemId, -1, -1);

        return obj.transform;
    }

    private Transform createMonsterObj(GameObject prefab, string monsterId)
    {
        monsterObject obj = ((GameObject)Instantiate(prefab)).GetComponent<monsterObject>();
        obj.setSprite(monsterId);

        return obj.transform;
    }

    private IEnumerator wait()
    {
        yield return new WaitForSeconds(10.0f);

        toResult();
    }

    private void toResult()
    {
        // Destroying the root also destroys the item and monster icons, because setItems parented
        // them under its slots.
        Destroy(effectRoot_);

        HudMain.Instance.popLayout(null);


        Hashtable hash = new Hashtable()
            {
                { "newStatus", newStatus_ },
            };

        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        // The result scene gets only the new monster status, under the key "newStatus".
        replaceScenePrefab(SceneResources.load<GameObject>("globalAssets.unity3d", "summonEvoResult"), hash);
    }
}
