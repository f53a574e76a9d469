/*
 * Shows one story entry. setup writes the title and the optional header and body texts, then
 * loadIllust builds a sprite under illustRoot_. That sprite uses a copied material that pairs the
 * entry's texture with a shared mask texture. free destroys the previous sprite and material copy
 * and unloads both textures. loadIllust calls free first, so a repeated setup replaces the
 * illustration instead of adding a second one.
 */
using UnityEngine;

public class MiniRankingStoryPanel : MonoBehaviour
{
    [SerializeField]
    private Transform illustRoot_;
    [SerializeField]
    private SpriteText headerText_;
    [SerializeField]
    private SpriteText titleText_;
    [SerializeField]
    private SpriteText bodyText_;

    private Texture2D loadedMainTexture_;
    private Texture2D loadedMaskTexture_;
    private SimpleSprite illustSprite_;
    private Material illustMaterial_;

    public void setup(MiniRankingStoryData data, string headerText)
	{
        titleText_.Text = data.Title;

        // Only the title text is required. The header and body fields may be unassigned in the
        // prefab and are then skipped.
        if(headerText_ != null)
        {
            headerText_.Text = headerText;
        }

        if(bodyText_ != null)
        {
            bodyText_.Text = data.Body;
        }

        loadIllust(data.IllustFilename);
	}

    public void loadIllust(string filename)
	{
        // Clears the previous illustration before loading, so each call leaves exactly one sprite
        // and one material copy under illustRoot_.
        free();

        loadedMainTexture_ = SceneResources.load<Texture2D>("leagueAssets.unity3d", filename);
        loadedMaskTexture_ = SceneResources.load<Texture2D>("leagueAssets.unity3d", "league_top_mask");

        var material = SceneResources.load<Material>("insertEventSpriteMaterial");
        // The material is copied so that setting textures does not alter the shared asset. The
        // copy is kept in illustMaterial_ so free can destroy it.
        var newMaterial = Instantiate(material) as Material;
        illustMaterial_ = newMaterial;
        newMaterial.SetTexture("_MainTex", loadedMainTexture_);
        newMaterial.SetTexture("_MaskTex", loadedMaskTexture_);

        var go = new GameObject("illust");
        illustSprite_ = go.AddComponent<SimpleSprite>();
        illustSprite_.SetMaterial(newMaterial);
        // The sprite size is the main texture's pixel size, and the UV rect covers the whole
        // texture.
        illustSprite_.SetSize(loadedMainTexture_.width, loadedMainTexture_.height);
        illustSprite_.SetUVs(new Rect(0f, 0f, 1f, 1f));

        var tr = illustSprite_.transform;
        // After parenting, the local position and scale are reset so the sprite sits centred at
        // unit scale under illustRoot_.
        tr.parent = illustRoot_;
        tr.localPosition = Vector3.zero;
        tr.localScale = Vector3.one;
    }

    public void free()
	{
        if(illustSprite_ != null)
        {
            DestroyImmediate(illustSprite_.gameObject);
        }

        if(illustMaterial_ != null)
        {
            DestroyImmediate(illustMaterial_);
        }

        if(loadedMainTexture_ != null)
        {
            Resources.UnloadAsset(loadedMainTexture_);
        }

        if(loadedMaskTexture_ != null)
        {
            Resources.UnloadAsset(loadedMaskTexture_);
        }
    }
}
