// Cloud of the guild battle top map: it takes the look of the own guild's side or of the enemy's.
using UnityEngine;

public class GuildBattleTopCloud : MonoBehaviour
{
	[SerializeField] private GameObject ownGuildLook_;
	[SerializeField] private GameObject enemyGuildLook_;

	public void setup(bool isOwnGuild)
	{
		if (null != ownGuildLook_) { ownGuildLook_.SetActive(isOwnGuild); }
		if (null != enemyGuildLook_) { enemyGuildLook_.SetActive(!isOwnGuild); }
	}
}
