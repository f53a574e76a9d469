/*
 * Manages a fixed pool of particle slots whose structs live in one pinned array, so each slot has
 * a stable address that is handed to the native plugin through emitParticle and updateParticles.
 * setup(count) must run first; it pins the array, records every element's address and fills the
 * free list with ids 0 to count-1. Looping particles take a slot through emit and alloc and get a
 * reused LannoriaParticle wrapper, while non-looping ones are emitted with no slot. free only
 * queues an id, and update returns it to the free list once that slot's handle_ reads zero.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lannoria
{
    public sealed class ParticleBinder 
    {
        /// <summary>
        /// Element addresses are passed out raw, so field order, sizes and the two padding fields
        /// fix the layout seen at those addresses; changing them changes what is read there.
        /// </summary>
        public struct Particle {
            public long handle_;
            public float x_, y_, z_;
            public float rotateX_, rotateY_, rotateZ_;
            public float scaleX_, scaleY_, scaleZ_;
            public uint key_;
            public short stop_;
            public short forceStop_;

            private uint pad1;
            private uint pad2;

            public bool IsValid { get { return 0L != handle_; } }
            /// <summary>
            /// Resets to identity: zero position and rotation, unit scale, no handle or key, and
            /// both stop flags cleared.
            /// </summary>
            public void clear() { x_ = y_ = z_ = 0.0f; scaleX_ = scaleY_ = scaleZ_ = 1.0f; rotateX_ = rotateY_ = rotateZ_ = 0.0f; handle_ = 0L; key_ = 0; stop_ = 0; forceStop_ = 0; }
        }

        Particle[]  particleArray_ = null;
        long[]      particlePtrArray_ = null;
        System.Runtime.InteropServices.GCHandle gcHandle_;
        int[] renderList_;

        List<LannoriaParticle>   particleList_  = new List<LannoriaParticle>();
        List<int>           freeList_      = new List<int>();
        List<int>           activeList_    = new List<int>();
        List<int>           clearList_     = new List<int>();

        public ParticleBinder() { }
        ~ParticleBinder() { }

        public void setup( int count )
        {
            // Releases any previously pinned array first, so calling setup again does not leave
            // the old handle allocated.
            clear();
            particleArray_    = new Particle[count];
            particlePtrArray_ = new long[count];
            gcHandle_ = System.Runtime.InteropServices.GCHandle.Alloc( particleArray_, System.Runtime.InteropServices.GCHandleType.Pinned );

            for ( int i = 0; i < count; ++i ) {
                particleArray_[i].clear();
                particlePtrArray_[i] = System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement( particleArray_, i ).ToInt64();
                particleList_.Add( new LannoriaParticle() );
                freeList_.Add(i);
            }
        }

        public void clear()
        {
            if ( null != particleArray_ ) {
                gcHandle_.Free();
            }

            particleArray_    = null;
            particlePtrArray_ = null;
            particleList_.Clear();
            activeList_.Clear();
            freeList_.Clear();
            clearList_.Clear();
            renderList_ = null;
        }

        public void update()
        {
            // Walks backwards because clear(id) removes entries from clearList_ during the loop.
            for ( int i = clearList_.Count - 1; i >= 0; --i ) {
                int id = clearList_[i];
                if ( ! particleArray_[id].IsValid ) {
                    clear(id);
                }
            }
        }

        public void render()
        {
            int activeCount = activeList_.Count;
            if ( 0 < activeCount ) {
                // A fresh copy of the active ids is passed each call; when none are active nothing
                // is sent.
                renderList_ = activeList_.ToArray();
                AppPlugin.PluginFunction_updateParticles( particlePtrArray_, renderList_, activeCount );
            }
        }

        public int alloc()
        {
            if ( 0 == freeList_.Count ) { return -1; }
            // Takes the first free id, so a fresh pool hands out 0, 1, 2 in order, and freed ids,
            // appended at the end, are reused last; returns -1 when none are free.
            int id = freeList_[0];
            if ( freeList_.Remove(id) ) {
                activeList_.Add(id);
                return id;
            }
            return -1;
        }

        public void free(int id)
        {
            if ( 0 > id ) { return; }
            clearList_.Add(id);
        }

        private void clear(int id)
        {
            if ( 0 > id ) { return; }
            // Only an id that is still active moves to the free list and leaves the release queue.
            if ( activeList_.Remove(id) ) {
                freeList_.Add(id);
                clearList_.Remove(id);
            }
        }

        public LannoriaParticle emit( string name, Vector3 position, Vector3 scale, Color32 color, int channel, out uint uniqueId )
        { return emit( CRC32.Compute(name), ref position, ref scale, color, channel, out uniqueId ); }

        public LannoriaParticle emit( uint key, ref Vector3 position, ref Vector3 scale, Color32 color, int channel, out uint uniqueId )
        {
            var rotate = new Vector3( 0.0f, 0.0f, 0.0f );
            return emit( key, ref position, ref rotate, ref scale, color, channel, out uniqueId );
        }

        public LannoriaParticle emit( string name, Vector3 position, Vector3 rotate, Vector3 scale, Color32 color, int channel, out uint uniqueId )
        { return emit( CRC32.Compute( name ), ref position, ref rotate, ref scale, color, channel, out uniqueId ); }

        public LannoriaParticle emit( uint key, ref Vector3 position, ref Vector3 rotate, ref Vector3 scale, Color32 color, int channel, out uint uniqueId )
        {
            bool loop = LannoriaRenderCore.Instance.isLoopParticle( key );

            // ループしないパーティクルは管理対象から外す
            if ( !loop ) {
                uniqueId = LannoriaRenderCore.Instance.emitParticle( key, 0L, position, rotate, scale, color, channel );
                return null;
            }

            // When no slot is free nothing is emitted and uniqueId is 0.
            int id = alloc();
            if ( 0 > id ) { uniqueId = 0; return null; }

            uniqueId = LannoriaRenderCore.Instance.emitParticle( key, particlePtrArray_[id], position, rotate, scale, color, channel );
            
            // The wrapper for a slot is the same object each time, so setup reattaches it and the
            // property setters write position, wrapped rotation and scale into the slot after
            // emitParticle returns.
            var particle = particleList_[id];
            particle.setup( this, id );
            particle.Position = position;
            particle.Rotate   = rotate;
            particle.Scale    = scale;

            setActive( id, key );
            return particle;
        }

        #region Particle Setter

        /// <summary>
        /// Setters write straight into the pinned element whose address is in particlePtrArray_, so
        /// no plugin call is needed for the change to reach that memory.
        /// </summary>
        public void setPosition( int id, Vector3 position )
        {
            if ( 0 > id ) { return; }
            particleArray_[id].x_ = position.x;
            particleArray_[id].y_ = position.y;
            particleArray_[id].z_ = position.z;
        }

        public void setRotate( int id, Vector3 rotate )
        {
            if ( 0 > id ) { return; }
            particleArray_[id].rotateX_ = rotate.x;
            particleArray_[id].rotateY_ = rotate.y;
            particleArray_[id].rotateZ_ = rotate.z;
        }

        public void setScale( int id, Vector3 scale )
        {
            if ( 0 > id ) { return; }
            particleArray_[id].scaleX_ = scale.x;
            particleArray_[id].scaleY_ = scale.y;
            particleArray_[id].scaleZ_ = scale.z;
        }

        public void stop( int id )
        {
            if ( 0 > id ) { return; }
            particleArray_[id].stop_ = 1;
        }

        public void forceStop( int id )
        {
            if ( 0 > id ) { return; }
            particleArray_[id].forceStop_ = 1;
        }

        /// <summary>
        /// Reports the slot's handle_ rather than membership in activeList_, so a freed slot stays
        /// active until its handle is zero.
        /// </summary>
        public bool isActive( int id )
        {
            if ( 0 > id ) { return false; }
            return particleArray_[id].IsValid;
        }

        #endregion

        private void setActive( int id, uint key ) { particleArray_[id].key_ = key; }
    }
}
