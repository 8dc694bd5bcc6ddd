/*
 * Rebuilds the sprite objects for fences (kind 4) and walls (kind 3) on the 3x3 block of tiles
 * around a map tile, after the map has changed there. Each method first disables every enabled
 * object of its kind on that block. It then walks the block again and, for each tile that still
 * has a fence or wall, gets a four-entry side array from SerchFence or SerchWall and places one
 * object per side whose entry is 1. Objects live in the shared parallel Objec* arrays; a new one
 * takes the lowest slot whose ObjecEnabled is 0, ObjecMax is raised past it, and ObjecRefresh is
 * set to 1. Screen position comes from the tile coordinates and MapTakasa / 20, while MapTakasa %
 * 20 picks the sprite size and sheet offsets.
 */
namespace form
{
    using UnityEngine;

    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Rebuilds the fence objects on the tiles from (TX-1, TY-1) to (TX+1, TY+1). It returns 1
        /// if at least one object was placed and 0 otherwise. Out-of-range input also returns 0,
        /// and a call whose removal pass cleared old objects but placed none returns 0 as well.
        /// </summary>
        internal static int SimFence(int TX, int TY, int TIndex, int TMode)
        {
            // Stays 0 unless some side gets a free slot; each placement sets it to 1 and nothing
            // resets it.
            int result = 0;
            // TX must lie in 2..MapMaxX-3 and TY in 2..MapMaxY-3; for example, with MapMaxX = 50,
            // TX may be 2 to 47. Outside that range nothing is removed or placed, and the result
            // is 0.
            if ((TX >= 2) && (TY >= 2))
            {
                // Shared scan index, reused by the removal loop and by every free-slot search
                // below.
                int slot;
                if ((TX < (MapMaxX - 2)) && (TY < (MapMaxY - 2)))
                {
                    // Removal pass: clears this block's old fence objects before new ones are
                    // placed. Without it, each call would add a second copy of every fence side on
                    // the block. A change at (TX, TY) can alter the sides reported for its
                    // neighbours, so the whole block is rebuilt, not just the centre tile.
                    for (int i = -1; i <= 1; i++)
                    {
                        for (int m = -1; m <= 1; m++)
                        {
                            // Given the range check above, TX+i runs from 1 up to MapMaxX-2, so
                            // this test always holds here.
                            if ((((TX + i) >= 0) && ((TY + m) >= 0)) && (((TX + i) < (MapMaxX - 1)) && ((TY + m) < (MapMaxY - 1))))
                            {
                                slot = 0;
                                // Scans the whole array rather than stopping at ObjecMax, so a
                                // fence object in any enabled slot on these tiles is cleared.
                                while (slot < ObjecEnabled.Length)
                                {
                                    if ((((ObjecEnabled[slot] > 0) && (ObjecSyurui[slot] == 4)) && (ObjecTX[slot] == (TX + i))) && (ObjecTY[slot] == (TY + m)))
                                    {
                                        // Only the enabled flag is reset. The slot becomes free,
                                        // and the placement pass below can reuse it because it
                                        // takes the lowest free slot first.
                                        ObjecEnabled[slot] = 0;
                                    }
                                    slot++;
                                }
                            }
                        }
                    }
                    // Placement pass. It runs after all removals, so the slots just freed are
                    // available to the new fence sides.
                    for (int k = -1; k <= 1; k++)
                    {
                        for (int n = -1; n <= 1; n++)
                        {
                            // Writing x = TX + k and y = TY + n, a tile qualifies when FenceOn(x,
                            // y) is above 0 and MapTakasa % 20 is at most 4. For example,
                            // MapTakasa 43 gives variant 3 and qualifies, while 45 gives variant 5
                            // and is skipped. The FenceOn value is used again below to pick the
                            // sprite column.
                            if (((((TX + k) >= 0) && ((TY + n) >= 0)) && (((TX + k) < (MapMaxX - 1)) && ((TY + n) < (MapMaxY - 1)))) && ((FenceOn(TX + k, TY + n) > 0) && ((MapTakasa[TX + k][TY + n] % 20) <= 4)))
                            {
                                // Each side whose entry is 1 gets its own object. Entries are
                                // handled in the order 3, 0, 1, 2, so when slots are found, side 3
                                // takes the lowest free index.
                                int[] sides = SerchFence(TX + k, TY + n);
                                if (sides[3] == 1)
                                {
                                    // ObjecIndex is a shared static. It is set to -1 first so that
                                    // a full array leaves it at -1, and after the call it still
                                    // holds the result of the last slot search.
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    // When no slot is free, this side is skipped without any
                                    // message, and the result keeps whatever value earlier sides
                                    // gave it.
                                    if (ObjecIndex >= 0)
                                    {
                                        // The new object is enabled and visible, and ObjecKentiku
                                        // is cleared. Its kind is set to 4 so that the next call's
                                        // removal pass will find and clear it.
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        ObjecSyurui[ObjecIndex] = 4;
                                        // Isometric x: 30 px per step of x, minus 30 per step of
                                        // y. For x = 5, y = 4 this gives 150 - 90 - 32 = 28.
                                        ObjecX[ObjecIndex] = (short) ((((TX + k) * 30) - (((TY + n) - 1) * 30)) - 32);
                                        // Isometric y: 15 px per step of x and of y, raised 15 px
                                        // per level of MapTakasa / 20. For x = 5, y = 4 and
                                        // MapTakasa 40 (level 2): 75 + 45 - 7 - 30 + 3 = 86.
                                        ObjecY[ObjecIndex] = (short) ((((((TX + k) * 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        // Variant 0 uses the 32x33 sprite from row 0 of the sheet.
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            ObjecSY[ObjecIndex] = 0x1a;
                                            // Each FenceOn value after 1 moves the sprite 64 px to
                                            // the right in the sheet; FenceOn 2 gives CX 64 for
                                            // this side.
                                            ObjecCX[ObjecIndex] = (short) (0 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 1)
                                        {
                                            // Variant 1 uses a taller 47 px sprite from row 33,
                                            // drawn 14 px higher. With the example above, Y
                                            // becomes 86 - 14 = 72.
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x2f;
                                            ObjecSY[ObjecIndex] = 30;
                                            ObjecCX[ObjecIndex] = (short) (0 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0x21;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 3)
                                        {
                                            // Variant 3 uses a 21 px sprite from row 80, drawn 1
                                            // px higher.
                                            ObjecY[ObjecIndex] -= 1;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x15;
                                            ObjecSY[ObjecIndex] = 0x13;
                                            ObjecCX[ObjecIndex] = (short) (0 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 80;
                                        }
                                        else
                                        {
                                            // Reached for variants 2 and 4, which this side has no
                                            // case for. The steps below still run, so the slot
                                            // stays enabled with the position set above.
                                            Print("呼び出されちゃダメ");
                                        }
                                        // Tags the object with the current BillIndex.
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        // ObjecMax tracks one past the highest slot used; for
                                        // example, filling slot 12 when ObjecMax is 10 raises it
                                        // to 13.
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        // Signals that the object arrays changed.
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                                // Side 0 is drawn 31 px to the right of side 3 (offset -1 instead
                                // of -32), and it uses variants 0, 2 and 4 instead of 0, 1 and 3.
                                if (sides[0] == 1)
                                {
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    if (ObjecIndex >= 0)
                                    {
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        ObjecSyurui[ObjecIndex] = 4;
                                        // For x = 5, y = 4: 150 - 90 - 1 = 59. The Y value matches
                                        // side 3.
                                        ObjecX[ObjecIndex] = (short) ((((TX + k) * 30) - (((TY + n) - 1) * 30)) - 1);
                                        ObjecY[ObjecIndex] = (short) ((((((TX + k) * 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            ObjecSY[ObjecIndex] = 0x1a;
                                            // Side 0 and side 2 sprites sit 32 px to the right of
                                            // the side 3 and side 1 sprites in the same 64 px
                                            // block. With FenceOn 2, CX is 32 + 64 = 96.
                                            ObjecCX[ObjecIndex] = (short) (0x20 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 2)
                                        {
                                            // Variant 2 is the counterpart of variant 1 for this
                                            // side: the same 47 px sprite row, 14 px higher.
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x2f;
                                            ObjecSY[ObjecIndex] = 30;
                                            ObjecCX[ObjecIndex] = (short) (0x20 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0x21;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 4)
                                        {
                                            ObjecY[ObjecIndex] -= 1;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x15;
                                            // Variant 4 gives a 21 px source height, where variant
                                            // 3 on sides 3 and 1 gives 19.
                                            ObjecSY[ObjecIndex] = 0x15;
                                            ObjecCX[ObjecIndex] = (short) (0x20 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 80;
                                        }
                                        else
                                        {
                                            // Reached for variants 1 and 3, which this side has no
                                            // case for; the slot is still committed below.
                                            Print("呼び出されちゃダメ");
                                        }
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                                // Side 1 uses the same sprites and variants as side 3, placed one
                                // tile step along x: 30 px further right and 15 px lower.
                                if (sides[1] == 1)
                                {
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    if (ObjecIndex >= 0)
                                    {
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        ObjecSyurui[ObjecIndex] = 4;
                                        // For x = 5, y = 4: 150 + 30 - 90 - 32 = 58.
                                        ObjecX[ObjecIndex] = (short) (((((TX + k) * 30) + 30) - (((TY + n) - 1) * 30)) - 32);
                                        // For the same tile at level 2: 75 + 15 + 45 - 7 - 30 + 3
                                        // = 101.
                                        ObjecY[ObjecIndex] = (short) (((((((TX + k) * 15) + 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            ObjecCX[ObjecIndex] = (short) (0 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0;
                                            ObjecSY[ObjecIndex] = 0x1a;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 1)
                                        {
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x2f;
                                            ObjecSY[ObjecIndex] = 30;
                                            ObjecCX[ObjecIndex] = (short) (0 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0x21;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 3)
                                        {
                                            ObjecY[ObjecIndex] -= 1;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x15;
                                            ObjecSY[ObjecIndex] = 0x13;
                                            ObjecCX[ObjecIndex] = (short) (0 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 80;
                                        }
                                        else
                                        {
                                            Print("呼び出されちゃダメ");
                                        }
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                                // Side 2 uses the same sprites and variants as side 0. It is
                                // shifted 30 px left and 15 px down, one tile step along y.
                                if (sides[2] == 1)
                                {
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    if (ObjecIndex >= 0)
                                    {
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        ObjecSyurui[ObjecIndex] = 4;
                                        // For x = 5, y = 4: 150 - 30 - 90 - 1 = 29. The Y value is
                                        // 101 at level 2, as on side 1.
                                        ObjecX[ObjecIndex] = (short) (((((TX + k) * 30) - 30) - (((TY + n) - 1) * 30)) - 1);
                                        ObjecY[ObjecIndex] = (short) (((((((TX + k) * 15) + 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            ObjecSY[ObjecIndex] = 0x1a;
                                            ObjecCX[ObjecIndex] = (short) (0x20 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 2)
                                        {
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x2f;
                                            ObjecSY[ObjecIndex] = 30;
                                            ObjecCX[ObjecIndex] = (short) (0x20 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 0x21;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 4)
                                        {
                                            ObjecY[ObjecIndex] -= 1;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x15;
                                            ObjecSY[ObjecIndex] = 0x15;
                                            ObjecCX[ObjecIndex] = (short) (0x20 + ((FenceOn(TX + k, TY + n) - 1) * 0x40));
                                            ObjecCY[ObjecIndex] = 80;
                                        }
                                        else
                                        {
                                            // Reached for variants 1 and 3, which this side has no
                                            // case for.
                                            Print("呼び出されちゃダメ");
                                        }
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // 1 if any side on the block got a slot, otherwise 0.
            return result;
        }

        /// <summary>
        /// Rebuilds the wall objects on the 3x3 block around (TX, TY), the same way SimFence does
        /// for fences. The differences are that sprites on flat tiles are picked from the wall
        /// sides of nearby tiles, and that tiles also need MapIndex 1. Returns 1 if any object was
        /// placed, otherwise 0.
        /// </summary>
        internal static int SimWall(int TX, int TY, int TIndex, int TMode)
        {
            int result = 0;
            // This margin of 2 also keeps the neighbour lookups below inside the map. With k and n
            // in -1..1, coordinates such as x-1 or y+1 stay within 0..MapMaxX-1 and 0..MapMaxY-1.
            if ((TX >= 2) && (TY >= 2))
            {
                int slot;
                if ((TX < (MapMaxX - 2)) && (TY < (MapMaxY - 2)))
                {
                    for (int i = -1; i <= 1; i++)
                    {
                        for (int m = -1; m <= 1; m++)
                        {
                            if ((((TX + i) >= 0) && ((TY + m) >= 0)) && (((TX + i) < (MapMaxX - 1)) && ((TY + m) < (MapMaxY - 1))))
                            {
                                slot = 0;
                                // Unlike SimFence, this scan stops at ObjecMax. That relies on
                                // every wall object sitting below it, which the allocation steps
                                // in this file keep.
                                while (slot < ObjecMax)
                                {
                                    if ((((ObjecEnabled[slot] > 0) && (ObjecSyurui[slot] == 3)) && (ObjecTX[slot] == (TX + i))) && (ObjecTY[slot] == (TY + m)))
                                    {
                                        ObjecEnabled[slot] = 0;
                                    }
                                    slot++;
                                }
                            }
                        }
                    }
                    for (int k = -1; k <= 1; k++)
                    {
                        for (int n = -1; n <= 1; n++)
                        {
                            // With x = TX + k and y = TY + n, a tile needs MapIndex 1, WallOn
                            // exactly 1, and a MapTakasa % 20 variant of at most 4.
                            if (((((TX + k) >= 0) && ((TY + n) >= 0)) && (((TX + k) < (MapMaxX - 1)) && ((TY + n) < (MapMaxY - 1)))) && ((MapIndex[TX + k][TY + n] == 1) && (WallOn(TX + k, TY + n) == 1)) && ((MapTakasa[TX + k][TY + n] % 20) <= 4))
                            {
                                // Entries 0 to 3 are handled in the order 3, 0, 1, 2, as in
                                // SimFence.
                                int[] sides = SerchWall(TX + k, TY + n);
                                if (sides[3] == 1)
                                {
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    if (ObjecIndex >= 0)
                                    {
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        // Kind 3 marks wall objects so that the removal pass on a
                                        // later call clears them.
                                        ObjecSyurui[ObjecIndex] = 3;
                                        // Same position formulas as the fence sides. Only the
                                        // sprite fields differ.
                                        ObjecX[ObjecIndex] = (short) ((((TX + k) * 30) - (((TY + n) - 1) * 30)) - 32);
                                        ObjecY[ObjecIndex] = (short) ((((((TX + k) * 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            // Flat wall sprites are 33 px wide, one more than
                                            // fence sprites.
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            ObjecSY[ObjecIndex] = 0x1a;
                                            // The first matching pattern wins, so these tests must
                                            // stay in this order. Row 99 is used either when (x-1,
                                            // y+1) has side 0 while (x, y-1) lacks sides 2 and 3
                                            // and (x-1, y-1) lacks side 2, or when (x, y-1) lacks
                                            // side 3 and (x, y+1) has side 3.
                                            if ((((SerchWall((TX + k) - 1, (TY + n) + 1)[0] == 1) && (SerchWall(TX + k, (TY + n) - 1)[2] == 0)) && ((SerchWall((TX + k) - 1, (TY + n) - 1)[2] == 0) && (SerchWall(TX + k, (TY + n) - 1)[3] == 0))) || ((SerchWall(TX + k, (TY + n) - 1)[3] == 0) && (SerchWall(TX + k, (TY + n) + 1)[3] == 1)))
                                            {
                                                ObjecCX[ObjecIndex] = 0;
                                                ObjecCY[ObjecIndex] = 0x63;
                                            }
                                            else if (((SerchWall(TX + k, TY + n)[0] == 0) && (SerchWall(TX + k, (TY + n) - 1)[3] == 0)) && ((SerchWall((TX + k) - 1, (TY + n) - 1)[2] == 0) && (SerchWall(TX + k, (TY + n) + 1)[3] == 0)))
                                            {
                                                // Row 33 is used when this tile lacks side 0, (x,
                                                // y-1) lacks side 3, (x-1, y-1) lacks side 2 and (x,
                                                // y+1) lacks side 3.
                                                ObjecCX[ObjecIndex] = 0;
                                                ObjecCY[ObjecIndex] = 0x21;
                                            }
                                            else if ((MapIndex[(TX + k) - 1][TY + n] == 0) && (MapIndex[(TX + k) - 1][(TY + n) + 1] == 1))
                                            {
                                                // Row 66 is used when the tile at x-1 has MapIndex 0
                                                // on row y but 1 on row y+1.
                                                ObjecCX[ObjecIndex] = 0;
                                                ObjecCY[ObjecIndex] = 0x42;
                                            }
                                            else
                                            {
                                                // In all other cases the first row and column are
                                                // used.
                                                ObjecCX[ObjecIndex] = 0;
                                                ObjecCY[ObjecIndex] = 0;
                                            }
                                            // On every third y row, the column moves to 33 while
                                            // the row chosen above is kept. For example, y = 9
                                            // gives CX 33, and y = 10 leaves it at 0.
                                            if (((TY + n) % 3) == 0)
                                            {
                                                ObjecCX[ObjecIndex] = 0x21;
                                            }
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 1)
                                        {
                                            // Variant 1 uses a 33x48 sprite from row 132, drawn 14
                                            // px higher.
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x30;
                                            ObjecSY[ObjecIndex] = 0x1e;
                                            ObjecCX[ObjecIndex] = 0;
                                            ObjecCY[ObjecIndex] = 0x84;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 3)
                                        {
                                            // Variant 3 uses a 32x19 sprite from row 180. Unlike
                                            // the fence, there is no vertical adjustment here.
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x13;
                                            ObjecSY[ObjecIndex] = 0x13;
                                            ObjecCX[ObjecIndex] = 0;
                                            ObjecCY[ObjecIndex] = 180;
                                        }
                                        else
                                        {
                                            // Reached for variants 2 and 4, which this side has no
                                            // case for. The slot is still committed below.
                                            Print("呼び出されちゃダメ");
                                        }
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                                // Side 0 is 31 px to the right of side 3 and uses column 66 for
                                // all its variants.
                                if (sides[0] == 1)
                                {
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    if (ObjecIndex >= 0)
                                    {
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        ObjecSyurui[ObjecIndex] = 3;
                                        ObjecX[ObjecIndex] = (short) ((((TX + k) * 30) - (((TY + n) - 1) * 30)) - 1);
                                        ObjecY[ObjecIndex] = (short) ((((((TX + k) * 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            ObjecSY[ObjecIndex] = 0x1a;
                                            // The first match wins, so these tests must stay in
                                            // this order. Row 33 is used when this tile lacks side
                                            // 3, (x+1, y-1) has side 3, (x-1, y-1) lacks side 1
                                            // and (x-1, y) lacks side 0.
                                            if (((SerchWall(TX + k, TY + n)[3] == 0) && (SerchWall((TX + k) + 1, (TY + n) - 1)[3] == 1)) && ((SerchWall((TX + k) - 1, (TY + n) - 1)[1] == 0) && (SerchWall((TX + k) - 1, TY + n)[0] == 0)))
                                            {
                                                ObjecCX[ObjecIndex] = 0x42;
                                                ObjecCY[ObjecIndex] = 0x21;
                                            }
                                            else if (((SerchWall((TX + k) - 1, (TY + n) - 1)[1] == 1) && (SerchWall((TX + k) + 1, (TY + n) - 1)[3] == 1)) || ((SerchWall((TX + k) - 1, TY + n)[0] == 1) && ((SerchWall((TX + k) + 1, TY + n)[0] == 1) || (SerchWall((TX + k) + 1, (TY + n) - 1)[3] == 1))) || ((SerchWall(TX + k, TY + n)[3] == 1) && (SerchWall((TX + k) + 1, (TY + n) - 1)[3] == 1)))
                                            {
                                                // Row 66 is used when any of these holds: (x-1, y-1)
                                                // has side 1 and (x+1, y-1) has side 3; (x-1, y) has
                                                // side 0 and either (x+1, y) has side 0 or (x+1,
                                                // y-1) has side 3; or this tile has side 3 and (x+1,
                                                // y-1) has side 3.
                                                ObjecCX[ObjecIndex] = 0x42;
                                                ObjecCY[ObjecIndex] = 0x42;
                                            }
                                            else if ((SerchWall(TX + k, TY + n)[3] == 0) && ((SerchWall((TX + k) - 1, TY + n)[0] == 0) && (SerchWall((TX + k) - 1, (TY + n) - 1)[1] == 0)))
                                            {
                                                // Row 99 is used when this tile lacks side 3, (x-1,
                                                // y) lacks side 0 and (x-1, y-1) lacks side 1.
                                                ObjecCX[ObjecIndex] = 0x42;
                                                ObjecCY[ObjecIndex] = 0x63;
                                            }
                                            else
                                            {
                                                // In all other cases row 0 is used.
                                                ObjecCX[ObjecIndex] = 0x42;
                                                ObjecCY[ObjecIndex] = 0;
                                            }
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 2)
                                        {
                                            // Sloped side-0 walls are shifted 1 px right in
                                            // addition to the usual offsets; variant 2 is also
                                            // raised 14 px.
                                            ObjecX[ObjecIndex]++;
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x30;
                                            ObjecSY[ObjecIndex] = 30;
                                            ObjecCX[ObjecIndex] = 0x42;
                                            ObjecCY[ObjecIndex] = 0x84;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 4)
                                        {
                                            // Variant 4 takes the 1 px shift only, with the 19 px
                                            // sprite from row 180.
                                            ObjecX[ObjecIndex]++;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x13;
                                            ObjecSY[ObjecIndex] = 0x13;
                                            ObjecCX[ObjecIndex] = 0x42;
                                            ObjecCY[ObjecIndex] = 180;
                                        }
                                        else
                                        {
                                            // Reached for variants 1 and 3, which this side has no
                                            // case for.
                                            Print("呼び出されちゃダメ");
                                        }
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                                // Side 1 uses the same sprite rows as side 3, one tile step along
                                // x: 30 px further right and 15 px lower.
                                if (sides[1] == 1)
                                {
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    if (ObjecIndex >= 0)
                                    {
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        ObjecSyurui[ObjecIndex] = 3;
                                        ObjecX[ObjecIndex] = (short) (((((TX + k) * 30) + 30) - (((TY + n) - 1) * 30)) - 32);
                                        ObjecY[ObjecIndex] = (short) (((((((TX + k) * 15) + 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            // Row 33 is used only when this tile lacks side 0, (x,
                                            // y-1) lacks sides 1 and 2, and (x+1, y-1) lacks side
                                            // 2; otherwise row 0 is used.
                                            if (((SerchWall(TX + k, TY + n)[0] == 0) && (SerchWall(TX + k, (TY + n) - 1)[2] == 0)) && ((SerchWall(TX + k, (TY + n) - 1)[1] == 0) && (SerchWall(TX + (k + 1), (TY + n) - 1)[2] == 0)))
                                            {
                                                ObjecCX[ObjecIndex] = 0;
                                                ObjecCY[ObjecIndex] = 0x21;
                                            }
                                            else
                                            {
                                                ObjecCX[ObjecIndex] = 0;
                                                ObjecCY[ObjecIndex] = 0;
                                            }
                                            // The same every-third-row column override as side 3.
                                            // For example, y = 6 gives CX 33.
                                            if (((TY + n) % 3) == 0)
                                            {
                                                ObjecCX[ObjecIndex] = 0x21;
                                            }
                                            // Set after the pattern choice, to the same 26 as the
                                            // other flat sides.
                                            ObjecSY[ObjecIndex] = 0x1a;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 1)
                                        {
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x30;
                                            ObjecSY[ObjecIndex] = 0x1e;
                                            ObjecCX[ObjecIndex] = 0;
                                            ObjecCY[ObjecIndex] = 0x84;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 3)
                                        {
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x13;
                                            ObjecSY[ObjecIndex] = 0x13;
                                            ObjecCX[ObjecIndex] = 0;
                                            ObjecCY[ObjecIndex] = 180;
                                        }
                                        else
                                        {
                                            // Reached for variants 2 and 4, which this side has no
                                            // case for.
                                            Print("呼び出されちゃダメ");
                                        }
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                                // Side 2 uses column 66 like side 0 and is shifted 30 px left and
                                // 15 px down.
                                if (sides[2] == 1)
                                {
                                    ObjecIndex = -1;
                                    slot = 0;
                                    while (slot < ObjecEnabled.Length)
                                    {
                                        if (ObjecEnabled[slot] == 0)
                                        {
                                            ObjecIndex = slot;
                                            break;
                                        }
                                        slot++;
                                    }
                                    if (ObjecIndex >= 0)
                                    {
                                        ObjecEnabled[ObjecIndex] = 1;
                                        ObjecVisible[ObjecIndex] = 1;
                                        ObjecKentiku[ObjecIndex] = 0;
                                        ObjecSyurui[ObjecIndex] = 3;
                                        ObjecX[ObjecIndex] = (short) (((((TX + k) * 30) - 30) - (((TY + n) - 1) * 30)) - 1);
                                        ObjecY[ObjecIndex] = (short) (((((((TX + k) * 15) + 15) + (((TY + n) - 1) * 15)) - 7) - ((MapTakasa[TX + k][TY + n] / 20) * 15)) + 3);
                                        ObjecTX[ObjecIndex] = (short) (TX + k);
                                        ObjecTY[ObjecIndex] = (short) (TY + n);
                                        if ((MapTakasa[TX + k][TY + n] % 20) == 0)
                                        {
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x21;
                                            ObjecSY[ObjecIndex] = 0x1a;
                                            // Row 33 is used when this tile lacks side 3, (x-1, y)
                                            // lacks sides 1 and 2, and (x-1, y+1) lacks side 1.
                                            if (((SerchWall(TX + k, TY + n)[3] == 0) && (SerchWall((TX + k) - 1, TY + n)[2] == 0)) && ((SerchWall((TX + k) - 1, TY + n)[1] == 0) && (SerchWall((TX + k) - 1, (TY + n) + 1)[1] == 0)))
                                            {
                                                ObjecCX[ObjecIndex] = 0x42;
                                                ObjecCY[ObjecIndex] = 0x21;
                                            }
                                            else if ((((SerchWall(TX + k, TY + n)[3] == 0) && (SerchWall((TX + k) - 1, TY + n)[2] == 1)) && (SerchWall((TX + k) - 1, TY + n)[1] == 0)) || (SerchWall(TX + k, TY + n)[1] == 1))
                                            {
                                                // Row 66 is used when this tile lacks side 3 and
                                                // (x-1, y) has side 2 but lacks side 1, or whenever
                                                // this tile has side 1.
                                                ObjecCX[ObjecIndex] = 0x42;
                                                ObjecCY[ObjecIndex] = 0x42;
                                            }
                                            else
                                            {
                                                // In all other cases row 0 is used. There is no
                                                // row-99 case on this side.
                                                ObjecCX[ObjecIndex] = 0x42;
                                                ObjecCY[ObjecIndex] = 0;
                                            }
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 2)
                                        {
                                            // The same 1 px shift and 14 px rise as sloped side-0
                                            // walls.
                                            ObjecX[ObjecIndex]++;
                                            ObjecY[ObjecIndex] -= 14;
                                            ObjecWX[ObjecIndex] = 0x21;
                                            ObjecWY[ObjecIndex] = 0x30;
                                            ObjecSY[ObjecIndex] = 30;
                                            ObjecCX[ObjecIndex] = 0x42;
                                            ObjecCY[ObjecIndex] = 0x84;
                                        }
                                        else if ((MapTakasa[TX + k][TY + n] % 20) == 4)
                                        {
                                            ObjecX[ObjecIndex]++;
                                            ObjecWX[ObjecIndex] = 0x20;
                                            ObjecWY[ObjecIndex] = 0x13;
                                            ObjecSY[ObjecIndex] = 0x13;
                                            ObjecCX[ObjecIndex] = 0x42;
                                            ObjecCY[ObjecIndex] = 180;
                                        }
                                        else
                                        {
                                            // Reached for variants 1 and 3, which this side has no
                                            // case for.
                                            Print("呼び出されちゃダメ");
                                        }
                                        ObjecBill[ObjecIndex] = (short) BillIndex;
                                        if (ObjecMax <= ObjecIndex)
                                        {
                                            ObjecMax = ObjecIndex + 1;
                                        }
                                        ObjecRefresh = 1;
                                        result = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // 1 if any wall side on the block got a slot, otherwise 0, including when old wall
            // objects were removed but none were placed.
            return result;
        }
    }
}
