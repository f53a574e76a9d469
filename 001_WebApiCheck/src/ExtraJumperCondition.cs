/*
 * Lets a monster keep an extra-jumper state tied to a territory, and keeps it alive while the
 * monster stays inside that territory. All such conditions on a monster share a Data list: prepare
 * adds the condition and dispose removes it. Once the list is empty, the monster is told to
 * retrace its path.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExtraJumperCondition : ConditionBase {
	public class Data {
		public List<ExtraJumperCondition>	Conditions { get; private set; }

		public Data() {
			Conditions = new List<ExtraJumperCondition>();
		}

		/// <summary>
		/// Matches conditions by territory reference, so callers can avoid adding a second
		/// condition for the same territory.
		/// </summary>
		public bool isContained(TerritoryBase territory) {
			for(int i=0; i<Conditions.Count; i++) {
				ExtraJumperCondition	cond = Conditions[i];
				if(cond.territory_ == territory) {
					return true;
				}
			}
			return false;
		}

		public bool isAvailable() {
			return Conditions.Count > 0;
		}
	}

	private CommonMonster	monster_;
	private Data			data_;
	private TerritoryBase	territory_;
	private int				remainCount_;

	public ExtraJumperCondition(CommonMonster monster, Data data, TerritoryBase territory) {
		monster_ = monster;
		data_ = data;
		territory_ = territory;
		resetRemainCount();
	}

	private void resetRemainCount() {
		remainCount_ = 10;
	}

	protected override bool isAvailable() {
		return remainCount_ > 0;
	}

	/// <summary>
	/// While the monster is inside a valid territory the count stays at 10; after the monster
	/// leaves, it expires after 10 more updates.
	/// </summary>
	protected override void update() {
		if(territory_.Validation && territory_.intrusion(monster_.Position)) {
			resetRemainCount();
		} else {
			if(remainCount_ > 0) {
				--remainCount_;
			}
		}
	}

	protected override void prepare() {
		data_.Conditions.Add(this);
	}

	protected override void dispose() {
		data_.Conditions.Remove(this);
		if(!data_.isAvailable()) {
			monster_.notifyRetracePath();
		}
	}
}
