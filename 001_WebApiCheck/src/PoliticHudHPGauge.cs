/*
 * Drives an HP gauge made of a background, a progress bar and a side icon. setUseGauge picks the
 * bar colour and icon frame from side, hero and coop id whenever those change, and leaves the bar
 * and background hidden. SetNowHpL turns everything on and redraws when HP changes or a display
 * flag is set. Update hides it again once timer_ runs out, unless isAlwaysDisp is set.
 */
using UnityEngine;

//templet: gauge_buildinghp

public class PoliticHudHPGauge : PoliticObject
{
	/// <summary>
	/// Means no coop member; an id of 1 or more selects the coop icon and colour.
	/// </summary>
	const int coopNone_g = -1;

	private const float eraseTime_g = 5f;	// Gauge erase time.

	//
	// inspector properties
	//

	[SerializeField]
	private GameObject back_;		// BG

	[SerializeField]
	private BTProgressBar Gauge_;

	[SerializeField]
	private PackedSprite icon_;

	//
	//  static prop
	static private Color greenColor_g = new Color (0.72f, 1.0f, 0.12f);
	static private Color orangeColor_g = new Color (1.0f, 0.9f, 0.28f);
	static private Color blueColor_g = new Color (0.28f, 0.83f, 1.0f);
	//

	bool isOffence_;	//攻撃側:true防衛側:false
	bool isHero_; // set true if hero
	long maxhpL_;	//最大Hp
	long nowHpL_;
	long preHpL_;
	private BTProgressBar useGauge_;

	public bool testmode;
	public bool isAlwaysDisp;
	public bool isDispZeroDamage;

	private int coopId_ = coopNone_g;	// coop team member id ( starts from 1)

	public void SetOffensive(bool mode) {
		isOffence_ = mode;
		setUseGauge ();
	}

	public void SetOffensiveFlag(bool mode) {
		isOffence_ = mode;
		// Only changes the icon frame; unlike SetOffensive, the bar colour stays as it was.
		if (CoopPlayerId > 0) {
			showCoopIcon (CoopPlayerId);
		}else if (isOffence_) {
			icon_.PlayAnim (0);
		} else {
			icon_.PlayAnim (1);
		}
	}

	public bool IsHero {
		get{ return isHero_; }
		set{ 
			isHero_ = value;
			setUseGauge ();		
		}
	}

	///<summary>
	/// Coop多重化部分
	///</summary>

	public int CoopPlayerId {
		get{ return coopId_; }
		set{ 
			coopId_ = value;
			setUseGauge ();
		}
	}

	public void resetCoopId() {
		coopId_ = coopNone_g;
	}

	/// <summary>
	/// The coop id is reset first so the defense branch leaves it at -1; the offense branch then
	/// sets it, which reruns setUseGauge.
	/// </summary>
	public void setCoopTeam(Side.Type side, int coopId) 
	{
		CoopPlayerId = coopNone_g;

		if(side == Side.Type.Defense) {
			SetOffensive (false);
		} else {
			SetOffensive (true);
			CoopPlayerId = coopId;
		}
	}

	public void setCoopTeam(Side.Type side) 
	{
		setCoopTeam (side, coopNone_g);
	}

	public void showCoopIcon(int coopId) 
	{
		// Coop frames follow the two side frames, e.g. coop id 2 plays frame 3.
		int animindex = 1 + coopId;
		if (coopId > 0 && icon_.CurAnimIndex != animindex) {
			icon_.PlayAnim (animindex);
		}
	}

	public void showCoopIcon() 
	{
		showCoopIcon (CoopPlayerId);
	}

	public void SetMaxHpL(long hpL) {
		maxhpL_ = hpL;
	}

	public void SetPreHpL(long hpL) {
		preHpL_ = hpL;
	}

	public void refreshTimer() {
		setVisible (false);
		timer_ = eraseTime_g;
		isTimeOver_ = false;
	}

	public void setVisible(bool flag) {
		back_.GetComponent<Renderer>().enabled = flag;
		useGauge_.GetComponent<Renderer>().enabled = flag;
		icon_.GetComponent<Renderer>().enabled = flag;
	}

	private void setUseGauge() {
		useGauge_ = Gauge_;

		// Coop takes priority over side and hero: the bar is green and the icon renderer is not
		// switched off.
		if (CoopPlayerId > 0) {
			icon_.PlayAnim (1 + CoopPlayerId);

			useGauge_.gameObject.SetActive (true);
			useGauge_.GetComponent<Renderer>().enabled = false;
			back_.GetComponent<Renderer>().enabled = false;

			useGauge_.GetComponent<BTButton>().SetColor (greenColor_g);
			return;
		}

		if (isHero_ && isOffence_) {
			useGauge_.GetComponent<BTButton>().SetColor (blueColor_g);
			icon_.PlayAnim (0);
		} else if (isOffence_) {
			useGauge_.GetComponent<BTButton>().SetColor (greenColor_g);
			icon_.PlayAnim (0);
		} else {
			useGauge_.GetComponent<BTButton> ().SetColor (orangeColor_g);
			icon_.PlayAnim (1);
		}

		useGauge_.gameObject.SetActive (true);
		useGauge_.GetComponent<Renderer>().enabled = false;
		back_.GetComponent<Renderer>().enabled = false;
		icon_.GetComponent<Renderer>().enabled = false;
	}

	public void SetNowHpL(long hpL)
	{
		// Negative HP is clamped to 0, and at 0 nothing below runs, so the bar keeps its last
		// drawn rate and preHpL_ is not updated.
		nowHpL_ = System.Math.Max (hpL, 0);
		
		//値が変わっていたら
		if (nowHpL_ > 0)
		{
			// The first positive value after preHpL_ is 0 is only recorded, unless a display flag
			// is set; later changes show the gauge. isDispZeroDamage is used once and then
			// cleared.
			if((preHpL_ > 0 && preHpL_ != nowHpL_) || isAlwaysDisp || isDispZeroDamage) {
				back_.GetComponent<Renderer>().enabled = true;
				useGauge_.GetComponent<Renderer>().enabled = true;
				icon_.GetComponent<Renderer>().enabled = true;
				DrawGauge ();
				timer_ = eraseTime_g;			//生存時間を取得
				isTimeOver_ = false;
				isDispZeroDamage = false;
			}
			preHpL_=nowHpL_;
		}
	}

	public void resetDispFlag(){
		testmode = false;
		isAlwaysDisp = false;
		isDispZeroDamage = false;
	}

	private void DrawGauge() {
		// The ratio is computed in double and capped at 1, e.g. 150 of 100 draws a full bar.
		float rate = System.Math.Min ((float)((double)nowHpL_ / (double)maxhpL_), 1.0f);
		
		//レートを使って見た目を変えてるだけ。
		useGauge_.Rate = rate;
	}

	void Awake(){
		init ();

		preHpL_ = 0;
		isAlwaysDisp = false;
		isDispZeroDamage = false;
		isHero_ = false;
	}

	public void EraseGauge() {
		back_.GetComponent<Renderer>().enabled = false;
		useGauge_.GetComponent<Renderer>().enabled = false;
		// Coop gauges keep their icon visible after the bar fades.
		if (CoopPlayerId > 0) {
			icon_.GetComponent<Renderer>().enabled = true;
		} else { 
			icon_.GetComponent<Renderer>().enabled = false;
		}
	}
	
	public bool isTimeOver_ = true;
	public float timer_;

	public bool gaugeVisible(bool back) {
		if(back) {
			return back_.GetComponent<Renderer>().enabled;
		}
		return useGauge_.GetComponent<Renderer>().enabled;
	}

	void Update(){
		if ( !isAlwaysDisp && !isTimeOver_) {
			// timer_ is checked before it is decremented, so the erase happens on the frame after
			// it drops below zero. refreshTimer or a shown change restarts the countdown.
			if(timer_ < 0){
				EraseGauge ();
				isTimeOver_ = true;
			}
			timer_ -= Time.deltaTime;
		}
	}
}
