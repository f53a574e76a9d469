/*
 * Builds the scrollable member list shown in the guild battle detail view. setup fills the detail
 * header, then creates one member object per sorted member, adds it to the scroll list, records it
 * in memberObjectList_ and resizes the slider. Each member object reports UI events back through
 * memberObjCallback, which forwards monster-detail requests to GuildMemberList. free and
 * destroyListItems both walk memberObjectList_, so setup must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using GuildMemberEventId = GuildMemberList.EventId;

public class GuildBattleMemberList : MonoBehaviour
{
	[SerializeField]
	UIScrollList scrollList_;
	[SerializeField]
	ScrollListSlider slider_;
	[SerializeField]
	GuildBattleDetailItem detailItem_;

    private List<GuildMemberObject> memberObjectList_;

    public void setup(GuildDataHolder dataHolder)
	{
		detailItem_.setup(dataHolder.Info);

		memberObjectList_ = new List<GuildMemberObject>();
		GameObject srcObj = SceneResources.load<GameObject>("guildMemberObject");
		GameObject memberObj = null;
		// Reads MemberCount entries of MemberSortList in sorted order, so that list must hold at
		// least MemberCount members.
		for (int ii = 0; ii < dataHolder.MemberCount; ++ii) {
			GuildMemberInfo memberInfo = dataHolder.MemberSortList[ii];

			memberObj = (GameObject)Instantiate(srcObj);
			
			GuildMemberObject memberGo = memberObj.GetComponent<GuildMemberObject>();

			memberGo.setupGuildBattleDetail(memberInfo, memberObjCallback);
			scrollList_.AddItem(memberObj);
			memberObjectList_.Add(memberGo);
		}
		slider_.calcSize();

		// Clears the static detail lock on GuildMemberList only after every member object has been
		// created and added.
		GuildMemberList.bDetailLock_ = false;
	}

	private void memberObjCallback(GuildMemberEventId eventId, Hashtable hash)
    {
        HashAccessor ha = new HashAccessor(hash);
		switch (eventId) {
		case GuildMemberEventId.OpenMonsterDetail:
			{
				summonMonsterStatus status = ha.get<summonMonsterStatus>(GuildMemberList.monsterStatusKey_g);
				GuildMemberList.openMonsterDetail(status);
			}
			break;
		}
	}

    public void free()
    {
        for (int ii=0; ii<memberObjectList_.Count; ++ii) {
            memberObjectList_[ii].freeObject();
        }
    }

    public void destroyListItems()
    {
		scrollList_.ClearList(false);
		for (int ii = 0; ii < memberObjectList_.Count; ++ii) {
			GuildMemberObject gmo = memberObjectList_[ii];
            Destroy(gmo.gameObject);
        }
        memberObjectList_.Clear();
    }
}
