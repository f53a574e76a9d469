/*
 * Keeps one prisoner object for each slot of the building grade's resource capacity, ticks them on
 * every building update, and orders them all to escape when the building dies. setup clears any
 * earlier prisoners and handler hooks before creating new ones, and destroy runs the same clear.
 */
using System.Collections.Generic;
using UnityEngine;
using Parameters = ParameterTable;

/**
 * 建物：牢獄.
 */
public class PoliticBuildingPrison : PoliticBuildingComponent {
	/**
	 * プロパティ. 親.
	 */
	public PoliticBuilding Building { get; private set; }

	/**
	 * 囚人リスト.
	 */
	private List<PoliticPrisoner> prisoners_;

	/*
	 * 初期セットアップ.
	 */
	public void setup(PoliticBuilding building) {
		this.clear();
		this.Building = building;

		// 初期値
		int max = Building_gradeTableAccessor.Instance.getResourceCapacity(building.BuildingGradeId);
		// Example: a capacity of 3 creates prisoners set up with indexes 0, 1 and 2.
		this.prisoners_ = new List<PoliticPrisoner>(max);
		for (int i = 0; i < max; ++i) {
			var prisoner = PoliticPrisoner.createInstance(building);
			prisoner.setup(i);
			this.prisoners_.Add(prisoner);
		}
		
		this.Building.Handlers.UpdateHandler += this.update;
		this.Building.Handlers.DeadHandler += this.onDead;
	}	

	/**
	 * 消去.
	 */
	private void clear() {
		if (null != this.Building) {
			this.Building.Handlers.UpdateHandler -= this.update;
			this.Building.Handlers.DeadHandler -= this.onDead;
		}
		
		if(null == this.prisoners_) {
			return;
		}
		
		// Each prisoner's GameObject is destroyed and its clear is called before the list is
		// dropped.
		foreach(PoliticPrisoner item in this.prisoners_) {
			if (null != item.gameObject) {
				GameObject.Destroy(item.gameObject);
			}
			item.clear();
		}
		
		this.prisoners_ = null;
	}
	
	/**
	 * 削除.
	 */
	public override void destroy() {
		this.clear();
		base.destroy();
	}	
	
	// Use this for initialization
	void Start () {
	}
	
	/*
	 * 脱走開始を通知.
	 */
	private void commandStartEscape() {
		for (int i = this.prisoners_.Count-1; 0 <= i; --i) {
			this.prisoners_[i].commandStartEscape();
		}
	}
	
	/*
	 * 更新.
	 */
	private void update() {
		for (int i = this.prisoners_.Count-1; 0 <= i; --i) {
			this.prisoners_[i].update();
		}
	}

	/*
	 * 破壊ハンドラ.
	 */
	private void onDead() {
		// Building death is the only trigger here for the escape command.
		this.commandStartEscape();
	}


}
