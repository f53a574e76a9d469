/*
 * Extension helpers that set or add to one axis of a Transform's local position by copying it,
 * changing one component and writing it back. Vector3 is a struct, so a field cannot be assigned
 * on the property directly. There are also two ToJsonString overloads that pass a Hashtable to
 * StringUtil.decodeHashJson.
 */
using UnityEngine;

using System.Collections;

public static class NestExtensions
{
	public static void SetLocalPosX(this Transform my, float setX)
	{
		var p = my.localPosition;
		p.x = setX;
		my.transform.localPosition = p;
	}

	public static void AddLocalPosX(this Transform my, float addX)
	{
		var p = my.localPosition; p.x += addX;
		my.transform.localPosition = p;
	}

	public static void SetLocalPosY(this Transform my, float setY)
	{
		var p = my.localPosition;
		p.y = setY;
		my.transform.localPosition = p;
	}

	public static void AddLocalPosY(this Transform my, float addY)
	{
		var p = my.localPosition; p.y += addY;
		my.transform.localPosition = p;
	}

	public static void SetLocalPosZ(this Transform my, float setZ)
	{
		var p = my.localPosition;
		p.z = setZ;
		my.transform.localPosition = p;
	}

	public static void AddLocalPosZ(this Transform my, float addZ)
	{
		var p = my.localPosition; p.z += addZ;
		my.transform.localPosition = p;
	}


	public static string ToJsonString(this Hashtable my) {
		return StringUtil.decodeHashJson(my);
	}

	/// <summary>
	/// Returns the literal text "null" when the accessor or its Hashtable is null.
	/// </summary>
	public static string ToJsonString(this HashAccessor my) {
		return (my != null && my.Hashtable != null) ? StringUtil.decodeHashJson(my.Hashtable) : "null";
	}

}
