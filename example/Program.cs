// The start: runs the game and reads the player's input, one command a line:
//   tap X Y | drag X1 Y1 X2 Y2 | wait S | look        (end of input quits)
using System;
using System.Globalization;

public static class Program
{
    public static void Main(string[] args)
    {
        Host.Start(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.prefs");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            float[] n = Array.ConvertAll(w, s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0);
            switch (w[0])
            {
                case "tap": Host.Tap(n[1], n[2]); break;
                case "drag": Host.Drag(n[1], n[2], n[3], n[4]); break;
                case "wait": Host.Wait(n[1]); break;
                case "look": Console.WriteLine(string.Join(Environment.NewLine, Host.Look())); break;
                default: Console.WriteLine("commands: tap X Y | drag X1 Y1 X2 Y2 | wait S | look"); break;
            }
        }
    }
}
