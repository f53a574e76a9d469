/*
 * Two-state button made of separate on and off buttons that share one label. bswOn shows exactly
 * one of them. setup labels both and shows the off button without changing the stored flag.
 */
using UnityEngine;

public class commonWindow_ContentButtonSelectPrefabButton : MonoBehaviour
{
	[SerializeField]
	SpriteText onText_;
	[SerializeField]
	SpriteText offText_;
	[SerializeField]
	UIButton on_;
	[SerializeField]
	UIButton off_;
	bool bswOn_ = false;

	//属性
	public UIButton	On{
		get{
			return on_;
		}
	}
	
	//属性
	public UIButton	Off{
		get{
			return off_;
		}
	}

	public bool bswOn{
		get{ return bswOn_; }
		set{
			bswOn_ = value; 
			on_.gameObject.SetActive (bswOn_);
			off_.gameObject.SetActive (!bswOn_);
		}
	}

	public void setup (string a)
	{
		//初期化処理
		on_.gameObject.SetActive (false);
		off_.gameObject.SetActive (true);

		onText_.Text = a;
		offText_.Text = a;
	}
}
