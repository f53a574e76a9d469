/*
 * Shows an anima's HP gauge, HP text and a pooled monster icon in the battle HUD. The public setup
 * reads the id and max HP from the container data and forwards them to the private setup. The icon
 * is taken from the summon cache pool on first use and kept until free returns it. hide only
 * deactivates the parts, so a later setup can show them again.
 */
using UnityEngine;


public class BattleHudAnimaObject : MonoBehaviour
{
    public const float hpAlertRate_g = 0.8f;
	[SerializeField]
	GaugeController		hpGauge_;
	[SerializeField]
	SpriteText			hpText_;
	
	monsterIcon	animaIcon_;

    public void setup(DragonDataContainer.Data data, int nowHp,bool isDefeated)
    {
		string dragonId	= data.id_;       // アニマのデータコンテナID,
		int maxHp		= data.hp_;       // アニマの最大HP
		// 残りHPを渡して表示を行う
		setup(dragonId, maxHp, nowHp,isDefeated);
    }

    private void setup( string dragonId, int maxHp, int nowHp ,bool isDefeated)
    {
		hpGauge_.gameObject.SetActive(true);
        hpGauge_.Max = maxHp;
        hpGauge_.Min = 0;
        hpGauge_.Value = nowHp;

		hpText_.gameObject.SetActive(true);

        string outputHpText = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_BattleHudAnimaHp");
        // The current HP turns orange at 80% of max or less: 8000 of 10000 gives 0.8 and is
        // orange, while 8001 stays black.
        Color nowHpColor = (hpAlertRate_g >= (float)nowHp / (float)maxHp) ? ColorTmp.Orange_ : ColorTmp.Black_;
        // The color tag before the value is closed by a black tag, so the rest of the message
        // stays black.
        string nowHpStr = StringUtil.getColorTag(nowHpColor) + StringUtil.ToSeparatorString(nowHp) + StringUtil.getColorTag(ColorTmp.Black_);
        StringUtil.setTextToSpriteText(hpText_, StringUtil.format(outputHpText, nowHpStr, StringUtil.ToSeparatorString(maxHp)));

		// 画像を取得してきて登録
		if( null == animaIcon_ )
		{
			animaIcon_ = ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool.alloc();
			animaIcon_.transform.parent = transform;
			animaIcon_.transform.localPosition = new Vector3(0,0,-1);
		}
		
		animaIcon_.gameObject.SetActive(true);
		animaIcon_.setup(dragonId);

        if(maxHp == nowHp && isDefeated == true)
        {
            //討伐済みかつHPが満タンの場合は画面を閉じて再起動を行いそのまま討伐済み画面を表示させる。
            ServiceLocator<GameRestarter>.Instance.restartNoNotification(true);
        }
        else
        {
            animaIcon_.IconColor = (isDefeated ? ColorTmp.Gray : ColorTmp.White);
        }
    }
	
	public void hide()
	{
		hpGauge_.gameObject.SetActive(false);
		hpText_.gameObject.SetActive(false);
		if( animaIcon_ != null )
		{
			animaIcon_.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Reactivates any hidden parts before release, then detaches the icon and returns it to the
	/// pool. The field is cleared so the next setup allocates a fresh icon.
	/// </summary>
	public void free()
	{
		if( ! hpGauge_.gameObject.activeSelf )
		{
			hpGauge_.gameObject.SetActive(true);
			hpText_.gameObject.SetActive(true);
		}

		if( null == animaIcon_ )
			return;

		animaIcon_.gameObject.SetActive(true);
		
		animaIcon_.free();
		
		animaIcon_.transform.parent = null;
		animaIcon_.free();
		
		ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool.free(animaIcon_);
		animaIcon_ = null;
	}
}
