// Stand-in for the framework's offscreen buffer: a blank image of the view's size with its own
// Graphics. The statics drawer runs at creation and again on RenderStatics (under the statics
// transform); the engine renders the dynamics and the overlay every frame before the picture is
// shown, so they run each time a form takes Image to draw it.
using System;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace bririlin.unity.graphics
{
    public class Offscreen
    {
        private readonly Graphics graphics_ = new Graphics();
        private readonly Action<Graphics> statics_;
        private readonly Action<Graphics> dynamics_;
        private readonly Action<Graphics> overlay_;
        private readonly int flags_;
        private int clearColor_;
        private int staticsX_, staticsY_, staticsRotation_;
        private float staticsScaleX_ = 1, staticsScaleY_ = 1;

        private readonly Image image_;

        public Image Image
        {
            get
            {
                dynamics_?.Invoke(graphics_);
                overlay_?.Invoke(graphics_);
                return image_;
            }
        }

        // True until something has been rendered into the buffer.
        public bool IsEmpty { get; private set; } = true;

        private Offscreen(Action<Graphics> statics, Action<Graphics> dynamics, Action<Graphics> overlay, int flags)
        {
            IApplication app = IApplication.GetCurrentApp();
            image_ = new Image(app.GetWidth(), app.GetHeight());
            statics_ = statics;
            dynamics_ = dynamics;
            overlay_ = overlay;
            flags_ = flags;
        }

        // Any drawer may be null.
        public static Offscreen CreateOffscreen(Action<Graphics> statics, Action<Graphics> dynamics, Action<Graphics> overlay, int flags)
        {
            var offscreen = new Offscreen(statics, dynamics, overlay, flags);
            offscreen.RenderStatics();
            return offscreen;
        }

        // Clears the buffer to the colour (r, g, b, a).
        public void Clear(int r, int g, int b, int a)
        {
            clearColor_ = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255);
            graphics_.BeginFrame();
        }

        public void SetStaticsTransform(int x, int y, int rotation, float scaleX, float scaleY)
        {
            staticsX_ = x;
            staticsY_ = y;
            staticsRotation_ = rotation;
            staticsScaleX_ = scaleX;
            staticsScaleY_ = scaleY;
        }

        public void RenderStatics()
        {
            graphics_.SetOrigin(staticsX_, staticsY_);
            statics_?.Invoke(graphics_);
            IsEmpty = false;
        }
    }
}
