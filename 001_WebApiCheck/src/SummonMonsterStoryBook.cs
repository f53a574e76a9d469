/*
 * Builds a two-page storybook from SummonMonsterStoryData and handles page turning. setup must run
 * in its fixed order: the index page, then a flat PageData list (contents, preface, then each
 * special story's pages), then one marker per spread, then the book controller callbacks, and
 * finally spread 0. Spread n shows list entries 2n on the left and 2n+1 on the right. A flip press
 * sets nextSpread_ and fades the pages out, and the controller's animation-finish callback then
 * shows nextSpread_, or curSpread_ again after a rewind.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SummonMonsterStoryBook : MonoBehaviour {

	[SerializeField]
	private BookController bookController_;
	[SerializeField]
	private SummonMonsterStoryPageIndex indexPage_;
	[SerializeField]
	private SummonMonsterStoryPageText leftTextPage_;
	[SerializeField]
	private SummonMonsterStoryPageText rightTextPage_;

	[SerializeField]
	private Transform indexMarkerRoot_;

	private int curSpread_;
	private int nextSpread_;
	private IndexMarkerController indexMakerCtrl_;
	private SummonMonsterStoryData data_;
	private List<PageData> pageDataList_;
	/// <summary>
	/// Spread number where each special story's first page falls, indexed by story rank 0 to 3;
	/// filled by setupPageDataList.
	/// </summary>
	private int[] storyHeadSpreadList_;
	/// <summary>
	/// Title message ids per special story, used for both the index entries and each story's first
	/// page title.
	/// </summary>
	private string[] specialStoryTitleMsgIds_ = new string[]{
		"TourMsg_SpecialStory1",
		"TourMsg_SpecialStory2",
		"TourMsg_SpecialStory3",
		"TourMsg_SpecialStory4"
	};
	/// <summary>
	/// Either indexPage_ or leftTextPage_, whichever showSpread last displayed on the left, so flip
	/// handlers fade out the right one.
	/// </summary>
	private SummonMonsterStoryPageBase activeLeftPage_;

	/// <summary>
	/// Content of one list entry; PageNum is the printed page number, counting from 1.
	/// </summary>
	public class PageData {
		public enum PageType {
			Index,
			Text
		}
		public PageData(PageType type, int pageNum) {
			Type = type;
			PageNum = pageNum;
			TitleMsg = string.Empty;
			BodyMsg = string.Empty;
			IsOpen = true;
		}

		public PageType Type {private set; get;}
		public int PageNum {private set; get;}

		public string TitleMsg {set; get;}
		public string BodyMsg { set; get; }
		public bool IsOpen {set; get;}
	}

	public void setup(SummonMonsterStoryData data) {
		data_ = data;
		setupIndexPage();
		setupPageDataList();
		setupIndexMarker();
		setupBookController();
		showSpread(0);
	}

	private void setupIndexPage() {
		var msgTable = MessageTableAccessor.Instance;
		indexPage_.setStoryIndexText(msgTable.getMessage("TourMsg_Story"));
		indexPage_.setBottomText(msgTable.getMessage("TourMsg_ClosePage"));

		if (!data_.isNoneStory()) {
			var releaseRankMsgIds = new string[]{
				"TourMsg_ReleaseRankC",
				"TourMsg_ReleaseRankB",
				"TourMsg_ReleaseRankA",
				"TourMsg_ReleaseRankS"
			};

			var specialStoryCount = 4;
			for (var i=0;i<specialStoryCount;++i ) {
				var msg = string.Empty;
				var alpha = 0f;
				var isClear = false;
				// An opened story shows its title at full alpha; a locked one shows its release
				// rank at half alpha, and isClear false also makes the index page rescale the
				// text.
				if (data_.isOpenStory(i)) {
					msg = specialStoryTitleMsgIds_[i];
					alpha = 1f;
					isClear = true;
				} else {
					msg = releaseRankMsgIds[i];
					alpha = 0.5f;
				}
				indexPage_.setupSpecialStoryIndex(i, msgTable.getMessage(msg), alpha, isClear, jumpHeadSpread);
			}
		} else {
			indexPage_.setupCloseSpcialStoryIndex();
		}

	}

	/// <summary>
	/// Called with the IndexNum (0 to 3) of a pressed index entry; the flip animation's finish
	/// callback then shows the story's head spread.
	/// </summary>
	private void jumpHeadSpread(int rank) {
		nextSpread_ = storyHeadSpreadList_[rank];
		activeLeftPage_.hide();
		rightTextPage_.hide();
		bookController_.playAnim(BookController.AnimPlayEvent.FlipRtoL);
	}

	private void setupPageDataList() {
		var msgTable = MessageTableAccessor.Instance;

		var specialStoryCount = 4;
		pageDataList_ = new List<PageData>();
	    storyHeadSpreadList_ = new int[specialStoryCount];
		int pageNum = 0;
		//目次
		var data = new PageData(PageData.PageType.Index, ++pageNum);
		data.TitleMsg = msgTable.getMessage("TourMsg_Contents");
		pageDataList_.Add(data);
		//序文
		data = new PageData(PageData.PageType.Text, ++pageNum);
		data.TitleMsg = msgTable.getMessage("TourMsg_Story");
		data.BodyMsg = data_.FlavorMsg;
		data.IsOpen = true;
		pageDataList_.Add(data);

		//外伝
		if (!data_.isNoneStory()) {
			for (var i=0;i<specialStoryCount;++i) {
				// Half the current count is the spread the next entry lands on; e.g. contents plus
				// preface give 2, so story 0 starts at spread 1, and if it has 3 pages the count
				// is 5, so story 1 starts at spread 2 on the right page.
				var indexNum = pageDataList_.Count/2;
				storyHeadSpreadList_[i] = indexNum;

				var msgList = data_.getSpecialStoryMsgList(i);
				for (var j=0;j<msgList.Count;++j) {
					var body = msgList[j];
					var title = string.Empty;
					if (j == 0) {
						title = msgTable.getMessage(specialStoryTitleMsgIds_[i]);
					}
					data = new PageData(PageData.PageType.Text, ++pageNum);
					data.TitleMsg = title;
					data.BodyMsg = body;
					// Pages of locked stories are still added, so spreads and page numbers stay
					// fixed; IsOpen only changes how the text page lays the body out.
					data.IsOpen = data_.isOpenStory(i);
					pageDataList_.Add(data);
				}
			}
		}
	}

	private void setupIndexMarker() {
		indexMakerCtrl_ = new IndexMarkerController();
		indexMakerCtrl_.create(indexMarkerRoot_, getMaxSpread());
	}

	private void showSpread(int spreadNum) {
		curSpread_ = spreadNum;

		indexMakerCtrl_.setMarkerActive(curSpread_);

		int dataId = spreadNum * 2;
		// Each side is filled only if its entry exists, so a last spread with an odd count leaves
		// the right page unrefreshed.
		if (dataId < pageDataList_.Count) {
			var data = pageDataList_[dataId];
			if (data.Type == PageData.PageType.Index) {
				indexPage_.setTitleText(data.TitleMsg);
				indexPage_.setPageNumber(data.PageNum);
				indexPage_.show();
				activeLeftPage_ = indexPage_;

				leftTextPage_.forceHide();
			} else {
				leftTextPage_.setTitleText(data.TitleMsg);
				leftTextPage_.setStoryText(data.BodyMsg, data.IsOpen);
				leftTextPage_.setPageNumber(data.PageNum);
				leftTextPage_.show();
				activeLeftPage_ = leftTextPage_;

				indexPage_.forceHide();
			}
		}

		if (dataId + 1 < pageDataList_.Count) {
			var data = pageDataList_[dataId + 1];
			rightTextPage_.setTitleText(data.TitleMsg);
			rightTextPage_.setStoryText(data.BodyMsg, data.IsOpen);
			rightTextPage_.setPageNumber(data.PageNum);
			rightTextPage_.show();
		}

		// Flipping back is locked on the first spread and flipping forward on the last.
		bookController_.IsLockFilpLtoR = (spreadNum == 0);
		bookController_.IsLockFilpRtoL = (spreadNum == getMaxSpread()-1);
	}

	private void setupBookController() {
		bookController_.init();
		bookController_.setup();

		bookController_.OnPressLeft = ()=>{
			nextSpread_ = Mathf.Max(curSpread_-1, 0);
			activeLeftPage_.hide();

			// On the last spread with an odd count the right page was never shown, and fadeOut
			// always starts from full alpha, so hiding it would briefly flash it.
			if (curSpread_ < getMaxSpread()-1 || pageDataList_.Count%2 == 0) {
				rightTextPage_.hide();
			}
		};

		bookController_.OnPressRight = ()=>{
			nextSpread_ = Mathf.Min(curSpread_+1, getMaxSpread()-1);
			activeLeftPage_.hide();
			rightTextPage_.hide();
		};

		bookController_.OnAnimFinish = ()=>{
			showSpread(nextSpread_);
		};

		bookController_.OnAnimRewindFinish = ()=>{
			showSpread(curSpread_);
		};
	}

	private int getMaxSpread() {
		if (pageDataList_ == null) {
			return 0;
		}
		// Rounds up: 5 entries give 3 spreads.
		return (pageDataList_.Count+1)/2;
	}




	/// <summary>
	/// Creates one marker per spread in a horizontal row centred on the root, and marks the current
	/// spread by turning its marker 180 degrees about Y.
	/// </summary>
	public class IndexMarkerController {

		private List<GameObject> indexMarkerList_;
		private const float distance_ = 34f;
		private int curIndexMarkerId_ = -1;

		public void create(Transform markerRoot, int count) {
			indexMarkerList_ = new List<GameObject>();
			var prefab = SceneResources.load<GameObject>("IndexPageMarker");
			for (var i=0;i<count;++i) {
				var go = UnityEngine.Object.Instantiate(prefab) as GameObject;
				var center = count/2f;

				var tra = go.transform;
				tra.parent = markerRoot;
				// Offsets are centred on zero: with count 3, center is 1.5, so markers sit at -34,
				// 0 and 34.
				tra.localPosition = Vector3.right * distance_ * (i-center+0.5f);

				indexMarkerList_.Add(go);
				rotateMarker(i, false);
			}
		}

		public void setMarkerActive(int id) {
			// -1 means no marker is active yet, so there is nothing to turn back.
			if (curIndexMarkerId_ >= 0) {
				rotateMarker(curIndexMarkerId_, false);
			}
			curIndexMarkerId_ = id;
			rotateMarker(id, true);
		}

		private void rotateMarker(int id, bool active) {
			float yAngle = 0f;
			if (active) {
				yAngle = 180f;
			} else {
				yAngle = 0f;
			}
			indexMarkerList_[id].transform.localRotation = Quaternion.Euler(0f, yAngle, 0f);
		}
	}
}
