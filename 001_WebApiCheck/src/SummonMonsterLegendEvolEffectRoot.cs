/*
 * Sets up the evolution effect prefab. It gives every character plane the same old/new texture
 * pair, and it places item icons into a fixed set of slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class SummonMonsterLegendEvolEffectRoot : MonoBehaviour
{
    [SerializeField]
    private SummonMonsterLegendEvolEffectChr[] chrPlanes_;
    [SerializeField]
    private Transform[] itemRoots_;
    [SerializeField]
    private Animator chrAnimator_;

    public void setCharTextures(SummonMonsterLegendEvolEffectChr.Textures prev, SummonMonsterLegendEvolEffectChr.Textures next)
    {
        // Each plane gets its own two-entry array, [prev, next], so setTexture(0) shows the old
        // form and setTexture(1) shows the new one.
        for(int i=0; i<chrPlanes_.Length; ++i)
        {
            chrPlanes_[i].tex_ = new SummonMonsterLegendEvolEffectChr.Textures[] { prev, next };
        }
    }

    /// <summary>
    /// The animator always gets the full item count, but only the first itemRoots_.Length items are
    /// placed into slots. For example, with 2 items and 4 roots, roots 0 and 1 hold the items and
    /// roots 2 and 3 are hidden.
    /// </summary>
    public void setItems(List<Transform> itemObjs)
    {
        chrAnimator_.SetInteger("itemSize", itemObjs.Count);

        for (int i = 0; i < itemRoots_.Length; ++i)
        {
            if (i < itemObjs.Count)
            {
                itemRoots_[i].gameObject.SetActive(true);
                itemObjs[i].parent = itemRoots_[i];
                itemObjs[i].localPosition = Vector3.zero;
                itemObjs[i].localScale = Vector3.one;
            }
            else
            {
                itemRoots_[i].gameObject.SetActive(false);
            }
        }
    }
}
