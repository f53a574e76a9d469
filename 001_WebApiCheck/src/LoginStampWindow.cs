/*
 * Lays out one week of stamp rewards and plays today's stamp presentation. setup hides the overlay
 * parts and places a LoginStampItem per slot from the reward sheet. It then finds today's layout
 * row with getKey, builds the message queue with getItemMes and starts startAnim, which animates
 * today's item and then shows the window, character and prize icon. toNextMessage is driven by the
 * item's animation end and by taps from the owner. lookStamp builds only the item row, with no
 * messages or animation, and clear releases the items and stops voices.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoginStampWindow : MonoBehaviour
{
    #region 

    /// <summary>
    /// タイトルラベル
    /// </summary>
    [SerializeField] SpriteText title_;

    /// <summary>
    /// メッセージラベル
    /// </summary>
    [SerializeField] SpriteText messageText_;

    /// <summary>
    /// 報酬アイテムの表示位置
    /// </summary>
    [SerializeField] Transform[] itemsPos_;

    
    [SerializeField] UIButton mask_;

    [SerializeField] GameObject prize_;
    [SerializeField] GameObject window_;
    [SerializeField] TalkingMecanimCharacter talkingChr_;

    GameObject pikon_;

    /// <summary>
    /// 本日のインデックス
    /// </summary>
    int today_;

    MessageTableAccessor mesTA;
    Login_stamp_layoutTableAccessor loginStampTA;

    LoginStampData data_;
    
    monsterIcon monIcon;
    #endregion

    /// <summary>
    /// アイテムリスト
    /// </summary>
    List<LoginStampItem> items_;

    /// <summary>
    /// アイテムの説明テキストすでにデコードされているのでよろ
    /// </summary>
    Queue<string> msgIdList_;


    /// <summary>
    /// 本日のキー
    /// </summary>
	string todayKey_;

    public void setup(LoginStampData data)
    {
        ((UnityEngine.Component)mask_).gameObject.SetActive(false);
        prize_.SetActive(false);
        data_ = data;
        // today_ is the slot within the week, so stampCount 9 gives (9-1)%7 = 1, the second slot.
        today_ = (data_.stampCount - 1) % 7;
        window_.SetActive(false);

        ((UnityEngine.Component)talkingChr_).gameObject.SetActive(false);
        loginStampTA = Singleton<Login_stamp_layoutTableAccessor>.Instance;

		HudRoot hud = ServiceLocator<HudRoot>.Instance;
		
		// dy is how far the screen's half height exceeds the base half height, and the character's
		// local y is lowered by that amount.
		float dy = hud.ScreenHeightHalf - (Configs.baseScreenHeight_g / 2.0f);
		
		((UnityEngine.Component)talkingChr_).gameObject.transform.localPosition -= new Vector3( 0, dy, 0.0f );
        mesTA = Singleton<MessageTableAccessor>.Instance;

        title_.Text = mesTA.getMessage("HeaderMsg_071");



        // today_ is already below 7 here, so the week is taken from stampCount itself.
        int start = (data_.stampCount - 1) / 7;

        HashAccessor SheetAccessor = new HashAccessor(data_.rewards);



        items_ = new List<LoginStampItem>();
        GameObject itemObj = SceneResources.load<GameObject>("globalAssets.unity3d", "loginStampItem");

        for (int i = 0; i < itemsPos_.Length; i++ )
        {

            // Slot i reads day(i+1+7*start), so stampCount 9 gives start 1 and slot 0 reads day8.
            string key = @"day" + (i + 1 + start * 7);
            Hashtable hash = SheetAccessor.getHash(key);
            HashAccessor ha = new HashAccessor(hash);

            RewardItem rewardItem = new RewardItem( ha.getString( "item_id" ), ha.getInt( "amount" ), 0 );
            GameObject obj =  GameObject.Instantiate(itemObj);
            obj.transform.parent = itemsPos_[ i ];
            obj.transform.localPosition = Vector3.zero;
            
            LoginStampItem item = obj.GetComponent<LoginStampItem>();
            // The last argument is true only for slots before today_. Today's own slot gets false
            // and is animated later by startAnim.
            item.setup( i + 1, ha.getString( "anniversary" ), rewardItem, i < today_ );


            items_.Add( item );
        }

		todayKey_ = getKey( data );
        msgIdList_ = getItemMes();

        // pikon_ is the prize's bgTransparent child that Update spins.
        pikon_ = this.prize_.transform.FindChild("bgTransparent").gameObject;

        StartCoroutine("startAnim");
    }

    /// <summary>
    /// 次のメッセージに行く
    /// </summary>
    public bool toNextMessage()
    {
        // Returns false when no lines remain, which LoginStampMain takes as the signal to close.
        if( msgIdList_.Count == 0 )
        {
            return false;
        }

        string msg = msgIdList_.Dequeue();
        messageText_.Text = msg;

        return true;
    }

    /// <summary>
    /// 本日のキーを取得する
    /// </summary>
	private string getKey( LoginStampData data )
	{
		Login_stamp_layoutTableAccessor ta = Singleton<Login_stamp_layoutTableAccessor>.Instance;

		string retKey = string.Empty;

		foreach( string key in ta.Keys )
		{
			// Picks the first layout key whose type and day both match. With no match, the key
			// stays empty.
			if( ta.getType( key ) == data.type && ta.getDay( key ) == data.stampCount )
			{
                retKey = key;
				break;
			}
		}

		return retKey;
	}

	/// <summary>
    /// 本日のメッセージを取得する
    /// </summary>
    /// <returns></returns>
    private Queue<string> getItemMes()
    {
        HashAccessor SheetAccessor = new HashAccessor(data_.rewards);

		// The message uses today's reward and, for layouts marked as next-day, tomorrow's item
		// name. Past the last day in the sheet, tomorrow falls back to day1.
		string dayKey = "day" + data_.stampCount;
        string nextdayKey = "day" + (data_.stampCount + 1);

        Hashtable Hash = SheetAccessor.getHash(dayKey);

        Hashtable moreHash = null;

        if( SheetAccessor.hasKey( nextdayKey ) )
        {
            moreHash = SheetAccessor.getHash( nextdayKey );
        }
        else
        {
            moreHash = SheetAccessor.getHash( "day1" );
        }

        HashAccessor ha = new HashAccessor(Hash);
        HashAccessor moreha = new HashAccessor(moreHash);

        RewardItem rewardItem = new RewardItem(ha.getString("item_id"), ha.getInt("amount"), 0);
        RewardItem rewardItem2 = new RewardItem(moreha.getString("item_id"), moreha.getInt("amount"), 0);

        string msg = mesTA.getMessage( loginStampTA.getMessageId( todayKey_ ) );

        string finalMes = string.Empty;
		if( loginStampTA.getIsNextDayReward( todayKey_ ) )
        {
            finalMes = StringUtil.format( msg, rewardItem.Name, StringUtil.ToSeparatorString(rewardItem.Amount) , rewardItem2.Name );
        }
        else
        {
            finalMes = StringUtil.format( msg, rewardItem.Name, StringUtil.ToSeparatorString(rewardItem.Amount)  );
        }


		// The formatted text is split at </br> followed by a newline or carriage return, dropping
		// empty pieces, so each piece becomes one queued message page.
		string[] changeLine = { @"</br>" + "\n", @"</br>" + "\r" };
		string[] messages = finalMes.Split( changeLine, System.StringSplitOptions.RemoveEmptyEntries );

        Queue<string> ret = new Queue<string>( messages );

        return ret;
    }

    IEnumerator startAnim()
    {


        
        // Half a second passes before today's item animates, and another half second before the
        // window and character appear. The item's animation end shows the first message.
        yield return new WaitForSeconds(0.5f);

        items_[today_].AnimEndCallback = () =>
        {
            toNextMessage();
        };
        items_[today_].startAnim();

        yield return new WaitForSeconds(0.5f);
        ((UnityEngine.Component)mask_).gameObject.SetActive(true);
        window_.SetActive(true);
        prize_.SetActive(true);

        ((UnityEngine.Component)talkingChr_).gameObject.SetActive(true);
        talkingChr_.setup();

		playTalker( todayKey_ );


        // Characters 4-5 of the item id pick the icon. Anything but 01 uses an item sprite, while
        // 01 uses a pooled monster icon whose monster id is the item's texture id.
        if (items_[today_].ItemId.Substring(4, 2) != "01" )
        {
            GameObject utilGo =  GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));


            utilGo.transform.parent = prize_.transform;
            utilGo.transform.localPosition = Vector3.forward * -6.0f;
            utilGo.GetComponent<itemObject>().setSprite(items_[today_].TexId, -1, -1);
        }
        else
        {
            monIcon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();

            summonMonsterStatus status = new summonMonsterStatus();
            //! モンスターのIDを書き換え
            status.MonsterId = items_[today_].TexId;

            // オプション引数を設定
            monsterIcon.SetupOptionData setupOpData = new monsterIcon.SetupOptionData();
            setupOpData.unitSignageName = "X";

            // アイコンのセットアップ処理
            monIcon.setup(status, setupOpData );

            monIcon.SetActiveStatusText(false);

            // アイコンオブジェクトの設定
            GameObject iconObjInst = monIcon.gameObject;
            iconObjInst.transform.parent = prize_.transform;
            iconObjInst.transform.localPosition = Vector3.forward * -6.0f;
            iconObjInst.transform.localScale = iconScale;
        }


    }

	private void playTalker( string key )
	{
		TalkingCharacterController.MecanimCommandValue valMout = new TalkingCharacterController.MecanimCommandValue();


		// The table's eye, mouth and face ids feed the talker, and the voice for the same key
		// plays alongside.
		int animEyeId = (int)loginStampTA.getEyeAnimId( key );
		int animFaceId = (int)loginStampTA.getMouthAnimId( key );
		int exFaceId = (int)loginStampTA.getFaceAnimId( key );

		string voice = loginStampTA.getVoiceId( key );

		valMout.setAnimeIds( 1, animEyeId, animFaceId, 1, exFaceId );
		ServiceLocator<SoundPlayer>.Instance.voicePlay( voice );
		talkingChr_.playAnime( 1, valMout );
	}

    static Vector3 iconScale = new Vector3(1.0f, 1.0f, 1.0f);
    void Update()
    {

        if (null != pikon_)
        {
            // Spins pikon_ around its own position at 90 degrees per second about this window's
            // forward axis.
            pikon_.transform.RotateAround(pikon_.transform.position, transform.forward, Time.deltaTime * 90.0f);
        }
    }

    public void lookStamp(LoginStampData data)
    {
        data_ = data;
       
        // Unlike setup, today_ here is the absolute index, and stampCount 0 wraps to 6. The week
        // comes from today_/7, so stampCount 10 gives today_ 9, week 1, and marks slots 0 through
        // 9%7=2.
        today_ = data_.stampCount - 1;
        if(0 > today_)
        {
            today_ = 6;
        }

        int start = today_ / 7;

        HashAccessor SheetAccessor = new HashAccessor(data_.rewards);



        items_ = new List<LoginStampItem>();
        GameObject itemObj = SceneResources.load<GameObject>("globalAssets.unity3d", "loginStampItem");

        for (int i = 0; i < itemsPos_.Length; i++)
        {

            string key = @"day" + (i + 1 + start * 7);
            Hashtable hash = SheetAccessor.getHash(key);
            HashAccessor ha = new HashAccessor(hash);

            RewardItem rewardItem = new RewardItem(ha.getString("item_id"), ha.getInt("amount"), 0);
            GameObject obj = GameObject.Instantiate(itemObj);
            obj.transform.parent = itemsPos_[i];
            obj.transform.localPosition = Vector3.zero;

            LoginStampItem item = obj.GetComponent<LoginStampItem>();
            // Uses <=, so today's slot is included among the marked slots.
            item.setup(i + 1, ha.getString("anniversary"), rewardItem, i <= today_ % 7);


            items_.Add(item);
        }
    }



    public void clear()
    {
        // Clears every item, then stops all voices, including any started by playTalker.
        int cnt = items_.Count;
        for (int i = 0; i < cnt; i++)
        {
            items_[i].clear();
        }

        ServiceLocator<SoundPlayer>.Instance.voiceStopAll();
    }
}
