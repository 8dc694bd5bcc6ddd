// Stand-in for the framework's speech balloon: a white box with a tail whose tip is at (x, y),
// the text centred in it, drawn through the Graphics stand-in (so the text is among the frame's
// drawn strings).
using bririlin.unity.ui;

namespace bririlin.common
{
    public class Balloon
    {
        private const int Height = 18;
        private const int Tail = 5;

        private readonly string text;

        public int TextColor;

        public Balloon(string text, int textColor)
        {
            this.text = text;
            TextColor = textColor;
        }

        public void Draw(Graphics g, int x, int y)
        {
            // Width from the 12-pixel font: full-width characters 12 px, ASCII 6 px.
            int w = 8;
            foreach (char c in text)
            {
                w += c < 0x80 ? 6 : 12;
            }
            int top = y - Tail - Height;
            g.SetColor(255, 255, 255);
            g.FillRect(x - w / 2, top, w, Height);
            g.FillRect(x - 2, y - Tail, 4, Tail);
            g.SetColor(64, 64, 64);
            g.DrawRect(x - w / 2, top, w, Height);
            g.SetColor(TextColor);
            // Anchor 2 centres the text on x, as the game's own centred strings do.
            g.DrawString(text, x, top + 3, 2);
        }
    }
}
