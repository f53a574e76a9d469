/*
 * Confirms a legend evolution that costs Gran instead of materials. onStart reads the base status,
 * target id, cost and rental flag, then builds the two status views with comparison colouring. It
 * marks the cost red when the wallet is short. toEvolution first asks about the rental when there
 * is one, buys any missing Gran and then closes with an evolve result. The mask and the back key
 * go through toBack, which closes with null.
 */
using System;
using System.Collections;
using UnityEngine;
using DataModel;

public class SummonMonsterLegendEvolConfirmation : HudScenePrefab
{
	[SerializeField]
	private Transform baseStatusRoot_;
	[SerializeField]
	private Transform nextStatusRoot_;
	[SerializeField]
	private SpriteText confirmationText_;
	[SerializeField]
	private UIButton yesBtn_;
	[SerializeField]
	private UIButton noBtn_;

	[SerializeField]
	private SpriteText costText_;
	
	private SummonMonsterEvolutionStatusView baseView_; 
	private SummonMonsterEvolutionStatusView nextView_;
	
	public static readonly string costKey_g = "cost";
	private int cost_;
	private int emptyCost_;

	public static readonly string rentalKey_g = "rental";
	private bool isRental_ = false;

	[SerializeField]
	private SpriteText titleText_;

	protected override IEnumerator onStart (Hashtable initHash)
	{
		gameObject.name = StringUtil.replaceClone(gameObject.name);
		
		// Uses the same keys as the standard confirmation screen.
		summonMonsterStatus baseStatus = (summonMonsterStatus)initHash[SummonMonsterEvolutionConfirmation.baseStatusKey_g];
		string nextId = initHash[SummonMonsterEvolutionConfirmation.nextIdKey_g].ToString();
		setMonster(baseStatus, nextId);
		
		cost_ = (int)initHash[costKey_g];
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = msgTable.getMessage("WindowMsg_417_Title");	// legend進化確認のタイトル
		// Any non-empty reason disables Yes; unlike the standard screen, no shortage case keeps it
		// enabled.
		if (initHash.Contains(SummonMonsterEvolutionConfirmation.reasonMsgKey_g)) {
			string msg = initHash[SummonMonsterEvolutionConfirmation.reasonMsgKey_g].ToString();
			if (msg.Length > 0) {
				yesBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
		}
		// メッセージ(確認事項)は不要の為非表示
		confirmationText_.Text = string.Empty;
		confirmationText_.gameObject.SetActive(false);

		yesBtn_.Text = msgTable.getMessage("SystemMsg_Evolution");
		noBtn_.Text = msgTable.getMessage("SystemMsg_Cancel");

		//Mask
		GameObject mask = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		mask.transform.parent = transform;
		mask.transform.localPosition = Vector3.zero;
		mask.transform.localScale = Vector3.one;
		var root = ServiceLocator<HudRoot>.Instance;
		var maskBtn = mask.GetComponent<UIButton>();
		// The mask button is sized to the whole screen, so a tap anywhere on it calls toBack.
		maskBtn.SetSize(root.ScreenWidthHalf*2, root.ScreenHeightHalf*2);
		maskBtn.CalcSize();
		maskBtn.SetValueChangedDelegate(obj => toBack());

		costText_.Text = StringUtil.ToSeparatorString(cost_);
		// Computes the shortfall against the Gran wallet: a cost of 500 with 320 held gives 180
		// and red text. Zero or below means no purchase is needed.
		emptyCost_ = cost_ - UserDataHolder.Own.Status.WalletGran.Value; 
		if(emptyCost_>0){
			costText_.Color = Color.red;
		}

		// The init hash must carry a bool under rentalKey_g.
		isRental_ = (bool)initHash[rentalKey_g];
		yield return null;

		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
	}
	
	public void setMonster( summonMonsterStatus status, string evoMonsterId )
	{
		summonMonsterStatus nextStatus = new summonMonsterStatus();
		nextStatus.setupInitMonster(-1, evoMonsterId, status.Skills);
		
		GameObject instObj = SceneResources.load<GameObject>("globalAssets.unity3d", "summonEvolutionLegendStatus");
		baseView_ = ((GameObject) Instantiate(instObj)).GetComponent<SummonMonsterEvolutionStatusView>();
		baseView_.transform.parent = baseStatusRoot_;
		baseView_.transform.localPosition = Vector3.zero;
		
		nextView_ = ((GameObject) Instantiate(instObj)).GetComponent<SummonMonsterEvolutionStatusView>();
		nextView_.transform.parent = nextStatusRoot_;
		nextView_.transform.localPosition = Vector3.zero;
		
		baseView_.setStatus(status);
		nextView_.setStatus(nextStatus);
		// Only the evolved side is recoloured, compared against the current status.
		nextView_.changeComparisonColor(status, nextStatus);
	}
	
	private void onBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}

	private void toBack()
	{
		// Presses made while the screen is closing or covered do nothing.
		if (IsFowardScene == false || isDeleting == true) {
			return;
		}
		onDelete(null);
		
		var insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
		insertEventUIManager.call(noBtn_.name);
		
	}
	
	protected override IEnumerator onClose ()
	{
		// This screen pushes no header, so only the back-key action is popped.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		baseView_.free();
		nextView_.free();
		return base.onClose ();
	}

	void removeRental(Action callback)
	{
		// A rental monster needs a Yes on the warning before callback runs; answering No leaves
		// the screen open.
		if(isRental_)
		{
			var tabel = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushYesNoWindow(tabel.getMessage("WindowMsg_420_Title"),tabel.getMessage("WindowMsg_420_Body"),
			                             null, (Hashtable hashTable) => {
				if (commonWindow_ContentYesNo.isResultYes(hashTable))
				{
					callback();
				}
			}, 0, null, string.Empty, string.Empty );
		}
		else
		{
			callback();
		}
	}

	private void toEvolution()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_002");
		
		Hashtable res = new Hashtable(){
			{SummonMonsterEvolution.toEvoKey_g,true}
		};
		removeRental(()=>
		{
			// Missing Gran goes through the purchase flow, which closes the screen with the result
			// only once the purchase completes.
			if(emptyCost_>0){
				StartCoroutine( PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow
				(
					MoneyType.Gran, emptyCost_, true,
					(bool complete) => {
						if(complete)
						{
							onDelete(res);
						}
						return;
					}
				));
			}else{
				onDelete(res);
			}
		});


		// This runs straight away, before any rental prompt is answered.
		var insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
		insertEventUIManager.call(yesBtn_.name);
	}
}
