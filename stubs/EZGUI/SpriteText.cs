// Stand-in for the GUI plug-in: a text label. Text, colour, anchor, alignment, size and the hidden
// flag are kept; widths are measured from the character size; drawing does nothing. Its mesh is drawn by the renderer
// on its object, which callers read (the header title's bounds).
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class SpriteText : MonoBehaviour
{
    public enum Anchor_Pos { Upper_Left, Upper_Center, Upper_Right, Middle_Left, Middle_Center, Middle_Right, Lower_Left, Lower_Center, Lower_Right,
        Left = Middle_Left }
    public enum Alignment_Type { Left, Center, Right }

    public string text = "";
    public Color color = Color.white;
    public Anchor_Pos anchor = Anchor_Pos.Upper_Left;
    public Alignment_Type alignment = Alignment_Type.Left;
    public float characterSize = 1f;
    public float lineSpacing = 1.1f;
    public float maxWidth;

    protected bool m_hidden;

    public string Text
    {
        get { return text; }
        set { text = value == null ? "" : value; }
    }

    public Color Color
    {
        get { return color; }
        set { color = value; }
    }

    public void SetColor(Color c)
    {
        color = c;
    }

    public Anchor_Pos Anchor
    {
        get { return anchor; }
        set { anchor = value; }
    }

    public void SetAnchor(Anchor_Pos a)
    {
        anchor = a;
    }

    public void SetAlignment(Alignment_Type a)
    {
        alignment = a;
    }

    /// <summary>Characters reserved for the text; the stand-in needs no buffer.</summary>
    public void allocText()
    {
    }

    /// <summary>Sets the text without a layout pass.</summary>
    public void SetText_light(string str)
    {
        Text = str;
    }

    public void SetColor_light(Color c)
    {
        color = c;
    }

    /// <summary>Clipping only affects drawing, which the stand-in does not do.</summary>
    public void Unclip()
    {
    }

    public void CalcSize()
    {
    }

    public void Hide(bool tf)
    {
        m_hidden = tf;
    }

    public bool IsHidden()
    {
        return m_hidden;
    }

    /// <summary>Width of a string at this size: half the character size for narrow (ASCII) characters, the full size for wide ones; the widest line counts.</summary>
    public float GetWidth(string str)
    {
        if (string.IsNullOrEmpty(str))
            return 0f;
        float widest = 0f, line = 0f;
        foreach (char c in str)
        {
            if (c == '\n')
            {
                line = 0f;
                continue;
            }
            line += (c < 0x80 ? 0.5f : 1f) * characterSize;
            if (line > widest)
                widest = line;
        }
        return (maxWidth > 0f && widest > maxWidth) ? maxWidth : widest;
    }

    public float TotalWidth
    {
        get { return GetWidth(text); }
    }

    private float TotalHeight
    {
        get
        {
            if (string.IsNullOrEmpty(text))
                return 0f;
            int lines = text.Split('\n').Length;
            return characterSize + (lines - 1) * characterSize * lineSpacing;
        }
    }

    /// <summary>Corners of the text block in local space (bottom-left, top-left, top-right, bottom-right), placed by the anchor.</summary>
    public Vector3[] GetVertices()
    {
        float w = TotalWidth, h = TotalHeight;
        float x = 0f, y = 0f;
        switch (anchor)
        {
            case Anchor_Pos.Upper_Center: case Anchor_Pos.Middle_Center: case Anchor_Pos.Lower_Center: x = -w * 0.5f; break;
            case Anchor_Pos.Upper_Right: case Anchor_Pos.Middle_Right: case Anchor_Pos.Lower_Right: x = -w; break;
        }
        switch (anchor)
        {
            case Anchor_Pos.Middle_Left: case Anchor_Pos.Middle_Center: case Anchor_Pos.Middle_Right: y = h * 0.5f; break;
            case Anchor_Pos.Lower_Left: case Anchor_Pos.Lower_Center: case Anchor_Pos.Lower_Right: y = h; break;
        }
        return new Vector3[] {
            new Vector3(x, y - h, 0f), new Vector3(x, y, 0f), new Vector3(x + w, y, 0f), new Vector3(x + w, y - h, 0f)
        };
    }
}
