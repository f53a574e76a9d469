using UnityEngine;

/**
* @class BattleRuleBalloonFrame
* @brief ルール詳細バルーンの土台です
* @version 3.0
*/
public class BattleRuleBalloonFrame : MonoBehaviour {

	const float basePanelWidthOffset_g = 48f;  //!< バルーンの余白サイズ
	const float basePanelHeightOffset_g = 32f; //!< バルーンの余白サイズ

	[SerializeField] UIButton basePanel_; //!< バルーンの土台
	[SerializeField] Transform contentRoot_;  //!< コンテンツのルートトランスフォーム
	[SerializeField] PackedSprite arrow_; //!< バルーンのしたにはみ出た先端

	BattleRuleBalloonController detailCtrl_;  //!< バルーン制御用のコントローラー
	/// <summary>
	/// Default limits used until setLimitWorldPos is called.
	/// </summary>
	float leftSideLimitWorldPos_ = 9700f; //!< バルーンの端が制限を超えないように左端のワールド座標
	float rightSideLimitWorldPos_ = 10300f; //!< バルーンの端が制限を超えないように右端のワールド座標
	float arrowMoveLimitOffset_ = 40f; //!< 先端の端コントローラの制限座標

	/**
	 * @memberof BattleRuleBalloonFrame
	 * @brief 制御用のコントローラーを登録します
	 * @param[in] ctrl コントローラー
	 */
	public void setup(BattleRuleBalloonController ctrl)	{
		detailCtrl_ = ctrl;
	}
	
	/**
	 * @memberof BattleRuleBalloonFrame
	 * @brief ターゲットのトランスフォームを伝えればワールド座標から中心点の調整を行なってくれる
	 * @param[in] targetTf 
	 */
	public void setTargetTf( Transform targetTf ) {
		// 基準のワールド座標
		float targetWorldPosX = targetTf.position.x;

		//基盤の半分のサイズ
		float basePanelHalfWidth = basePanel_.width / 2;

		// 左右の端を超えないようなワールド座標を計算
		float allowedWorldPosX = targetWorldPosX;
		// Clamps the panel center so its edges stay inside the limits. For example, with width 200
		// and the left limit at 9700, a target at 9750 puts the center at 9800. If the panel is
		// wider than the range, only the left side is honored.
		if( targetWorldPosX - basePanelHalfWidth < leftSideLimitWorldPos_ ) {
			// 左側の限界値を超えた場合は支配領域のワールド座標で打ち止め
			allowedWorldPosX = leftSideLimitWorldPos_ + basePanelHalfWidth;
		} else if( targetWorldPosX + basePanelHalfWidth > rightSideLimitWorldPos_ ) {
			// 右側の限界値を超えた場合は戦場領域のワールド座標で打ち止め
			allowedWorldPosX = rightSideLimitWorldPos_ - basePanelHalfWidth;
		}

		// 位置調整
		Vector3 panelLocalPos = basePanel_.transform.position;
		//位置反映
		basePanel_.transform.position = new Vector3( allowedWorldPosX, panelLocalPos.y, panelLocalPos.z );

		// 指し示す先端の移動制限用のワールド座標
		float arrowMinX = allowedWorldPosX - basePanelHalfWidth + arrowMoveLimitOffset_;
		// The arrow stays at least 40 from each panel edge, so it can point away from the target
		// when the target is near a limit.
		float arrowMaxX = allowedWorldPosX + basePanelHalfWidth - arrowMoveLimitOffset_;
		// 指し示す先端の位置決め
		float arrowAllowedWorldPosX = targetWorldPosX;
		if( targetWorldPosX < arrowMinX ) {
			arrowAllowedWorldPosX = arrowMinX;
		} else if( targetWorldPosX > arrowMaxX ) {
			arrowAllowedWorldPosX = arrowMaxX;
		}
		
		// 位置調整
		Vector3 arrowLocalPos = arrow_.transform.position;
		arrow_.transform.position = new Vector3( arrowAllowedWorldPosX, arrowLocalPos.y, arrowLocalPos.z );
	}

	/**
	 * @memberof BattleRuleBalloonFrame
	 * @brief コンテンツの大きさからバルーンの大きさを決めます。余白をつけたりとかします。
	 * @param[in] contentSize 
	 */
	public void calcLayout( Vector2 contentSize ) {
		// 基盤パネルのサイズ決め
		float width = contentSize.x + basePanelWidthOffset_g;
		// The padding adds 48 in width and 32 in height. For example, content of 200x100 gives a
		// 248x132 panel.
		float height = contentSize.y + basePanelHeightOffset_g;
		basePanel_.SetSize( width, height );
		basePanel_.CalcSize();
		
		// コンテンツのルート位置合わせ
		float yPos = height - 16;
		// The content root sits 16 below the top, which is half of the 32 height padding.
		contentRoot_.transform.SetLocalPosY( yPos );
	}

	/**
	 * @memberof BattleRuleBalloonFrame
	 * @brief コンテンツの内容物を設置するトランスフォームを返します
	 * @return コンテンツのルートトランスフォーム
	 */
	public Transform getContentRoot() {
		return contentRoot_;
	}

	/**
	 * @memberof BattleRuleBalloonFrame
	 * @brief コンテンツのワールド座標制限をかけたい場合は設定してください
	 * @param[in] left 左端ワールド座標
	 * @param[in] right 右端ワールド座標
	 */
	public void setLimitWorldPos( float left, float right ) {
		leftSideLimitWorldPos_ = left;
		rightSideLimitWorldPos_ = right;
	}
}
