/*
 * Fills a panel that shows a title, body text, and label/value pairs arranged in a left and a
 * right column, and can restyle one label as a highlighted rank entry. setup fills every pair from
 * one flat list of strings, while setLeftText and setRightText set a single pair and ignore
 * indices that are out of range. changeColorMyMiniRank moves a label's text out from under the
 * button, then shifts, re-anchors, widens and tints the button.
 */
using UnityEngine;

public class ProfilePointPanel : MonoBehaviour
{
    [SerializeField]
    private SpriteText titleText_;
    [SerializeField]
    private BTButton[] leftLabel_;
    [SerializeField]
    private SpriteText[] leftValue_;
    [SerializeField]
    private BTButton[] rightLabel_;
    [SerializeField]
    private SpriteText[] rightValue_;
    [SerializeField]
    private SpriteText text_;

    public void setLeftText(int index, string title, string body)
    {
        if (index < 0 || index >= leftLabel_.Length)
        {
            return;
        }

        leftLabel_[index].Text = title;
        leftValue_[index].Text = body;
    }

    public void setRightText(int index, string title, string body)
    {
        if (index < 0 || index >= rightLabel_.Length)
        {
            return;
        }

        rightLabel_[index].Text = title;
        rightValue_[index].Text = body;
    }

    public void setTitle(string title)
    {
        titleText_.Text = title;
    }

    public void setText(string text)
    {
        text_.Text = text;
    }

    /// <summary>
    /// The strings are read in pairs, all left rows first and then all right rows; with two rows on
    /// each side, eight strings are needed, array[0..1] go to left row 0 and array[4..5] to right
    /// row 0. The title and text are set before any check, so a bad count still updates them but
    /// leaves the rows unchanged.
    /// </summary>
    public void setup(string headerTitle, string text, params string[] array)
    {
        int index = 0;

        this.titleText_.Text = headerTitle;
        this.text_.Text = text;

        if (this.leftLabel_.Length != this.leftValue_.Length ||
            this.rightLabel_.Length != this.rightValue_.Length)
        {
            return;
        }
        else if (array.Length != (this.leftLabel_.Length + this.rightLabel_.Length) * 2)
        {
            return;
        }

        for (int i = 0; i < this.leftLabel_.Length; i++)
        {
            if (null == this.leftLabel_[i] ||
                null == this.leftValue_[i])
            {
                // A skipped row does not advance index, so its pair goes to the next row that is
                // present and the last pairs stay unused.
                continue;
            }
            this.leftLabel_[i].Text = array[index];
            this.leftValue_[i].Text = array[index + 1];
            index += 2;
            this.scalingText(this.leftLabel_[i]);
        }

        for (int i = 0; i < this.rightLabel_.Length; i++)
        {
            if (null == this.rightLabel_[i] ||
                null == this.rightValue_[i])
            {
                continue;
            }
            this.rightLabel_[i].Text = array[index];
            this.rightValue_[i].Text = array[index + 1];
            index += 2;
            this.scalingText(this.rightLabel_[i]);
        }
    }

    private void scalingText(UIButton button)
    {
        // Fits the label text to the button, using 16 as the size argument.
        localizeTextScale.Instance.scalingTextToButton(button, 16f);
    }

    public void setColorLeftMyMiniRank(int index)
    {
        if (index < 0 || index >= leftLabel_.Length)
        {
            return;
        }
        changeColorMyMiniRank(leftLabel_[index]);
    }

    public void setColorRightMyMiniRank(int index)
    {
        if (index < 0 || index >= rightLabel_.Length)
        {
            return;
        }
        changeColorMyMiniRank(rightLabel_[index]);
    }

    /// <summary>
    /// The SpriteText children move to the button's parent first, so they are not moved or resized
    /// along with the button.
    /// </summary>
    private void changeColorMyMiniRank(BTButton button)
    {
        var spriteTextList = button.transform.GetComponentsInChildren<SpriteText>();
        foreach (var spriteText in spriteTextList)
        {
            spriteText.transform.parent = button.transform.parent;
        }
        // The button moves left by half its width (a width of 200 moves it 100 units), then takes
        // a middle-left anchor and a fixed width of 264.
        button.transform.localPosition += (button.width / 2f) * Vector3.left;
        button.SetAnchor(SpriteRoot.ANCHOR_METHOD.MIDDLE_LEFT);
        button.SetSize(264, button.height);
        button.Color = new Color32(251, 198, 84, 255);
    }
}
