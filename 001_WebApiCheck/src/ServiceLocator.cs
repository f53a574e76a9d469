// The project's service locator: one live instance of each service component, taken from the scene or
// created on a child of the ServiceLocatorRoot object; types in use are listed in ServiceLocatorClassCollection.
using UnityEngine;

public static class ServiceLocator<T> where T : MonoBehaviour
{
	private static T implementation_ = null;
	// True when the locator made the object itself, so clear destroys it; objects handed to set stay.
	private static bool created_ = false;

	public static void set(T instance)
	{
		implementation_ = instance;
		created_ = false;
		if (null != instance)
		{
			ServiceLocatorClassCollection.regist(typeof(T));
		}
	}

	public static void clear()
	{
		T implementation = implementation_;
		bool created = created_;
		implementation_ = null;
		created_ = false;
		ServiceLocatorClassCollection.unregist(typeof(T));
		if (created && null != implementation)
		{
			// Switched off first, so a lookup before the end of the frame does not find it again.
			implementation.gameObject.SetActive(false);
			Object.Destroy(implementation.gameObject);
		}
	}

	public static bool Valid
	{
		get { return null != implementation_; }
	}

	public static T InstanceOrNull
	{
		get { return (null != implementation_) ? implementation_ : null; }
	}

	public static T Instance
	{
		get
		{
			if (null == implementation_)
			{
				create();
			}
			return implementation_;
		}
	}

	private static void create()
	{
		T found = Object.FindObjectOfType(typeof(T)) as T;
		if (null != found)
		{
			set(found);
			return;
		}

		GameObject go = new GameObject(typeof(T).Name);
		if (typeof(T) == typeof(ServiceLocatorRoot))
		{
			Object.DontDestroyOnLoad(go);
		}
		else
		{
			go.transform.parent = ServiceLocator<ServiceLocatorRoot>.Instance.transform;
		}
		T component = go.AddComponent<T>();
		set(component);
		created_ = true;
	}
}
