/*
 * Records each type whose ServiceLocator<T> is in use. release calls the public static clear
 * method of ServiceLocator<T> for every recorded type through reflection, then empties the set.
 * The set is copied to an array first, so clear methods that call unregist do not change it during
 * the loop.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

public static class ServiceLocatorClassCollection
{
	private static HashSet<Type> typeCollection_g = new HashSet<Type>();

	public static void release()
	{
		if (0 == typeCollection_g.Count)
		{
			return;
		}

		Type template = typeof(ServiceLocator<>);
		Type[] types = new Type[typeCollection_g.Count];
		typeCollection_g.CopyTo(types);
		foreach (Type type in types)
		{
			Type t = template.MakeGenericType(new Type[]{ type });
			MethodInfo method = t.GetMethod("clear", BindingFlags.Static | BindingFlags.Public );
			if (null != method)
			{
				method.Invoke(null, null);
			}
		}

		typeCollection_g.Clear();
	}

	public static void regist(Type type)
	{
		if (typeCollection_g.Contains(type))
		{
			return;
		}

		typeCollection_g.Add(type);
	}

	public static void unregist(Type type)
	{
		typeCollection_g.Remove(type);
	}

	public static void dump()
	{
		foreach (Type type in typeCollection_g)
		{
		}
	}

}
