/*
 * Shows a chosen battle point amount with either the default background or the max background plus
 * max icon, switching between the two looks in setup. Both backgrounds are sized to 130 by 120 in
 * Awake.
 */
using UnityEngine;

public class BattlePointViewer : MonoBehaviour
{
	[SerializeField]
	private BTButton defaultBg_;
	[SerializeField]
	private BTButton maxBg_;

	[SerializeField]
	private PackedSprite maxIcon_;

	[SerializeField]
	private SpriteText selectBp_ = null;


	void Awake()
	{
		defaultBg_.SetSize(130f, 120f);
		maxBg_.SetSize(130f, 120f);
	}

	public void setup(bool isMax, int value)
	{
		selectBp_.Text = value.ToString();

		if (isMax)
		{
			defaultBg_.gameObject.SetActive(false);
			maxBg_.gameObject.SetActive(true);

			maxIcon_.gameObject.SetActive(true);
		}
		else
		{
			defaultBg_.gameObject.SetActive(true);
			maxBg_.gameObject.SetActive(false);

			maxIcon_.gameObject.SetActive(false);
		}
	}
}
