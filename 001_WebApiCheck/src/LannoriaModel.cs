/*
 * Wraps one slot of a Lannoria.ModelBinder and keeps a local copy of every model property in
 * fields. Each setter stores its value and forwards it to the binder only while a slot is held, so
 * properties can be set before setup. setup clears any earlier slot, allocates a new one,
 * configures it from model and shadow hashes, then replays all cached values through the setters.
 * delaySetup returns a callback that runs setup later unless a newer setup or clear has happened
 * since, which the setupId_ counter tracks.
 */
using UnityEngine;
using System;

public class LannoriaModel
{
    /// <summary>
    /// Null until setup succeeds and again after clear; every forwarding call goes through it.
    /// </summary>
    private Lannoria.ModelBinder modelBinder_;

    private Vector3 localPosition;
    private Vector3 localScale;
    private int animationId_;
    private int layerId_;
    private int shadowId_;
    private float animationFrameElapseTime_;
    private float rotation_;
    private uint shadowModelHash_;
    /// <summary>
    /// Generation counter bumped by clear and delaySetup; a delayed callback acts only if its
    /// captured value still matches.
    /// </summary>
    private int setupId_;

    /// <summary>
    /// -1 means no slot is held; setters then only update the cached fields.
    /// </summary>
    private int modelId_ = -1;
    private float shadowScale_ = 1.0f;
    private bool isAnimationLoop_ = true;
    private Color32 color_ = new Color32(255, 255, 255, 255);
    private bool isActive_ = true;
    private bool isRender_ = true;
    private Vector3 shadowOffset_ = Vector3.zero;

    public LannoriaModel()
    {
        // Default shadow model hash used by both string-based setup paths; the uint overload can
        // pass a different one.
        shadowModelHash_ = CRC32.Compute("shd.lannoria");
        localPosition = Vector3.zero;
        localScale = Vector3.one;
    }

    public Action<string> delaySetup(Lannoria.ModelBinder binder)
    {
        // Capturing the incremented value invalidates every earlier callback. For example, the
        // counter goes from 3 to 4 here; a later clear makes it 5, so this callback then returns
        // without acting.
        int setupId = ++setupId_;
        return (string modelName) =>
        {
            if (setupId != setupId_) return;
            setup(binder, CRC32.Compute(modelName), shadowModelHash_);
        };
    }

    public void setup(Lannoria.ModelBinder binder, string modelName)
    {
        setup(binder, CRC32.Compute(modelName), shadowModelHash_);
    }

    public bool setup(Lannoria.ModelBinder binder, uint modelName, uint shadowName)
    {
        // Releases any slot from a previous setup so re-setup does not keep two slots, and also
        // bumps setupId_.
        clear();

        modelId_ = binder.alloc();
        // On failure modelBinder_ stays null from clear and modelId_ keeps the negative result, so
        // IsValid is false and setters stay local.
        if (modelId_ < 0)
        {
            return false;
        }

        modelBinder_ = binder;
        
        binder.setupModel(modelId_, modelName, shadowName);

        // Must follow setupModel so the cached values land on the configured model.
        resetProperties();

        return true;
    }

    private void resetProperties()
    {
    	// Each self-assignment pushes the cached value through its setter to the new slot; the
    	// Position setter also resends the shadow position.
    	Position = Position;
        Rotation = Rotation;
        ShadowOffset = ShadowOffset;
        Scale = Scale;
        Color = Color;
        AnimationId = AnimationId;
        // The getter reads the binder once a slot is held, so the cached field is reapplied directly.
        AnimationTime = animationFrameElapseTime_;
        IsAnimationLoop = IsAnimationLoop;
        Layer = Layer;
        ShadowId = ShadowId;
        ShadowScale = ShadowScale;
        IsActive = IsActive;
        IsRender = IsRender;
    }

    public void clear()
    {
        ++setupId_;

        // With no binder there is nothing to free, but the counter was already bumped, so pending
        // delayed setups are still cancelled.
        if (modelBinder_ == null) return;

        if (0 <= modelId_)
        {
            modelBinder_.free(modelId_);
        }

        modelBinder_ = null;
        modelId_ = -1;
    }

    public bool IsValid
    {
        get { return 0 <= modelId_; }
    }

    public Vector3 Position
    {
        set
        {
            localPosition = value;
            // Reassigning the offset recomputes the shadow position from the new Position; with no
            // slot it only stores the offset again.
            ShadowOffset = ShadowOffset;

            if (modelId_ < 0)
            {
                return;
            }
    
            modelBinder_.setPosition(modelId_, value);
        }

        get { return localPosition; }
    }

    public Vector3 ShadowPosition
    {
        get
        {
            // x and z follow the model plus the offset, but y comes from the offset alone. For
            // example, Position (2,5,3) with offset (1,0.1,0) gives (3,0.1,3).
            return new Vector3(Position.x + ShadowOffset.x, ShadowOffset.y, Position.z + ShadowOffset.z);
        }
    }

    public Vector3 ShadowOffset
    {
        set
        {
            shadowOffset_ = value;

            if (0 > modelId_) return;

            // Sends the derived shadow position, not the raw offset.
            modelBinder_.setShadowPosition(modelId_, ShadowPosition);
        }

        get
        {
            return shadowOffset_;
        }
    }
    
    public float Rotation
    {
        set
        {
            rotation_ = value;

            if (modelId_ < 0)
            {
                return;
            }

            modelBinder_.setRotation(modelId_, value);
        }

        get { return rotation_; }
    }

    public Vector3 Scale
    {
        set
        {
            localScale = value;

            if (modelId_ < 0) return;

            modelBinder_.setScale(modelId_, value);
        }

        get { return localScale; }
    }

    public Color32 Color
    {
        set
        {
            color_ = value;
            
            if (0 > modelId_) return;

            modelBinder_.setColor(modelId_, value);
        }

        get { return color_; }
    }
    
    public int AnimationId
    {
        set
        {
            animationId_ = value;

            if (modelId_ < 0) return;

            modelBinder_.setAnimationId(modelId_, value);
        }

        get { return animationId_; }
    }

    public float AnimationTime
    {
        set
        {
            animationFrameElapseTime_ = value;

            if (modelId_ < 0) return;

            modelBinder_.setAnimationTime(modelId_, value);
        }

        get
        {
            // Without a slot the cached value is returned; with one, the binder's current time,
            // which can differ from what was last set.
            if (modelId_ < 0)
            {
                return animationFrameElapseTime_;
            }
            else
            {
                return modelBinder_.getAnimationTime(modelId_);
            }
        }
    }

    public float AnimationEndTime
    {
        get
        {
            // Returns 0 when no slot is held instead of querying the binder.
            if (modelId_ < 0) return 0f;
            
            return modelBinder_.getCurrentAnimationEndTime(modelId_);
        }
    }

    public bool IsAnimationLoop
    {
        set
        {
            isAnimationLoop_ = value;

            if (0 > modelId_) return;

            modelBinder_.setAnimationLoop(modelId_, value);
        }

        get { return isAnimationLoop_; }
    }

    public int AnimationLoopCount
    {
        get
        {
            if (0 > modelId_) return 0;
            return modelBinder_.getAnimationLoopCount(modelId_);
        }
    }

    public int Layer
    {
        set
        {
            layerId_ = value;

            if (modelId_ < 0) return;

            modelBinder_.setLayer(modelId_, value);
        }

        get { return layerId_; }
    }

    public int ShadowId
    {
        set
        {
            shadowId_ = value;

            if (modelId_ < 0) return;

            modelBinder_.setShadowId(modelId_, value);
        }

        get { return shadowId_; }
    }
    
    public float ShadowScale
    {
        set
        {
            shadowScale_ = value;

            if (modelId_ < 0) return;

            modelBinder_.setShadowScale(modelId_, value);
        }

        get { return shadowScale_; }
    }

    public bool IsActive
    {
        set
        {
            isActive_ = value;

            if (modelId_ < 0) return;

            modelBinder_.setActive(modelId_, value);
        }

        get { return isActive_; }
    }

    public bool IsRender
    {
        set
        {
            isRender_ = value;

            if (modelId_ < 0) return;

            modelBinder_.setRender(modelId_, value);
        }

        get { return isRender_; }
    }

    /// <summary>
    /// LannoriaModel is not a MonoBehaviour, so this is called only if other code invokes it.
    /// </summary>
    private void OnDestroy()
    {
        // Frees any held slot and cancels delayed setups, the same as calling clear directly.
        clear();
    }
}
