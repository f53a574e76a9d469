/*
 * Draws a PvP class emblem: the emblem animation, a row of stars and, on the PvP tab, matching
 * ribbons and a name. Setup must run first because it caches the class table that the private
 * setters read. The ChangeClass and Home modes hide the background and ribbons instead.
 * SetColorClear, UpdateColor and Hide act on the texture and stars without the null checks that
 * Setup's helpers use.
 */
using UnityEngine;

public class PvPClassEmblem : MonoBehaviour
{
	public enum Mode
	{
		PvpTab,
		ChangeClass,
		Home
	}

	[SerializeField]
	private PackedSprite texture_;

	[SerializeField]
	private PackedSprite[] star_;

	[SerializeField]
	private PackedSprite ribbonL_;

	[SerializeField]
	private PackedSprite ribbonR_;

	[SerializeField]
	private SpriteText name_;

	[SerializeField]
	private GameObject bg_;

	private Pvp_classTableAccessor pvpClassTable_;

	public void Setup(int type, PvPClassEmblem.Mode mode)
	{
		this.pvpClassTable_ = Singleton<Pvp_classTableAccessor>.Instance;
		this.setTexture(type);
		this.setStar(type);
		switch (mode)
		{
			case PvPClassEmblem.Mode.PvpTab:
				this.setWord(type);
				this.setRibbon(type);
				break;
			case PvPClassEmblem.Mode.ChangeClass:
			case PvPClassEmblem.Mode.Home:
				// These objects are checked for null individually, so a prefab may omit any of
				// them.
				if (this.bg_ != null)
				{
					this.bg_.gameObject.SetActive(false);
				}
				if (this.ribbonL_ != null)
				{
					this.ribbonL_.gameObject.SetActive(false);
				}
				if (this.ribbonR_ != null)
				{
					this.ribbonR_.gameObject.SetActive(false);
				}
				break;
		}
	}

	private void setTexture(int type)
	{
		if (this.texture_ == null)
		{
			return;
		}
		this.texture_.StopAnim();
		// The table's emblem value, cast to int, is used as the animation index, and setRibbon
		// uses the same index.
		int anim = (int)this.pvpClassTable_.getEmblem(type.ToString());
		this.texture_.PlayAnim(anim);
	}

	private void setStar(int type)
	{
		if (this.star_ == null || this.star_.Length <= 0)
		{
			return;
		}
		int starCount = (int)this.pvpClassTable_.getStar(type.ToString());
		for (int i = 0; i < this.star_.Length; i++)
		{
			this.star_[i].StopAnim();
			// A star count of 0 hides every star. Otherwise all stars stay visible: the first
			// starCount play animation 1 and the rest play 0, so 2 stars in 3 slots gives 1, 1, 0.
			if (starCount == 0)
			{
				this.star_[i].gameObject.SetActive(false);
			}
			else
			{
				this.star_[i].gameObject.SetActive(true);
				if (starCount > i)
				{
					this.star_[i].PlayAnim(1);
				}
				else
				{
					this.star_[i].PlayAnim(0);
				}
			}
		}
	}

	private void setRibbon(int type)
	{
		if (this.ribbonL_ == null || this.ribbonR_ == null)
		{
			return;
		}
		this.ribbonL_.StopAnim();
		this.ribbonR_.StopAnim();
		int anim = (int)this.pvpClassTable_.getEmblem(type.ToString());
		this.ribbonL_.PlayAnim(anim);
		this.ribbonR_.PlayAnim(anim);
	}

	private void setWord(int type)
	{
		if (this.name_ == null)
		{
			return;
		}
		string ribbon_name = this.pvpClassTable_.getRibbon_name(type.ToString());
		// A null or empty ribbon name leaves the current text untouched.
		if (ribbon_name == null || ribbon_name == string.Empty)
		{
			return;
		}
		this.name_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(ribbon_name);
	}

	public void SetColorClear()
	{
		this.texture_.SetColor(Color.clear);
		for (int i = 0; i < this.star_.Length; i++)
		{
			this.star_[i].SetColor(Color.clear);
		}
	}

	public void UpdateColor()
	{
		// Reapplies the texture's current colour to itself and copies it to every star, so the
		// stars follow the emblem's colour.
		this.texture_.SetColor(this.texture_.Color);
		for (int i = 0; i < this.star_.Length; i++)
		{
			this.star_[i].SetColor(this.texture_.Color);
		}
	}

	public void Hide()
	{
		this.texture_.StopAnim();
		for (int i = 0; i < this.star_.Length; i++)
		{
			this.star_[i].gameObject.SetActive(false);
		}
	}
}
