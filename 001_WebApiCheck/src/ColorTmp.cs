/*
 * Holds a shared set of named 32-bit colors for UI code, as public static fields, plus one color
 * read from the color settings table. The fields are not readonly, so any caller can reassign them
 * for everyone. UnionSelectPanel loads its value on first access and keeps it for later reads.
 */
using System;
using UnityEngine;

public class ColorTmp
{
    public static Color32 Black_ = new Color32(78, 62, 62, 255);
    public static Color32 Red_ = new Color32(235, 104, 119, 255);
    public static Color32 DeepPink_ = new Color32(255, 106, 106, 255);
    public static Color32 WashyOrange_ = new Color32(253, 172, 70, 255);
    public static Color32 Watery_ = new Color32(148, 238, 231, 255);
    public static Color32 Green_ = new Color32(221, 249, 134, 255);
    public static Color32 DarkOrange_ = new Color32(255, 178, 39, 255);
    public static Color32 PaleOrange_ = new Color32(255, 229, 178, 255);
    public static Color32 DarkGray_ = new Color32(180, 180, 180, 255);
    public static Color32 LightOrangeGray_ = new Color32(230, 224, 218, 255);
    public static Color32 WinRed_ = new Color32(255, 151, 16, 255);
    public static Color32 LoseBlue_ = new Color32(46, 164, 255, 255);
    public static Color32 Yellow_ = new Color32(255, 240, 199, 255);
    public static Color32 PaleYellow_ = new Color32(255, 229, 157, 255);
    public static Color32 LightRedGray_ = new Color32(177, 172, 172, 255);
    public static Color32 Orange_ = new Color32(255, 148, 43, 255);
    public static Color32 LightOrange_ = new Color32(255, 102, 0, 255);
    public static Color32 PastelRed_ = new Color32(247, 133, 127, 255);
    public static Color32 PastelYellow_ = new Color32(255, 235, 102, 255);
    public static Color32 PastelGreen_ = new Color32(162, 224, 154, 255);
    public static Color32 DefaultBossGaugeColor = new Color32(0xdf, 0x6e, 0xf5, 0xff);
    public static Color32 UnionBossGaugeSilver = new Color32(0xff, 0x86, 0xa6, 0xff);
    public static Color32 UnionBossGaugeGold = new Color32(0xf5, 0x6e, 0x7e, 0xff);
    public static Color32 White = new Color32(255, 255, 255, 255);		// #FFFFFFFF
    public static Color32 Gray = new Color32(128, 128, 128, 255);		// #808080FF
    public static Color32 ClearBlack = new Color32(0, 0, 0, 178);		// #000000B2
    public static Color32 Black = new Color32(0, 0, 0, 255);			// #000000FF
    public static Color32 Clear = new Color32(0, 0, 0, 0);				// #00000000

#region UnionSelectPanel
    /// <summary>
    /// Cache for UnionSelectPanel; an alpha of 0 means the value has not been loaded yet.
    /// </summary>
    private static Color32 unionSelectPanel_ = new Color32(0, 0, 0, 0); 
    public static Color32 UnionSelectPanel { 
        get {
            // Because zero alpha is the not-loaded marker, a table color whose alpha is 0 is read
            // from the table again on every access.
            if( unionSelectPanel_.a == 0 ) {
                ParameterTable.Array array = Singleton<Color_settingsTableAccessor>.Instance.getColor("0");
                // Row "0" of the color settings table supplies R, G, B and A as doubles; each is
                // cast to byte, so fractional parts are dropped.
                unionSelectPanel_ = new Color32((byte)(double)array[(int)Color_settingsColumns.R],
                                                (byte)(double)array[(int)Color_settingsColumns.G],
                                                (byte)(double)array[(int)Color_settingsColumns.B],
                                                (byte)(double)array[(int)Color_settingsColumns.A]);
            }
            return unionSelectPanel_;
        }
    }
#endregion
}
