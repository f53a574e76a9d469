/*
 * Static string helpers for UI text. They cover emptiness checks, width-based line wrapping (ASCII
 * counts 1, CJK and full-width symbols count 2), message-table formatting with culture-aware
 * number output, English ordinals, and debug printing of Hashtable trees. GetWraptext and
 * GetWraptextByByte share wrapText to choose each break and trimOverLine to cap the number of
 * lines. Several helpers read Singleton/ServiceLocator instances, so they depend on those services
 * existing.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class StringUtil
{
	// ----------------------------------------------
	// public function
	// ----------------------------------------------
	/// <summary>
	/// 文字列がNullか空白文字のみで構成された文字列かどうか
	/// </summary>
	public static bool isNotEmpty(string v)
	{
		// A whitespace-only string such as " " returns true here, because only null and "" count
		// as empty.
		return !string.IsNullOrEmpty(v);
	}

	public static bool isEmptyOrWhiteSpace(string v)
	{
		// Trim removes all Unicode whitespace, so tabs and newlines alone also count as empty.
		return string.IsNullOrEmpty(v) || v.Trim().Length == 0 ;
	}

	public static string getColorTag(Color color)
	{
		// Produces text such as "RGBA(1,1,1,1)" for white; setTextToSpriteText looks for the
		// "RGBA(" prefix this builds.
		System.Text.StringBuilder sb = new System.Text.StringBuilder("RGBA(");
		sb.Append(color.r);
		sb.Append(",");
		sb.Append(color.g);
		sb.Append(",");
		sb.Append(color.b);
		sb.Append(",");
		sb.Append(color.a);
		sb.Append(")");
		return sb.ToString();
	}

	/// <summary>
	/// Convert plus/minus 
	/// </summary>
	public static string getPlusMinusNumber( int number)
	{
		return getPlusMinusNumber(number,"N0");
	}

	public static string getPlusMinusNumber(int number, string numberFormat)
	{
		// Only positive values get a sign added: 5 gives "+5", 0 gives "0", and -3 keeps its own
		// "-3".
		if (0 < number)
		{
			return "+" + number.ToString();
		}
		return number.ToString();
	}



	/// <summary>
	/// 改行を自動で入れる
	/// 自動で改行を入れるだけで"\n"などは残る
	/// \nだけを全部消すわけではない
	/// </summary>
	public static string autoAddLineBerak(string baseString, int oneLineLength, int maxLine, bool accordContaintsLine = false)
	{
		char[] LINE_CHARS = { '\n', '\r' };

		List<string> paraList;
		if (accordContaintsLine)
		{
			// Splits on '\n' and '\r' separately, so "\r\n" produces an empty paragraph between
			// the two parts.
			paraList = new List<string>(baseString.Split(LINE_CHARS));
		}
		else
		{
			for (int i = 0; i < LINE_CHARS.Length; i++)
			{
				baseString = baseString.Replace(LINE_CHARS[i].ToString(), string.Empty);
			}

			paraList = new List<string>();
			paraList.Add(baseString);
		}

		List<string> insertedList = new List<string>();

		for (int i = 0; i < paraList.Count; i++)
		{
			string para = paraList[i];
			// Cuts each paragraph into fixed-length chunks. With oneLineLength 4, "abcdefghij"
			// gives "abcd", "efgh", "ij". With maxLine 2, the break leaves after "efgh", the
			// remainder "ij" is still added, and viewLine below trims the output to "abcd\nefgh".
			while (para.Length > oneLineLength)
			{
				insertedList.Add(para.Substring(0, oneLineLength));
				para = para.Remove(0, oneLineLength);

				// 最大行数に達したら抜ける
				if (maxLine > 0 && insertedList.Count >= maxLine)
				{
					break;
				}
			}
			insertedList.Add(para);
		}

		System.Text.StringBuilder updateString = new System.Text.StringBuilder();
		int viewLine = insertedList.Count;
		if (maxLine > 0)
		{
			viewLine = Math.Min(maxLine, insertedList.Count);
		}
		for (int i = 0; i < viewLine; i++)
		{
			updateString.Append(insertedList[i]);
			if (i != viewLine - 1)
			{
				// AppendLine inserts Environment.NewLine between lines, with none after the last.
				updateString.AppendLine();
			}
		}

		return updateString.ToString();
	}

	/// <summary>
	/// 改行を繰り返し文字数に入れた時に後何文字入るか
	/// </summary>
	public static int restCharCount(string str, int oneLineLength, int maxLine)
	{
		char[] LINE_CHARS = { '\n', '\r' };
		List<string> paraList = new List<string>(str.Split(LINE_CHARS));

		int useCount = 0;
		if (0 < paraList.Count)
		{
			// Every paragraph but the last is counted as a full line. With oneLineLength 10,
			// "ab\ncde" uses 10 + 3 = 13, so with maxLine 3 the result is 30 - 13 = 17. The result
			// goes negative once the text overflows.
			useCount = (paraList.Count - 1) * oneLineLength + paraList[paraList.Count - 1].Length;
		}

		return oneLineLength * maxLine - useCount;
	}


	public static string createMsgFromHash(string formatMessageId, HashAccessor paramsAccessor)
	{
		if (paramsAccessor == null || paramsAccessor.Count == 0)
		{
			return Singleton<MessageTableAccessor>.Instance.getMessage(formatMessageId);
		}
		
		object[] args = new object[paramsAccessor.Count];
		for (int argsIndex = 0; argsIndex < paramsAccessor.Count; argsIndex++)
		{
			// Arguments are read under the string keys "0", "1", ..., matching the {0}, {1}
			// placeholders of the message.
			args[argsIndex] = paramsAccessor.get<object>(argsIndex.ToString());
		}

		try
		{
			return string.Format(Singleton<MessageTableAccessor>.Instance.getMessage(formatMessageId), args);
		}
		catch (FormatException e)
		{
			Debug.LogWarning("format is invalid. " + e.Message);
			// On a malformed format string the unformatted message is returned, so the caller
			// still receives text.
			return Singleton<MessageTableAccessor>.Instance.getMessage(formatMessageId);
		}
	}

	public static string removeLineBreak(string str)
	{
		return str.Replace("\r", string.Empty).Replace("\n", string.Empty);
	}

	public static string formatFromKeyValues(string str, params object[] keyValues)
	{
		if (string.IsNullOrEmpty(str) || keyValues.Length <= 0 || !str.Contains("{"))
		{
			return str;
		}
		
		// Arguments come in key/value pairs: ("Hi {name}", "name", "Bob") gives "Hi Bob". A null
		// value removes the placeholder.
		for (int i = 0, max = keyValues.Length; i < max; i += 2)
		{
			string key = (string)keyValues[i];
			object value = keyValues[i + 1];
			str = str.Replace("{" + key + "}", (value != null ? value.ToString() : string.Empty));
		}

		return str;
	}

	public static string replaceClone(string str)
	{
		return str.Replace("(Clone)", string.Empty);
	}

	public static string replaceDisableCharCategory(string str , char replaceChar = '?')
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0 ; i < str.Length; ++i)
		{
			char t = str[i];
			System.Globalization.UnicodeCategory ct = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(t);
			// Format, private-use and unassigned characters are each replaced one for one.
			if( ct == System.Globalization.UnicodeCategory.Format ||
					ct == System.Globalization.UnicodeCategory.PrivateUse ||
					ct == System.Globalization.UnicodeCategory.OtherNotAssigned)
			{
				sb.Append(replaceChar);
			}
			//絵文字対応
			else if( char.IsSurrogate(t) )
			{
				sb.Append(replaceChar);
				// A valid surrogate pair (for example an emoji) becomes a single replacement
				// character. A lone surrogate is also replaced.
				if (char.IsHighSurrogate(t) && i + 1 < str.Length && char.IsLowSurrogate(str[i + 1])) ++i;
			}
			else
			{
				sb.Append(t);
			}
		}
		return sb.ToString();
	}

	public static string getCommandValue(string target, string startStr, string endStr)
	{
		if ( !target.Contains(startStr) || !target.Contains(endStr) )
		{
			return string.Empty;
		}
		// Uses the first occurrence of each marker. For "a[xy]b" with "[" and "]" the start is 2
		// and the length 2, giving "xy".
		int startIndex = target.IndexOf(startStr) + startStr.Length;
		int length = target.IndexOf(endStr) - startIndex;
		return target.Substring(startIndex,length);
	}

	public static string decodeHashJson( Hashtable hash)
	{
		return "root : " + getHashString(hash,0);
	}

	static string getHashString(Hashtable hash, int tab)
	{
		// Recursive printer: nested tables are indented one tab per level, strings are quoted,
		// null prints "__null__", and other value types print "error".
		string str = "{\n";
		foreach(DictionaryEntry d in hash)
		{
			// valueの値
			string value = string.Empty;
			if(d.Value is Hashtable)
			{
				value = getHashString((Hashtable)d.Value,tab+1);
			}
			else if(d.Value is double || d.Value is bool || d.Value is float || d.Value is int || d.Value is long)
			{
				value = d.Value.ToString();
			}
			else if(d.Value is string)
			{
				value = "\"" + d.Value + "\"";
			}
			else if(d.Value == null)
			{
				value = "__null__";
			}
			else
			{
				value = "error";
			}

			// keyの値
			string key = string.Empty;
			if(d.Key is string)
			{
				key = "\"" + d.Key + "\"";
			}
			else
			{
				key = d.Key.ToString();
			}


			// 文字列組み上げ
			str = str + getTabStr(tab+1) + key + " : " + value + "\n";
		}

		str = str + getTabStr(tab) +"}";

		return str;
	}

	static string getTabStr(int count)
	{
		string str = string.Empty;
		for(int i = 0; i < count ; i ++ )
		{
			str += "\t";
		}
		return str;
	}

	public static void setTextToSpriteText(SpriteText spriteText, string text)
	{
		spriteText.Text = text;
		// Text carrying an RGBA tag is drawn over a white base colour; other text uses black.
		spriteText.Color = (text.Contains("RGBA(")) ? ColorTmp.White : ColorTmp.Black_;
	}

	public static string analyzeTextCommand(string baseText)
	{
		// Only the "*01" token is expanded, to the player's own status name.
		return baseText.Replace("*01", UserDataHolder.Own.Status.Name);
	}

	public static float getCharacterSize2Scale(float characterSize)
	{
		float fontSize = NestFontManager.Instance.BaseFontSize;
		// Scale is relative to the base font size: a size of 32 with a base of 16 gives 2.
		return characterSize / fontSize;
	}

	/// <summary>
	/// 指定した文字数（バイト数）で折り返して、バイト数指定で改行文字を入れる
	/// 最大maxLineの行で強制的に切る
	/// </summary>
	/// <param name="str"></param>
	/// <param name="maxLength"></param>
	/// <param name="maxLine"></param>
	/// <returns></returns>
	public static string GetWraptextByByte(string str, int maxLength, int maxLine = -1)
	{
		string workText = str;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();

		while (true)
		{
			// 指定した文字数で分割する
			if (GetByteCounts(workText) <= maxLength)
			{
				sb.Append(workText);
				break;
			}

			// The prefix may overshoot by one when a width-2 character crosses the limit: "aあ" at
			// length 2 measures 3.
			string tmpWork = SubstringByByte(workText, 0, maxLength);

			wrapText(ref sb, tmpWork, ref workText, maxLength);
		}

		string result = sb.ToString();
		trimOverLine(ref result, maxLine);

		return result;
	}

	/// <summary>
	/// 指定した文字数で折り返して、文字数指定で改行文字を入れる
	/// 最大maxLineの行で強制的に切る
	/// </summary>
	/// <param name="str"></param>
	/// <param name="maxLength"></param>
	/// <param name="maxLine"></param>
	/// <returns></returns>
	public static string GetWraptext(string str, int maxLength, int maxLine = -1)
	{
		string workText = str;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();

		while (true)
		{
			// 指定した文字数で分割する
			if (workText.Length <= maxLength)
			{
				sb.Append(workText);
				break;
			}

			// Same loop as GetWraptextByByte, but it counts chars instead of width.
			string tmpWork = workText.Substring(0, maxLength);

			wrapText(ref sb, tmpWork, ref workText, maxLength);
		}

		string result = sb.ToString();
		trimOverLine(ref result, maxLine);

		return result;
	}

	/// <summary>
	/// 指定した長さの文字列を参照による折り返しによって結果を整理する
	/// </summary>
	/// <param name="sb"></param>
	/// <param name="tmpWork"></param>
	/// <param name="workText"></param>
	/// <param name="maxLength"></param>
	private static void wrapText(ref System.Text.StringBuilder sb, string tmpWork, ref string workText, int maxLength)
	{
		int workTextLen = tmpWork.Length;

		char lastChar = tmpWork[workTextLen - 1];
		int spliteIndex = workTextLen;
		// A newline inside the chunk, but not as its last char, ends the line right after that
		// newline.
		int returnIndex = tmpWork.IndexOf("\n");
		if (0 <= returnIndex && returnIndex < workTextLen - 1)
		{
			spliteIndex = returnIndex + 1;
		}
		else if (isMultibyteChar(lastChar))
		{
			spliteIndex = workTextLen;
		}
		else if (lastChar == ' ')
		{
			spliteIndex = workTextLen;
		}
		else
		{
			// 後ろからスペースを探して折り返しにする

			int spriteIndex = workTextLen - 1;

			// Searches back for a space or a width-2 character and breaks after it. For "hello
			// world" at 9, the space at index 5 gives a break at 6, so "hello " is emitted and
			// "world" remains. With no break point found, the chunk is cut at its full length.
			for (int work = spriteIndex - 1; work >= 0; work--)
			{
				lastChar = tmpWork[work];
				if (lastChar == ' ' || isMultibyteChar(lastChar))
				{
					spriteIndex = work;
					break;
				}
			}
			spliteIndex = spriteIndex + 1;
		}

		// A newline directly after the break is absorbed into this line, so no blank line appears.
		if (spliteIndex < workText.Length && workText[spliteIndex] == '\n')
		{
			spliteIndex++;
		}
		sb.Append(workText.Substring(0, spliteIndex));
		// Adds a newline only if the line does not already end with one, which keeps the result to
		// a single line break.
		if (workText[spliteIndex - 1] != '\n')
		{
			sb.Append("\n");
		}
		workText = workText.Substring(spliteIndex);
	}

	/// <summary>
	/// 最大行数で切る
	/// </summary>
	/// <param name="result"></param>
	/// <param name="maxLine"></param>
	private static void trimOverLine(ref string result, int maxLine = -1)
	{
		// -1 means no limit. maxLine 0 yields an empty string, and 2 keeps "a\nb\nc" as "a\nb".
		if(maxLine == -1)
		{
			return;
		}

		string[] sArr = result.Split('\n');
		int i_max = Mathf.Min(sArr.Length, maxLine);
		result = string.Empty;
		for(int i=0; i<i_max; i++)
		{
			result += sArr[i] + "\n";
		}
		result = result.TrimEnd('\n');
	}

	public static string SubstringByByte(string str, int start, int length)
	{
		int byteCount = 0;
		int retIndex = str.Length;

		for (int i = 0; i < str.Length; i++)
		{
			// Returns the shortest prefix whose summed width reaches length, or the whole string
			// if it never does.
			byteCount += GetByteCount(str[i]);
			if (byteCount >= length)
			{
				retIndex = i + 1;
				break;
			}
		}

		return str.Substring(0, retIndex);

	}

	public static bool isMultibyteChar(char c)
	{
		int count = GetByteCount(c);

		return !(count == 1);
	}

	/// <summary>
	/// 文字が半角か全角か判定し１か２を返す
	/// </summary>
	/// <returns></returns>
	public static int GetByteCount(char c)
	{
		int hankaku = 1;
		int zenkaku = 2;

		//ひらがな
		if ((0x3041 <= c && c <= 0x309f))
			return zenkaku;

		//カタカナ、カタカナ拡張、濁点・半濁点
		if ((0x30a0 <= c && c <= 0x30ff) ||
			(0x31f0 <= c && c <= 0x31ff) ||
			(0x3099 <= c && c <= 0x309c))
			return zenkaku;

		//統合漢字１
		if ((0x4e00 <= c && c <= 0x9fcf) ||
			//統合漢字２
			(0xf900 <= c && c <= 0xfaff) ||
			//拡張A
			(0x3400 <= c && c <= 0x4dbf))
			return zenkaku;

		//全角数字
		if ((0xff10 <= c && c <= 0xff19))
			return zenkaku;

		//全角小文字・大文字アルファベット
		if ((0xff41 <= c && c <= 0xff5a) ||
			(0xff21 <= c && c <= 0xff3a))
			return zenkaku;

		//記号
		if ((0x00a2 <= c && c <= 0x00f7) ||
			//ギリシャ
			(0x0391 <= c && c <= 0x03c9) ||
			//キリル
			(0x0401 <= c && c <= 0x0451) ||
			//罫線関連
			(0x2010 <= c && c <= 0x2312) ||
			(0x2500 <= c && c <= 0x254b) ||
			(0x25A0 <= c && c <= 0x266f) ||
			(0x3000 <= c && c <= 0x301c) ||
			(0xff00 <= c && c <= 0xff50))
		{
			return zenkaku;
		}

		// Characters outside the listed ranges, including each half of a surrogate pair, count as
		// width 1.
		return hankaku;
	}

	public static int GetByteCounts(string str)
	{
		int n = 0;
		char c;
		string s = str;

		for (int idx = 0; idx < s.Length; idx++)
		{
			c = s[idx];
			n += GetByteCount(c);
		}

		return n;
	}

	/// <summary>
	/// 序数のnum文字列化（グローバル化）
	/// </summary>
	/// <param name="num"></param>
	/// <returns></returns>
	public static string LocalOrdinalNumString(int num, string message = "SystemMsg_Rank", string other = "")
	{
		var msgTable = Singleton<MessageTableAccessor>.Instance;

		// ロケール
		var customtype = ServiceLocator<Configs>.Instance.DispLanguage;

		// サフィックス付き文字列(英語なら1st 2nd 3rdなど)
		var numString = String.Empty;
		// Only the "en" display language gets a suffix; every other language shows the plain
		// number.
		switch (customtype)
		{
			case "en": // 英語(序数)
				numString = num.ToOrdinalNumStringEn();
				break;
			default: // 他の国(序数わからないので数値に)
				numString = num.ToString();
				break;
		}

		// 後ろにつける文言付き文字列(例：「順位は」『3位』「です」)
		var retString = string.Empty;
		if (message == "SystemMsg_Rank")
		{
			// The default rank message is fetched with num so the table can choose a form for that
			// number. Other message ids are used as they stand. The text then takes the number
			// string as {0} and other as {1}.
			retString = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(message, num);
		}
		else
		{
			retString = msgTable.getMessage(message);
		}

		// 生成して返す
		return format(retString, numString, other);

	}

	/// <summary>
	/// Convert 1st ,2nd, 3rd extensions 
	/// </summary>
	/// <param name="num"></param>
	/// <returns></returns>
	private static string ToOrdinalNumStringEn(this int num)
	{
		// 0とマイナスは除外
		if (num <= 0)
		{
			return num.ToString();
		}

		// 序数のサフィックス
		var suffix = String.Empty;

		// 例外除外サフィックス(11,12,13)
		int casenum = num % 100;
		// 11, 12 and 13 (modulo 100) take "th": 112 gives "112th" and 1021 gives "1,021st".
		switch (casenum)
		{
			case 11:
			case 12:
			case 13:
				suffix = "th";
				break;

			// 例外がなければ末尾を見てスフィックスを決める
			default:
				// 1の位抽出
				int lastdig = casenum % 10;
				switch (lastdig)
				{
					case 1:
						suffix = "st";
						break;
					case 2:
						suffix = "nd";
						break;
					case 3:
						suffix = "rd";
						break;
					default:
						suffix = "th";
						break;
				}
				break;
		}

		return ToSeparatorString(num) + suffix;
	}

	// 区切り文字区切りに変換
	public static string ToSeparatorString(this int num)
	{
		// "#,0" adds group separators through format, so the separator follows the configured
		// culture: 12345 may print as "12,345".
		return format("{0:#,0}", num);
	}

	public static string ToSeparatorString(this long num)
	{
		return format("{0:#,0}", num);
	}

	public static string ToSeparatorString(this float num)
	{
		return format("{0:#,0}", num);
	}

	// Half-width digits 0-9 become full-width ones; other characters stay as they are.
	public static string toZenkakuNumber(string str)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Length);
		foreach (char c in str) { sb.Append(('0' <= c && c <= '9') ? (char)('\uFF10' + (c - '0')) : c); }
		return sb.ToString();
	}

	// CurrentCultureにしたがったフォーマッティング
	public static string format(string format, params object[] args)
	{
		//ServiceLocatorが破棄してあったらオリジナルのフォーマットを返す
		if (ServiceLocator<Configs>.InstanceOrNull != null)
		{
			return string.Format(ServiceLocator<Configs>.Instance.CurrentCulture, format, args); ;
		}
		else
		{
			return string.Format(format, args);
		}
	}

	public static string clamp(string str, int length)
	{
		string result = str;

		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		var msgFormat = messageTable.getMessage("SystemMsg_StringClampFormat");

		if (str.Length > length)
		{
			// Only strings longer than the limit change. "abcdef" with length 3 passes "abc" to
			// the clamp format as {0}.
			result = string.Format(msgFormat, result.Substring(0, length));
		}

		return result;
	}
}
