/*
 * Base for pop-up dialogs: create pushes the shared frame prefab as a scene, and the frame calls
 * setup back with itself. setup builds content through the overridable setupContent and sizes the
 * frame. endCallback releases the content and forwards the close hash to the callback set by
 * setCloseFinishCallback.
 */
using System;
using System.Collections;

public class DialogBase
{
	protected DialogBaseFrame baseFrame_;
	protected DialogContentManager contentManager_;

	private Action<Hashtable> closeFinishCallback_ = null;

	public DialogBase()
	{
		contentManager_ = new DialogContentManager();
	}

	protected void create()
	{
		Hashtable hash = new Hashtable();
		// The key must equal DialogBaseFrame.dialogBaseKey_g, which the frame uses to find this
		// object.
		hash.Add("dialogBase", this);
		var window = SceneResources.load<UnityEngine.GameObject>("globalAssets.unity3d", "dialogBaseFrame");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(window, hash, null, endCallback);
	}

	public void setup(DialogBaseFrame baseFrame)
	{
		baseFrame_ = baseFrame;
		contentManager_.setParent(baseFrame_.getContentRoot());
		setupContent();
		contentManager_.calcLayout();
		baseFrame_.calcLayout(contentManager_.getSize());
	}

	public void setCloseFinishCallback(Action<Hashtable> callback)
	{
		closeFinishCallback_ = callback;
	}

	protected void setHeaderText(string text)
	{
		baseFrame_.setHeaderText(text);
	}

	private void endCallback(Hashtable hash)
	{
		contentManager_.free();
		baseFrame_ = null;
		endFinishCallback(hash);
	}

	/// <summary>
	/// コンテンツ群をセットアップ
	/// オーバーライド用
	/// </summary>
	protected virtual void setupContent()
	{
	}

	/// <summary>
	/// ダイアログの終了時の処理
	/// </summary>
	/// <param name="hash"></param>
	protected virtual void endFinishCallback(Hashtable hash)
	{
		if (closeFinishCallback_ != null)
		{
			closeFinishCallback_.Invoke(hash);
		}
	}
}
