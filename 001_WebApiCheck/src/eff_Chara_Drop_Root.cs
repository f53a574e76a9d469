using UnityEngine;

// Root of the new-monster drop effect: the monster picture, its mask and the rarity (crystal id - 3) the effect shows.
public class eff_Chara_Drop_Root : MonoBehaviour
{
	public Texture2D MainTexture { get; set; }
	public Texture2D MaskTexture { get; set; }
	public int Rare { get; set; }
}
