/*
 * Fills a deck display from a hash, reading only the entry under its first key. The entry's name
 * is shown, or a default message if it is empty. Each slot index found in its "monsters" hash gets
 * a pooled icon placed over the matching empty-slot object and wired to that slot's detail button.
 * A hero icon goes at the hero slot unless heroId is "0". Every allocated icon is recorded in
 * monsterIcons_ so freeObject can return it to the pool; Setup starts a new list, so earlier icons
 * must be freed before calling it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProfileDeckPanel : MonoBehaviour
{
	private const int iconWidth_ = 96;
	private const int iconHeight_ = 96;
	[SerializeField]
	private TextMesh deckName_;
	[SerializeField]
	private GameObject[] deckEmptyIcons_;
	[SerializeField]
	private GameObject heroEmptyIcon_;

	private List<monsterIcon> monsterIcons_;

	public void Setup(HashAccessor deckHA, string heroId, int legendMonsterMakerGrade)
	{
		this.SetActive(true);
		this.monsterIcons_ = new List<monsterIcon>();
		// Only the first key's entry is used; any other entries in deckHA are ignored.
		HashAccessor hashAccessor = deckHA.getHashAccessor(deckHA.getKeyList()[0]);
		string @string = hashAccessor.getString("name");
		if (@string == null || @string.Length == 0)
		{
			@string = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DeckDefaultName1");
		}
		this.deckName_.text = @string;
		HashAccessor hashAccessor2 = hashAccessor.getHashAccessor("monsters");
		if (0 < hashAccessor2.Count)
		{
			// The slot count bounds the loop and monster keys are index strings. With three slots
			// and keys "0" and "2", slots 0 and 2 get icons, slot 1 stays empty, and a key "5" is
			// never read.
			for (int i = 0; i < this.deckEmptyIcons_.Length; i++)
			{
				if (hashAccessor2.hasKey(i.ToString()))
				{
					Hashtable hash = hashAccessor2.getHash(i.ToString());
					summonMonsterStatus status = new summonMonsterStatus(hash, legendMonsterMakerGrade);
					this.setMonsterIcon(i, status);
					// Each slot object must carry a summonToDetailButton, which receives the same
					// status the icon was built from.
					summonToDetailButton component = this.deckEmptyIcons_[i].GetComponent<summonToDetailButton>();
					component.Status = status;
					component.canProtect = false;
				}
			}
		}
		if ("0" != heroId)
		{
			monsterIcon monsterIcon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon.gameObject.SetActive(true);
			Transform transform = monsterIcon.gameObject.transform;
			transform.parent = base.gameObject.transform;
			transform.localPosition = this.heroEmptyIcon_.transform.localPosition;
			monsterIcon.setup(heroId);
			// These literals match iconWidth_ and iconHeight_ used for the slot icons.
			monsterIcon.SetSize(96f, 96f);
			this.monsterIcons_.Add(monsterIcon);
			this.heroEmptyIcon_.gameObject.SetActive(false);
		}
	}

	private void setMonsterIcon(int id, summonMonsterStatus status)
	{
		GameObject gameObject = this.deckEmptyIcons_[id].gameObject;
		monsterIcon monsterIcon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
		monsterIcon.gameObject.SetActive(true);
		Transform transform = monsterIcon.gameObject.transform;
		transform.parent = base.gameObject.transform;
		// Offsetting one unit along negative z keeps the icon from sharing a depth with the slot
		// object beneath it.
		transform.localPosition = gameObject.transform.localPosition + Vector3.back;
		monsterIcon.setup(status, iconWidth_, iconHeight_, global::monsterIcon.ParameterView.None);
		this.monsterIcons_.Add(monsterIcon);
		// Only the renderer is turned off, so the slot object and its detail button stay active
		// under the icon.
		gameObject.GetComponent<Renderer>().enabled = false;
	}

	public void freeObject()
	{
		if (this.monsterIcons_ == null)
		{
			return;
		}
		// Each icon is released by its own free and then returned to the pool; the list keeps its
		// entries afterwards.
		for (int i = 0; i < this.monsterIcons_.Count; i++)
		{
			monsterIcon monsterIcon = this.monsterIcons_[i];
			monsterIcon.free();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon);
		}
	}

	public void SetActive(bool isActive)
	{
		base.gameObject.SetActive(isActive);
	}

	public void SetParent(Transform parent)
	{
		base.gameObject.transform.parent = parent;
	}

	public void AddPosition(Vector3 vec)
	{
		base.gameObject.transform.localPosition += vec;
	}
}
