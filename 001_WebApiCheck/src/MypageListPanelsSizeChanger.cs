// Fits the scroll lists of the my-page panels (mail box, inbox) to the screen height, leaving the panel's top and bottom bars.
using UnityEngine;

public class MypageListPanelsSizeChanger : MonoBehaviour
{
	[SerializeField] private UIScrollList[] lists_ = new UIScrollList[0];
	// Heights of the bars above and below the lists.
	[SerializeField] private float topMargin_;
	[SerializeField] private float bottomMargin_;

	public void setScrollArea()
	{
		float height = ServiceLocator<HudRoot>.Instance.ScreenHeightHalf * 2f - topMargin_ - bottomMargin_;
		for (int i = 0; i < lists_.Length; ++i)
		{
			lists_[i].viewableArea = new Vector2(lists_[i].viewableArea.x, height);
			lists_[i].RepositionItems();
		}
	}
}
