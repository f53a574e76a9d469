/*
 * Shows the owner's MasterCrown wallet amount in a shop panel. Setup sets the localized label,
 * writes the current amount and rescales the label per language. UpdateMasterCrownNum can be
 * called again later to refresh only the number.
 */
using UnityEngine;
using System.Linq.Expressions;
using DataModel;
using AssemblyCSharp;

/// <summary>
/// 証の数を表示する場所を制御
/// </summary>
public class ShopRootMasterCrownPanel : MonoBehaviour
{
	[SerializeField]
	private SpriteText labelText_;		// 証の文言

	[SerializeField]
	private SpriteText num_;			// 証の数

    /// <summary>
    /// 初期化
    /// </summary>
    public void Setup()
    {
        this.labelText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MasterCrownShop_MasterCrown");

        // 証の数を更新
        this.UpdateMasterCrownNum();

        // 多言語対応のスケール
        localizeTextScale.LangScale[] ls = new localizeTextScale.LangScale[]{
            new localizeTextScale.LangScale("cs", 0.58f),
            new localizeTextScale.LangScale("cs", 0.58f),
            new localizeTextScale.LangScale("fr", 0.45f)
            };
        // The label's local scale is replaced by the value getScale returns for this language
        // table, for example 0.45 under French.
        this.labelText_.transform.localScale = localizeTextScale.Instance.getScale(ls, this.labelText_.transform);
	}

    /// <summary>
    /// 証の数を更新
    /// </summary>
    public void UpdateMasterCrownNum()
    {
        this.num_.Text = StringUtil.ToSeparatorString(UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.MasterCrown).Value);
    }

	/// <summary>
	/// オン/オフの切り替え
	/// </summary>
	public void SetActive(bool isActive)
	{ 
	   this.gameObject.SetActive(isActive);
    }

}
