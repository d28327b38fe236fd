/*
 * Saves the game screen as a numbered PNG file each time the P key is pressed. Update starts a
 * coroutine that waits for the frame to finish rendering, copies the screen pixels into a texture
 * and writes the encoded bytes to a folder chosen by whether it runs in the editor.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class ScreenshotTakerIndie : MonoBehaviour
{
    public Camera currentCamera;

    private int currentImageNumber = 1;

    public ScreenshotTakerIndie() {
    }

    public virtual void Start()
    {
        // Requires an object tagged MainCamera that has a Camera component when Start runs.
        this.currentCamera = (Camera)GameObject.FindWithTag("MainCamera").GetComponent("Camera");
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown("p")) StartCoroutine(TakeScreenShot());
    }

    public virtual System.Collections.IEnumerator TakeScreenShot()
    {
        int resWidth = Screen.width;
        int resHeight = Screen.height;
        Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
        // ReadPixels copies from the current render target, so waiting until the frame has
        // finished drawing makes the capture hold that frame's complete image.
        yield return new WaitForEndOfFrame();
        screenShot.ReadPixels(new Rect(0f, 0f, resWidth, resHeight), 0, 0, false);
        currentCamera.targetTexture = null;
        byte[] bytes = screenShot.EncodeToPNG();
        // The PNG bytes are already encoded, so the texture is freed at once.
        UnityEngine.Object.DestroyImmediate(screenShot);
        UnityEngine.Debug.Log(resWidth + "x" + resHeight + "_level_-" + Application.loadedLevel + "-" + currentImageNumber + ".png Saved");
        if (Application.platform == RuntimePlatform.OSXEditor ||
            Application.platform == RuntimePlatform.WindowsEditor)
        {
            // For example, a 1920 by 1080 screen in level 0 on the first capture gives
            // "1920x1080_level_-0-1.png" inside the data folder.
            Directory.CreateDirectory(Application.dataPath + "/screenshots");
            File.WriteAllBytes(
                Application.dataPath + "/screenshots/" + resWidth + "x" + resHeight + "_level_-" + Application.loadedLevel + "-" + currentImageNumber + ".png",
            bytes);
        }
        else
        {
            // The "/../" part places the folder beside the data folder rather than inside it.
            Directory.CreateDirectory(Application.dataPath + "/../Screenshots");
            File.WriteAllBytes(Application.dataPath + "/../Screenshots/" + resWidth + "x" + resHeight + "_level_-" + Application.loadedLevel + "-" + currentImageNumber + ".png",
            bytes);
        }
        // The number is advanced only after a write, so the next capture gets a new name.
        currentImageNumber++;

    }
    public virtual void Main()
    {
    }

}
