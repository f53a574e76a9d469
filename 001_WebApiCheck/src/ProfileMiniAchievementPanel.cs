/*
 * Builds a profile panel that lists the user's achievements in two-item rows. Setup wraps each
 * entry under user_achievements in a GameAchievement and sorts them by ascending SortId. For every
 * pair it instantiates achievement items inside a miniMissionPair and stacks the rows under bg_,
 * then resizes bg_ to fit. Without a user_achievements key, only the title is set and no rows are
 * built.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProfileMiniAchievementPanel : MonoBehaviour
{
	[SerializeField]
	private UIButton		bg_;
	[SerializeField]
	private SpriteText		achievementText_;

	public void Setup(HashAccessor achievementHa)
	{
		var console = Singleton<MessageTableAccessor>.Instance;
		achievementText_.Text				= console.getMessage("SystemMsg_Achievement_Title");

		if(achievementHa.hasKey("user_achievements") == false) return;
		var userAchieveHa = achievementHa.getHashAccessor("user_achievements");

		var achievements = new List<GameAchievement>();

		foreach (string key in userAchieveHa.Keys)
		{
			var achievement = userAchieveHa.getHashAccessor(key);
			achievements.Add(new GameAchievement(achievement, true));
		}

		GameObject achievementPrefab =SceneResources.load<GameObject>("globalAssets.unity3d", "miniachievementItem");

		achievements.Sort((GameAchievement x, GameAchievement y) =>
		{
			return x.SortId - y.SortId;
		});

		// The frame height is 33 plus 104 per row, with odd counts rounded up: five achievements
		// give 33 + 3 × 104 = 345.
		var sizeInitial			= 104;
		var sizeAddAchieveItem	= 33;
		var achieveCount		= achievements.Count;

		// ２つずつ並べていく
		for(int i=0; i<achieveCount; i+=2)
		{
			GameObject itemObj = (GameObject)Instantiate(achievementPrefab);
			itemObj.GetComponent<AchievementItem>().setup(achievements[i]);

			//1セットがmissionPairのPrefab
			GameObject PairObj			= SceneResources.load<GameObject>("globalAssets.unity3d", "miniMissionPair");
			miniMissionPair missionPair	= ((GameObject)Instantiate(PairObj)).GetComponent<miniMissionPair>();
			// With an odd count, the last pair gets only one item and its second slot is passed as
			// null.
			if(i < achieveCount-1) {
				GameObject itemObj2 = (GameObject)Instantiate(achievementPrefab);
				itemObj2.GetComponent<AchievementItem>().setup(achievements[i+1]);
				missionPair.Setup(itemObj.GetComponent<AchievementItem>(), itemObj2.GetComponent<AchievementItem>());
			}
			else {
				missionPair.Setup(itemObj.GetComponent<AchievementItem>(), null);
			}

			missionPair.transform.parent		= bg_.gameObject.transform;
			// Rows step 104 units down and are shifted 28 units up, so the rows for i = 0, 2 and 4
			// land at y = -76, -180 and -284.
			missionPair.transform.localPosition	= ( Vector3.down * ((i/2) + 1) * sizeInitial ) + Vector3.up*28;
		}

		// アチーブメント達成情報全体の枠サイズ
		bg_.SetSize(bg_.width, sizeAddAchieveItem + ((achieveCount+1)/2) * sizeInitial);
	}

	public void SetActive(bool isActive)
	{
		this.gameObject.SetActive(isActive);
	}

	public void SetParent(Transform parent)
	{
		this.gameObject.transform.parent = parent;
	}

	public void AddPosition(Vector3 vec)
	{
		this.gameObject.transform.localPosition += vec;
	}
}
