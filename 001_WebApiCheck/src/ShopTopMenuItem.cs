/*
 * A menu item that shows a title, a count text whose child BTButton is visible only when the text
 * is non-empty, and a badge that is hidden at start and shows a number when the count is nonzero.
 */
using UnityEngine;

public class ShopTopMenuItem : MultiMenuItem
{
	[SerializeField] private SpriteText titleText_;
	[SerializeField] private SpriteText monsterCountText_;
	[SerializeField] private GameObject newIconObj_;
	[SerializeField] private SpriteText newIconValue_;

	public string Title
	{
		get { return titleText_.Text; }
		set { titleText_.Text = value; }
	}

	public SpriteText spriteText { get { return titleText_; } }

	private void Awake()
	{
		// The badge stays hidden until setNewIcon receives a nonzero count.
		newIconObj_.SetActive(false);
	}

	public string MonsterCountText
	{
		set
		{
			monsterCountText_.Text = value;
			// An empty string hides the child BTButton, and a null value throws here.
			var visible = value.Length > 0;
			monsterCountText_.GetComponentInChildren<BTButton>().gameObject.SetActive(visible);
		}
	}

	public void setNewIcon(int count)
	{
		// Zero hides the badge, and any other count, negatives included, shows it with that
		// number; for example, 3 shows "3".
		if (count == 0) {
			newIconObj_.SetActive(false);
		} else {
			newIconObj_.SetActive(true);
			newIconValue_.Text = count.ToString();
		}
	}
}
