/*
 * Shows the current page of a paged view in one of two ways. Below maxPageChangeFont pages it uses
 * a row of marker objects; from that count up it uses an "n/max" text. It also handles the left
 * and right arrows. setupIndexes picks the mode and stores the matching view method in
 * changePageCallback_, which Index, setIndexView and both arrow handlers go through. Arrow presses
 * wrap around at the ends, then pass the new nowIndex_ to the caller's buttonChangeCallback_.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// インデックス表示ゲージ管理
/// </summary>
public class indexGauge : MonoBehaviour
{

		/// <summary>
		/// Horizontal spacing between markers, in markerRoot_ local units.
		/// </summary>
		private const float distance_ = 34.0f;	//!< ゲージ間距離

		/// <summary>
		/// Read by setup, so it must be set before setup runs; setupIndexes overwrites it.
		/// </summary>
		public int maxPage_ = 0;	//!< 最大ページ数
		[SerializeField] Transform markerRoot_ = null;	//!< マーカー格納ルート
		[SerializeField] SpriteText indexText_ = null;	//!< ページテキスト
		[SerializeField] UIButton leftArrow_ = null;	//!< 左矢印
		[SerializeField] UIButton rightArrow_ = null;	//!< 右矢印
		/// <summary>
		/// Page count from which the text replaces the markers. With the default 6, 1 to 5 pages
		/// use markers and 6 or more use text.
		/// </summary>
		[SerializeField]private int maxPageChangeFont = 6;

		List<GameObject> indexes_ = null;	//!< インデックス
		/// <summary>
		/// -1 means no page shown yet. setupIndexes resets it so the first marker update is not
		/// skipped as a repeat.
		/// </summary>
		int nowIndex_ = -1;	//!< 現在インデックス
		bool hideArrow_ = false; //!< 一番端で矢印を消す
		bool isEmpty_ = false;	//!< setEmptyMode: the markers and the text stay hidden through setupIndexes
		
		Action<int> changePageCallback_ = null;	//!< ページ変更時のコールバック
		Action<int> buttonChangeCallback_ = null;	//!< 矢印押した時のページ処理

	/// <summary>
	/// プロパティ:インデックス
	/// </summary>
		public int Index
		{
				get{ return this.nowIndex_; }

				set
				{
						// Values outside 0 to maxPage_ - 1 are ignored. The getter returns
						// nowIndex_, which stays -1 until a view method has run.
						if (value >= 0 && value < this.maxPage_)
						{
								this.changePageCallback_(value);
						}
				}
		}

		public void setup(Action<int> buttonChangeCallback, bool hiddenArrow = false, bool isTapOnly = false)
		{
				// インデックス表示ゲージは1ページのものが多すぎなので非表示に
				if(this.maxPage_ <= 1)
				{
						// With one page or fewer, the gauge is hidden and nothing else is set up,
						// so no callbacks are stored.
						gameObject.SetActive(false);
						return;
				}
				this.hideArrow_ = hiddenArrow;

				setupIndexes (this.maxPage_);
				buttonChangeCallback_ = buttonChangeCallback;
				// With isTapOnly, the arrows call the push handlers through input delegates that
				// react only to TAP events.
				if(isTapOnly)
				{
						leftArrow_.SetInputDelegate((ref POINTER_INFO ptr) => {
								if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
								{
										pushLeftButton ();
								}
						});
						rightArrow_.SetInputDelegate((ref POINTER_INFO ptr) => {
								if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
								{
										pushRightButton ();
								}
						});
				}
		}
		public void setupIndexes( int maxPage )
		{
				this.maxPage_ = maxPage;
				this.nowIndex_ = -1;

				if(maxPage_ < maxPageChangeFont)
				{
						
						// テキスト非表示
						this.indexText_.gameObject.SetActive( false );
						this.markerRoot_.gameObject.SetActive( !this.isEmpty_ );
						
						// マーカー
						if(null == this.indexes_){ this.indexes_ = new List<GameObject>(); }
						
						// 既存のゲージを非表示に
						for(int i=0; i<this.indexes_.Count; i++)
						{
								// Existing markers are hidden and unrotated, then the first
								// maxPage_ of them are reused. New ones are created only when the
								// list is too short, and any extras stay hidden.
								this.indexes_[i].gameObject.SetActive( false );
								this.indexes_[i].transform.localRotation = Quaternion.identity;
						}
						
						// ゲージ準備
						GameObject gauge_prefab = null;
						
						// シーン上のセンターを開始点に
						float start_distance_rate = maxPage_ / 2.0f;
						
						for(int i=0; i<maxPage_; i++)
						{
								// ゲージ取得
								GameObject gauge = null;
								if(i < this.indexes_.Count)
								{
										gauge = this.indexes_[ i ];
										gauge.SetActive( true );
								}
								// 足りない場合インスタンス生成
								else
								{
										if(null == gauge_prefab)
										{
												gauge_prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "IndexPageMarker" );
										}
										gauge = Instantiate( gauge_prefab ) as GameObject;
										this.indexes_.Add( gauge );
								}
								
								// 位置設定
								gauge.transform.parent = this.markerRoot_;
								// Centres the row on markerRoot_. With 3 pages,
								// start_distance_rate is 1.5, so the markers sit at x = -34, 0 and
								// 34, each one unit along -z.
								gauge.transform.localPosition = Vector3.right * indexGauge.distance_ * ( i - start_distance_rate + 0.5f ) + Vector3.back;
						}
						// One page reaches here only when setupIndexes is called directly, since
						// setup returns earlier in that case.
						if( maxPage_ == 1 )
						{
								// ページの数が一つならば矢印を消す
								this.leftArrow_.gameObject.SetActive (false);
								this.rightArrow_.gameObject.SetActive (false);
						}
						else
						{
								// ページの数が二つ以上ならば矢印を出す
								this.leftArrow_.gameObject.SetActive (true);
								this.rightArrow_.gameObject.SetActive (true);
						}
						// 初期値
						this.setIndexView_Marker( 0 );
						this.changePageCallback_ = this.setIndexView_Marker;
				}
				else
				{
						if( maxPage_ == 1 )
						{
								// ページの数が一つならば矢印を消す
								this.leftArrow_.gameObject.SetActive (false);
								this.rightArrow_.gameObject.SetActive (false);
						}
						else
						{
								// ページの数が二つ以上ならば矢印を出す
								this.leftArrow_.gameObject.SetActive (true);
								this.rightArrow_.gameObject.SetActive (true);
						}

						// マーカー表示を隠す
						this.markerRoot_.gameObject.SetActive (false);
						// Text is shown unless empty mode is on, while the markers stay hidden.
						this.indexText_.gameObject.SetActive (!this.isEmpty_);
						
						// 初期値
						this.setIndexView_Font (0);
						this.changePageCallback_ = this.setIndexView_Font;
				}
		}
		/// <summary>
		/// マーカーの表示
		/// </summary>
		/// <param name="index"></param>
		void setIndexView_Marker( int index )
		{
				// A repeat of the shown page changes nothing.
				if( nowIndex_ == index)
				{
						return;
				}
				if(this.nowIndex_ >= 0)
				{
						// The current page's marker is turned 180 degrees about y, and the
						// previous one is turned back first.
						this.indexes_[ this.nowIndex_ ].transform.localRotation = Quaternion.identity;
				}

				// One Page Game 情報画面の矢印が引っかかってしまう->ページの一番始めと終わりに行ったら消える様に
				if (this.hideArrow_ && leftArrow_ != null && rightArrow_ != null)
				{
						// With hideArrow_, the left arrow is hidden on the first page and the
						// right arrow on the last.
						if ( index == 0 )
						{
								// 1ページ目ならば左矢印消去
								this.leftArrow_.gameObject.SetActive (false);	
						}
						else
						{
								this.leftArrow_.gameObject.SetActive (true);
						}
						if ( index == maxPage_ - 1 )
						{
								// 一番後ろのページならば右矢印消去
								this.rightArrow_.gameObject.SetActive (false);
								
						}
						else
						{
								this.rightArrow_.gameObject.SetActive (true);
						}
				}
				this.nowIndex_ = index;
				this.indexes_[ this.nowIndex_ ].transform.localRotation = Quaternion.Euler( 0.0f, 180.0f, 0.0f );
		}

		public void setEmptyMode(bool isEmpty)
		{
				this.isEmpty_ = isEmpty;
				this.indexText_.gameObject.SetActive(!isEmpty);
				this.markerRoot_.gameObject.SetActive(!isEmpty);
		}

		/// <summary>
		/// テキストの表示
		/// </summary>
		/// <param name="index"></param>
		void setIndexView_Font( int index )
		{
				nowIndex_ = index;
				// Shows the page 1-based: index 2 of 7 pages reads "3/7".
				this.indexText_.Text = ( this.nowIndex_ + 1 ).ToString() + "/" + this.maxPage_.ToString();
		}

		void pushLeftButton()
		{
				// On the first page, left wraps to the last: with 4 pages, 0 goes to 3.
				if(this.nowIndex_ == 0)
				{
						this.changePageCallback_( this.maxPage_ - 1 );
				}
				else
				{
						this.changePageCallback_( this.nowIndex_ - 1 );
				}
				// The view method has already updated nowIndex_, so the caller receives the new
				// page.
				this.buttonChangeCallback_( this.nowIndex_ );
		}

		void pushRightButton()
		{
				// Right wraps from the last page to the first: with 4 pages, 3 goes to 0.
				this.changePageCallback_( (this.nowIndex_ + 1) % this.maxPage_ );
				this.buttonChangeCallback_( this.nowIndex_ );
		}

		public void setIndexView(int index)
		{
			// Does nothing until setupIndexes has stored a view method.
			if(changePageCallback_ != null)
			{
				changePageCallback_(index);
			}
		}

		/// <summary>
		/// Moves the two arrow colliders apart by amount, the left one to the left and the right
		/// one to the right.
		/// </summary>
		public void moveArrowsCollision(int amount)
		{
			BoxCollider leftCollider = leftArrow_.GetComponent<BoxCollider>();
			leftCollider.center += Vector3.left * amount;
			BoxCollider rightCollider = rightArrow_.GetComponent<BoxCollider>();
			rightCollider.center += Vector3.right * amount;
		}
}
