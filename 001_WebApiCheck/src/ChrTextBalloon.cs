/*
 * Sets up a speech balloon whose background grows with its text and whose tail arrow points left,
 * right or is hidden, depending on the anchor. setup() sets the text first, measures its rendered
 * width, sizes the background from it, then positions the background and text for the anchor and
 * plays the open animation once.
 */
using UnityEngine;

public class ChrTextBalloon : TextBalloon
{
    [SerializeField]
    private PackedSprite arrow_;
    /// <summary>
    /// Padding added to the text width, the smallest background width, and the background's x
    /// offset used for the bottom anchors.
    /// </summary>
    private readonly float blankSpace_ = 100f;
    private readonly float minBgWidth_ = 400f;
    private float bgPosX_ = 54f;

    public override void setup(string text, int characterSize, Anchor anchor)
    {
        bool isSetArrowValid = false;
        float arrowScaleX = 0f;
        float bgPosX = 0f;
        float textPosX = 0f;
        SpriteRoot.ANCHOR_METHOD anchorMethod = SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;

        // A characterSize of 0 or less falls back to the default size, 12 in this class.
        int chSize = this.getDefaultCharactorSize();
        if (0 < characterSize)
        {
            chSize = characterSize;
        }

        text_.anchor = TextAnchor.MiddleCenter;
        text_.characterSize = chSize;
        text_.text = text;

        // The width comes from the renderer bounds, so it reflects the text set just above.
        float textWidth = text_.GetComponent<Renderer>().bounds.size.x;
        // Example: a text width of 250 gives max(350, 400) = 400, and a width of 350 gives 450.
        float bgWidth = Mathf.Max(textWidth + blankSpace_, minBgWidth_);
        bg_.SetSize(bgWidth, bg_.height);
        bg_.CalcSize();

        switch (anchor)
        {
            case Anchor.Center:
                isSetArrowValid = false;
                arrowScaleX = 1f;
                bgPosX = 0f;
                textPosX = 0f;
                anchorMethod = SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;
                break;
            case Anchor.BottomLeft:
                isSetArrowValid = true;
                arrowScaleX = 1f;
                bgPosX = this.bgPosX_;
                // With a bottom-left anchor the background starts at x 54, so the text is centered
                // over it at 54 + bgWidth/2; a width of 400 puts it at 254.
                textPosX = this.bgPosX_ + bgWidth / 2f;
                anchorMethod = SpriteRoot.ANCHOR_METHOD.BOTTOM_LEFT;
                break;
            case Anchor.BottomRight:
                isSetArrowValid = true;
                // The bottom-right case mirrors bottom-left: negative x positions and the arrow
                // flipped by a -1 x scale.
                arrowScaleX = -1f;
                bgPosX = -this.bgPosX_;
                textPosX = -(this.bgPosX_ + bgWidth / 2f);
                anchorMethod = SpriteRoot.ANCHOR_METHOD.BOTTOM_RIGHT;
                break;
        }

        // Anchor values without a case keep the initial values: arrow hidden, both x positions 0
        // and a middle-center anchor.
        arrow_.gameObject.SetActive(isSetArrowValid);
        arrow_.transform.localScale = new Vector3(arrowScaleX, 1f, 1f);

        Vector3 bgPos = bg_.transform.localPosition;
        Vector3 textPos = text_.transform.localPosition;
        bg_.transform.localPosition = new Vector3(bgPosX, bgPos.y, bgPos.z);
        text_.transform.localPosition = new Vector3(textPosX, textPos.y, textPos.z);
        bg_.SetAnchor(anchorMethod);

        // The open animation plays, and wrap mode Once stops it after a single pass.
        this.gameObject.GetComponent<Animation>().Play();

        gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
    }

    protected override string getEndAnimName()
    {
        return "chrTextBalloonClose";
    }

    protected override int getDefaultCharactorSize()
    {
        // Used by setup() when no positive character size is passed.
        return 12;
    }
}
