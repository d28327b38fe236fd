// The Unity player's part: a frame for each line read, that line the key down.
using UnityEngine;

class Program
{
    static void Main()
    {
        new GameObject("MainCamera", new Camera());
        var taker = new ScreenshotTakerIndie();
        taker.Start();
        for (string line; (line = System.Console.ReadLine()) != null;) { Input.keyDown = line; taker.Update(); }
    }
}
