/*
 * Collects particle binaries and emit requests on the managed side and hands them to the native
 * plugin in batches when apply is called. setParticleData only queues a TextAsset;
 * applyParticleData pins each asset's bytes, passes their addresses and sizes to the plugin, and
 * stores the info the plugin writes back, keyed by the returned key. emit likewise only queues a
 * request and returns its id, and applyAdd sends the queued requests as pinned struct addresses.
 * apply runs data before emits, and the pins on asset bytes stay held until clearParticleData
 * frees them.
 */
namespace Lannoria{
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public sealed class ParticleRegister
{
    /// <summary>
    /// Assets whose names end with this suffix are read as archives holding several particle
    /// entries.
    /// </summary>
    private const string packedDataSuffix_ = ".pac";
    
    /// <summary>
    /// Counter behind the ids that emit returns.
    /// </summary>
    private uint                                        emitUniqueId_ = 0;
    
    /// <summary>
    /// Pins on the asset byte arrays whose addresses were passed to the plugin; they are kept until
    /// clearParticleData.
    /// </summary>
    private List<System.Runtime.InteropServices.GCHandle>     gcHandleList_ = new List<System.Runtime.InteropServices.GCHandle>();
    /// <summary>
    /// Info written back by the plugin, keyed by its key_; isLoopParticle reads it.
    /// </summary>
    private Dictionary<uint, ParticleDataInfo>          particleInfoList_ = new Dictionary<uint, ParticleDataInfo>();
    /// <summary>
    /// Assets waiting for the next applyParticleData, which empties the list.
    /// </summary>
    private List<TextAsset>                             addList_ = new List<TextAsset>();
    /// <summary>
    /// Requests waiting for the next applyAdd, which empties the list.
    /// </summary>
    private List<RequestData>                           emitList_ = new List<RequestData>();

    /// <summary>
    /// Sequential layout lets the plugin write this struct in place, so the field order and sizes
    /// form part of that exchange.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ParticleDataInfo
    {
        public long     bin_;
        public uint     key_;
        public uint     size_;
        public uint     textureId_;

        public short    isLoop_;
        private uint    materialKey_;
        private int     pad1;     // padding for 64bit
    };

    public ParticleRegister()
    {
    }

    public bool isLoopParticle(string name)
    {
        // The name is hashed with CRC32, the same way applyParticleData derives ids from asset
        // names.
        return isLoopParticle(CRC32.Compute(name));
    }

    public bool isLoopParticle(uint key)
    {
         // Unknown keys, including data that has been queued but not yet applied, report false.
         if (particleInfoList_.ContainsKey(key) == false)
         {
            return false;
         }

        return (1 == particleInfoList_[key].isLoop_);
    }

    public void setParticleData(TextAsset particle)
    {
        addList_.Add(particle);
    }

    public void removeParticleData(List<uint> ids)
    {
        // Goes straight to the plugin; particleInfoList_ and the pins are left as they are.
        AppPlugin.PluginFunction_removeParticledata(ids.ToArray(), ids.Count);
    }

    public void clearParticleData()
    {
        for (int i=0; i<gcHandleList_.Count; i++)
        {
            // Freeing the pins lets the runtime move or collect those byte arrays again.
            gcHandleList_[i].Free();
        }
        gcHandleList_.Clear();

        particleInfoList_.Clear();
    }

	private void applyParticleData()
	{
        if (0 == addList_.Count)
        {
            return;
        }

		List<uint> addIdList = new List<uint>();
		List<long> addBinList = new List<long>();
        List<uint> addBinSize = new List<uint>();
		for(int count=0; count<addList_.Count; count++)
		{
            TextAsset asset = addList_[count];
            // Pinned so the address stays valid after this method returns; the handle is freed
            // only by clearParticleData.
            GCHandle gch = GCHandle.Alloc(asset.bytes, GCHandleType.Pinned);
            gcHandleList_.Add(gch);

			// An archive yields one id per entry, and every entry points into the same pinned
			// buffer at its own byte offset.
			if(ParticleRegister.isPackedData(asset.name))
			{
                IntPtr head = gch.AddrOfPinnedObject();
                long baseOffset = head.ToInt64();

				var accessor = new FileArchiver.Accessor(asset.bytes);
				for (int i = 0; i < accessor.header.fileNum; ++i) 
				{
					addIdList.Add(CRC32.Compute(FileArchiver.toAssetName(accessor.names[i])));
					// Example: a buffer pinned at address A with an entry at offset 64 is passed
					// as A + 64, together with that entry's size.
					addBinList.Add(baseOffset + accessor.infos[i].dataByteOffset);
                    addBinSize.Add(accessor.infos[i].dataByteSize);
				}
			}
			else
			{
                // A plain asset is a single entry: its id comes from its name, and it passes the
                // address of the whole buffer and its full length.
                addIdList.Add(CRC32.Compute(asset.name));
                IntPtr head = gch.AddrOfPinnedObject();
				addBinList.Add(head.ToInt64());
                addBinSize.Add( (uint)asset.bytes.Length );
			}
		}

        // One output slot per id; the plugin receives the address of each slot and fills it.
        ParticleDataInfo[] getList = new ParticleDataInfo[addIdList.Count];
        GCHandle getListHandle = GCHandle.Alloc(getList, GCHandleType.Pinned);
        long[] getListIntPtr = new long[addIdList.Count];
        for (int count = 0; count < addIdList.Count; count++)
        {
            IntPtr getpt = Marshal.UnsafeAddrOfPinnedArrayElement(getList, count);
            getListIntPtr[count] = getpt.ToInt64();
        }

        try
        {
		AppPlugin.PluginFunction_addParticleDatas(addIdList.ToArray(), 
                                                  addBinList.ToArray(), 
                                                  addBinSize.ToArray(),
                                                  getListIntPtr,
                                                  addIdList.Count);
        }
        finally
        {
            // The output array is pinned only for the duration of the call; its results are read
            // from the managed array afterwards.
            getListHandle.Free();
        }

        for (int i = 0; i < addIdList.Count; i++)
        {
            uint key = getList[i].key_;
            // When keys repeat, the info stored first is kept.
            if (particleInfoList_.ContainsKey(key))
            {
                continue;
            }

            particleInfoList_.Add(key, getList[i]);
        }

        addList_.Clear();
	}

    ~ParticleRegister()
    {}

    [StructLayout(LayoutKind.Sequential)]
    private struct RequestData
    {
        public long     particle_;
        public uint     key_;
        public uint     color_;
        public float    x_;
        public float    y_;
        public float    z_;

        public float    rotateX_;
        public float    rotateY_;
        public float    rotateZ_;

        public float    scaleX_;
        public float    scaleY_;
        public float    scaleZ_;

        public int      channel_;
        public uint emitUniqueId_;
    };

    public uint emit(
        uint key, long particle,
        Vector3 position, Vector3 rotate, Vector3 scale,
        Color32 color,
        int channel
    ){
        // Pre-increment makes the first id 1; in an unchecked context the counter wraps to 0 after
        // 4294967295 emits.
        uint retUniqueId = ++emitUniqueId_;
        
        RequestData request = new RequestData();
        request.key_ = key;
        request.particle_ = particle;
        request.x_ = position.x;
        request.y_ = position.y;
        request.z_ = position.z;
        request.rotateX_ = rotate.x;
        request.rotateY_ = rotate.y;
        request.rotateZ_ = rotate.z;
        request.scaleX_ = scale.x;
        request.scaleY_ = scale.y;
        request.scaleZ_ = scale.z;
        // Packs RGBA into one uint with red in the low byte; for example (255, 128, 0, 255)
        // becomes 0xFF0080FF.
        request.color_ = (uint)color.r | (uint)color.g << 8 | (uint)color.b << 16 | (uint)color.a << 24;
        request.channel_ = channel;
        request.emitUniqueId_ = retUniqueId;

        emitList_.Add(request);
        return retUniqueId;
    }

    public void clear()
    {
        clearParticleData();
    }

	public void apply()
	{
		applyParticleData();
		// Data is applied first so that requests in the same pass can refer to it.
		applyAdd();
	}

    public bool removeEmitUniqueId(uint emitUniqueId)
    {
        if ( 0 < emitList_.Count )
        {
            // Only requests still queued can be removed, so once apply has emptied the list this
            // returns false; the first match is taken.
            int findIndex = emitList_.FindIndex(0, x => x.emitUniqueId_ == emitUniqueId);
            if (0 <= findIndex)
            {
                emitList_.RemoveAt(findIndex);
                return true;
            }
        }
        return false;
    }

    public static bool isPackedData(string assetName)
    {
        // The suffix alone decides whether an asset is read as an archive.
        return assetName.EndsWith(packedDataSuffix_);
    }

    private void applyAdd()
    {
        if ( 0 == emitList_.Count)
        {
            return;
        }

        var requestList = new RequestData[emitList_.Count];
        GCHandle requestListHandle = GCHandle.Alloc(requestList, GCHandleType.Pinned);
        var intPtrList = new long[emitList_.Count];
        for (int i=0; i<emitList_.Count; ++i)
        {
            var request = emitList_[i];
            // A request with id 0 is skipped, leaving its slot and address zero while the count
            // passed below still includes it.
            if (0 == request.emitUniqueId_)
            {
                continue;
            }
            requestList[i] = request;
            
            // Addresses are taken into a managed array that stays pinned until the plugin call
            // right below returns.
            IntPtr pointer = Marshal.UnsafeAddrOfPinnedArrayElement(requestList, i);
            intPtrList[i] = pointer.ToInt64();
        }
        
        try
        {
        AppPlugin.PluginFunction_emitParticlesList(
            intPtrList,
            emitList_.Count
        );
        }
        finally
        {
            requestListHandle.Free();
        }

        // The queue is emptied after the call, so the same requests are not sent twice.
        emitList_.Clear();
    }
}
}
