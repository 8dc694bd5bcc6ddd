// Stand-in for the framework's Canvas: the screen the forms paint on, its key input and soft
// labels, and the browser hand-off. Keys are bits 1 << code (16 left, 17 up, 18 right, 19 down,
// 20 select, 21/22 soft keys 1/2, 0-9 digits, 10 '*', 11 '#').
using System;

namespace bririlin.unity.ui
{
    public class Canvas
    {
        public const int KEY_BIT_LEFT = 1 << 16;
        public const int KEY_BIT_UP = 1 << 17;
        public const int KEY_BIT_RIGHT = 1 << 18;
        public const int KEY_BIT_DOWN = 1 << 19;
        public const int KEY_BIT_FIRE = 1 << 20;
        // The right soft key, which the game labels "back" (戻る).
        public const int KEY_BIT_BACK_PAGE = 1 << 22;

        private static Canvas instance_;

        // The last URL handed to the browser (tests read it).
        public static string LastOpenedUrl { get; private set; }

        private readonly Graphics graphics_ = new Graphics();
        private readonly string[] softLabels_ = { string.Empty, string.Empty };
        private int clicked_;
        private int state_;
        private int pulse_;
        private bool linearFilter_;
        private int background_;

        public static Canvas GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new Canvas();
            }
            return instance_;
        }

        // A device would open the browser here.
        public static void OpenBrowser(string url)
        {
            LastOpenedUrl = url;
            Console.WriteLine("OPEN URL " + url);
        }

        // A key pressed and released (by the host, or by a touch area standing for the key);
        // the forms see it from the next DecideKeyState on.
        public void KeyClick(int keyBits)
        {
            clicked_ |= keyBits;
        }

        // Takes the keys clicked since the last call as this frame's key state; called once a
        // frame, and by forms that must not see a key that was meant for the form before them.
        public void DecideKeyState()
        {
            state_ = clicked_;
            pulse_ = clicked_;
            clicked_ = 0;
        }

        public void ClearKeyBuffer()
        {
            clicked_ = 0;
            state_ = 0;
            pulse_ = 0;
        }

        public bool CheckKeyPulse(int keyBits)
        {
            return (pulse_ & keyBits) != 0;
        }

        // Keys arrive only as clicks, never held over frames, so a repeat is exactly a press.
        public bool CheckKeyRepeat(int keyBits)
        {
            return (pulse_ & keyBits) != 0;
        }

        public bool CheckKeyState(int keyBits)
        {
            return (state_ & keyBits) != 0;
        }

        // The keys physically down: a click is released at once, so none stays down.
        public int GetKeypadState()
        {
            return 0;
        }

        // index 0 is the left soft key, 1 the right one.
        public void SetSoftLabel(int index, string label)
        {
            softLabels_[index] = label ?? string.Empty;
        }

        public string GetSoftLabelL()
        {
            return softLabels_[0];
        }

        public string GetSoftLabelR()
        {
            return softLabels_[1];
        }

        // Labels show as soon as they are set; there is no soft-key bar to repaint.
        public void UpdateSoftLabel()
        {
        }

        public void SetBackground(int color)
        {
            background_ = color;
        }

        public void SetLinearFilterEnable(bool enable)
        {
            linearFilter_ = enable;
        }

        public bool IsLinearFilterEnable()
        {
            return linearFilter_;
        }

        // The screen's Graphics; EndPaint hands the finished picture to the screen (nothing to do
        // for a renderer that draws nothing).
        public Graphics BeginPaint()
        {
            return graphics_;
        }

        public void EndPaint()
        {
        }
    }
}
