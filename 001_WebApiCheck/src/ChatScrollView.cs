/*
 * Shows a list of chat statements inside a ScrollRect using a fixed pool of item views that are
 * recycled as the content scrolls. init must run first: it clones the template item into enough
 * slots to cover the viewport plus two, and every other method works on that pool. setStatements
 * copies the statements, sizes the content and fills the slots. When there are more statements
 * than slots, the slots act as a ring buffer that Update rotates each frame through
 * updatePosition. topIndex, lastIndex, topItemIndex_ and topDeffPositionY_ hold the ring state,
 * and setStatements resets it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

[RequireComponent(typeof(ScrollRect))]
public class ChatScrollView: UIBehaviour
{
	[SerializeField]
	private ChatItemBase chatItemBase_ = null;

	[SerializeField]
	private Text			nonGuildMsg_	= null;

	[SerializeField]
	private Button			guildTranslate_	= null;

	private RectTransform				rectTransform_;
	private RectTransform				anchorRectTransform_;
	private List<ChatStatement>			statement_ = new List<ChatStatement>();

	private List<ChatItemBase>			items_;
	private float						baseSize_;

	/// <summary>
	/// Total height of the slots already moved from the top of the ring to the bottom;
	/// updatePosition measures the scroll offset against this value rather than against zero.
	/// </summary>
	private float						topDeffPositionY_;

	/// <summary>
	/// Statement index shown in the top slot; lastIndex below is the statement index shown in the
	/// bottom slot.
	/// </summary>
	private int							topIndex = -1;

	private int							lastIndex = -1;

	/// <summary>
	/// Pool slot that currently holds the topmost statement, i.e. where the ring starts.
	/// </summary>
	private int 						topItemIndex_;

	private bool						init_ = false;

	private List<ChatStatement> 		prevStatements_;

	public void init()
	{
		// Repeat calls return here, so the pool is built only once.
		if(init_ == true)
		{
			return;
		}

		// The template is activated before cloning so the clones start active, and it is hidden
		// again afterwards so only the clones show.
		chatItemBase_.gameObject.SetActive(true);
		rectTransform_ = GetComponent<RectTransform>();
		anchorRectTransform_ = GetComponent<ScrollRect>().content;
		statement_ = new List<ChatStatement>();
		items_ = new List<ChatItemBase>();
		baseSize_ = chatItemBase_.GetComponent<RectTransform>().sizeDelta.y;

		// Example: a 500-high viewport with 100-high items gives 5 + 2 = 7 slots, which leaves
		// spare slots for rows that are partly visible while scrolling.
		int size = (int)(rectTransform_.rect.height / baseSize_) +2;
		if(chatItemBase_.nameBg_ != null)
		{
			chatItemBase_.nameBg_.sortColor();
		}
		for(int i = 0; i < size; ++i)
		{
			var go = GameObject.Instantiate(chatItemBase_.gameObject) as GameObject;
			items_.Add(go.GetComponent<ChatItemBase>());
			go.GetComponent<RectTransform>().SetParent(anchorRectTransform_);
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.down * (float)i * baseSize_;
		}

		chatItemBase_.gameObject.SetActive(false);
		init_ = true;

	}

	public void setStatementCallbacks(Action<ChatStatement> replay, Action<ChatStatement> yell, Action< ChatStatement > toRaidBoss, Action< ChatStatement > toCoopBattle,  Action<GameObject, ChatStatement> clickItem)
	{
		foreach(ChatItemBase item in items_)
		{
			item.setReplayCallback(replay);
			item.setYellCallback(yell);
			item.setToRaidBossCallback(toRaidBoss);
			item.setToCoopBattleCallback(toCoopBattle);
			item.setOnClickCallback(clickItem);
		}
	}

	public void setTapEventEnable( bool isEnable )
	{
		foreach(ChatItemBase item in items_)
		{
			item.IsTapEnable = isEnable;
		}
	}

	public void setTopPosition()
	{
		GetComponent<ScrollRect>().StopMovement();
		anchorRectTransform_.anchoredPosition = Vector2.zero;
	}

	/// <summary>
	/// Content height is one base height per statement plus the height of the template's option
	/// root for that statement's type, if there is one. FriendCoop uses the Coop root and
	/// FriendRaid the RaidBoss root. Example: a base of 100 and three statements, one of them Coop
	/// with a 40-high root, give 340. The loop reads statement_, which is the list passed in at the
	/// only call.
	/// </summary>
	private float calcSize(ref List<ChatStatement> statements)
	{
		float result = 0f;

		for (int i = 0; i < statements.Count; i++)
		{
			result += baseSize_;

			ChatStatement.ChatType type = statement_ [i].Type;
			if (statement_ [i].Type == ChatStatement.ChatType.FriendCoop) {
					type = ChatStatement.ChatType.Coop;
			} else if (statement_ [i].Type == ChatStatement.ChatType.FriendRaid) {
					type = ChatStatement.ChatType.RaidBoss;
			}
			var optionRoot = this.chatItemBase_.optionRoots_ [ (int)type ];
			if ( optionRoot != null )
			{
				result += optionRoot.sizeDelta.y;
			}
		}
		return result;
	}

	public void setStatements(List<ChatStatement> statements)
	{
		if ( nonGuildMsg_ != null )
		{
			nonGuildMsg_.text = string.Empty;
		}

		statement_ = new List<ChatStatement>(statements);

		Vector2 size = anchorRectTransform_.sizeDelta;
		size.y = calcSize(ref statement_);
		anchorRectTransform_.sizeDelta = size;

		topIndex = 0;
		float topY = 0;

		// When every statement fits in the pool, slot i shows statement i and spare slots are
		// hidden; nothing is recycled, and Update skips updatePosition.
		if (statement_.Count <= items_.Count)
		{
			for(int i = 0; i < items_.Count; ++i)
			{
				items_[i].TopY = topY;
				if(i < statement_.Count)
				{
					items_[i].gameObject.SetActive(true);
					items_[i].setStatement(statement_[i]);
					topY -= items_[i].Height;
					if (i == 0)
					{
						// The separator bar is hidden only on the first statement.
						items_[i].bar_.color = Color.clear;
					} else
					{
						items_[i].bar_.color = Color.white;
					}

				}else
				{
					items_[i].gameObject.SetActive(false);
				}
			}
		}
		else
		{
			topDeffPositionY_ = 0;
			topItemIndex_ = 0;
			for (int i = 0; i < items_.Count; ++i)
			{
				items_[i].gameObject.SetActive(true);
				items_[i].setStatement(statement_[i]);
				items_[i].TopY = topY;
				topY -= items_[i].Height;
				if(i == 0)
				{
					items_[i].bar_.color = Color.clear;
				}else
				{
					items_[i].bar_.color = Color.white;
				}
			}
			// Recycling path: slots 0 to n-1 hold statements 0 to n-1, so lastIndex is n-1, and
			// updatePosition then catches up with the current scroll offset.
			lastIndex = items_.Count - 1;
			updatePosition();
		}
	}

	public void updateYell()
	{
		for(int i=0; i<items_.Count; ++i)
		{
			// Maps slot i to its statement by counting slots from topItemIndex_ in the ring.
			// Example: with 7 slots, topItemIndex_ 2 and topIndex 10, slot 2 shows statement 10
			// and slot 1 shows statement 16.
			int index = statement_.Count <= items_.Count ? i : topIndex + (i - topItemIndex_ + items_.Count) % items_.Count;
			if (index < statement_.Count)
			{
				items_ [i].updateYell ( statement_ [index] );
			}
		}
	}

	public void setEmptyGuid()
	{
		if ( nonGuildMsg_ != null )
		{
			nonGuildMsg_.text = Singleton<MessageTableAccessor>.Instance.getMessage("ChatMsg_not_join_guild");
		}
		// Resets the scroll and empties the list, so the count check in Update stops any
		// recycling.
		GetComponent<ScrollRect>().StopMovement();
		anchorRectTransform_.anchoredPosition = Vector2.zero;
		statement_ = new List<ChatStatement>();
		var size = anchorRectTransform_.sizeDelta;
		size.y = 0f;
		anchorRectTransform_.sizeDelta = size;
		for (int i = 0; i < items_.Count; ++i)
		{
			items_[i].gameObject.SetActive(false);
		}
	}

	private void updatePosition()
	{
		// Scrolling down: while the content has moved up more than the top slot's height past
		// topDeffPositionY_ and statements remain, the top slot takes the next statement and is
		// placed under the current bottom slot, its ring predecessor. Example: with a top height
		// of 100, an offset of 0 and an anchored y of 130, one slot moves and the offset becomes
		// 100.
		while(lastIndex < statement_.Count - 1 && anchorRectTransform_.anchoredPosition.y - topDeffPositionY_ > items_[topItemIndex_].Height)
		{
			topDeffPositionY_ += items_[topItemIndex_].Height;
			lastIndex++;
			topIndex++;
			items_[topItemIndex_].setStatement(statement_[lastIndex]);
			items_[topItemIndex_].TopY = items_[(topItemIndex_ +items_.Count - 1) % items_.Count].BottomY;
			items_[topItemIndex_].bar_.color = Color.white;

			topItemIndex_ = (topItemIndex_ + 1) % items_.Count;
		}

		// Scrolling up: while the content sits above the offset and earlier statements exist, the
		// bottom slot takes the previous statement and is placed one of its own heights above the
		// current top.
		while(topIndex > 0 && anchorRectTransform_.anchoredPosition.y - topDeffPositionY_ < 0)
		{
			int newTopItemIndex = (topItemIndex_ + items_.Count - 1) % items_.Count;
			lastIndex--;
			topIndex--;
			items_[newTopItemIndex].setStatement(statement_[topIndex]);
			items_[newTopItemIndex].TopY = items_[topItemIndex_].TopY + items_[newTopItemIndex].Height;
			// Only statement 0 hides its bar; the scrolling-down loop always shows it.
			if(topIndex == 0)
				items_[newTopItemIndex].bar_.color = Color.clear;

			topItemIndex_ = newTopItemIndex;
			topDeffPositionY_ -= items_[topItemIndex_].Height;
		}
	}

	void Update()
	{
		if(init_ == false)
		{
			return;
		}

		// Recycling is needed only when there are more statements than slots.
		if(items_.Count >= statement_.Count)
		{
			return;
		}

		updatePosition();
	}

	public void ItemRestoreAnim()
	{
		for(int i=0; i<items_.Count; ++i)
		{
			if( items_[i].gameObject.activeInHierarchy )
			{
				items_ [i].animRestore();
			}
		}
	}
}
