/*
 * Holds one deck tab's id and exposes its background sprite plus its name TextMesh's text and
 * color. The sibling UIPanelTab is cached in Awake, so Tab stays null until then.
 */
using UnityEngine;

public class DeckTab : MonoBehaviour
{
    public int DeckId { get; set; }
    public UIPanelTab Tab { get; private set; }

    [SerializeField]
    PackedSprite bg_;
    public PackedSprite Bg { get { return bg_; } }

    [SerializeField]
    TextMesh name_;
    public string Name
    {
        get
        {
            return name_.text;
        }
        set
        {
            name_.text = value;
        }
    }

    public Color TextColor
    {
        set
        {
            name_.color = value;
        }
    }

    void Awake()
    {
        Tab = gameObject.GetComponent<UIPanelTab>();
    }

	void Update () {
	}
}
