// Frame table of one image atlas (bundle bundleName_, material baseMaterialName_, frames under textureNamePrefix_): each frame asked for is looked up once as the texture "<prefix>/<frame name>" and kept with a copy of the base material; its UV rect is the whole texture in pixels. Art missing from the bundle gives an empty rect and the base material.
using System.Collections.Generic;
using UnityEngine;

public class atlasImageUvHolder
{
	public string bundleName_;
	public string baseMaterialName_;
	public string textureNamePrefix_;

	private class Frame
	{
		public Material material_;
		public Rect pixelRect_;
	}

	private Material baseMaterial_;
	private readonly Dictionary<string, Frame> frames_ = new Dictionary<string, Frame>();

	public void setup()
	{
		clear();
		baseMaterial_ = SceneResources.load<Material>(bundleName_, baseMaterialName_);
	}

	public bool containsFrame(string frameName)
	{
		return getFrame(frameName) != null;
	}

	public Rect getUvCoords(string frameName)
	{
		Frame frame = getFrame(frameName);
		return frame != null ? frame.pixelRect_ : new Rect(0f, 0f, 0f, 0f);
	}

	public Material getMaterial(string frameName)
	{
		Frame frame = getFrame(frameName);
		return frame != null ? frame.material_ : baseMaterial_;
	}

	public void clear()
	{
		foreach (Frame frame in frames_.Values)
		{
			if (frame != null && frame.material_ != null && frame.material_ != baseMaterial_)
			{
				Object.Destroy(frame.material_);
			}
		}
		frames_.Clear();
		baseMaterial_ = null;
	}

	// Unknown frames are remembered as missing, so the bundle is asked once per name.
	private Frame getFrame(string frameName)
	{
		if (string.IsNullOrEmpty(frameName))
		{
			return null;
		}
		Frame frame;
		if (frames_.TryGetValue(frameName, out frame))
		{
			return frame;
		}
		string textureName = System.IO.Path.GetFileNameWithoutExtension(frameName);
		if (!string.IsNullOrEmpty(textureNamePrefix_))
		{
			textureName = textureNamePrefix_ + "/" + textureName;
		}
		Texture2D texture = SceneResources.load<Texture2D>(bundleName_, textureName);
		if (texture != null)
		{
			frame = new Frame();
			frame.material_ = baseMaterial_ != null ? new Material(baseMaterial_) : null;
			if (frame.material_ != null)
			{
				frame.material_.mainTexture = texture;
			}
			frame.pixelRect_ = new Rect(0f, 0f, texture.width, texture.height);
		}
		frames_[frameName] = frame;
		return frame;
	}
}
