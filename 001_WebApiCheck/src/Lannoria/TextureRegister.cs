/*
 * Queues texture registrations and removals, then replays them on apply through three callbacks,
 * which by default are the plugin's material functions. Textures are identified by the CRC32 of
 * their name, paired with their native texture id when added. apply handles removals before
 * additions, so a texture removed and re-added in the same pass ends up registered.
 */
namespace Lannoria
{
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class TextureRegister
{
    private Action<uint[], uint[]> addAction_ = null;
    private Action<uint[]>  removeAction_ = null;
    private Action          removeAllAction_ = null;
    private bool isAllRemove_ = false;
    private List<Texture2D> addList_ = new List<Texture2D>();
    private List<uint>      removeList_ = new List<uint>();

    /// <summary>
    /// The default wiring passes each batch and its length to the plugin.
    /// </summary>
    public TextureRegister()
    {
        setup(
            (hashs, ids) => 
            {
                AppPlugin.PluginFunction_addMaterial(hashs, ids, ids.Length);
            },
            (hashs) =>
            {
                AppPlugin.PluginFunction_removeMaterial(hashs, hashs.Length);
            },
            () => 
            {
                AppPlugin.PluginFunction_removeAllMaterial();
            }
        );
    }

    /// <summary>
    /// Lets a caller supply its own handlers in place of the plugin.
    /// </summary>
    public TextureRegister(Action<uint[], uint[]> addAction, Action<uint[]> removeAction, Action removeAllAction)
    {
        setup(addAction, removeAction, removeAllAction);
    }

    /// <summary>
    /// Stores the add, remove and remove-all callbacks used when applying.
    /// </summary>
    private void setup(Action<uint[], uint[]> addAction, Action<uint[]> removeAction, Action removeAllAction)
    {
        addAction_ = addAction;
        removeAction_ = removeAction;
        removeAllAction_ = removeAllAction;
    }

    public void add(Texture2D texture)
    {
        // Null textures are dropped here, so applyAdd never reads a null name.
        if (null != texture)
        {
            addList_.Add(texture);
        }
    }

    public void remove(string name)
    {
        // Hashed the same way applyAdd hashes texture names, so a name removes the texture that
        // was added under it.
        removeList_.Add(CRC32.Compute(name));
    }

    public void remove(uint name)
    {
        removeList_.Add(name);
    }

    public void removeAll()
    {
        isAllRemove_ = true;
    }

    public void apply()
    {
        applyRemove();
        applyAdd();
    }

    /// <summary>
    /// Public, so it can be called alone to send additions without processing any removals.
    /// </summary>
    public void applyAdd()
    {
        if (0 == addList_.Count)
        {
            return;
        }

        uint[] hashs = new uint[addList_.Count];
        uint[] ids = new uint[addList_.Count];

        for (int i = 0; i < addList_.Count; ++i)
        {
            Texture2D texture = addList_[i];
            hashs[i] = CRC32.Compute(texture.name);
            // The native id is read at apply time, not when add was called.
            ids[i] = (uint)texture.GetNativeTextureID();
        }

        addAction_(hashs, ids);

        addList_.Clear();
    }

    private void applyRemove()
    {
        // A pending remove-all replaces this frame's individual removes, and those are discarded.
        if (isAllRemove_)
        {
            removeAllAction_();
            isAllRemove_ = false;
            removeList_.Clear();
            return;
        }

        if (0 == removeList_.Count)
        {
            return;
        }

        // Copied out and cleared before the callback runs, so removals queued from inside the
        // callback carry over to the next pass.
        uint[] hashs = removeList_.ToArray();

        removeList_.Clear();

        removeAction_(hashs);
    }
}

}
