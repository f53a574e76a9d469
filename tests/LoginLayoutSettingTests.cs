/*
 * Writes a two-row JSON background table to a fresh temporary directory, points
 * UNITY_RESOURCES_PATH at it so Resources.Load finds "layout", and checks that the accessor takes
 * its values from row "1" and not row "2". The directory and the variable are removed afterwards,
 * even when an assertion fails.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The loading screen's background layout, read from its JSON table asset.
[Collection("engine")]
public class LoginLayoutSettingTests
{
    [Fact]
    public void ReadsRowOneOfTheBackgroundTable()
    {
        // A new Guid per run keeps repeated or parallel runs from sharing files.
        string dir = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "layout.txt"),
            "{\"login_bg_setting\":{\"1\":{\"filename\":\"bg_a\",\"titleAnchor\":\"top\",\"tipsAnchor\":\"bottom\"," +
            "\"titlePosOffset\":[10,-2.5],\"tipsPosition\":[0,40]},\"2\":{\"filename\":\"bg_b\"}}}");
        Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", dir);
        try
        {
            EngineLoop.Reset();
            var table = new LoginLayoutSettingTableAccessor(Resources.Load<TextAsset>("layout"));
            Assert.Equal("bg_a", table.Filename);
            Assert.Equal("top", table.TitleAnchor);
            // The JSON array [10,-2.5] maps to x then y.
            Assert.Equal(new Vector2(10f, -2.5f), table.TitlePosition);
            Assert.Equal(new Vector2(0f, 40f), table.TipsPosition);
        }
        finally
        {
            // Cleared so later tests don't resolve resources from the deleted directory.
            Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", null);
            Directory.Delete(dir, true);
        }
    }
}
