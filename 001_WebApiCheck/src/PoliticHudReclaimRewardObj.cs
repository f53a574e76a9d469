/*
 * Shows one floating reward label, an optional icon beside a signed amount, centred on this
 * object, then rises it and fades it out before destroying itself. The caller instantiates the
 * object and calls setup once. setup picks the icon through getSpriteAnimName and lays out the
 * icon and text. It then starts move, which animates position and colour and finally destroys the
 * object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PoliticHudReclaimRewardObj : MonoBehaviour
{
	private static readonly float startPosY_g = 45f;
	private static readonly float endPosY_g = 200f;
	private static readonly float moveTime_g = 3f;
	private static readonly float fadeTime_g = 0.5f;
	private static readonly string iconLayerName_g = "DropedRayer";
	
	[SerializeField]
	SpriteText text_ = null;
	[SerializeField]
	utilityObject typeSprite_ = null;

	PackedSprite sprite_ = null;
	
	/// <summary>
	/// A zero amount, or a non-"exp" category whose animation name the sprite doesn't have,
	/// destroys the object at once without showing anything.
	/// </summary>
	public void setup(string parameterName, int amount, string buidingId)
	{
		if (amount == 0) {
			Destroy(gameObject);
			return;
		}

		string text = string.Empty;
		float width = 0f;
		
		sprite_ = typeSprite_.SpriteObject.GetComponent<PackedSprite>();
		sprite_.Anchor = SpriteRoot.ANCHOR_METHOD.MIDDLE_LEFT;
		sprite_.gameObject.layer = LayerMask.NameToLayer(iconLayerName_g);
		
		// "exp" uses message text in place of an icon, so width stays 0 and the text alone is
		// centred.
		if(parameterName == "exp") {
			text += Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Exp");
			typeSprite_.gameObject.SetActive(false);
		}
		else {
			string animName = getSpriteAnimName(parameterName, buidingId);

			if (sprite_.GetAnim(animName) == null)
			{
				Destroy(gameObject);
				return;
			}
			
			typeSprite_.AnimName = animName;
			sprite_.CalcSize();
			width = sprite_.width * typeSprite_.transform.localScale.x;
		}

		// Positive amounts get an explicit "+", and negative ones keep the minus sign from
		// formatting.
		if (amount > 0) {
			text += "+" + StringUtil.ToSeparatorString(amount);
		}
		else {
			text += StringUtil.ToSeparatorString(amount);
		}

		// Example: an icon 40 wide and text 60 wide give 100, so the middle-left-anchored icon
		// starts at -50 and the text at -10, right after the icon.
		float textWidth = width + text_.GetWidth(text);

		typeSprite_.transform.localPosition = Vector3.left * textWidth / 2f;
		text_.transform.localPosition = Vector3.left * (textWidth / 2f - width);

		text_.Text = text;

		StartCoroutine(move());
	}

	IEnumerator move()
	{
		float startTime = Time.time;
		Vector3 startPos = transform.localPosition;
		Color startColor = Color.white;
		Color endColor = new Color(1f, 1f, 1f, 0f);

		float time;
		// Example: at 1.5 s the offset is Lerp(45, 200, 0.5) = 122.5 above the start position.
		while ((time = Time.time - startTime) < moveTime_g)
		{
			transform.localPosition = startPos + Vector3.up * Mathf.Lerp(startPosY_g, endPosY_g, time / moveTime_g);

			// Colour changes only in the last 0.5 s; at 2.7 s alpha is 0.3 / 0.5 = 0.6.
			if (moveTime_g - time < fadeTime_g) {
				Color col = Color.Lerp(endColor, startColor, (moveTime_g - time) / fadeTime_g);
				sprite_.Color = col;
				text_.Color = col;
			}

			yield return null;
		}
		
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Returns an empty string for any unlisted category, or for "season" with no building id.
	/// </summary>
	private string getSpriteAnimName(string category, string buildingId) {
		string animName = string.Empty;

		switch (category) {
		case "mana":
			animName = "icon_resorce_001";
			break;
		case "gold":
			animName = "icon_resorce_002";
			break;
		case "gran":
			animName = "icon_resorce_007";
			break;
		case "pgem":
		case "fgem":
		case "gem":
			animName = "icon_resorce_003";
			break;
		case "season":
			if (!string.IsNullOrEmpty(buildingId)) {
				animName = Singleton<ExobstacleTableAccessor>.Instance.getIconName(buildingId);
			}
			break;
		}

		return animName;
	}
}
