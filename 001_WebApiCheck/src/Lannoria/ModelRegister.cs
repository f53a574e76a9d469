/*
 * Collects pending model additions and removals and sends them to the native plugin in batches
 * when apply is called. Models are identified by a uint CRC32 hash of their name, so removing by
 * string or by hash targets the same entries that applyAdd registers from model.name. A removeAll
 * request overrides any individually queued removals.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lannoria
{
    public sealed class ModelRegister
    {
        /// <summary>
        /// Holds queued models until the next apply; add silently ignores null.
        /// </summary>
        private List<TextAsset> addList_    = new List<TextAsset>();
        private List<uint>      removeList_ = new List<uint>();
        private bool            isAllRemove_ = false;

        public ModelRegister() { }

        public void add(TextAsset model)
        {
            if ( null != model ) {
                addList_.Add(model);
            }
        }

        public void remove(string    name) { removeList_.Add(CRC32.Compute(name)); }
        public void remove(uint name) { removeList_.Add(name); }

        public void removeAll() { isAllRemove_ = true; }

        public void apply()
        {
            // Removals run before additions, so a model queued for add in the same batch as
            // removeAll survives it.
            applyRemove();
            applyAdd();
        }

        private void applyAdd()
        {
            if ( 0 == addList_.Count ) { return; }
            var models = new TextAsset[addList_.Count];
            addList_.CopyTo(models);
            
            var nameHashArray = new uint[models.Length];
            var handleArray   = new System.Runtime.InteropServices.GCHandle[models.Length];
            var modelAddrs    = new long[models.Length];
            var modelSizes    = new int[models.Length];
                
            for ( int i = 0; i < models.Length; ++i ) {
                var model = models[i];
                nameHashArray[i] = CRC32.Compute( model.name );
                // Each byte array is pinned so its address stays fixed while the plugin reads it;
                // the handles are freed right after the call, so these addresses are only valid
                // during it.
                handleArray[i]   = System.Runtime.InteropServices.GCHandle.Alloc( model.bytes, System.Runtime.InteropServices.GCHandleType.Pinned );
                modelAddrs[i]    = handleArray[i].AddrOfPinnedObject().ToInt64();
                modelSizes[i]    = (model.bytes.Length);
            }
            AppPlugin.PluginFunction_addModel( nameHashArray, modelAddrs, modelSizes, models.Length );
            for ( int i = 0; i < models.Length; ++i ) {
                handleArray[i].Free();
            }
            
            addList_.Clear();
        }
        
        private void applyRemove()
        {
            if ( isAllRemove_ ) {
                AppPlugin.PluginFunction_removeAllModel();
                isAllRemove_ = false;
                removeList_.Clear();
            } else {
                if ( 0 != removeList_.Count ) {
                    uint[] nameHAshes = removeList_.ToArray();
                    removeList_.Clear();
                    AppPlugin.PluginFunction_removeModel( nameHAshes, nameHAshes.Length );
                }
            }
        }
    }
}
