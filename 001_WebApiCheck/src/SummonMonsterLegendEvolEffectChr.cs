/*
 * Switches a renderer's material between the main and mask texture pairs held in tex_, choosing
 * the pair by index. The array is filled by the effect root, where 0 is the old form and 1 is the
 * new form.
 */
using UnityEngine;

public class SummonMonsterLegendEvolEffectChr : MonoBehaviour
{
    public struct Textures
    {
        public Texture2D main_;
        public Texture2D mask_;
    }

    public Textures[] tex_;

    private Material material_;
    private bool hasMask_;
    private int index_ = -1;

    void Awake()
    {
        // This is the shared material, so texture changes affect every renderer that uses it.
        material_ = gameObject.GetComponent<Renderer>().sharedMaterial;
        hasMask_ = material_.HasProperty("_MaskTex");
    }

    public void setTexture(int index)
    {
        if (index_ == index) return;
        // An index outside tex_ is ignored and the current textures stay.
        if (index < 0 || index >= tex_.Length) return;

        material_.mainTexture = tex_[index].main_;

        if (hasMask_)
        {
            material_.SetTexture("_MaskTex", tex_[index].mask_);
        }
    }
}
