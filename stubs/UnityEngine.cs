// Stand-in for the Unity engine, a host not to be had here: only what the script uses.
// No renderer, no frame loop (routines run at once); the host (example/ or a test) sets the key.
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine;

public class Object { public static void DestroyImmediate(Object obj) { } }
public class Component : Object { }
public class Camera : Component { public Object targetTexture; }

public class MonoBehaviour : Component { public void StartCoroutine(System.Collections.IEnumerator routine) { while (routine.MoveNext()) { } } }

public class GameObject : Object
{
    static Dictionary<string, GameObject> tagged = new();
    Component[] components;
    public GameObject(string tag, params Component[] components) { this.components = components; tagged[tag] = this; }
    public static GameObject FindWithTag(string tag) => tagged.GetValueOrDefault(tag);
    public Component GetComponent(string type) => System.Array.Find(components, c => c.GetType().Name == type);
}

/// <summary>
/// Stays true on every call until the host changes keyDown, unlike Unity, where it is true only in
/// the frame the key went down.
/// </summary>
public static class Input { internal static string keyDown; public static bool GetKeyDown(string name) => name == keyDown; }

public static class Screen { public static int width = 640, height = 480; }
public enum TextureFormat { RGB24 }
public record struct Rect(float x, float y, float width, float height);
public class WaitForEndOfFrame { }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

public class Texture2D : Object
{
    int width, height;
    public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }
    /// <summary>
    /// Copies nothing, unlike Unity, which reads screen pixels into the texture, so the PNG comes
    /// out all black.
    /// </summary>
    public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
    public byte[] EncodeToPNG()
    {
        var png = new MemoryStream();
        new ImageWriter().WritePng(new byte[width * height * 3], width, height, ColorComponents.RedGreenBlue, png);
        return png.ToArray();
    }
}

public enum RuntimePlatform { WindowsPlayer, OSXEditor, WindowsEditor }
public static class Application
{
    public static RuntimePlatform platform;
    public static string dataPath = Path.GetFullPath("Game_Data");
    public static int loadedLevel;
}
