// Small platform helpers: the device's default display/voice language as the game's codes, the push service's
// language code, the Japanese-store check, words turned for use inside a sentence, layers set down a tree, vibration.
using System.Globalization;
using System.Text;
using UnityEngine;

public static class NestUtil
{
	// The game's display language for the device's UI culture ("jp", "en", "cs", "ct", "de", "fr", "es"); "en" otherwise.
	public static string getDefaultLanguage()
	{
		CultureInfo culture = CultureInfo.CurrentUICulture;
		string name = culture.Name;
		switch (culture.TwoLetterISOLanguageName)
		{
		case "ja": return "jp";
		case "de": return "de";
		case "fr": return "fr";
		case "es": return "es";
		case "zh":
			return (name.Contains("Hant") || name.EndsWith("-TW") || name.EndsWith("-HK") || name.EndsWith("-MO")) ? "ct" : "cs";
		}
		return "en";
	}

	// Voices exist in "jp" and "en" only.
	public static string getDefaultVoiceLanguage()
	{
		return ("jp" == getDefaultLanguage()) ? "jp" : "en";
	}

	// The push service's language code for a display language code.
	public static string getCyPushLangCodeFromString(string langCode)
	{
		switch (langCode)
		{
		case "jp": return "ja";
		case "cs": return "zh-Hans";
		case "ct": return "zh-Hant";
		case "en":
		case "de":
		case "fr":
		case "es":
			return langCode;
		}
		return "ja";
	}

	// True when the device is set to the Japanese region, whose store needs the billing policy board.
	public static bool IsJapaneseStore()
	{
		return "JP" == RegionInfo.CurrentRegion.TwoLetterISORegionName;
	}

	// In English, French and Spanish a capitalised word ("Rubies") is lower-cased for use mid-sentence;
	// words in capitals ("BP") and other languages are left as they are.
	public static string convertTextInSentence(string text, string langCode)
	{
		if (string.IsNullOrEmpty(text) || ("en" != langCode && "fr" != langCode && "es" != langCode))
		{
			return text;
		}
		StringBuilder builder = new StringBuilder(text);
		for (int i = 0; i < builder.Length; ++i)
		{
			bool wordStart = (0 == i) || !char.IsLetter(builder[i - 1]);
			if (wordStart && char.IsUpper(builder[i]) && i + 1 < builder.Length && char.IsLower(builder[i + 1]))
			{
				builder[i] = char.ToLowerInvariant(builder[i]);
			}
		}
		return builder.ToString();
	}

	public static void setLayerWithChildren(Transform root, int layer)
	{
		if (null == root)
		{
			return;
		}
		root.gameObject.layer = layer;
		for (int i = 0; i < root.childCount; ++i)
		{
			setLayerWithChildren(root.GetChild(i), layer);
		}
	}

	// This build runs on no handheld, so there is nothing to vibrate.
	public static bool isSupportVibrate()
	{
		return false;
	}

	public static void Vibrate(float seconds)
	{
	}
}
