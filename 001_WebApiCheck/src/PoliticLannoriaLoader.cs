/*
 * Loads named models and their textures from asset bundles fetched through a shared Loader,
 * registers them in LannoriaRenderCore, and tracks what it registered by CRC32 id. Load resolves
 * the model, texture and bundle names through overridable hooks, returns early when the model id
 * is already cached, and otherwise requests the bundle under the group name. When the bundle
 * arrives, the texture is registered first and then the model. Clear removes the registered
 * entries from the core, empties all three caches and unloads the group.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PoliticLannoriaLoader {
	private Dictionary<string, Texture2D> textureCache_ = new Dictionary<string, Texture2D>();
	private HashSet<uint> textureNameCache_ = new HashSet<uint>();
	private HashSet<uint> modelCache_ = new HashSet<uint>();

	public PoliticLannoriaLoader() {
	}

	// リソース削除
	public void clear() {
		// テクスチャーとモデル削除
		LannoriaRenderCore core = LannoriaRenderCore.Instance;
		if (null != core) {
			foreach (KeyValuePair<string, Texture2D> v in textureCache_) {
				// The id removed is the CRC32 of the texture's own name, which is the key
				// textureCache_ was filled with on registration.
				uint name = CRC32.Compute(v.Key);
				core.removeTexture(name);
			}
			foreach (uint name in modelCache_) {
				core.removeModel(name);
			}
		}

		textureNameCache_.Clear();
		textureCache_.Clear();
		modelCache_.Clear();

		// 共用リソース削除
		Loader loader = ServiceLocator<Loader>.InstanceOrNull;
		if (null != loader) {
			loader.unload(getGroupName());
		}
	}

	// 生成リクエスト
	public bool load(string name, Action<string> callback) {
		if (null == name || String.Empty == name) {
			return false;
		}

		// モデル生成したら終了
		string modelName = this.getModelName(name);
		uint modelId = CRC32.Compute(modelName);
		// A cache hit invokes the callback at once and also returns true.
		if (modelCache_.Contains(modelId)) {
			if (null != callback) {
				callback(modelName);
			}
			return true;
		}

		// アセットバンドル名
		string textureName = getTextureName(name);
		if (null == textureName) {
			return false;
		}
		string assetGroup = getAssetGroup(name);
		if (String.Empty == assetGroup) {
			return false;
		}
		string url = AssetPathConverter.convertUnity3dUrl(assetGroup);

		Loader loader = ServiceLocator<Loader>.Instance;
		loader.load(getGroupName(),
					url,
					new Loader.CallbackWWW((assetName, assetBundle) => {
						// モデル生成
						registModel(modelName, textureName, assetBundle as AssetBundle, callback);
					}));

		return true;
	}

	public void load(List<string> names, Action callback) {
		// Each name adds one to Reference, either through its callback or directly when load
		// rejects it, so three names give three increments.
		CounterTrigger trigger = new CounterTrigger(names.Count, callback);
		for (int i = 0; i < names.Count; i++) {
			if (false == this.load(names[i], (name) => {
				trigger.Reference++;
			})) {
				trigger.Reference++;
			}
		}
	}

	// モデル登録
	private void registModel(string modelName, string textureName, AssetBundle assetBundle, Action<string> callback) {
		// モデル生成したら終了
		uint modelId = CRC32.Compute(modelName);
		// Checked again because two requests for one name can both be queued before the bundle
		// arrives.
		if (modelCache_.Contains(modelId)) {
			if (null != callback) {
				callback(modelName);
			}
			return;
		}

		uint textureId = CRC32.Compute(textureName);

		// テクスチャ登録
		if (false == textureNameCache_.Contains(textureId)) {
			Texture2D texture = Unity5Support.LoadU5S(assetBundle, textureName, typeof(Texture2D)) as Texture2D;
			if (null == texture) {
				// On a missing texture the callback is still called, so a batch waiting on this
				// name can complete.
				if (null != callback) {
					callback(modelName);
				}
				return;
			}

			LannoriaRenderCore.Instance.addTexture(texture);
			textureCache_.Add(texture.name, texture);
			textureNameCache_.Add(textureId);
		}

		// モデル登録
		{
			TextAsset textAsset = Unity5Support.LoadU5S(assetBundle, modelName, typeof(TextAsset)) as TextAsset;
			// If the model asset is missing, the texture stays registered and the callback still
			// runs.
			if (null == textAsset) {
				if (null != callback) {
					callback(modelName);
				}
				return;
			}
			LannoriaRenderCore.Instance.addModel(textAsset);
			modelCache_.Add(modelId);
		}

		if (null != callback) {
			callback(modelName);
		}
	}

	// 以下は継承先で定義する
	// 共有リソースグループ名
	public virtual string getAssetGroup(string baseName) {
		// デフォはそのまま
		return baseName;
	}

	// モデル名
	public virtual string getModelName(string baseName) {
		// デフォはそのまま
		return baseName;
	}

	public virtual string getTextureName(string baseName) {
		// デフォはそのまま
		return baseName;
	}

	public virtual string getGroupName() {
		// Unless a subclass overrides this, every subclass shares this one group name.
		return typeof(PoliticLannoriaLoader).Name;
	}

}
