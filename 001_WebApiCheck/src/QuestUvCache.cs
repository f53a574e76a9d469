/*
 * Holds three atlas UV caches, for area maps, stage headers and league panels; Awake loads all
 * three from the same bundle and base material, and OnDestroy clears them. Callers ask for UV
 * coordinates or a material by SelectType and image id: getUvHolder picks the cache, and
 * getFileName adds the suffix for that type before the lookup.
 */
using UnityEngine;

/// <summary>
/// アトラス画像UVキャッシュ
/// </summary>
public class QuestUvCache : MonoBehaviour{

	// マッピング対象データ
	public enum SelectType{
		/// <summary>
		/// None and AreaThum have no cache of their own and use the area cache.
		/// </summary>
		None,
		AreaMap,	//< エリアマップ
		AreaThum,	//< エリアサムネ
		StageHeader,	//< ステージ名背景
		LeaguePanel		//< リーグ背景
	}

	// マップ情報(_01png固定)
	private static readonly string mapExtention_g = "_01.png";
	
	// エリアサムネ情報(_02png固定)
	private static readonly string thumExtention_g = "_02.png";
	
	// マップ情報(.png固定)
	private static readonly string defaultExtention_g = ".png";
	
	// エリア画像名
	private static readonly string areaImageName_g = "area_maps";
	
	// ステージヘッダー画像名
	private static readonly string stageImageName_g = "stage_headers";
	
	// リーグパネル背景画像名
	private static readonly string leagueImageName_g = "league_panels";

	// エリア情報図鑑用のキャッシュ
	private atlasImageUvHolder areaUvHolder_;
	
	// ステージヘッダー用のキャッシュ
	private atlasImageUvHolder stageUvHolder_;
	
	// リーグ背景用のキャッシュ
    private atlasImageUvHolder leagueUvHolder_;

    /// <summary>
    /// キャッシュ情報生成
    /// </summary>
    void Awake(){

		// エリア画像キャッシュ
		areaUvHolder_			   = new atlasImageUvHolder ();
		// The three caches differ only in their texture name prefix.
		areaUvHolder_.bundleName_  = "questMapAssets.unity3d";
		areaUvHolder_.baseMaterialName_ = "questMap";
		areaUvHolder_.textureNamePrefix_ = areaImageName_g;
		areaUvHolder_.setup ();

		// ステージヘッダーキャッシュ
		stageUvHolder_			   = new atlasImageUvHolder ();
		stageUvHolder_.bundleName_ = "questMapAssets.unity3d";
		stageUvHolder_.baseMaterialName_ = "questMap";
		stageUvHolder_.textureNamePrefix_ = stageImageName_g;
		stageUvHolder_.setup ();

		// リーグパネル背景キャッシュ
		leagueUvHolder_			   = new atlasImageUvHolder ();
		leagueUvHolder_.bundleName_ = "questMapAssets.unity3d";
		leagueUvHolder_.baseMaterialName_ = "questMap";
		leagueUvHolder_.textureNamePrefix_ = leagueImageName_g;
		leagueUvHolder_.setup ();
	}

	/// <summary>
	/// UVデータ取得
	/// </summary>
	public Rect getUvCoords(SelectType type , string imageId){
		// E.g. AreaMap with id a1 looks up a1_01.png in the area cache, and StageHeader with id s1
		// looks up s1.png in the stage cache.
		return (getUvHolder (type)).getUvCoords( getFileName( type , imageId )  );
	}

	/// <summary>
	/// マテリアル取得
	/// </summary>
	public Material getMaterial(SelectType type , string imageId){
		return (getUvHolder (type)).getMaterial ( getFileName( type , imageId) );
	}

	/// <summary>
	/// ファイル名取得
	/// </summary>
	private string getFileName(SelectType type , string imageId){
		// Only AreaMap and AreaThum get special suffixes; StageHeader, LeaguePanel and None all
		// end in .png.
		switch (type) {
		case SelectType.AreaMap:
			//エリアマップ
			return imageId + mapExtention_g;
		
		case SelectType.AreaThum:
			//エリアサムネ(通常使用しない)
			return imageId + thumExtention_g;
		
		default:
			// 上記以外
			return imageId + defaultExtention_g;
		}
	}

	/// <summary>
	/// UVマッピングオブジェクト取得
	/// </summary>
	private atlasImageUvHolder getUvHolder(SelectType type){
		// Any type other than StageHeader or LeaguePanel, None included, maps to the area cache.
		if (type == SelectType.StageHeader) {
			// ステージヘッダー
			return stageUvHolder_;
		} else if (type == SelectType.LeaguePanel) {
			// リーグパネル
			return leagueUvHolder_;
		} else {
			// それ以外（エリア）
			return areaUvHolder_;
		}
	}
	
	/// <summary>
	/// キャッシュ情報破棄
	/// </summary>
	void OnDestroy(){
		// Depends on Awake having run, since the holders are created there.
		areaUvHolder_.clear ();
		stageUvHolder_.clear ();
		leagueUvHolder_.clear ();
	}

}
