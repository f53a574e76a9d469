/*
 * Co-op matching window where the player picks a level and a crown count from two table-driven
 * lists, then answers yes or no. setText loads both tables, sorts each option list by its numeric
 * key and shows the lowest entry of each. It also wires the two buttons to open a button-select
 * sub-window; the index that comes back updates both the shown text and the stored value. Yes
 * returns ans with the chosen lv and crown, no returns only ans, and a null hash means cancel; the
 * three static helpers read these results.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class commonWindow_ContentCoopMatching : commonWindow_ContentBase
{
	[SerializeField]
	SpriteText searchLvText_;
	[SerializeField]
	SpriteText searchCrownText_;
	[SerializeField]
	UIButton searchLv_;
	[SerializeField]
	UIButton searchCrown_;
	[SerializeField]
	SpriteText playerLvText_;
	[SerializeField]
	SpriteText crownText_;


	/// <summary>
	/// Values sent on yes; each is taken from the sorted number lists.
	/// </summary>
	private int lv;
	private int crown;

	/// <summary>
	/// Parallel lists: string entry i is the message id for number entry i.
	/// </summary>
	private List<string> searchLvString;
	private List<string> searchCrownString;

	private List<int> searchLvNum;
	private List<int> searchCrownNum;

	private int searchLv;
	private int searchCrown;

	/// <summary>
	/// Index of the current pick, passed to the picker so it opens on that entry. It starts at 0,
	/// which is the smallest sorted value, matching the defaults below.
	/// </summary>
	private int searchLvTextNum;
	private int searchCrownTextNum;

	private void returnYesHash ()
	{
		soundPlayer_.sePlay ("nt_sys_000");
		//親のHashにデータを結果を渡す
		Hashtable hash;
		hash = new Hashtable () {
			{"ans", "yes"},
			{"lv", lv},
			{"crown", crown}
		};
		toBackCallback_ (hash);
	}
	
	
	private void returnNoHash ()
	{
		soundPlayer_.sePlay ("nt_sys_001");
		//親のHashにデータを結果を渡す
		Hashtable hash;
		hash = new Hashtable () {
			{"ans", "no"},
		};
		toBackCallback_ (hash);
	}

	protected override void setText ()
	{
		MessageTableAccessor msgTble = Singleton <MessageTableAccessor>.Instance;
		// Title and text keys must be present, because ToString on a missing entry throws.
		titleText_.Text = initHash_ [commonWindow.titleKey_g].ToString ();
		textText_.Text = initHash_ [commonWindow.textKey_g].ToString ();
		playerLvText_.Text = msgTble.getMessage ("SystemMsg_CoopMatchingPlayerLv");
		crownText_.Text = msgTble.getMessage ("SystemMsg_CoopMatchingCrownNum");

		if (titleText_.text.Contains ("RGBA(")) {
			titleText_.Color = Color.white;
		}
		if (textText_.text.Contains ("RGBA(")) {
			textText_.Color = Color.white;
		}
		buttonText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage ("WindowMsg_No");
		buttonText2_.Text = Singleton<MessageTableAccessor>.Instance.getMessage ("WindowMsg_Yes");

		Coop_matching_lvTableAccessor lvTable = Singleton <Coop_matching_lvTableAccessor>.Instance;
		Coop_matching_crownTableAccessor crwn = Singleton <Coop_matching_crownTableAccessor>.Instance;

		searchLvString = new List<string>();
		searchCrownString = new List<string>();
		searchLvNum = new List<int>();
		searchCrownNum = new List<int>();



		for (int i = 0; i < lvTable.Count; i ++) {

			searchLvString.Add (lvTable.getMsg_id (lvTable.Keys [i]));
			// Table keys must parse as integers, or int.Parse throws.
			searchLvNum.Add (int.Parse (lvTable.Keys [i]));
		}


		for (int i = 0; i < crwn.Count; i ++) {

			searchCrownString.Add (crwn.getMsg_id (crwn.Keys [i]));
			searchCrownNum.Add (int.Parse (crwn.Keys [i]));
		}

		// The strings are sorted together with their numbers, by number, so a picked index
		// always maps to its own value.
		int[] lvKeys = searchLvNum.ToArray ();
		string[] lvStrs = searchLvString.ToArray ();
		// Example: keys 10, 5, 20 with ids a, b, c become 5, 10, 20 with b, a, c.
		Array.Sort (lvKeys, lvStrs);
		searchLvNum = new List<int> (lvKeys);
		searchLvString = new List<string> (lvStrs);
		int[] crownKeys = searchCrownNum.ToArray ();
		string[] crownStrs = searchCrownString.ToArray ();
		Array.Sort (crownKeys, crownStrs);
		searchCrownNum = new List<int> (crownKeys);
		searchCrownString = new List<string> (crownStrs);

		
		// Both tables need at least one row. The defaults are the smallest level and the smallest
		// crown count.
		lv = searchLvNum [0];
		crown = searchCrownNum [0];

		searchLvText_.Text = msgTble.getMessage (searchLvString [0]);

		searchCrownText_.Text = msgTble.getMessage (searchCrownString [0]);


		HudUtil.setButtonDelegate (searchLv_, "nt_sys_000", delegate() {
			// A null or index-less result from the picker, such as a close, leaves the current
			// pick unchanged.
			commonWindow.pushButtonSelect (msgTble.getMessage ("WindowMsg_350_Title"),
			                                               string.Empty,
			                                               searchLvString,
			                                               searchLvTextNum,
			                                               null,
			                                               delegate(Hashtable res) {
														if (res != null && res.ContainsKey (commonWindow.returnButtonIndex_g)) {
															searchLvTextNum = (int)res [commonWindow.returnButtonIndex_g];
															searchLvText_.Text = 
																msgTble.getMessage (searchLvString [searchLvTextNum]);
															lv = searchLvNum [searchLvTextNum];
												
														} }
				, commonWindow_ContentButtonSelect.BtnNumOneLine.ThreeBtn
				, -20
				);
		});



		HudUtil.setButtonDelegate (searchCrown_, "nt_sys_000", delegate() {
			// Same flow as the level picker, here for the crown list and its values.
			commonWindow.pushButtonSelect (msgTble.getMessage ("WindowMsg_351_Title"), 
			                                               string.Empty, 
			                                               searchCrownString, 
			                                               searchCrownTextNum,
			                                               null, 
			                                               delegate(Hashtable res) {
														if (res != null && res.ContainsKey (commonWindow.returnButtonIndex_g)) {
															searchCrownTextNum = (int)res [commonWindow.returnButtonIndex_g];
															searchCrownText_.Text = 
																msgTble.getMessage (searchCrownString [searchCrownTextNum]);
															crown = searchCrownNum [searchCrownTextNum];
												
														} }
				, commonWindow_ContentButtonSelect.BtnNumOneLine.ThreeBtn
				, -20
				);
		});
	}
	
	/// <summary>
	/// True only for a non-null hash whose ans is exactly yes; isResultNo works the same way for
	/// no.
	/// </summary>
	public static bool isResultYes (Hashtable result)
	{
		return result != null		//nullなら問答無用でf
			&& result.ContainsKey ("ans")
				&& (string)result ["ans"] == "yes";
	}
	
	public static bool isResultNo (Hashtable result)
	{
		return result != null		//nullなら問答無用でf
			&& result.ContainsKey ("ans")
				&& (string)result ["ans"] == "no";
	}
	
	public static bool isResultCancel (Hashtable result)
	{
		// A null hash is how a close without an answer is reported.
		return null == result;
	}

	void OnDestroy ()
	{
		searchLvString.Clear ();
		searchCrownString.Clear ();
		searchLvNum.Clear ();
		searchCrownNum.Clear ();
	}
}
