/*
 * Reads a boss's parameters from a JSON table whose name the caller supplies. It offers named
 * getters for ids, images, HP per part, ordinals, attack, defense and weapon damage. It also
 * offers label getters that take the column name as an argument. Each getter fetches the row for a
 * key through the base get. Most return 0, string.Empty or null when the row is missing, while
 * getAiLevel and the double and float label getters return -1, so an absent row can be told apart
 * from a stored zero.
 */
using UnityEngine;

// Boss_param_テーブル
public class Boss_param_TableAccessor : TableAccessorCore {
    /**
     * Constructor
     */
    public Boss_param_TableAccessor(string name) {
        // A name of X loads X.json and registers it under X, so this one class serves any param
        // table the caller names.
        reset(name + ".json", name);
    }

    /**
	 * 仕様変更でAI切り替えが表現されなくなった。 多分個数ビルドで使われてるとは思うが、外部アプリ連携はここが値未設定の場合も考慮されてるので無問題
	 */
    public float getAiLevel(string key) {
        var map = get(key);

        // Returns -1 rather than 0 on a missing row. A present row still needs a boxed double in
        // ai_level, since the cast unboxes.
        return (map != null) ? (float)((double)map["ai_level"]) : -1f;
    }

    public float getFloatParamByLabel(string key, string column) {
        // Delegates to the double version and narrows the result. A missing row gives -1f, and a
        // stored 0.1 becomes the nearest float, 0.100000001.
        return (float)getDoubleParamByLabel(key, column);
    }

    public double getDoubleParamByLabel(string key, string column) {
        var map = get(key);

        // column is whatever key the caller names, and it must hold a boxed double in that row or
        // the unboxing cast throws.
        return map != null ? (double)map[column] : -1d;
    }

    public string getStringParamByLabel(string key, string column) {
        string ret = string.Empty;
        var map = get(key);

        // A missing row returns string.Empty, while a present row with a null column returns null,
        // so the initial value of ret is never what comes back.
        if (map == null) { return string.Empty; }

        ret = (string)map[column];
        return ret;
    }

    /**
	 * Boss識別名
	 */
    public string getId(string key) {
        var map = get(key);

        return (map != null) ? (string)map["id"] : string.Empty;
    }

    /**
	 * 管理番号
	 */
    public string getName(string key) {
        var map = get(key);

        return (map != null) ? (string)map["name"] : string.Empty;
    }

    /**
	 * ボス顔絵(告知用SE)IDの要素名のみ記載
	 */
    public string getBossImgIdName(string key) {
        var map = get(key);

        return (map != null) ? (string)map["bossImgIdName"] : string.Empty;
    }

    /**
	 * 告知テロップ, Sprite_name+ファイル名
	 */
    public string getImageName(string key) {
        var map = get(key);

        return (map != null) ? (string)map["imageName"] : string.Empty;
    }

    /**
	 * 攻略ヘルプメッセージ名
	 */
    public ParameterTable.Array getHelpmessage(string key) {
        var map = get(key);

        return (map != null) ? (ParameterTable.Array)map["helpmessage"] : null;
    }

    /**
	 * 弱点倍率テーブル名
	 */
    public string getWeakTable(string key) {
        var map = get(key);

        if (map == null) { return null; }

        // ContainsKey guards the lookup, so both a missing row and a row without a weak column
        // give null, not string.Empty like the other string getters.
        if (!map.ContainsKey("weak")) { return null; }

        return (string)map["weak"];
    }

    /**
	 * ボス用固有カラー(カラーチャート内177枚を、左上から順に色番号XXXで指定肩はint形で可, ランダムサポート表記もあり。 黒で画面真っ黒になるので設定時は注意)
	 */
    public string getBoss_color(string key) {
        var map = get(key);

        return (map != null) ? (string)map["boss_color"] : string.Empty;
    }

    /**
	 * 本体HP
	 */
    public float getHp(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["hp"]) : 0.0f;
    }

    /**
	 * 左腕
	 */
    public float getLeftarm_hp(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["leftarm_hp"]) : 0.0f;
    }

    /**
	 * 右腕
	 */
    public float getRightarm_hp(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["rightarm_hp"]) : 0.0f;
    }

    /**
	 * 左足
	 */
    public float getLeftleg_hp(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["leftleg_hp"]) : 0.0f;
    }

    /**
	 * 右足
	 */
    public float getRightleg_hp(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["rightleg_hp"]) : 0.0f;
    }

    /**
	 * コア
	 */
    public float getCore_hp(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["core_hp"]) : 0.0f;
    }

    /**
	 * 左腕
	 */
    public string getLeftarm_ordinal(string key) {
        var map = get(key);

        // The arm ordinals are strings while the leg and core ordinals below are doubles read as
        // float, so each column must be stored with the type its getter casts to.
        return (map != null) ? (string)map["leftarm_ordinal"] : string.Empty;
    }

    /**
	 * 右腕
	 */
    public string getRightarm_ordinal(string key) {
        var map = get(key);

        return (map != null) ? (string)map["rightarm_ordinal"] : string.Empty;
    }

    /**
	 * 左足
	 */
    public float getLeftleg_ordinal(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["leftleg_ordinal"]) : 0.0f;
    }

    /**
	 * 右足
	 */
    public float getRightleg_ordinal(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["rightleg_ordinal"]) : 0.0f;
    }

    /**
	 * コア
	 */
    public float getCore_ordinal(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["core_ordinal"]) : 0.0f;
    }

    /**
	 * 素の攻撃値, 属性倍率を乗ずることで実値が得られる
	 */
    public float getAtk(string key) {
        var map = get(key);

        // Only the base value is returned, with no multiplier applied here, so a stored 40 comes
        // back as 40f.
        return (map != null) ? (float)((double)map["atk"]) : 0.0f;
    }

    /**
	 * 素の防御値, 属性倍率を乗ずることで実値が得られる
	 */
    public float getDef(string key) {
        var map = get(key);

        return (map != null) ? (float)((double)map["def"]) : 0.0f;
    }

    /**
	 * ゴールド武器ヒット時のダメージ推移
	 */
    public int getGoldDamage(string key) {
        var map = get(key);

        // FloorToInt rounds toward negative infinity after narrowing to float, so 12.7 gives 12
        // and -0.5 gives -1; a missing row gives 0.
        return (map != null) ? UnityEngine.Mathf.FloorToInt((float)((double)map["gold_damage"])) : 0;
    }

    /**
	 * シルバー武器ヒット時のダメージ推移
	 */
    public int getSilverDamage(string key) {
        var map = get(key);

        return (map != null) ? UnityEngine.Mathf.FloorToInt((float)((double)map["silver_damage"])) : 0;
    }

    /**
	 * ブロンズ武器ヒット時のダメージ推移
	 */
	public int getBronzeDamage(string key) {
		var map = get(key);

		return (map != null) ? UnityEngine.Mathf.FloorToInt((float)((double)map["bronze_damage"])) : 0;
	}
}
