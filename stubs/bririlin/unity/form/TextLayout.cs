// Stand-in for the framework's text box: text wrapped to the box width by the current font's
// widths, revealed a few characters per drawn frame (or all at once after Flush), and drawn
// line by line through Graphics.DrawString so it is among the frame's drawn strings.
using System;
using System.Collections.Generic;
using System.Text;
using bririlin.unity.ui;

namespace bririlin.unity.form
{
    public class TextLayout
    {
        private string text_ = string.Empty;
        private int width_ = 240;
        private int height_ = 240;
        private int color_ = Graphics.GetColorOfRGB(0, 0, 0);
        private int lineSpace_;
        // Thousandths of a character revealed per drawn frame; shown_ counts in the same unit.
        private int speed_ = 1000;
        private long shown_;

        public void SetSize(int w, int h)
        {
            width_ = w;
            height_ = h;
        }

        public void SetSpeed(int speed)
        {
            speed_ = speed;
        }

        public void SetColor(int color)
        {
            color_ = color;
        }

        public void SetLineSpace(int space)
        {
            lineSpace_ = space;
        }

        public void SetText(string text)
        {
            text_ = text ?? string.Empty;
            shown_ = 0;
        }

        // Shows the whole text at once.
        public void Flush()
        {
            shown_ = (long)text_.Length * 1000;
        }

        public void Draw(Graphics g, int x, int y)
        {
            shown_ = Math.Min((long)text_.Length * 1000, shown_ + speed_);
            Draw(g, text_.Substring(0, (int)(shown_ / 1000)), x, y, width_, height_, color_, lineSpace_, 0);
        }

        // Draws text in the box (x, y, w, h) at once; anchor's HCENTER/HRIGHT bits align each line.
        public static void Draw(Graphics g, string text, int x, int y, int w, int h, int color, int lineSpace, int anchor)
        {
            Font font = g.GetFont();
            int lineHeight = font.Size + lineSpace;
            int align = anchor & (Graphics.HCENTER | Graphics.HRIGHT);
            float lx = (align & Graphics.HCENTER) != 0 ? x + w / 2f : (align & Graphics.HRIGHT) != 0 ? x + w : x;
            g.SetColor(color);
            List<string> lines = Wrap(font, text, w);
            for (int i = 0; i < lines.Count && (i == 0 || (i + 1) * lineHeight - lineSpace <= h); i++)
            {
                if (lines[i].Length > 0)
                {
                    g.DrawString(lines[i], lx, y + i * lineHeight, align);
                }
            }
        }

        // Greedy wrap: a line ends at '\n' or before the character that would pass the width.
        private static List<string> Wrap(Font font, string text, int width)
        {
            var lines = new List<string>();
            var line = new StringBuilder();
            float w = 0;
            foreach (char c in text.Replace("\r", ""))
            {
                float cw = c == '\n' ? 0 : font.StringWidthF(c.ToString());
                if (c == '\n' || (line.Length > 0 && w + cw > width))
                {
                    lines.Add(line.ToString());
                    line.Clear();
                    w = 0;
                }
                if (c != '\n')
                {
                    line.Append(c);
                    w += cw;
                }
            }
            lines.Add(line.ToString());
            return lines;
        }
    }
}
