/*
 * Shows tour timers on a building for up to two locked tours, a resource tour and a story tour,
 * which USER mode reads from summonMonsterCache. setTimer resets all state and UI. Then, for each
 * locked tour, it builds a PoliticTimeLevel from the tour's start and end Unix times and binds it
 * to a time gauge. The resource tour takes IconTimeGauge with a sprite icon, and the story tour
 * takes IconTimeGauge when that is free or IconTimeGauge2 otherwise. update polls both time levels
 * each frame, and their end callbacks free the gauges and post a completion balloon.
 */
using UnityEngine;

/**
 * 建物：リゾット.
 */
public class PoliticBuildingMonsterSender : PoliticBuildingComponent {
	/**
	 * リソースツアー用アイコンスプライト名.
	 */
	private const string resourceTourIcon_g = "gmenu_10_003";
	
	/**
	 * 親建物.
	 */
	private PoliticBuilding building_;
	/**
	 * 編成期限.
	 */
	private PoliticTimeLevel resourceTourTimeLevel_ = null;
	/**
	 * 編成期限ストーリー.
	 */
	private PoliticTimeLevel storyTourTimeLevel_ = null;
	/**
	 * 出撃編成が有効か.
	 */
	private bool isResourceTour_;
	/**
	 * ツアー編成が有効か.
	 */
	private bool isStoryTour_;
	/**
	 * リソースツアー用アイコンオブジェクト.
	 */
	private GameObject resourceTourIconObject_;
	/**
	 * 最強キャラ.
	 */
	private string storyCharId_ = "chr1_001";
	
	/*
	 * 初期セットアップ.
	 */
	public void setup(PoliticBuilding building) {
		this.building_ = building;
		// setup must run before setTimer, which reads building_ throughout.
		this.building_.Handlers.UpdateHandler += this.update;

		switch (PoliticMap.Instance.Mode) {
		case PoliticMap.MapMode.USER:
			summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
			setTimer(cache.ResourceTourDeck, cache.StoryTourDeck);
			break;
		}
	}

	/**
	 * 削除.
	 */
	public override void destroy() {
		if (this.building_ != null) {
			this.building_.Handlers.UpdateHandler -= this.update;
		}

		deleteResourceTourIcon();
		base.destroy();
	}

	/**
	 * タイマーの設定.
	 */
	public void setTimer(TourDeckData resourceTour, TourDeckData storyTour) {
		// Everything from an earlier call is cleared first, so setTimer can be run again with
		// fresh deck data.
		this.isResourceTour_ = this.isStoryTour_ = false;
		this.resourceTourTimeLevel_ = null;
		this.storyTourTimeLevel_ = null;
		deleteResourceTourIcon();

		if (this.building_.OptionRoot.IconTimeGauge.Instance != null) {
			this.building_.OptionRoot.IconTimeGauge.free();
		}

		if (this.building_.OptionRoot.IconTimeGauge2.Instance != null) {
			this.building_.OptionRoot.IconTimeGauge2.free();
		}		

		if (this.building_.OptionRoot.Balloon.Instance != null) {
			this.building_.OptionRoot.Balloon.free();
		}
	
		// The feature balloon is allocated only if absent and bound to the building; either end
		// handler frees it.
		if (this.building_.OptionRoot.FeatureBalloon.Instance == null) {
			this.building_.OptionRoot.FeatureBalloon.alloc();
			this.building_.OptionRoot.FeatureBalloon.Instance.set(this.building_);
		}

		// A tour counts only when its deck is non-null and isLockedTour returns true.
		this.isResourceTour_ = resourceTour != null && resourceTour.isLockedTour();
		if (this.isResourceTour_) {
			this.resourceTourTimeLevel_ = new PoliticTimeLevel();
			this.resourceTourTimeLevel_.setup();
			// The time level spans the tour's start and end Unix times and is measured against the
			// server clock from ClockTimer.
			this.resourceTourTimeLevel_.loadFromServer(
				1,
				DateTimeRange.makeByStartEndAt(
					ClockTimer.getDateTimeByUnixTime(resourceTour.tourStartTime),
					ClockTimer.getDateTimeByUnixTime(resourceTour.tourEndTime)),
				ServiceLocator<ClockTimer>.Instance.ServerDate,
				true);

			// リソースツアー用アイコン作成
			this.resourceTourIconObject_ = Object.Instantiate(SceneResources.load<GameObject>("utilitySprite")) as GameObject;
			this.resourceTourIconObject_.GetComponent<PackedSprite>().PlayAnim(resourceTourIcon_g);
			this.resourceTourIconObject_.layer = LayerMask.NameToLayer("DropedRayer");
			
			this.building_.OptionRoot.IconTimeGauge.alloc();
			// setResoruceTourTimer anchors the gauge to the icon's transform, so the icon object
			// must exist before this call.
			setResoruceTourTimer(this.building_.OptionRoot.IconTimeGauge.Instance);
			
			// The end check runs once here as well as every frame in update, so an already
			// finished tour can be handled during setTimer.
			resourceTourTimeLevel_.checkEndUpgrade();
		}

		this.isStoryTour_ = storyTour != null && storyTour.isLockedTour();
		if (this.isStoryTour_) {
			// The story character id comes from the first column of the best-character row for the
			// tour's mission. That column is parsed as an int and looked up in StringSaver. When
			// no story tour is locked, storyCharId_ keeps its earlier value.
			ParameterTable.Array dataArray = Tour_list_charaTableAccessor.Instance.getBestChara(storyTour.missionId_.ToString());
			this.storyCharId_ = StringSaver.Instance.find(int.Parse(dataArray[0].ToString()));
			this.storyTourTimeLevel_ = new PoliticTimeLevel();
			this.storyTourTimeLevel_.setup();
			this.storyTourTimeLevel_.loadFromServer(
				1,
				DateTimeRange.makeByStartEndAt(
					ClockTimer.getDateTimeByUnixTime(storyTour.tourStartTime),
					ClockTimer.getDateTimeByUnixTime(storyTour.tourEndTime)),
				ServiceLocator<ClockTimer>.Instance.ServerDate,
				true);

			PoliticBuildingMagicTimer timer;
			// If the resource tour has taken IconTimeGauge, the story tour goes to IconTimeGauge2;
			// otherwise it uses IconTimeGauge.
			if (this.building_.OptionRoot.IconTimeGauge.Instance == null) {
				this.building_.OptionRoot.IconTimeGauge.alloc();
				timer = this.building_.OptionRoot.IconTimeGauge.Instance;
			}
			else {
				this.building_.OptionRoot.IconTimeGauge2.alloc();
				timer = this.building_.OptionRoot.IconTimeGauge2.Instance;
			}

			setStoryTourTimer(timer);

			storyTourTimeLevel_.checkEndUpgrade();
		}
	}

	/**
	 * ツアー終了待ち.
	 */
	private void update() {
		// Each time level is polled only while its tour runs; the end handlers null the field,
		// which stops the polling.
		if (this.resourceTourTimeLevel_ != null) {
			this.resourceTourTimeLevel_.checkEndUpgrade();
		}

		if (this.storyTourTimeLevel_ != null) {
			this.storyTourTimeLevel_.checkEndUpgrade();
		}
	}

	/**
	 * リソースツアー用アイコン削除.
	 */
	private void deleteResourceTourIcon(){
		if (this.resourceTourIconObject_ != null) {
			// DestroyImmediate removes the icon at once, and the field is cleared so later calls
			// skip it.
			Object.DestroyImmediate(this.resourceTourIconObject_);
			this.resourceTourIconObject_ = null;
		}
	}
	
	/**
	 * リソース出撃受給時間を設定.
	 */
	private void setResoruceTourTimer(PoliticBuildingMagicTimer timer){
		// The end event argument is ignored; the callback only runs endResourceTour.
		timer.setup(this.resourceTourIconObject_.transform, this.resourceTourTimeLevel_, 
		            (PoliticTimeLevel.EndUpgradeEvent ev) => {
			endResourceTour();
		});
	}
	
	/**
	 * ストーリーツアー受給時間を設定.
	 */
	private void setStoryTourTimer(PoliticBuildingMagicTimer timer){
		timer.setup(this.storyCharId_, this.storyTourTimeLevel_, 
		            (PoliticTimeLevel.EndUpgradeEvent ev) => {
			endStoryTour();
		});
	}
	
	/*
	 * リソース編成終了を通知.
	 */
	private void endResourceTour() {
		deleteResourceTourIcon();
		this.isResourceTour_ = false;
		// If the story tour is still running, the first gauge instance is set up again with the
		// story time level and IconTimeGauge2 is released, so the remaining tour always sits in
		// the first gauge.
		if (this.building_.OptionRoot.IconTimeGauge.Instance != null) {
			if (this.isStoryTour_) {
				this.building_.OptionRoot.IconTimeGauge.Instance.free();
				this.setStoryTourTimer(this.building_.OptionRoot.IconTimeGauge.Instance);
				this.building_.OptionRoot.IconTimeGauge2.free();
			}
			else { 
				this.building_.OptionRoot.IconTimeGauge.free();
			}
		}
		this.resourceTourTimeLevel_ = null;

		if (this.building_.OptionRoot.FeatureBalloon.Instance != null) {
			this.building_.OptionRoot.FeatureBalloon.free();
		}
		
		// A balloon is allocated if none exists; otherwise CompleteTour is added to the one shown,
		// so both tours ending can share one balloon.
		if (this.building_.OptionRoot.Balloon.Instance == null) {
			this.building_.OptionRoot.Balloon.alloc(PoliticBalloon.BalloonType.CompleteTour, string.Empty);
		}
		else {
			this.building_.OptionRoot.Balloon.Instance.addBalloonType(PoliticBalloon.BalloonType.CompleteTour, string.Empty);
		}
	}
	
	/*
	 * ストーリー編成終了を通知.
	 */
	private void endStoryTour() {
		this.isStoryTour_ = false;
		// The story tour sits in IconTimeGauge2 when that exists and in IconTimeGauge otherwise,
		// matching the choice in setTimer and the move in endResourceTour.
		if (this.building_.OptionRoot.IconTimeGauge2.Instance != null) {
			this.building_.OptionRoot.IconTimeGauge2.free();
		}
		else {
			this.building_.OptionRoot.IconTimeGauge.free();
		}
		this.storyTourTimeLevel_ = null;
		
		if (this.building_.OptionRoot.FeatureBalloon.Instance != null) {
			this.building_.OptionRoot.FeatureBalloon.free();
		}
		
		if (this.building_.OptionRoot.Balloon.Instance == null) {
			// The story completion balloon shows the story character id as its icon.
			this.building_.OptionRoot.Balloon.alloc(PoliticBalloon.BalloonType.Icon, this.storyCharId_);
		}
		else {
			this.building_.OptionRoot.Balloon.Instance.addBalloonType(PoliticBalloon.BalloonType.Icon, this.storyCharId_);
		}
	}
}
