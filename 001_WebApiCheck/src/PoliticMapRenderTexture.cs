/*
 * Captures a camera into a 256x256 Texture2D by rendering into a temporary render texture and
 * reading its pixels back, then optionally saves the result as a PNG. Both capture methods are
 * coroutines that must be run through StartCoroutine. A callback takes ownership of the texture;
 * without one, the texture is destroyed. The other helpers reload a PNG file, or save one only
 * after a free-space check.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public static class PoliticMapRenderTexture
{
	public static IEnumerator RenderMapTexture(string savePath, System.Action<Texture> callback)
	{
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;

		var renderTex = new RenderTexture(256, 256, 24, RenderTextureFormat.ARGB32){
			enableRandomWrite = false,
			generateMips = false,
			isCubemap = false,
		};
		renderTex.Create();
		var writeTexture = new Texture2D(256, 256, TextureFormat.RGB24, false);

		politicMap.RenderCamera.targetTexture = renderTex;

		// Waits one frame at a time until the render texture exists on the GPU, so that Render has
		// a valid target.
		while(!renderTex.IsCreated())
		{
			yield return null;
		}

		politicMap.RenderCamera.Render();

		// ReadPixels copies from whichever render texture is active, so this must be set before
		// the read.
		RenderTexture.active = renderTex;

		writeTexture.ReadPixels(new Rect(0, 0, 256, 256), 0, 0);

		RenderTexture.active = null;

		writeTexture.Apply();

		politicMap.RenderCamera.targetTexture = null;
		RenderTexture.active = null;

		renderTex.Release();
		Object.DestroyImmediate(renderTex);

		if(savePath != null && 0 < savePath.Length)
		{
			var textureBytes = writeTexture.EncodeToPNG();
			File.WriteAllBytes(savePath, textureBytes);

			yield return null;
		}

		// With a callback, the caller owns writeTexture and must destroy it; without one, it is
		// freed here.
		if(callback != null)
		{
			callback(writeTexture);
		}
		else
		{
			Object.DestroyImmediate(writeTexture);
		}
	}

	public static IEnumerator RenderTextureCamera(Camera camera, string savePath, System.Action<Texture> callback)
	{
		yield return new WaitForEndOfFrame();
		var renderTex = new RenderTexture(256, 256, 24, RenderTextureFormat.Default){
			enableRandomWrite = false,
			generateMips = false,
			isCubemap = false,
		};
		renderTex.Create();
		var writeTexture = new Texture2D(256, 256, TextureFormat.RGB24, false);
		
		camera.targetTexture = renderTex;
		
		while(!renderTex.IsCreated())
		{
			yield return null;
		}
		
		camera.Render();
		
		RenderTexture.active = renderTex;
		
		writeTexture.ReadPixels(new Rect(0, 0, 256, 256), 0, 0);
		
		writeTexture.Apply();
		
		camera.targetTexture = null;
		RenderTexture.active = null;
		
		renderTex.Release();
		Object.DestroyImmediate(renderTex);
		
		if(savePath != null && 0 < savePath.Length)
		{
			var textureBytes = writeTexture.EncodeToPNG();
			File.WriteAllBytes(savePath, textureBytes);
			
			yield return null;
		}
		
		if (callback != null) {
			callback (writeTexture);
		} else {
			Object.DestroyImmediate (writeTexture);
		}
	}

	public static Texture2D getTexture(string filePath)
	{
		if(!File.Exists(filePath))
		{
			return null;
		}
		
		var bytes = File.ReadAllBytes(filePath);

		// LoadImage resizes the texture to the image's own dimensions, so 256x256 is only a
		// starting size.
		var texture = new Texture2D(256, 256, TextureFormat.RGB24, false);
		texture.LoadImage(bytes);

		return texture;
	}

	public static void copyTexture(string savePath , Texture2D copyTexture)
	{
		byte[] pngByte =  copyTexture.EncodeToPNG();
		
		var storageFreeSpace = ServiceLocator<Configs>.Instance.StorageFreeSpace;
		// Encoding first lets the check use the real PNG size; when that does not fit, nothing is
		// written and the caller is not told.
		if(storageFreeSpace.getFreeSpace() < pngByte.Length)
		{// 空き容量不足
			return;
		}
		
		File.WriteAllBytes(savePath, pngByte);
	}
}
