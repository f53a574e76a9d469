// The game's bitmap fonts (the names SceneResources lists as font prefabs): their definition text and material per font, reset for the display language; BaseFontSize is the main font's size, that character sizes are scaled by.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class NestFontManager
{
	public static NestFontManager Instance { get { return Singleton<NestFontManager>.Instance; } }

	private static readonly string[] fontNames_g = {
		"nestFont",
		"nestNumberFont",
		"nestNumberFont_01",
		"nestNumberFont_02",
	};

	public static readonly int fontNum = fontNames_g.Length;

	private List<Material> materials_ = new List<Material>();
	private List<TextAsset> fonts_ = new List<TextAsset>();
	private List<Material> fontMaterials_ = new List<Material>();
	private string language_ = string.Empty;

	// The "size=" of the main font's definition; 1 while no font is loaded, so sizes stay as given.
	public float BaseFontSize { get; private set; } = 1f;

	public string getFontName(int index)
	{
		return fontNames_g[index];
	}

	public string getFontMatName(int index)
	{
		return fontNames_g[index];
	}

	public void setMaterials(List<Material> materials)
	{
		materials_ = materials;
	}

	public void resetFonts(string language, List<TextAsset> fonts, List<Material> materials)
	{
		language_ = language;
		fonts_ = fonts;
		fontMaterials_ = materials;
		BaseFontSize = 1f;
		if (fonts.Count > 0 && fonts[0] != null)
		{
			Match match = Regex.Match(fonts[0].text, @"\bsize=(-?\d+)");
			float size;
			if (match.Success && float.TryParse(match.Groups[1].Value, out size) && size != 0f)
			{
				BaseFontSize = System.Math.Abs(size);
			}
		}
	}
}
