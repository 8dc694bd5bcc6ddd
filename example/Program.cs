// The host's part, as Unity would play it: creates main.Main, calls Start, then Update frame after
// frame, and between frames reads the player's input from standard input, one command a line:
//   tap X Y               touch and let go at a view point (the 240x240 game, soft keys below it)
//   drag X1 Y1 X2 Y2      touch at the first point, move to the second a few pixels a frame, let go
//   key CODE              click a key by its code (16 left, 17 up, 18 right, 19 down, 20 select,
//                         21/22 soft keys 1/2, 0-9 digits)
//   text STRING           what the player types into the open keyboard form
//   wait N                run N frames
//   screen                print the strings drawn in the last frame and the touch areas
//   quit                  end
// Every command but screen and quit runs at least one frame after it is applied.
using System;
using System.Globalization;
using bririlin.unity.surface;
using bririlin.unity.ui;
using surface;

public static class Host
{
    private const int DRAG_STEP = 8;

    private static main.Main game_;
    private static int frame_;

    public static int Main()
    {
        game_ = new main.Main();
        game_.Start();
        Frames(1);
        string line;
        while (!game_.IsFinished() && (line = Console.ReadLine()) != null)
        {
            string[] a = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (a.Length == 0 || a[0].StartsWith("#"))
            {
                continue;
            }
            string rest = a.Length > 1 ? a[1] : string.Empty;
            try
            {
                if (a[0] == "quit")
                {
                    return 0;
                }
                if (!Run(a[0], rest))
                {
                    Console.Error.WriteLine("unknown command: " + line);
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.Error.WriteLine("bad arguments: " + line);
            }
        }
        if (game_.IsFinished())
        {
            Console.WriteLine("GAME ENDED");
        }
        return 0;
    }

    private static bool Run(string command, string rest)
    {
        int[] n = command == "text" ? null : Numbers(rest);
        switch (command)
        {
            case "tap":
                Finger(true, n[0], n[1]);
                Finger(false, n[0], n[1]);
                return true;
            case "drag":
                Finger(true, n[0], n[1]);
                int steps = Math.Max(1, Math.Max(Math.Abs(n[2] - n[0]), Math.Abs(n[3] - n[1])) / DRAG_STEP);
                for (int i = 1; i <= steps; i++)
                {
                    Finger(true, n[0] + (n[2] - n[0]) * i / steps, n[1] + (n[3] - n[1]) * i / steps);
                }
                Finger(false, n[2], n[3]);
                return true;
            case "key":
                Canvas.GetInstance().KeyClick(1 << n[0]);
                Frames(1);
                return true;
            case "text":
                system.form.KeyboardForm.SetInputText(rest);
                Frames(1);
                return true;
            case "wait":
                Frames(Math.Max(1, n[0]));
                return true;
            case "screen":
                Screen();
                return true;
        }
        return false;
    }

    private static int[] Numbers(string s)
    {
        string[] parts = s.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int[] n = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            n[i] = int.Parse(parts[i], CultureInfo.InvariantCulture);
        }
        return n;
    }

    // The finger as Unity reports it, then one frame so the game sees it.
    private static void Finger(bool down, int x, int y)
    {
        UnityEngine.Input.touchCount = down ? 1 : 0;
        GameView.GetInstance().Touch(down, x, y);
        Frames(1);
    }

    private static void Frames(int count)
    {
        for (int i = 0; i < count && !game_.IsFinished(); i++)
        {
            game_.Update();
            frame_++;
        }
    }

    private static void Screen()
    {
        Canvas canvas = Canvas.GetInstance();
        Console.WriteLine("== screen, frame " + frame_);
        foreach (Graphics.DrawnString s in canvas.BeginPaint().DrawnStrings)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "text {0},{1} \"{2}\"", s.X, s.Y, s.Text));
        }
        foreach (TouchComponent c in GameView.GetInstance().GetComponents())
        {
            string label = c.id != -1 ? string.Empty : " \"" + (c.value == 21 ? canvas.GetSoftLabelL() : canvas.GetSoftLabelR()) + "\"";
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "touch id={0} value=0x{1:X} rect={2},{3},{4},{5}{6}",
                c.id, c.value, c.x, c.y, c.width, c.height, label));
        }
        Console.WriteLine("==");
    }
}
