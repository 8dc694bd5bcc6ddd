// Stand-in for the older gtd framework's Canvas key constants. The values are the key bits that
// bririlin.unity.ui.Canvas's CheckKeyPulse/Repeat/State take (the game uses the same numbers
// directly elsewhere: 0x10000 left, 0x20000 up, 0x40000 right, 0x80000 down, 0x100000 select,
// 0x200000 and 0x400000 the soft keys, 0x40 the debug key).
namespace bririlin.gtd
{
    public static class Canvas
    {
        public const int KEY_LEFT = 0x10000;
        public const int KEY_UP = 0x20000;
        public const int KEY_RIGHT = 0x40000;
        public const int KEY_DOWN = 0x80000;
        public const int KEY_BASE2 = 0x100000;
        public const int KEY_BASE1 = 0x200000;
        public const int KEY_BASE3 = 0x400000;
        public const int KEY_CROSS = 0x40;
    }
}
