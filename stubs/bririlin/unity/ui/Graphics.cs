// Stand-in for the framework's Graphics (the renderer): it draws nothing, but keeps the strings
// drawn in the current frame with their screen positions, and the state its callers read back
// (colour, origin, clip, font, render mode, linear filter). Colour arithmetic is real.
using System.Collections.Generic;
using System.Globalization;
using bririlin.unity.graph;
using bririlin.unity.util;

namespace bririlin.unity.ui
{
    public class Graphics
    {
        // Anchor bits of DrawString: x is the centre or the right end of the text (else its left).
        public const int HCENTER = 2;
        public const int HRIGHT = 4;

        // One string drawn this frame: screen position (origin added) and the anchor given.
        public readonly record struct DrawnString(string Text, float X, float Y, int Anchor);

        public readonly List<DrawnString> DrawnStrings = new List<DrawnString>();

        private readonly MeshManager meshManager_ = new MeshManager();
        private readonly Stack<Font> fonts_ = new Stack<Font>();
        private Font font_ = new Font();
        private int color_ = GetColorOfRGB(0, 0, 0);
        private int originX_;
        private int originY_;
        private float clipX_, clipY_, clipW_ = -1, clipH_ = -1;
        private bool linearFilter_;
        private int renderMode_;
        private int renderSrc_ = 255;
        private int renderDst_;

        // Called by the host's frame loop before the forms draw.
        public void BeginFrame()
        {
            DrawnStrings.Clear();
        }

        // 0xAARRGGBB with full alpha (the game writes such colours as negative ints).
        public static int GetColorOfRGB(int r, int g, int b)
        {
            return unchecked((int)0xFF000000) | (r & 255) << 16 | (g & 255) << 8 | (b & 255);
        }

        public void SetColor(int color)
        {
            color_ = color;
        }

        public void SetColor(int r, int g, int b)
        {
            color_ = GetColorOfRGB(r, g, b);
        }

        public void SetOrigin(int x, int y)
        {
            originX_ = x;
            originY_ = y;
        }

        public int GetOriginX()
        {
            return originX_;
        }

        public int GetOriginY()
        {
            return originY_;
        }

        // A width or height below 0 means no clip.
        public void SetClip(float x, float y, float w, float h)
        {
            clipX_ = x;
            clipY_ = y;
            clipW_ = w;
            clipH_ = h;
        }

        public void ClearClip()
        {
            clipW_ = -1;
            clipH_ = -1;
        }

        // The stand-in has one face; the argument (a face name) is not used.
        public Font GetFont(string face = null)
        {
            return font_;
        }

        public void SetFont(Font font)
        {
            font_ = font;
        }

        public void PushFont(int size)
        {
            fonts_.Push(font_);
            font_ = new Font(font_);
            font_.SetSize(size, true);
        }

        public void PopFont()
        {
            font_ = fonts_.Pop();
        }

        public void LinearFilter(bool enable)
        {
            linearFilter_ = enable;
        }

        public bool IsLinearFilter()
        {
            return linearFilter_;
        }

        // Mode 0 is plain drawing, mode 1 blends with source and destination weights (0-255).
        public void SetRenderMode()
        {
            SetRenderMode(0, 255, 0);
        }

        public void SetRenderMode(int mode, int alpha)
        {
            SetRenderMode(mode, alpha, 255 - alpha);
        }

        public void SetRenderMode(int mode, int src, int dst)
        {
            renderMode_ = mode;
            renderSrc_ = src;
            renderDst_ = dst;
        }

        public MeshManager GetMeshManager()
        {
            return meshManager_;
        }

        public void DrawString(string text, float x, float y)
        {
            DrawString(text, x, y, 0);
        }

        public void DrawString(string text, float x, float y, int anchor)
        {
            DrawnStrings.Add(new DrawnString(text, x + originX_, y + originY_, anchor));
        }

        public void DrawString(long value, float x, float y, int anchor)
        {
            DrawString(value.ToString(CultureInfo.InvariantCulture), x, y, anchor);
        }

        // layout is "size,dx,dy[,...]" (fields may be empty): the font size to draw with and an
        // offset added to the position. The stand-in draws nothing, so only the offset counts.
        public void DrawString(string layout, string text, float x, float y)
        {
            DrawString(layout, text, x, y, 0);
        }

        public void DrawString(string layout, string text, float x, float y, int anchor)
        {
            string[] f = layout.Split(',');
            DrawString(text, x + LayoutField(f, 1), y + LayoutField(f, 2), anchor);
        }

        private static int LayoutField(string[] fields, int i)
        {
            return i < fields.Length && fields[i].Trim().Length > 0 ? int.Parse(fields[i]) : 0;
        }

        // color is the text's own colour; nothing is drawn, so the current colour stays as it is.
        public void DrawStringBold(string text, float x, float y, int color, int anchor)
        {
            DrawString(text, x, y, anchor);
        }

        public void DrawLine(float x1, float y1, float x2, float y2, float width = 1)
        {
        }

        public void DrawRect(float x, float y, float w, float h)
        {
        }

        public void FillRect(float x, float y, float w, float h)
        {
        }

        public void DrawImage(Image img, float x, float y)
        {
        }

        public void DrawImage(Image img, float x, float y, float sx, float sy, float sw, float sh)
        {
        }

        public void DrawScaledImage(Image img, float x, float y, float w, float h, float sx, float sy, float sw, float sh)
        {
        }
    }
}
