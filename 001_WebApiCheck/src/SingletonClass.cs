/*
 * Keeps one shared instance per class type T. Singleton<T> holds it both in a strong field and in
 * a WeakReference, and creates it on first access to Instance. SingletonClassCollection records
 * which of these types are live, so release can clear them all and each can visit them through
 * reflection. A type is recorded only if it, or its direct base type, was passed to
 * registConstraintType before set runs, so that call must come first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Singleton生成を行うクラス
/// </summary>
public static class Singleton<T> where T: class, new()
{
	/// <summary>
	/// 実体
	/// </summary>
	private static T implementation_ = null;
	
	/// <summary>
	/// 実体を保持するWeakReference
	/// </summary>
	private static System.WeakReference refTarget_ = null;

	/// <summary>
	/// スタティックコンストラクタ.
	/// </summary>
	static Singleton()
	{
	}

	/// <summary>
	/// 手動でインスタンスを生成してバインドさせる
	/// </summary>
	public static void set(T instance)
	{
		if (null != instance) {
			implementation_ = instance;
		} else {
			// A null argument falls back to a new T from its parameterless constructor, so
			// set(null) and the lazy path in Instance both allocate a fresh object.
			implementation_ = new T();
		}
		// The weak reference wraps the same object that the strong field holds, so its Target
		// stays alive until clear drops the field.
		refTarget_ = new WeakReference(implementation_);
		SingletonClassCollection.regist(typeof(T));
	}

	/// <summary>
	/// Singletonのクリア.
	/// </summary>
	public static void clear()
	{
		if (null != implementation_) {
			// Unregisters only when an instance existed, so clearing an unset singleton leaves the
			// collection untouched.
			SingletonClassCollection.unregist(typeof(T));
		}
		implementation_ = default(T);
		refTarget_ = null;
	}

	/// <summary>
	/// インスタンスが有効化どうか.
	/// </summary>
	public static bool Valid
	{
		get { return !(null == implementation_); }
	}

	/// <summary>
	/// インスタンス
	/// </summary>
	public static T Instance
	{
		get {
			// Creation happens only when both references are null, which is the state before the
			// first set and after clear, so a cleared singleton is rebuilt on its next access.
			if (null == refTarget_ && null == implementation_) {
				set(default(T));
			}
			return (null == refTarget_) ? default(T) : (T)refTarget_.Target;
		}
	}

	/// <summary>
	/// インスタンスまたはnull
	/// </summary>
	public static T InstanceOrNull
	{
		get {
			// Unlike Instance, this getter never creates an object; it returns null before set and
			// after clear.
			return (null == refTarget_) ? default(T) : (T)refTarget_.Target;
		}
	}
}

/// <summary>
/// 生成されているシングルトンクラスの列挙クラス
/// </summary>
public static class SingletonClassCollection
{
	/// <summary>
	/// インスタンス化したタイプの情報.
	/// </summary>
	static private HashSet<Type> typeCollection_g = new HashSet<Type>();

	/// <summary>
	/// シングルトンの制約となるタイプの情報.
	/// 登録制約に含まれるタイプ（またはその親クラスが含まれるタイプ）のみがタイプコレクションに登録される.
	/// </summary>
	static private HashSet<Type> constraintType_g = new HashSet<Type>();

	/// <summary>
	/// 生成されているシングルトンをすべてリリースします。
	/// </summary>
	public static void release()
	{
		if (0 == typeCollection_g.Count) {
			return;
		}
		
		Type target = typeof(Singleton<>);
		Type[] typeArray = new Type[typeCollection_g.Count];
		// clear calls unregist, which removes entries from the set, so the loop walks a copy;
		// changing a HashSet while enumerating it would throw.
		typeCollection_g.CopyTo(typeArray);
		foreach (Type type in typeArray) {
			Type makeType = target.MakeGenericType(new Type[] { type });
			MethodInfo methodInfo = makeType.GetMethod("clear", BindingFlags.Public | BindingFlags.Static);
			if (null != methodInfo) {
				methodInfo.Invoke(null, null);
			}
		}
		typeCollection_g.Clear();
	}
	
	/// <summary>
	/// 最寄の先祖クラスを走査し登録制約に含まれているかを判定して登録を行うかどうかを決定する.
	/// </summary>
	public static void regist(Type type)
	{
		// Only the type itself and its immediate base are checked. For example, with Base
		// registered, Derived : Base is tracked, but Sub : Derived is not.
		if (!constraintType_g.Contains(type) && !constraintType_g.Contains(type.BaseType)) {
			return;
		}
		if (typeCollection_g.Contains(type)) {
			return;
		}
		typeCollection_g.Add(type);
	}

	/// <summary>
	/// Singletonクラスの登録を解除する.
	/// </summary>
	public static void unregist(Type type)
	{
		typeCollection_g.Remove(type);
	}

	/// <summary>
	/// シングルトンで現在生成しているクラスを列挙する.
	/// </summary>
	public static void dump()
	{
		foreach (Type type in typeCollection_g) {
		}
	}

	/// <summary>
	/// シングルトンの登録を制約する継承クラスを登録する.
	/// </summary>
	public static void registConstraintType(Type type)
	{
		if (constraintType_g.Contains(type)) {
			return;
		}
		constraintType_g.Add(type);
	}

	/// <summary>
	/// シングルトン登録されているクラス分に対して操作を行うための処理
	/// アクションは毎回アロケートされない.
	/// </summary>
	public static void each<T>(Action<T> action) where T: class, new()
	{
		if (0 == typeCollection_g.Count || null == action) {
			return;
		}

		Type target = typeof(Singleton<>);
		Type[] typeArray = new Type[typeCollection_g.Count];
		// Takes a snapshot so that an action which clears a singleton does not change the set
		// being walked.
		typeCollection_g.CopyTo(typeArray);
		foreach (Type type in typeArray) {
			Type makeType = target.MakeGenericType(new Type[]{ type });
			PropertyInfo propertyInfo = makeType.GetProperty("InstanceOrNull");
			if (null == propertyInfo) {
				continue;
			}
			T singleton = null;
			try {
				// A value that cannot be cast to T throws and is skipped. A null value is also
				// skipped, so the action sees only live instances assignable to T.
				singleton = (T)propertyInfo.GetValue(null, null);
			} catch {
				//例外が発生した場合（ダウンキャストできない場合など）にはそのまま何もせずにスルーする
			}
			if (null != singleton) {
				action.Invoke(singleton);
			}
		}
	}
}
