/*
 * Keeps a deck's monster ids in fixed-length slots, plus a snapshot of the last committed values.
 * Server data enters through setMonsterIds or SetMonsterIdsHash, and each of them commits a
 * snapshot through UpdatePrevMonsterIds. GetMonsterIdsHash reports only the slots that differ from
 * the snapshot, and RollbackMonsterIds copies the snapshot back. Both lists hold maxSlotSize
 * entries, and loops use an index from one list on the other, so their lengths must stay equal.
 */
using System.Collections;
using System.Collections.Generic;

public abstract class DeckData
{
	/// <summary>
	/// Copy of MonsterIds as last committed, always rebuilt alongside it; used for the diff and for
	/// rollback.
	/// </summary>
	private List<int> prevMonsterIds_;
	private int maxSlotSize;

	public string Name { get; set; }
	public List<int> MonsterIds { get; set; }
	public bool IsChanged { get; set; }
	public int AvailableSlotSize { get; set; }

	public abstract void LoadData(HashAccessor ha);
	public abstract void Clear();

	public virtual int GetCost()
	{
		return 0;
	}

	public DeckData( string name, int maxSlotSize )
	{
		Name = name;
		this.maxSlotSize = maxSlotSize;
		MonsterIds = new List<int>(maxSlotSize);
		prevMonsterIds_ = new List<int>(maxSlotSize);
		// Fills both lists before any indexing, so every slot exists from construction onward.
		clearDeckData();
	}

	protected void clearDeckData()
	{
		IsChanged = false;
		AvailableSlotSize = 0;
		ClearMonster();
	}

	public void ClearMonster()
	{
		MonsterIds.Clear();
		prevMonsterIds_.Clear();
		
		// Every slot becomes -1 in both lists, e.g. maxSlotSize 3 gives [-1,-1,-1] twice, so
		// GetMonsterIdsHash then returns an empty hash.
		for(int i=0; i<maxSlotSize; ++i)
		{
			MonsterIds.Add(-1);
			prevMonsterIds_.Add(-1);
		}
	}

	/// <summary>
	/// Uses 0 rather than -1; IsEmpty treats both as empty.
	/// </summary>
	protected void toZeroMonsterIds()
	{
		for(int i=0; i<MonsterIds.Count; ++i)
		{
			MonsterIds[i] = 0;
		}
	}

	protected void setMonsterIds(HashAccessor ha)
	{
		HashAccessor slot = ha["monsters"];
		if (slot == null) return;

		// Reads only the first AvailableSlotSize slots, which must not exceed the list length;
		// keys are slot indexes as strings, and a missing key leaves that slot as it was.
		for(int i=0; i<AvailableSlotSize; ++i) {
			if(slot.hasKey(i.ToString())) {
				MonsterIds[i] = slot.getInt(i.ToString());
			}
		}
		IsChanged = false;
		// Makes the loaded values the new baseline, so a fresh load reports no differences.
		UpdatePrevMonsterIds();
	}

	public bool IsEmpty()
	{
		bool result = true;
		for(int i = 0, count = MonsterIds.Count; i < count; i++)
		{
			// Only positive ids count as filled, so -1 and 0 are both empty.
			if( MonsterIds[i] > 0 )
			{
				result = false;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// サーバ用のモンスターIDハッシュ取得
	/// </summary>
	/// <returns></returns>
	public Hashtable GetMonsterIdsHash()
	{
		Hashtable result = new Hashtable();
		for(int i = 0; i < MonsterIds.Count; i++)
		{
			// Example: snapshot [5,-1] and current [5,7] give {1:7}; keys here are int, while the
			// readers use string keys.
			if( prevMonsterIds_[i] != MonsterIds[i] )
			{
				result.Add(i, MonsterIds[i]);
			}
		}
		return result;
	}

	public void SetMonsterIdsHash( HashAccessor ha )
	{
		// Reads from "slot", not from "monsters" as setMonsterIds does, and leaves IsChanged as it
		// is.
		if( !ha.hasKey("slot") ) return;
		bool wasChanged = false;
		HashAccessor slot = ha.getHashAccessor("slot");
		for( int i = 0; i < MonsterIds.Count; ++i )
		{
			if (!slot.hasKey(i.ToString())) continue;
			int monsterId = slot.getInt(i.ToString());
			if ( monsterId != MonsterIds[i] )
			{
				MonsterIds[i] = monsterId;
				wasChanged = true;
			}
		}

		// If no received slot differs, the snapshot keeps its earlier values.
		if( wasChanged )
		{
			UpdatePrevMonsterIds();
		}
	}

	public void UpdatePrevMonsterIds()
	{
		for(int i = 0; i < prevMonsterIds_.Count; i++)
		{
			prevMonsterIds_[i] = MonsterIds[i];
		}
	}

	public void RollbackMonsterIds()
	{
		for(int i = 0; i < MonsterIds.Count; i++)
		{
			MonsterIds[i] = prevMonsterIds_[i];
		}
		this.IsChanged = false;
	}
}
