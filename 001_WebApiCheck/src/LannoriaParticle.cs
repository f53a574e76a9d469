/*
 * Caller-side handle for a looping particle slot owned by ParticleBinder, keeping its own copy of
 * position, rotation and scale and forwarding each change to the slot. A negative particleId_
 * marks it as detached, and every setter and stop call then does nothing. Because the binder
 * reuses one instance per slot, a reference kept after stop is reattached when that slot is
 * allocated again.
 */
using UnityEngine;

using Lannoria;

public class LannoriaParticle {
    private ParticleBinder particleBinder_ = null;
    private int    particleId_   = -1;

    Vector3        position_     = new Vector3( 0.0f, 0.0f, 0.0f );
    Vector3        rotate_       = new Vector3( 0.0f, 0.0f, 0.0f );
    Vector3        scale_        = new Vector3( 1.0f, 1.0f, 1.0f );

    public LannoriaParticle() { }

    public bool setup( ParticleBinder binder, int id )
    {
        // The id is stored before the check, so a negative id leaves the object detached and
        // returns false.
        particleId_ = id;
        if ( 0 > particleId_ ) { return false; }
        particleBinder_ = binder;
        return true;
    }

    private void clear() {
        if ( 0 <= particleId_ ) {
            // Hands the slot to the binder's release queue; cached vectors are kept, so the
            // getters still return the last values.
            particleBinder_.free( particleId_ );
        }
        particleBinder_ = null;
        particleId_     = -1;
    }

    public Vector3 Position {
        get { return position_; }
        set {
            if ( 0 > particleId_ ) { return; }
            particleBinder_.setPosition( particleId_, value );
            position_ = value;
        }
    }

    public Vector3 Scale {
        get { return scale_; }
        set {
            if ( 0 > particleId_ ) { return; }
            particleBinder_.setScale( particleId_, value );
            scale_ = value;
        }
    }

    public Vector3 Rotate {
        get { return rotate_; }
        set {
            if ( 0 > particleId_ ) { return; }
            // Each axis is shifted by one 360 step only: -30 becomes 330 and 400 becomes 40, while
            // -400 becomes -40 and exactly 0 or 360 stay as they are.
            if ( 0.0f > value.x ) {
                value.x += 360.0f;
            } else if ( 360.0f < value.x ) {
                value.x -= 360.0f;
            }

            if ( 0.0f > value.y ) {
                value.y += 360.0f;
            } else if ( 360.0f < value.y ) {
                value.y -= 360.0f;
            }

            if ( 0.0f > value.z ) {
                value.z += 360.0f;
            } else if ( 360.0f < value.z ) {
                value.z -= 360.0f;
            }

            particleBinder_.setRotate( particleId_, value );
            rotate_ = value;
        }
    }

    public void stop() {
        if ( 0 > particleId_ ) { return; }
        particleBinder_.stop( particleId_);
        clear();
    }

    public void forceStop() {
        if ( 0 > particleId_ ) { return; }
        particleBinder_.forceStop( particleId_ );
        clear();
    }

    public bool IsActive { get {
        if ( 0 > particleId_ ) { return false; }
        return particleBinder_.isActive( particleId_ );
    } }
}
