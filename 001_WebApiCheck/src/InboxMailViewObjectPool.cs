/*
 * On Awake, creates two pools, one for inbox rows and one for mail rows. Each is built from its
 * global-asset prefab, parented to this object, and set up with a count of 10 and int.MaxValue.
 * The null checks create each pool only once. Callers reach the pools through the base
 * GameObjectPool type.
 */
using UnityEngine;

public class InboxMailViewObjectPool : MonoBehaviour
{
	private const int inBoxObjectNum_g=10;
	private const int mailObjectNum_g=10;

	private FlexibleGameObjectPool<InboxObject> inboxObjectPool_;
	private FlexibleGameObjectPool<MailObject> mailObjectPool_;

	public GameObjectPool<InboxObject> InboxObjectPool
	{
		get { return inboxObjectPool_; }
	}
	public GameObjectPool<MailObject> MailObjectPool
	{
		get { return mailObjectPool_; }
	}

	void Awake()
	{
		if(inboxObjectPool_==null)
		{
			inboxObjectPool_=new FlexibleGameObjectPool<InboxObject>();
			GameObject prefab=SceneResources.load<GameObject>("globalAssets.unity3d","inboxObject");
			inboxObjectPool_.setup(inBoxObjectNum_g, int.MaxValue, prefab, transform);
		}
		if(mailObjectPool_==null)
		{
			mailObjectPool_=new FlexibleGameObjectPool<MailObject>();
			GameObject prefab=SceneResources.load<GameObject>("globalAssets.unity3d","mailObject");
			mailObjectPool_.setup(mailObjectNum_g, int.MaxValue, prefab, transform);
		}
	}
}
