/*
 * Shows a hero's model in front of the main view, with a full-screen pane and a back button that
 * also answers the Android back key.
 */
using System;
using UnityEngine;

public class HeroUnitView : MonoBehaviour
{
	private const float addBgHeight = 64f;

	[SerializeField]
	private HeroModelViewObject viewObject_;

	[SerializeField]
	private UIButton backButton_;

	[SerializeField]
	private BTButton pane_;

	[SerializeField]
	private Camera modelCamera_;

	private Action backCallback_;

	private void Start()
	{
		// The pane collider covers the whole screen, and the model camera renders after the main
		// camera with the same orthographic size.
		HudRoot instance = ServiceLocator<HudRoot>.Instance;
		((BoxCollider)this.pane_.GetComponent<Collider>()).size = new Vector3(instance.ScreenWidthHalf * 2f, instance.ScreenHeightHalf * 2f, 0f);
		this.pane_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_RotateModel");
		this.modelCamera_.depth = Camera.main.depth + 1f;
		this.modelCamera_.orthographicSize = Camera.main.orthographicSize;
	}

	public void setHeroModel(DragonDataContainer.Data data, Action callback)
	{
		this.viewObject_.setHeroModel(data.id_);
		AvatarBuilder component = (this.viewObject_.ModelObject != null) ? this.viewObject_.ModelObject.GetComponent<AvatarBuilder>() : null;
		if (component != null)
		{
			if (data.avatarEquipHash_ != null)
			{
				component.setAvatarEquipment(data.avatarEquipHash_, true);
			}
			else
			{
				// Without saved avatar equipment, four fixed default ids are applied.
				component.setAvatarEquipment(new string[]
				{
					"100",
					"200",
					"300",
					"400"
				}, true);
			}
		}
		// The back action id is captured by the closure and assigned at the end, so when the
		// callback runs it pops the entry pushed below; the button and the back key share this
		// same combined callback.
		int androidBackKeyActionId = 0;
		this.backCallback_ = callback;
		this.backCallback_ = (Action)Delegate.Combine(this.backCallback_, new Action(delegate
		{
			HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId);
		}));
		this.backButton_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (this.backCallback_ != null)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
				this.backCallback_();
			}
		});
		androidBackKeyActionId = HudMain.Instance.pushAndroidBackKeyAction(this.backCallback_);
	}
}
