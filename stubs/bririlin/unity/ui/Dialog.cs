// Stand-in for the framework's system dialog: there is no device to show it on, so Show writes
// the title and text as one line to stdout and answers as if it was closed with no button.
using System;

namespace bririlin.unity.ui
{
    public class Dialog
    {
        private readonly int type_;
        private readonly string title_;
        private string text_ = string.Empty;

        public Dialog(int type, string title)
        {
            type_ = type;
            title_ = title;
        }

        public void SetText(string text)
        {
            text_ = text;
        }

        // Returns the button pressed: 0, none (the callers retry only on their "yes" button).
        public int Show()
        {
            Console.WriteLine("[dialog] " + title_ + ": " + text_.Replace("\r", "").Replace("\n", " "));
            return 0;
        }
    }
}
