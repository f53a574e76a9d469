/*
 * Shows how many monsters are selected for sale against a maximum, how many are held, and the
 * total gold price. calcPrice asks the monster cache for the price of the chosen statuses, shows
 * it and sets SelectCount. willBeOverFlow then checks that price against the wallet's capacity.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// モンスター売却の計算を行うViewクラス
/// </summary>
public class SummonMonsterSellCalcView : MonoBehaviour
{
    [SerializeField]
    private SpriteText selectingCount_;

    [SerializeField]
    private SpriteText possessionCount_;
    
    [SerializeField]
    private SpriteText price_;

    private int maxCount_;

    private int selectCount_;

    public int SellPrice { get; private set; }

    /// <summary>
    /// Both setters redraw the "selected/max" text, so either value can be set first; 3 and 10 show
    /// "3/10".
    /// </summary>
    public int MaxCount {
        get {
            return this.maxCount_;
        }

        set {
            this.maxCount_ = value;
            this.selectingCount_.Text = this.selectCount_.ToString() + "/" + this.maxCount_.ToString();
        }
    }

    public int SelectCount {
        get {
            return this.selectCount_;
        }

        set {
            this.selectCount_ = value;
            this.selectingCount_.Text = this.selectCount_.ToString() + "/" + this.maxCount_.ToString();
        }
    }

    public string PossessionText {
        set {
            this.possessionCount_.Text = value;
        }
    }
    /// <summary>
    /// 開始
    /// </summary>
    private void Start() {
        // The caption labels sit on the parent buttons of the value texts.
        this.selectingCount_.transform.parent.GetComponent<UIButton>().Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_SelectCount");
        this.possessionCount_.transform.parent.GetComponent<UIButton>().Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Possession");
        this.price_.Text = "0";
        this.selectingCount_.Text = string.Empty;
        this.possessionCount_.Text = string.Empty;
    }

    public void calcPrice(List<summonMonsterStatus> statuses) {
        summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
        this.SellPrice = summonCache.calcPrice(statuses);
        this.price_.Text = StringUtil.ToSeparatorString(this.SellPrice);
        this.SelectCount = statuses.Count;
    }

    public bool willBeOverFlow() {
        UserStatus.Wallet wallet = UserDataHolder.Own.Status.WalletGold;
        // True when the held gold plus SellPrice would exceed the capacity. With 900 held, a
        // capacity of 1000 and a price of 200 it is true; a total exactly equal to the capacity
        // gives false.
        return wallet.Value + this.SellPrice > wallet.Capacity;
    }
}
