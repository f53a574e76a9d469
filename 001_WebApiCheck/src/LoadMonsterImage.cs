/*
 * Loads a monster's image texture and its mask texture from an asset bundle and passes both to a
 * callback. The monster id is looked up as a texture name, the texture name as a file group, and
 * the file group as a bundle URL. A bundle already cached under the PoliticCharacterLoader group
 * is used directly. Otherwise the Loader fetches the bundle under the "monsterDetailImage" group,
 * and the cancel and unload methods act on that group name.
 */
using UnityEngine;
using System;

public static class LoadMonsterImage
{
	private static readonly string loadGroupName_g = "monsterDetailImage";
	/// <summary>
	/// These suffixes are appended to the texture name; for example, name + "_02" is the image and
	/// name + "_02_mask" is its mask.
	/// </summary>
	public static readonly string detailImageExtention_g = "_02";
	public static readonly string detailImageMaskExtention_g = "_02_mask";
	public static readonly string effImageExtention_g = "_04";
	public static readonly string effImageMaskExtention_g = "_04_mask";

	public static void loadMonsterImage(string monsterId, string extention, string maskExtention, Action<string, Texture2D, Texture2D> callback)
	{
		// テクスチャ名取得
		string textureName = Singleton<MonsterTableAccessor>.Instance.getMapImage(monsterId);

		// ファイルグループ取得
		string fileGroup = Singleton<CharacterassetsTableAccessor>.Instance.getFileGroup(textureName);

		// ダウンロードURL取得
		string url = AssetPathConverter.convertUnity3dUrl(fileGroup);

		// ロード処理
		Loader loader = ServiceLocator<Loader>.Instance;

		AssetBundle currentSceneBundle = ServiceLocator<AssetCache>.Instance.getCache(Singleton<PoliticCharacterLoader>.Instance.getGroupName(), url);
		// With a cached bundle, the callback runs before loadMonsterImage returns; otherwise it
		// runs when the loader finishes.
		if(null != currentSceneBundle)
		{
			loadFromAssetBundle(currentSceneBundle, monsterId, textureName, extention, maskExtention, callback);
		}
		else
		{
			loader.load(loadGroupName_g, url, ((assetName, result) =>
			{
				AssetBundle bundle = result as AssetBundle;
				loadFromAssetBundle(bundle, monsterId, textureName, extention, maskExtention, callback);
			}));
		}
	}

	private static void loadFromAssetBundle(AssetBundle bundle, string monsterId, string textureName, string extention, string maskExtention, Action<string, Texture2D, Texture2D> callback)
	{
		Texture2D tex = Unity5Support.LoadU5S(bundle, textureName + extention, typeof(Texture2D)) as Texture2D;

		Texture2D mask = Unity5Support.LoadU5S(bundle, textureName + maskExtention, typeof(Texture2D)) as Texture2D;

		// Either texture is null when its asset does not load as a Texture2D; the callback
		// receives both as they are.
		callback(monsterId, tex, mask);
	}

	public static void cancelLoadMonsterDetailImage()
	{
		Loader loader = ServiceLocator<Loader>.Instance;
		if(loader.IsLoading == true)
		{
			loader.cancelRequest(loadGroupName_g);
		}
	}

	/// <summary>
	/// Cancels any pending request in the group, releases the group's loaded bundles, then asks the
	/// collector to free unused resources.
	/// </summary>
	public static void unloadMonsterDetailImage()
	{
		Loader loader = ServiceLocator<Loader>.Instance;

		if(loader.IsLoading == true)
		{
			loader.cancelRequest(loadGroupName_g);
		}

		loader.unload(loadGroupName_g);

		// ゴミ回収
		RegularGarbageCollector regularGarbageCollector = ServiceLocator<RegularGarbageCollector>.Instance;
		regularGarbageCollector.unloadResources();
	}
}
