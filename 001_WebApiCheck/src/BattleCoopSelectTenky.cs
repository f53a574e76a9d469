/*
 * Numeric keypad window that fills a fixed row of display slots one digit at a time and returns
 * the number to its caller. tenkyWindow creates it and can pre-fill a default number, and Start
 * wires the digit, clear and OK buttons and then shows that default. OK stays disabled until every
 * slot holds a digit; Enter passes the parsed number, and the back key passes Cancel with -1.
 */
using UnityEngine;

/// <summary>
/// バトルコープルーム選択の十キー
/// </summary>
public class BattleCoopSelectTenky : MonoBehaviour 
{
	/// <summary>
	/// 出口
	/// </summary>
	public enum EndType
	{
		Cancel,
		Enter,
	}
	public delegate void EndCallBack(EndType endtype,int inputNumber);
	
	[SerializeField] private SpriteText title_ = null;
	/// <summary>
	/// Parallel to numKey_: the button at index i types keyValue_[i].
	/// </summary>
	[SerializeField] private string[] 	keyValue_ 	  = null;
	[SerializeField] private UIButton[] numKey_   = null;
	[SerializeField] private UIButton clearKey_  = null;
	[SerializeField] private UIButton okKey_  = null;
	[SerializeField] private SpriteText[] disp_ = null;

	private EndCallBack callback;
	/// <summary>
	/// Index of the next empty display slot; it equals disp_.Length when the input is full.
	/// </summary>
	private int inputCnt = 0;
	private int androidBackKeyActionId_ = 0;
	private string strNumber = string.Empty;

	/// <summary>
	/// 起動させます
	/// </summary>
	static public BattleCoopSelectTenky tenkyWindow( EndCallBack in_callback, string in_title, int in_defaultNumber = -1 )
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "BattleCoopRoomSelectTenky");
		GameObject instance = UnityEngine.Object.Instantiate(prefab) as GameObject;
		BattleCoopSelectTenky inst = instance.GetComponent<BattleCoopSelectTenky>();
		
		inst.callback = in_callback;
		inst.title_.Text = in_title;
		inst.okKey_.controlIsEnabled = false;

		if( in_defaultNumber != -1 )
		{
			// Pads to the number of display slots, for example 42 with five slots gives "00042",
			// so Start can show one character per slot.
			inst.strNumber = StringUtil.format( "{0:D" + inst.disp_.Length + "}", in_defaultNumber );
		}

		return inst;
	}
	void Start()
	{
		
		int tenkyNum = numKey_.Length;
		int dispNum = disp_.Length;
		for( int tenkyCnt =0; tenkyCnt<tenkyNum; tenkyCnt ++ )
		{ 
			// Copied into a local inside the loop so each button's lambda keeps its own digit.
			string keyValue = keyValue_[tenkyCnt];

			HudUtil.setButtonDelegate( numKey_[tenkyCnt], "nt_sys_003", 
				() => { 
					// Presses are ignored once all slots are filled; only Clear frees them.
					if( inputCnt < dispNum )
					{
						disp_[inputCnt].Text = keyValue;
						strNumber += keyValue;
						inputCnt ++;
						
						if( dispNum <= inputCnt )
						{
							okKey_.controlIsEnabled =true;
						}
					}
				}
				,false
			);
		}

		if( strNumber != string.Empty )
		{
			for( int i =0; i< disp_.Length; i ++ )
			{
				disp_[i].Text = strNumber[i].ToString();
			}

			inputCnt = disp_.Length;
			okKey_.controlIsEnabled =true;
		}

		HudUtil.setButtonDelegate( okKey_, "nt_sys_000", 
			() => { 
				if( callback != null )
				{
					// int.Parse drops leading zeros ("00042" gives 42), so callers re-pad the
					// number when they need the digit string.
					callback( EndType.Enter, int.Parse( strNumber ));
				}
				Destroy(this);
			}
			, false
 
		);
		HudUtil.setButtonDelegate( clearKey_, "nt_sys_000", 
			() => { 
				//全削除
				strNumber= string.Empty;
				inputCnt = 0;
				okKey_.controlIsEnabled =false;
				
				for( int i =0; i< disp_.Length; i ++ )
				{
					// Each slot goes back to the "-" placeholder.
					disp_[i].Text = "-";
				}
				
			}
			,false
		);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new System.Action(onBackButton));
	}

	/// <summary>
	/// 自分の無事を報告しましょう
	/// </summary>
	private void Destroy( BattleCoopSelectTenky in_inst )
	{
		// Pops the back-key entry pushed at the end of Start.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		UnityEngine.Object.Destroy(in_inst.gameObject);
	}
	/// <summary>
	/// 戻る
	/// </summary>
	public void onBackButton()
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay("nt_sys_001");
		if( callback != null )
		{
			// Cancel always reports -1 as the number.
			callback( EndType.Cancel,-1 );	
		}
		Destroy(this);	
	}
}
