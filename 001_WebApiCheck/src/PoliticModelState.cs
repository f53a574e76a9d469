/*
 * Builds shape lookup tables from a flat int table on first use of the class, then answers queries
 * by name, by id, or by nearest width. Each shape belongs to a group, and the width query searches
 * only that group's list, which is held in ascending width order.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PoliticModelState
{
	// オブジェクトの形状シェイプ名とシェイプタイプのマッピング
	private static readonly Dictionary<string, int> typeNameToType_g = new Dictionary<string, int>(){
		{"none", -1},
		{"square", 0},
		{"circle", 4},
		{"circle_red", 5},
		{"circle_blue", 6},
		{"circle_yellow", 7},
		{"circle_purple", 8},
		{"circle_green", 9},
	};
	// オブジェクトの形状シェイプマスター
	private static Dictionary<int, ShadowType> shadowTypes_g;
	private static Dictionary<int, List<ShadowType> > shadowGroups_g = new Dictionary<int, List<ShadowType> >();
	private static ShadowType shadowTypeNone_g;
	// オブジェクトの形状シェイプ定義テーブル
	private static readonly int[] shadowTypesMaster_g = new int[]{
		-1, -1, 0,
		
		0, 0, 42,
		1, 0, 60,
		2, 0, 106,
		3, 0, 164,
		
		4, 1, 56,
		5, 2, 56,
		6, 3, 56,
		7, 4, 56,
		8, 5, 56,
		9, 6, 56,
	};

	// 初期化
	static PoliticModelState()
	{
		shadowTypes_g = new Dictionary<int, ShadowType>();
		List<ShadowType> shadowGroup = null;
		int tmp_group = 0;
		for (int i = 0, n = shadowTypesMaster_g.Length; i < n; i += 3) {
			int type = shadowTypesMaster_g[i];
			int group = shadowTypesMaster_g[i+1];
			int width = shadowTypesMaster_g[i+2];

			// A new list starts whenever the group changes, so a group that reappeared later would
			// replace its earlier list.
			if(shadowGroup == null || tmp_group != group ) {
				shadowGroup = new List<ShadowType>();
				shadowGroups_g[group] = shadowGroup;
			}
			ShadowType shadowType = new ShadowType();
			shadowType.id_ = type;
			shadowType.groupId_ = group;
			shadowType.width_ = width;
			shadowGroup.Add(shadowType);
			shadowTypes_g[shadowType.id_] = shadowType;

			tmp_group = group;
		}

		// Returned for unknown ids; it is separate from the table's own id -1 entry, and its width
		// stays 0.
		shadowTypeNone_g = new ShadowType();
		shadowTypeNone_g.id_ = -1;
		shadowTypeNone_g.groupId_ = -1;
	}

	/// <summary>
	/// シェイプの名称からシェイプのIDを取得
	/// </summary>
	public static int getShadowTypeId(string name)
	{
		int type;
		if( !typeNameToType_g.TryGetValue(name, out type) ) {
			return ShadowTypeId.None;
		}

		return type;
	}

	/// <summary>
	/// シェイプの情報を取得
	/// </summary>
	public static ShadowType getShadowTypeById(int id)
	{
		ShadowType shadowtype;
		if( !shadowTypes_g.TryGetValue(id, out shadowtype) ) {
			return shadowTypeNone_g;
		}
		return shadowtype;
	}
	/// <summary>
	/// シェイプの情報を一番近いサイズから取得
	/// </summary>
	public static ShadowType getShadowTypeByWidth(int id, float width)
	{
		ShadowType shadowtype = getShadowTypeById(id);

		List<ShadowType> shadowGroup;
		if( !shadowGroups_g.TryGetValue(shadowtype.groupId_, out shadowGroup) ) {
			// 無かったらもとの値を返す
			return shadowtype;
		}
		// Scans from the widest shape down and returns the narrowest width that is not smaller
		// than the request. For group 0 and width 70, 164 and 106 pass but 60 is smaller, so type
		// 2 with width 106 is returned. A request above the widest gets the widest shape, and one
		// below the narrowest gets the narrowest.
		var minType = shadowGroup[shadowGroup.Count-1];
		for(int i = shadowGroup.Count-1; 0<=i; --i) {
			var item = shadowGroup[i];
			if(item.width_<width) {
				return minType;
			}
			minType = item;
		}
		return minType;
	}

	/// <summary>
	/// オブジェクトの形状シェイプ
	/// </summary>
	public class ShadowType
	{
		public int id_;
		public int groupId_;
		public int width_; // 形状のサイズ

		public ShadowType()
		{
		}

		/// <summary>
		/// 指定サイズへのスケール値を取得
		/// </summary>
		public float getScaleTo(float width)
		{
			// Guards the division, so a shape of width 0 gives scale 0. A shape of width 56 scaled
			// to 112 gives 2.
			if(width_ == 0) {
				return 0.0f;
			}
			return width / width_;
		}
	}
	/// <summary>
	/// OBJの形状定義
	/// </summary>
	public static class ShadowTypeId
	{
		public const int None = -1;// 見つからない

		public const int Square = 0;// 正方形
		public const int Square2 = 1;// 正方形
		public const int Square3 = 2;// 正方形
		public const int Square4 = 3;// 正方形

		public const int Circle = 4;// 円
		public const int CircleRed = 5;// 赤色ライン付き円
		public const int CircleBlue = 6;// 青色ライン付き円
		public const int CircleYellow = 7;// 黄色ライン付き円
		public const int CirclePurple = 8;// 紫色ライン付き円
		public const int CircleGreen = 9;// 緑色ライン付き円
	}
}
