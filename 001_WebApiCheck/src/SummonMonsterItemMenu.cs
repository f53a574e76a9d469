/*
 * Shows a pop-up balloon with a summoned monster's stats next to a tapped scroll item. The public
 * open picks one of six nozzle positions for the balloon's pointer from the item's side of the
 * screen and its row in the scroll container. The private open then mirrors the background,
 * offsets the balloon and scales it in, moves the arrow, stretches a full-screen collider behind
 * it and fills the text fields from the status. setButton sets the action button and its callback,
 * while close, pressOutMenu and pressButton shrink the balloon, and pressOutMenu also runs the
 * tap-out callback. isOpen_ is set by open and cleared by close.
 */
using System;
using UnityEngine;

public class SummonMonsterItemMenu : MonoBehaviour
{
	/// <summary>
	/// The first three values are left-side nozzles and the last three are right-side; the private
	/// open relies on this order when it tests nozzlePos &lt;= LowerLeft.
	/// </summary>
	public enum BallonNozzle
	{
		UpperLeft		,
		CenterLeft		,
		LowerLeft		,
		UpperRight		,
		CenterRight		,
		LowerRight		,
	}
	
    private const float offsetDistance_ = 32f;
    private const float scaleTime_      = 0.2f;
    
    /// <summary>
    /// Offsets from the item to the balloon: x is the horizontal distance, y is the vertical shift
    /// for upper and lower nozzles, and z moves the balloon along Vector3.back.
    /// </summary>
    private const float balloneAddDistance_x = 167;
    private const float balloneAddDistance_y = 64;
    private const float balloneAddDistance_z = 526;
    
    [SerializeField] private SpriteText      level_;
    [SerializeField] private SpriteText      unit_;
    [SerializeField] private SpriteText      elemental_;
    [SerializeField] private SpriteText      cost_;
    [SerializeField] private SpriteText      skill_;
    [SerializeField] private SpriteText      atkType_;
    [SerializeField] private SpriteText      target_;
    [SerializeField] private SpriteText      favorite_;
    
    [SerializeField] private SpriteText      levelTitle_;
    [SerializeField] private SpriteText      unitTitle_;
    [SerializeField] private SpriteText      elementalTitle_;
    [SerializeField] private SpriteText      costTitle_;
    [SerializeField] private SpriteText      skillTitle_;
    [SerializeField] private SpriteText      atkTypeTitle_;
    [SerializeField] private SpriteText      targetTitle_;
    [SerializeField] private SpriteText      favoriteTitle_;
    
    [SerializeField] private SpriteText      name_;
    
    [SerializeField] private UIButton        button_;
    [SerializeField] private GameObject      bg_;
    [SerializeField] private PackedSprite      allowSprite_;
    /// <summary>
    /// Full-screen button placed behind the balloon while it is open; close moves it back to its
    /// local origin.
    /// </summary>
    [SerializeField] private UIButton        outerCollider_ = null;

    [SerializeField] private GameObject arrow_;
    [SerializeField] private GameObject arrowPos_;

    public System.Action TapOutClosedCallback
    {
        set { closeCallback_ = value; }
    }
    /// <summary>
    /// Action run by pressButton and set through setButton; it may be null.
    /// </summary>
    private System.Action callback_;
    private System.Action closeCallback_;
    private bool          isOpen_ = false;

    public bool IsOpen
    {
        get { return isOpen_; }
    }

    /// <summary>
    /// Fills the fixed title labels from the message table once; the value fields are filled on
    /// each open call.
    /// </summary>
    void Start()
    {
        var message = Singleton<MessageTableAccessor>.Instance;

        levelTitle_.Text       = message.getMessage("SystemMsg_Level");//"レベル";
        unitTitle_.Text        = message.getMessage("SystemMsg_Unit");//"種類:";
        costTitle_.Text        = message.getMessage("SystemMsg_Cost");//"コスト";
        elementalTitle_.Text   = message.getMessage("SystemMsg_ElementType");//"属性";
        atkTypeTitle_.Text     = message.getMessage("SystemMsg_AttackType");//"攻撃タイプ";
        skillTitle_.Text       = message.getMessage("SystemMsg_Skill");//"スキル";
        targetTitle_.Text      = message.getMessage("SystemMsg_AttackTarget");//"対象";
        favoriteTitle_.Text    = message.getMessage("SystemMsg_TargetType");//"狙われやすい";
    }
    
    public void open(SummonMonsterScrollItem item, summonMonsterStatus status)
    {
    	// The item's world position is compared with the main camera's x to tell whether the item
    	// sits on the left half of the view.
    	var localScale = item.transform.position;
    	var isLeft = localScale.x < Camera.main.transform.position.x ;
    	BallonNozzle nozzle;
    	
    	var container = item.transform.parent.GetComponent<SummonMonsterScrollContainer>();
    	// Without a scroll container parent the balloon points from the centre; otherwise an item
    	// whose local y is above -DistanceH gets an upper nozzle and any other item gets a lower
    	// one.
    	if (container == null)
    	{
    		nozzle = isLeft ? BallonNozzle.CenterLeft : BallonNozzle.CenterRight;
    	}
		else if(isLeft)
		{

			var localPosition = item.transform.localPosition;
			nozzle = (localPosition.y > -container.DistanceH) ? BallonNozzle.UpperLeft : BallonNozzle.LowerLeft;
		}
		else
		{
			nozzle =( item.transform.localPosition.y > -container.DistanceH) ? BallonNozzle.UpperRight : BallonNozzle.LowerRight;
		}
        open(nozzle, item.transform.position, status);
    }

    // 位置,状態指定してメニューを開く
    private void open(BallonNozzle nozzlePos, Vector3 position, summonMonsterStatus status)
    {
		// isLeft means the nozzle is on the balloon's left, so the balloon is placed to the right
		// of the item; right nozzles mirror the background with a 180 degree Y rotation.
		bool isLeft = true;
		
        isOpen_ = true;
        if (nozzlePos <= BallonNozzle.LowerLeft)
        {
	        bg_.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else
        {
	        bg_.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
	        isLeft = false;
        }


		
		// This value is applied along Vector3.up: -64 for upper nozzles, +64 for lower ones and 0
		// for centre.
		float distance_z = 0f;
		if (nozzlePos == BallonNozzle.UpperLeft || nozzlePos == BallonNozzle.UpperRight)
		{
			distance_z = -balloneAddDistance_y;
		}
		else if(nozzlePos == BallonNozzle.LowerLeft || nozzlePos == BallonNozzle.LowerRight)
		{
			distance_z = balloneAddDistance_y;
		}
		
		// For example UpperLeft adds (167, -64, -526) to the item's position, and LowerRight adds
		// (-167, 64, -526).
		var adjustPos = Vector3.back * balloneAddDistance_z + (isLeft ? Vector3.right : Vector3.left) * balloneAddDistance_x + Vector3.up * distance_z;

        // Scale starts at zero so the 0.2 second bounce tween grows the balloon from nothing each
        // time it opens.
        transform.localScale = Vector3.zero;
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one, "time", scaleTime_, "easetype", "easeOutBounce"));

        var message = Singleton<MessageTableAccessor>.Instance;

        gameObject.SetActive(true);
        transform.position = position + adjustPos;
	    
	    var arrowGameObject = arrow_;
	    Vector3 pos ;
	    // The arrow's local y and z come from the child of arrowPos_ named upper, center or lower
	    // that matches the nozzle, while the arrow's current x is kept.
	    switch(nozzlePos)
 		{
 			case BallonNozzle.UpperLeft:
 			case BallonNozzle.UpperRight:
 				pos = arrowPos_.transform.FindChild("upper").gameObject.transform.localPosition;
 				break;
 			case BallonNozzle.CenterLeft:
 			case BallonNozzle.CenterRight:
   				pos = arrowPos_.transform.FindChild("center").gameObject.transform.localPosition;
 				break;
 			case BallonNozzle.LowerLeft:
  			case BallonNozzle.LowerRight:
 				pos = arrowPos_.transform.FindChild("lower").gameObject.transform.localPosition;
 				break;
 			default:
	 			pos = arrowGameObject.transform.localPosition;
 				break;
 			
 		}
 		pos.x = arrowGameObject.transform.localPosition.x;
 		// For right nozzles the arrow's z is negated to match the mirrored background.
 		if (!isLeft)
		{
			pos.z = pos.z * -1;
	        
		}
 		arrowGameObject.transform.localPosition = pos;
 		
		// 枚数の問題できれいにピクセルが並んでいないので，調整させる．
	    var modifyPos = transform.position;
	    modifyPos.x = Mathf.Round(modifyPos.x);
	    transform.position = modifyPos;
	    
	    // 表示オブジェクトから見て，後ろ側500ユニットに
	    modifyPos += Vector3.forward * 500f;
    	// The collider is centred on the camera in x and y and sits 500 units further forward than
    	// the balloon; its offset from the balloon's position becomes its local position.
    	modifyPos.Set(Camera.main.transform.position.x, Camera.main.transform.position.y, modifyPos.z);
        outerCollider_.transform.localPosition = modifyPos - transform.position;
        
        // The box is sized to the full screen from the HUD half-extents.
        var hudRoot = ServiceLocator<HudRoot>.Instance;
        ((BoxCollider)outerCollider_.transform.GetComponent<Collider>()).size = new Vector3(hudRoot.ScreenWidthHalf * 2f, hudRoot.ScreenHeightHalf * 2f, 1);
        // サーバーデータが未取得ならブランク画面表示
        if (status == null)
        {
            // With no status the name is blanked and the values show dashes; the arrow, position
            // and collider are already set, so the empty balloon still opens.
            name_.Text         = string.Empty;
            level_.Text        = "---";
            atkType_.Text      = "---";
            target_.Text       = "---";
            unit_.Text         = "---";
            elemental_.Text    = "---";
            cost_.Text         = "---";
            skill_.Text        = "---";
            favorite_.Text     = "---";
            
            return;
        }
        
        //レベル
        level_.Text = status.Level.ToString();

        // Text for attack type, target range, unit type and preferred target comes from the
        // container built from the status.
        MonsterBaseStatusContainer statusContainer = MonsterBaseStatusContainer.createMonsterStatusTextContainer(status);

        atkType_.Text    = statusContainer.atkType_;
        target_.Text     = statusContainer.targetRange_;
        unit_.Text       = statusContainer.unit_;
        favorite_.Text   = statusContainer.targetType2_;

        //属性(属性は0番目だけを表示)
		var attribute = MonsterBaseStatusContainer.getElementSpriteNameContainer(status.types[0]);
        // When no sprite-name entry exists for the first element type, the element text is left
        // empty.
        if (attribute != null)
        {
            elemental_.Text = attribute.elementNameText_;
        }
        else
        {
            elemental_.Text = string.Empty;
        }

	    cost_.Text = status.CostPvp.ToString();

        //スキル
        if (status.Skills != null)
        {
	        // Only the first skill is shown; a skill id of zero or below shows the no-skill
	        // message.
	        var skill = status.Skills[0];
	        if (skill.skillId__ <= 0)
	        {
	            skill_.Text = message.getMessage("SystemMsg_NonSkill");//"なし";
	        }
	        else 
	        {
		    	var skillTable = Singleton<SkillTableAccessor>.Instance;
				// The numeric skill id becomes a string id through StringSaver, and the skill
				// table turns that into a message key; a null or empty key also shows the no-skill
				// message.
				var stringId = Singleton<StringSaver>.Instance.find(skill.skillId__);
				var nameId   = skillTable.getNameId(stringId);
				if(nameId == null || nameId.Length == 0)
				{
					skill_.Text = message.getMessage("SystemMsg_NonSkill");//"なし";
					
				}
				else
				{
					skill_.Text = message.getMessage(skillTable.getNameId(stringId));
				}
	        }
        }


        // The monster name comes from the message key that the monster table gives for MonsterId.
        name_.Text = message.getMessage(Singleton<MonsterTableAccessor>.Instance.getNameId(status.MonsterId));
    }
    
    /// <summary>
    /// With enable false the text and callback are still stored; calling without a callback clears
    /// any earlier one.
    /// </summary>
    public void setButton(bool enable, string str = "", System.Action callback = null)
    {
		button_.Text = str;
		button_.gameObject.SetActive(enable);
		callback_ = callback;

    }

	/// <summary>
	/// Only shrinks the balloon and returns the collider to its local origin; the GameObject stays
	/// active at zero scale.
	/// </summary>
	public void close()
	{
		isOpen_ = false;
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.zero, "time", scaleTime_, "easetype", "easeOutBounce"));
        outerCollider_.transform.localPosition = Vector3.zero;
	}

    /// <summary>
    /// Closes first, then runs the tap-out callback if one was set through TapOutClosedCallback.
    /// </summary>
    void pressOutMenu()
    {
    	close();
    	if(closeCallback_ != null)
    	{
    		closeCallback_();
    	}
    }

    /// <summary>
    /// Plays the button sound, runs the button callback, then shrinks the balloon with the same
    /// tween as close, leaving isOpen_ and the collider as they are.
    /// </summary>
    void pressButton()
    {
	    ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	    
		if(callback_ != null)
		{
			callback_();
		}

		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.zero, "time", scaleTime_, "easetype", "easeOutBounce"));
    }
}
