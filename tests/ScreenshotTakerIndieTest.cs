/*
 * Presses keys through the stub and checks that p writes numbered PNGs beside the data folder in a
 * player and inside it in the editor.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenshotTakerIndieTest
{
    [Fact]
    public void PSavesFramesInTheBuildFolderThenTheEditorFolder()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        Application.dataPath = dir + "/Game_Data";
        new GameObject("MainCamera", new Camera());
        var taker = new ScreenshotTakerIndie();
        taker.Start();
        foreach (var key in new[] { "p", "x", "p" }) { Input.keyDown = key; taker.Update(); }
        Assert.True(File.Exists(dir + "/Screenshots/640x480_level_-0-1.png"));
        var png = File.ReadAllBytes(dir + "/Screenshots/640x480_level_-0-2.png");
        // Bytes 16 to 23 of a PNG hold the IHDR width and height, big-endian: 0x280 is 640, 0x1E0
        // is 480.
        Assert.Equal(new byte[] { 0, 0, 2, 128, 0, 0, 1, 224 }, png[16..24]);
        Application.platform = RuntimePlatform.WindowsEditor;
        taker.Update(); // p is still down
        Assert.True(File.Exists(dir + "/Game_Data/screenshots/640x480_level_-0-3.png"));
    }
}
