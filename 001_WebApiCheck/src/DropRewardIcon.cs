/*
 * Builds a reward icon that holds a card (a pooled monster icon or a new item icon) and an
 * animated gem. setup must run before open and close, which swap which of the two is shown.
 */
using UnityEngine;

public class DropRewardIcon : MonoBehaviour {
    private monsterIcon monsterIcon_;
    private GameObject characterCard_;
    private PackedSprite dropIcon_;

	public DropRewardIcon() {
	}

	public void setup(int crystalId, RewardItem reward) {
		var category = reward.Category;
		switch (category) {
		case "monster":
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			characterCard_ = monsterIcon_.gameObject;
			characterCard_.SetActive (true);
			monsterIcon_.setup(reward.ParameterId);
			break;
		default:
			characterCard_ = Instantiate<GameObject>(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
			var itemIcon = characterCard_.GetComponent<itemObject>();
			itemIcon.setSprite(reward.ItemId);
			break;
		}

		characterCard_.transform.parent = transform;
		characterCard_.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
		characterCard_.transform.localScale = Vector3.one;

		var	gemIcon = Instantiate<GameObject>(SceneResources.load<GameObject>("dropIcon"));

		dropIcon_ = gemIcon.GetComponent<PackedSprite>();
		dropIcon_.DoNotTrimImages = true;
		// The animation index is crystalId minus one, clamped at zero: crystalId 3 plays 2, and 0
		// and 1 both play 0.
		dropIcon_.PlayAnim(Mathf.Max(crystalId - 1, 0));

		var gemPos = Vector3.zero;
		var vertices = dropIcon_.GetVertices();
		var y = vertices[0].y;
		var y2 = vertices[1].y;
		// Negates the mean y of the first two vertices, so y values of 1 and 0 place the gem at
		// -0.5.
		gemPos	= new Vector3(0.0f, -(y + y2)/2.0f, -1.0f);
		gemIcon.transform.parent = transform;
		gemIcon.transform.localPosition = gemPos;
		gemIcon.transform.localScale = Vector3.one;

		// Ends in the closed state, with the gem visible and the card hidden.
		close();
	}
	public void open() {
		dropIcon_.gameObject.SetActive(false);
		characterCard_.SetActive(true);
	}

	public void close() {
		dropIcon_.gameObject.SetActive(true);
		characterCard_.SetActive(false);
	}


	public void freeObject() {
		// Only the monster branch sets monsterIcon_. The pool return is skipped when no cache
		// instance exists.
		if(null == monsterIcon_) return;

		monsterIcon_.transform.parent = null;
		monsterIcon_.free ();
		var monsterCache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		if(null != monsterCache) {
			monsterCache.MonsterIconPool.free(monsterIcon_);
		}
	}

}
