/*
 * Forwards animation-driven finger events to callbacks that other code sets: tap and drag endings,
 * unit placement and unit clearing. Each private event method invokes its callback only if one is
 * set. The placement event also turns the object's world position into screen pixels first, and
 * clear() drops all callbacks at once.
 */
using System;
using UnityEngine;

public class FingerAnimEventCaller : MonoBehaviour
{
    /// <summary>
    /// Setters are public and getters private, so outside code can assign callbacks but only this
    /// class can invoke them.
    /// </summary>
    public Action TapFinishCallback_ { private get; set; }
    public Action DragDownFinishCallback_ { private get; set; }
    public Action DragUpFinishCallback_ { private get; set; }
    public Action<Vector3> PutUnitCallback_ { private get; set; }
    public Action ClearUnitCallback_ { private get; set; }

    private void tapFinishEvent()
    {
        if (TapFinishCallback_ != null)
        {
            TapFinishCallback_();
        }
    }

    private void dragDownFinishEvent()
    {
        if (DragDownFinishCallback_ != null)
        {
            DragDownFinishCallback_();
        }
    }

    private void dragUpFinishEvent()
    {
        if (DragUpFinishCallback_ != null)
        {
            DragUpFinishCallback_();
        }
    }

    private void putUnitEvent()
    {
        if (PutUnitCallback_ != null)
        {
            // When no HudRoot is registered, the placement callback is not invoked at all.
            var hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;

            if (hudRoot == null)
            {
                return;
            }

            var pos = transform.position - Camera.main.transform.position;
            // The offset from the camera is shifted by half the HUD width and scaled to the
            // screen. Example: with half-width 320, an x offset of 0 on a 1080-pixel screen gives
            // 1080 * 320/640 = 540, the center.
            var x = Screen.width * ((pos.x + hudRoot.ScreenWidthHalf) / (hudRoot.ScreenWidthHalf * 2));
            var y = Screen.height * ((pos.y + hudRoot.ScreenHeightHalf) / (hudRoot.ScreenHeightHalf * 2));

            pos = new Vector3(x, y, 0);

            PutUnitCallback_(pos);
        }
    }

    private void clearUnitEvent()
    {
        if (ClearUnitCallback_ != null)
        {
            ClearUnitCallback_();
        }
    }

    /// <summary>
    /// Drops all callbacks, so later animation events do nothing until new ones are assigned.
    /// </summary>
    public void clear()
    {
        this.TapFinishCallback_ = null;
        this.DragDownFinishCallback_ = null;
        this.DragUpFinishCallback_ = null;
        this.PutUnitCallback_ = null;
        this.ClearUnitCallback_ = null;
    }
}
