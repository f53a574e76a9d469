/*
 * Fills a player panel with the player's name, level, crown value and a class emblem. init sets
 * all of them. The emblem is applied at once if the object is active; otherwise it is stored and
 * applied in OnEnable. A known class within range moves the crown icon and value to the new
 * positions; any other class hides the emblem and restores the default positions.
 */
using UnityEngine;

public class PoliticHudPlayerGauge : MonoBehaviour
{
	[SerializeField]
	TextMesh playerNameText_;
	[SerializeField]
	SpriteText levelValueText_;
	[SerializeField]
	SpriteText crownValueText_;
	[SerializeField]
	PvPClassEmblem crownClassTexture_;
	[SerializeField]
	Transform crownIcon_;

	int level_;
	int crown_;

	bool isUpdateClassIcon_;

	Vector3 iconDefaultPos  = new Vector3( -62.0f, -1f, -1f );
	Vector3 valueDefaultPos = new Vector3(   4.0f, -0.5f, -1f );
	
	Vector3 iconNewPos  = new Vector3( -26.0f, -1f, -1f );
	Vector3 valueNewPos = new Vector3(  23.0f, -0.5f, -1f );
	int maxClassNum = -1;
	int pvpClass_ = -1;

	public string Name { set{ playerNameText_.text = value; } }
	public int Exp { set{ Level = this.getLevel( value ); } }
	public int Level {
		get{ return level_; }
		set{
			level_ = value;
			this.levelValueText_.Text = StringUtil.format( Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_LevelValue" ), level_ );
		}
		}
	int Crown {
		get{ return level_; }
		set{
			crown_ = value;
			this.crownValueText_.Text = StringUtil.ToSeparatorString( crown_ );
		}
		}

	public void init( string name, int level, int crown, int pvpClass ) {
		this.Name = name;
		this.Level = level;
		this.Crown = crown;
		// The maximum class is read once and cached, with -1 meaning it has not been read yet.
		if( maxClassNum == -1 )
			maxClassNum = UserStatus.MaxClass();

		setClassTexture( pvpClass );
	}

	int getLevel( int exp )
	{
		User_levelupTableAccessor accessor = Singleton<User_levelupTableAccessor>.Instance;
		var level = 1;
		// Finds the first level whose total exp exceeds exp and returns the level below it. For
		// example, with totals 0, 100 and 250, exp 120 stops at level 3 and returns 2. If exp
		// passes every level, the loop ends one past the last key and returns the last level.
		for( ; accessor.ContainsKey( level.ToString() ); ++level )
		{
			var total = accessor.getTotal_exp( level.ToString() );
			if( exp < total )
			{
				break;
			}
		}

		return level - 1;
	}

	void setClassTexture( int pvpClass ) {
		// Changing the emblem while the object is inactive is deferred until OnEnable.
		if (this.gameObject.activeSelf) {
			setClassIcon( pvpClass );
		} else {
			pvpClass_ = pvpClass;
			isUpdateClassIcon_ = true;
		}
	}

	private void setClassIcon( int pvpClass ) {
		if ( !UserStatus.IsClassUnknown( pvpClass ) && pvpClass <= maxClassNum ) {
			crownClassTexture_.Setup( pvpClass ,PvPClassEmblem.Mode.Home );
			crownIcon_.localPosition = iconNewPos;
			this.crownValueText_.transform.localPosition = valueNewPos;
		}else{
			crownClassTexture_.Hide();
			crownIcon_.localPosition = iconDefaultPos;
			this.crownValueText_.transform.localPosition = valueDefaultPos;
		}
		isUpdateClassIcon_ = false;
	}

	void OnEnable()
	{
		if(isUpdateClassIcon_)
			setClassIcon( pvpClass_ );
	}
}
