// Stand-in for the GUI plug-in: sprites. Size, colour, anchor, UVs, hidden/clipped flags and the
// current animation are kept; drawing does nothing.
using System.Collections.Generic;
using UnityEngine;

// A sprite is drawn by the renderer on its object, which callers read after adding the sprite.
[RequireComponent(typeof(MeshRenderer))]
public class SpriteRoot : MonoBehaviour
{
    public enum ANCHOR_METHOD { UPPER_LEFT, UPPER_CENTER, UPPER_RIGHT, MIDDLE_LEFT, MIDDLE_CENTER, MIDDLE_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT, TEXTURE_OFFSET }

    public float width;
    public float height;
    public ANCHOR_METHOD anchor = ANCHOR_METHOD.TEXTURE_OFFSET;
    public Color color = Color.white;
    public bool autoResize = true;
    public bool pixelPerfect;
    protected Vector2 pixelsPerUV;

    protected Rect uvRect = new Rect(0f, 0f, 1f, 1f);
    protected Material material_;
    protected bool m_hidden;
    protected bool m_clipped;
    protected Rect3D m_clippingRect;

    public virtual Color Color
    {
        get { return color; }
        set { SetColor(value); }
    }

    public virtual void SetColor(Color c)
    {
        color = c;
    }

    public ANCHOR_METHOD Anchor
    {
        get { return anchor; }
        set { SetAnchor(value); }
    }

    public void SetAnchor(ANCHOR_METHOD a)
    {
        anchor = a;
    }

    public virtual void SetSize(float w, float h)
    {
        width = w;
        height = h;
    }

    public void SetSize(Vector2 size)
    {
        SetSize(size.x, size.y);
    }

    /// <summary>With pixel-perfect sizing the size follows the UVs in pixels; otherwise the set size stays.</summary>
    public virtual void CalcSize()
    {
        if (pixelPerfect && pixelsPerUV.x > 0f && pixelsPerUV.y > 0f)
            SetSize(uvRect.width * pixelsPerUV.x, uvRect.height * pixelsPerUV.y);
    }

    public virtual void Hide(bool tf)
    {
        m_hidden = tf;
    }

    public bool IsHidden()
    {
        return m_hidden;
    }

    public virtual bool Clipped
    {
        get { return m_clipped; }
        set { m_clipped = value; }
    }

    public virtual Rect3D ClippingRect
    {
        get { return m_clippingRect; }
        set { m_clippingRect = value; m_clipped = true; }
    }

    public virtual void Unclip()
    {
        m_clipped = false;
    }

    public void SetUVs(Rect uv)
    {
        uvRect = uv;
        if (autoResize)
            CalcSize();
    }

    public Rect GetUVs()
    {
        return uvRect;
    }

    /// <summary>Pixel rectangle to UVs, using the texture size taken by SetPixelToUV.</summary>
    public void SetUVsFromPixelCoords(Rect pxCoords)
    {
        if (pixelsPerUV.x > 0f && pixelsPerUV.y > 0f)
            uvRect = new Rect(pxCoords.x / pixelsPerUV.x, 1f - (pxCoords.y / pixelsPerUV.y),
                              pxCoords.width / pixelsPerUV.x, pxCoords.height / pixelsPerUV.y);
        if (autoResize)
            SetSize(pxCoords.width, pxCoords.height);
    }

    public void SetPixelToUV(Texture tex)
    {
        if (tex != null)
            pixelsPerUV = new Vector2(tex.width, tex.height);
    }

    /// <summary>Pixel size of the image shown: the UVs times the texture size.</summary>
    public Vector2 ImageSize
    {
        get { return new Vector2(uvRect.width * pixelsPerUV.x, uvRect.height * pixelsPerUV.y); }
    }

    public void UpdateUVs()
    {
    }

    public virtual void SetMaterial(Material mat)
    {
        material_ = mat;
        if (mat != null)
            SetPixelToUV(mat.mainTexture);
    }

    /// <summary>The four corners in local space (bottom-left, top-left, top-right, bottom-right) from size and anchor.</summary>
    public Vector3[] GetVertices()
    {
        Vector2 off = AnchorOffset(anchor, width, height);
        return new Vector3[] {
            new Vector3(off.x, off.y - height, 0f),
            new Vector3(off.x, off.y, 0f),
            new Vector3(off.x + width, off.y, 0f),
            new Vector3(off.x + width, off.y - height, 0f)
        };
    }

    /// <summary>Top-left corner relative to the pivot for an anchor.</summary>
    internal static Vector2 AnchorOffset(ANCHOR_METHOD a, float w, float h)
    {
        float x = -w * 0.5f, y = h * 0.5f;
        switch (a)
        {
            case ANCHOR_METHOD.UPPER_LEFT: x = 0f; y = 0f; break;
            case ANCHOR_METHOD.UPPER_CENTER: y = 0f; break;
            case ANCHOR_METHOD.UPPER_RIGHT: x = -w; y = 0f; break;
            case ANCHOR_METHOD.MIDDLE_LEFT: x = 0f; break;
            case ANCHOR_METHOD.MIDDLE_RIGHT: x = -w; break;
            case ANCHOR_METHOD.BOTTOM_LEFT: x = 0f; y = h; break;
            case ANCHOR_METHOD.BOTTOM_CENTER: y = h; break;
            case ANCHOR_METHOD.BOTTOM_RIGHT: x = -w; y = h; break;
        }
        return new Vector2(x, y);
    }

    public void Delete()
    {
        material_ = null;
        m_hidden = true;
    }
}

/// <summary>A sprite that shows part of one texture.</summary>
public class SimpleSprite : SpriteRoot
{
    public Vector2 supposedTextureSize;
    protected Vector2 lowerLeftPixel;
    protected Vector2 pixelDimensions;

    public void SetTexture(Texture tex)
    {
        SetPixelToUV(tex);
    }

    public void Setup(float w, float h, Vector2 lowerleftPixel, Vector2 pixeldimensions)
    {
        Setup(w, h, lowerleftPixel, pixeldimensions, null);
    }

    public void Setup(float w, float h, Vector2 lowerleftPixel, Vector2 pixeldimensions, Material material)
    {
        lowerLeftPixel = lowerleftPixel;
        pixelDimensions = pixeldimensions;
        if (material != null)
            SetMaterial(material);
        SetSize(w, h);
    }
}

/// <summary>A sprite that can hold animations.</summary>
public class SpriteBase : SpriteRoot
{
}

/// <summary>One named animation of an animated sprite: its frames are UV rectangles.</summary>
[System.Serializable]
public class UVAnimation
{
    public string name;
    public Rect[] frames = new Rect[0];

}

/// <summary>A sprite whose animations are kept by name and index; playing one sets the current animation and frame.</summary>
public class AutoSpriteBase : SpriteBase
{
    public UVAnimation[] animations = new UVAnimation[0];
    public bool DoNotTrimImages;

    protected int curAnimIndex = -1;
    protected int curFrame;
    protected bool animPlaying;

    public int CurAnimIndex
    {
        get { return curAnimIndex; }
    }

    public UVAnimation GetAnim(string name)
    {
        int index = IndexOfAnim(name);
        return index < 0 ? null : animations[index];
    }

    public void PlayAnim(int index)
    {
        PlayAnim(index, 0);
    }

    /// <summary>Plays an animation from the given frame.</summary>
    public void PlayAnim(int index, int frame)
    {
        if (index < 0 || index >= animations.Length)
            return;
        curAnimIndex = index;
        curFrame = frame;
        animPlaying = true;
        ShowFrame();
    }

    /// <summary>Plays the named animation from the given frame, or the default one when the sprite has no animation of that name.</summary>
    public void PlayAnim(string name, int frame, string defaultName)
    {
        int index = IndexOfAnim(name);
        if (index < 0)
            index = IndexOfAnim(defaultName);
        PlayAnim(index, frame);
    }

    private int IndexOfAnim(string name)
    {
        for (int i = 0; i < animations.Length; i++)
        {
            if (animations[i] != null && animations[i].name == name)
                return i;
        }
        return -1;
    }

    public void PlayAnim(string name)
    {
        PlayAnim(IndexOfAnim(name), 0);
    }

    public void StopAnim()
    {
        animPlaying = false;
    }

    /// <summary>Shows one frame of an animation, without playing it.</summary>
    public void SetFrame(int anim, int frame)
    {
        if (anim < 0 || anim >= animations.Length)
            return;
        curAnimIndex = anim;
        curFrame = frame;
        animPlaying = false;
        ShowFrame();
    }

    /// <summary>States are the animations by index: setting one shows its first frame.</summary>
    public virtual void SetState(int index)
    {
        SetFrame(index, 0);
    }

    private void ShowFrame()
    {
        UVAnimation a = animations[curAnimIndex];
        if (a != null && curFrame >= 0 && curFrame < a.frames.Length)
            SetUVs(a.frames[curFrame]);
    }
}

/// <summary>An animated sprite whose frames come from a packed atlas.</summary>
public class PackedSprite : AutoSpriteBase
{
}

/// <summary>A plain sprite drawn from its whole texture.</summary>
public class Sprite : SpriteRoot
{
}
