// The battery indicator of the side grand menu, refreshed each time the menu opens. Nothing in this program reports a battery level (a desktop run has none), so it stays hidden until a level is known.
using UnityEngine;

public class PoliticHudSideGrandMenuGenericBattery : MonoBehaviour
{
	[SerializeField] private GameObject levelRoot_;
	[SerializeField] private SpriteText levelText_;

	// Battery level in percent, or -1 while unknown.
	private int level_ = -1;

	public void setup()
	{
		bool known = 0 <= level_;
		levelRoot_.SetActive(known);
		levelText_.Text = known ? level_.ToString() + "%" : string.Empty;
	}
}
