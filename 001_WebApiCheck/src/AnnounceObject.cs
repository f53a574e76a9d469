// Base of the rows of the announcement lists: the row's texts, kind label and background button, filled by setup.
using System;
using UnityEngine;

public abstract class AnnounceObject : MonoBehaviour
{
	[SerializeField] protected SpriteText title_;
	[SerializeField] protected SpriteText body_;
	[SerializeField] protected SpriteText date_;
	[SerializeField] protected SpriteText typeLabel_;
	[SerializeField] protected BTButton typeBg_;
	[SerializeField] protected UIButton bgButton_;

	/// <summary>Background button; its colour shows whether the notice has been read.</summary>
	public UIButton BgButton_
	{
		get { return bgButton_; }
	}

	/// <summary>Shows the notice; callBack runs when the row is tapped.</summary>
	public abstract void setup(AnnounceItem item, Action<AnnounceItem, AnnounceObject> callBack);
}
