// Small JSON reader and writer: JsonDecode gives Hashtable, ArrayList, double, string, bool or null (null when
// the text is not JSON); JsonEncode writes dictionaries, lists, strings, numbers, booleans and null back out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public static class MiniJSON
{
	/// <summary>
	/// A null argument, text that is empty or only whitespace, and text that does not start with a
	/// valid value all give null, just as the JSON literal null does, so a null result does not
	/// tell failure from null.
	/// </summary>
	public static object JsonDecode(string json)
	{
		if (null == json)
		{
			return null;
		}
		// With generic false, objects come back as Hashtable, arrays as ArrayList, and every
		// number as double, even whole numbers.
		JsonTextReader reader = new JsonTextReader(json, false);
		object value;
		return reader.tryRead(out value) ? value : null;
	}

	public static string JsonEncode(object json)
	{
		StringBuilder builder = new StringBuilder();
		return JsonTextWriter.write(builder, json) ? builder.ToString() : null;
	}
}

namespace MiniJSON2
{
	// The same reader, giving Dictionary<string, object>, List<object>, long for whole numbers and double otherwise.
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (null == json)
			{
				return null;
			}
			// With generic true, a whole number that fits in a long comes back as long; any other
			// number comes back as double.
			JsonTextReader reader = new JsonTextReader(json, true);
			object value;
			return reader.tryRead(out value) ? value : null;
		}
	}
}

internal sealed class JsonTextReader
{
	private readonly string text_;
	private readonly bool generic_;
	private int index_;

	public JsonTextReader(string text, bool generic)
	{
		text_ = text;
		generic_ = generic;
		index_ = 0;
	}

	// Reads one value; text after it (such as a closing NUL) is ignored.
	public bool tryRead(out object value)
	{
		return readValue(out value);
	}

	private void skipSpace()
	{
		while (index_ < text_.Length && char.IsWhiteSpace(text_[index_]))
		{
			++index_;
		}
	}

	/// <summary>
	/// The first character after whitespace picks the reader. Words are compared case-sensitively,
	/// so True or NULL fail.
	/// </summary>
	private bool readValue(out object value)
	{
		value = null;
		skipSpace();
		if (index_ >= text_.Length)
		{
			return false;
		}
		char c = text_[index_];
		switch (c)
		{
		case '{':
			return readObject(out value);
		case '[':
			return readArray(out value);
		case '"':
			string s;
			bool ok = readString(out s);
			value = s;
			return ok;
		default:
			if (c == '-' || char.IsDigit(c))
			{
				return readNumber(out value);
			}
			if (readWord("true")) { value = true; return true; }
			if (readWord("false")) { value = false; return true; }
			if (readWord("null")) { value = null; return true; }
			return false;
		}
	}

	private bool readWord(string word)
	{
		if (string.CompareOrdinal(text_, index_, word, 0, word.Length) == 0)
		{
			index_ += word.Length;
			return true;
		}
		return false;
	}

	/// <summary>
	/// On failure the out value still holds the partly filled container, but readValue's false
	/// makes every caller drop it. A repeated key keeps its last value through the indexer. After a
	/// comma a quote must follow, so a trailing comma as in {"a":1,} fails.
	/// </summary>
	private bool readObject(out object value)
	{
		Hashtable table = generic_ ? null : new Hashtable();
		Dictionary<string, object> dict = generic_ ? new Dictionary<string, object>() : null;
		value = generic_ ? (object)dict : table;
		++index_;
		skipSpace();
		if (index_ < text_.Length && text_[index_] == '}')
		{
			++index_;
			return true;
		}
		while (true)
		{
			skipSpace();
			string key;
			if (index_ >= text_.Length || text_[index_] != '"' || !readString(out key))
			{
				return false;
			}
			skipSpace();
			if (index_ >= text_.Length || text_[index_] != ':')
			{
				return false;
			}
			++index_;
			object item;
			if (!readValue(out item))
			{
				return false;
			}
			if (generic_) { dict[key] = item; } else { table[key] = item; }
			skipSpace();
			if (index_ >= text_.Length)
			{
				return false;
			}
			char c = text_[index_++];
			if (c == '}')
			{
				return true;
			}
			if (c != ',')
			{
				return false;
			}
		}
	}

	/// <summary>
	/// A trailing comma fails: the next readValue sees ']', which matches no value. A null item is
	/// stored as a null element.
	/// </summary>
	private bool readArray(out object value)
	{
		ArrayList array = generic_ ? null : new ArrayList();
		List<object> list = generic_ ? new List<object>() : null;
		value = generic_ ? (object)list : array;
		++index_;
		skipSpace();
		if (index_ < text_.Length && text_[index_] == ']')
		{
			++index_;
			return true;
		}
		while (true)
		{
			object item;
			if (!readValue(out item))
			{
				return false;
			}
			if (generic_) { list.Add(item); } else { array.Add(item); }
			skipSpace();
			if (index_ >= text_.Length)
			{
				return false;
			}
			char c = text_[index_++];
			if (c == ']')
			{
				return true;
			}
			if (c != ',')
			{
				return false;
			}
		}
	}

	private bool readString(out string value)
	{
		value = null;
		StringBuilder builder = new StringBuilder();
		++index_;
		while (index_ < text_.Length)
		{
			char c = text_[index_++];
			if (c == '"')
			{
				value = builder.ToString();
				return true;
			}
			if (c != '\\')
			{
				builder.Append(c);
				continue;
			}
			if (index_ >= text_.Length)
			{
				return false;
			}
			char e = text_[index_++];
			switch (e)
			{
			case 'b': builder.Append('\b'); break;
			case 'f': builder.Append('\f'); break;
			case 'n': builder.Append('\n'); break;
			case 'r': builder.Append('\r'); break;
			case 't': builder.Append('\t'); break;
			case 'u':
				int code;
				if (index_ + 4 > text_.Length
					|| !int.TryParse(text_.Substring(index_, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
				{
					return false;
				}
				builder.Append((char)code);
				index_ += 4;
				break;
			default: builder.Append(e); break;
			}
		}
		return false;
	}

	/// <summary>
	/// Digits, signs, '.', 'e' and 'E' are taken greedily and only the parse decides what is valid.
	/// For example, -12 in generic mode gives long -12, 1.5e3 gives double 1500, 12-3 fails both
	/// parses, and a 20-digit whole number too large for long falls back to double.
	/// </summary>
	private bool readNumber(out object value)
	{
		value = null;
		int start = index_;
		bool whole = true;
		while (index_ < text_.Length)
		{
			char c = text_[index_];
			if (char.IsDigit(c) || c == '-' || c == '+')
			{
				++index_;
			}
			else if (c == '.' || c == 'e' || c == 'E')
			{
				whole = false;
				++index_;
			}
			else
			{
				break;
			}
		}
		string number = text_.Substring(start, index_ - start);
		long l;
		if (generic_ && whole && long.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
		{
			value = l;
			return true;
		}
		double d;
		if (double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
		{
			value = d;
			return true;
		}
		return false;
	}
}

/// <summary>
/// The order of the checks matters. A string is tested before IEnumerable so that it is not written
/// as an array of chars, and a dictionary is tested before a list. A char is tested before the
/// primitive case, which would write it without quotes. An enum is not primitive, so it reaches the
/// Int64 step and is written as its number.
/// </summary>
internal static class JsonTextWriter
{
	public static bool write(StringBuilder builder, object value)
	{
		if (null == value)
		{
			builder.Append("null");
			return true;
		}
		string s = value as string;
		if (null != s)
		{
			writeString(builder, s);
			return true;
		}
		if (value is bool)
		{
			builder.Append((bool)value ? "true" : "false");
			return true;
		}
		IDictionary dict = value as IDictionary;
		if (null != dict)
		{
			builder.Append('{');
			bool first = true;
			foreach (DictionaryEntry entry in dict)
			{
				if (!first)
				{
					builder.Append(',');
				}
				first = false;
				// Every key is written as its invariant text, so an int key 1 becomes "1". Two
				// keys with the same text are both written.
				writeString(builder, Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
				builder.Append(':');
				if (!write(builder, entry.Value))
				{
					return false;
				}
			}
			builder.Append('}');
			return true;
		}
		IEnumerable list = value as IEnumerable;
		if (null != list)
		{
			builder.Append('[');
			bool first = true;
			foreach (object item in list)
			{
				if (!first)
				{
					builder.Append(',');
				}
				first = false;
				if (!write(builder, item))
				{
					return false;
				}
			}
			builder.Append(']');
			return true;
		}
		if (value is char)
		{
			writeString(builder, value.ToString());
			return true;
		}
		if (value is double || value is float || value is decimal)
		{
			// The "R" format writes a double so that it parses back to the same value.
			builder.Append(Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
			return true;
		}
		if (value is IConvertible && value.GetType().IsPrimitive)
		{
			builder.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
			return true;
		}
		if (value is Enum)
		{
			builder.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
			return true;
		}
		writeString(builder, value.ToString());
		return true;
	}

	private static void writeString(StringBuilder builder, string s)
	{
		builder.Append('"');
		foreach (char c in s)
		{
			switch (c)
			{
			case '"': builder.Append("\\\""); break;
			case '\\': builder.Append("\\\\"); break;
			case '\b': builder.Append("\\b"); break;
			case '\f': builder.Append("\\f"); break;
			case '\n': builder.Append("\\n"); break;
			case '\r': builder.Append("\\r"); break;
			case '\t': builder.Append("\\t"); break;
			default:
				if (c < ' ')
				{
					builder.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
				}
				else
				{
					builder.Append(c);
				}
				break;
			}
		}
		builder.Append('"');
	}
}
