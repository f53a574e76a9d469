/*
 * Deduplicates materials by key. find hashes each material's name, shader name and main texture
 * name with CRC32, and returns the live material already registered under that key, so equivalent
 * materials share one instance. Entries are weak references, so registered materials can still be
 * collected, and every 1024th call to find sweeps out the dead entries.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class MaterialLibrary
{
    private Dictionary<uint, WeakReference> materials_;
    private uint counter_;
    private uint gcTiming_ = 1024;

    public MaterialLibrary()
    {
        materials_ = new Dictionary<uint, WeakReference>();
        clear();
    }

    public UnityEngine.Material find(UnityEngine.Material mtl)
    {
        cleanup();

        var key = createKey(mtl);
        WeakReference reference;
        if (!materials_.TryGetValue(key, out reference))
        {
            materials_.Add(key, new WeakReference(mtl));
            return mtl;
        }
        var target = reference.Target as UnityEngine.Material;
        // A collected entry is replaced by the caller's material, which then becomes the shared
        // instance.
        if (!reference.IsAlive)
        {
            materials_[key] = new WeakReference(mtl);
            target = mtl;
        }
        return target;
    }

    public void clear()
    {
        counter_ = 0;
        materials_.Clear();
    }

    private void cleanup()
    {
        if (++counter_ % gcTiming_ != 0)
        {
            return;
        }

        var list = new List<uint>();
        foreach (var keyValue in materials_)
        {
            var reference = keyValue.Value;
            if (!reference.IsAlive)
            {
                list.Add(keyValue.Key);
            }
        }
        foreach (var key in list)
        {
            materials_.Remove(key);
        }
    }

    public static uint createKey(UnityEngine.Material mtl)
    {
        // For example, "Wall (Instance)" with shader "Standard" and texture "brick" hashes
        // "Wall:Standard:brick", the same key as the non-instanced "Wall".
        var mtlName = mtl.name.Replace(" (Instance)", string.Empty);
        var texName = (mtl.mainTexture != null) ? (mtl.mainTexture.name) : string.Empty;
        var key = mtlName + ":" + mtl.shader.name + ":" + texName;
        return CRC32.Compute(key);
    }

}
