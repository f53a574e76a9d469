/*
 * Holds the home map's nest and monster maker grades, and derives from the nest grade whether the
 * dragon is available and which background music name applies.
 */
using DataModel;

/// <summary>
/// ユーザーの保持しているホームマップに関する情報
/// </summary>
public class UserHomeMap
{
	private int nestGrade_;
	public int NestGrade {
		get { return nestGrade_; }
		set { nestGrade_ = value; }
	}
	public int MonsterMakerGrade { get; set; }
	public bool HasDragon {
		get { return NestGradeForDragon <= NestGrade; }
	}
	private static int nestGradeForDragon_g = -1;
	public static int NestGradeForDragon {
		get {
			// hack キャッシュしておく。アクセスするたびにマスターデータから値を取得してからパース・・・
			if(-1==nestGradeForDragon_g){
				DefinesTableAccessor DefaultTableAccessor = Singleton<DefinesTableAccessor>.Instance;
				nestGradeForDragon_g = (int)DefaultTableAccessor.getValue ("nestGradeForDragon");
			}
			return nestGradeForDragon_g;
		}
	}

	// hack nestGradeによって変化するものが 石像・演出・スカイボックス等で、全てを変化させるのにBGMを変化させれば全てが変化することになる
	// メジャー↓
	// nt_bgm_nest_001
	// nt_bgm_mas_003
	// nt_bgm_mas_004
	// nt_bgm_mas_005

	//レベル遷移先ではマスターが切り替えられず、ステータスの値だけが変わっているタイミングが存在するので
	//イベント契機ではなく、静的に算出する処理	
	public static string getPoliticBgmNameByNestGrade(int nestGrade) {		
		// Grades up to 5 give the first name, 6 to 9 the second, and 10 and above the third; e.g.
		// grade 7 gives nt_bgm_mas_004.
		if( nestGrade <= 5 ) { // 5-1
			return "nt_bgm_mas_003";
		} else if( nestGrade <= 9 ) { // 5-6
			return "nt_bgm_mas_004";
		} else {
			return "nt_bgm_mas_005";
		}
	}

	public string PoliticBgmName {
		get {
			return getPoliticBgmNameByNestGrade( nestGrade_ );
		}
	}
}
