/*
 * Edits a tile map held in three grids shared across this partial class: MapIndex holds a tile's
 * kind, MapData a value, and MapTakasa a height. SimMyRoad, SimMizu and SimGrass place or clear
 * one centre tile. Each then rewrites the 3×3 ring around it so every matching tile's value
 * records which of its four orthogonal neighbours (TX±1, TY±1) match too. MapSame is the match
 * test: same kind and the same 20-wide value block. TakasaY turns a human's tile height into a
 * vertical offset, and BillName_ builds a building's display name.
 */
using System;
using bririlin.common.cfg;
using bririlin.unity.util;

using UnityEngine;



namespace form
{
    //! ゲーム画面フォームクラス
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Mode 0 places a road, 1 removes one, and 2 only tests whether placement would succeed.
        /// Any other mode changes nothing and returns 0. Returns 1 when placed or placeable, 2 when
        /// removed, 0 otherwise. TIndex picks the 20-wide block starting at 40 + TIndex*20; for
        /// example, TIndex 1 gives values 60 to 79.
        /// </summary>
        public int SimMyRoad(int TX, int TY, int TIndex, int TMode) {
            int ret = 0;
            // data1 is the block that ring tiles are matched against; mode 1 replaces it with the
            // removed tile's own value.
            int data1 = 40 + TIndex * 20;
            // The two-tile margin keeps every ring cell, and every neighbour those cells read,
            // inside the grids. A call outside it returns 0 and changes nothing.
            if (TX >= 2 && TY >= 2 && TX < MapMaxX - 2 && TY < MapMaxY - 2) {
                if (TMode == 0 || TMode == 2) {
                    if (MapIndex[TX][TY] == 0 || MapIndex[TX][TY] == 1) {
                        // Rejects a tile already in this road's block. For example, with TIndex 1
                        // the target is 60/20 = 3, so a tile holding 65 (65/20 = 3) returns 0.
                        // Height remainders 0 to 4 pass; 1 to 4 are the remainders TakasaY treats
                        // as partial rises.
                        if (MapData[TX][TY] / 20 != (40 + TIndex * 20) / 20 && MapTakasa[TX][TY] % 20 <= 4) {
                            // Mode 2 returns 1 here without writing and also skips the ring pass
                            // below.
                            if (TMode == 0) {
                                MapIndex[TX][TY] = 1;
                                MapData[TX][TY] = (short)(40 + TIndex * 20);
                            }
                            ret = 1;
                        }
                    }
                }
                else if (TMode == 1) {
                    if (MapIndex[TX][TY] == 1) {
                        // Only index 1 tiles with data below 20 or at least 40
                        // are removed; other tiles return 0. data1 keeps the removed value so the
                        // ring reshapes the neighbours that shared its block. TIndex is recovered
                        // from that block to rebuild their values.
                        if (MapData[TX][TY] < 20 || MapData[TX][TY] >= 40) {
                            data1 = MapData[TX][TY];
                            // Worked values: a removed 45 gives 45/20 - 2 = 0, so ring tiles are
                            // rebuilt from base 40. A removed 121 gives 6 - 2 = 4, so they are
                            // rebuilt from base 40 + 80 = 120.
                            TIndex = MapData[TX][TY] / 20 - 2;
                            MapIndex[TX][TY] = 0;
                            // Index 0 with data 1 is the same cleared state that SimMizu and
                            // SimGrass write.
                            MapData[TX][TY] = 1;
                            ret = 2;
                        }
                    }
                }

                // The ring pass runs even when placement or removal was refused (ret 0); it then
                // just re-derives the ring against the caller's block.
                if (TMode == 0 || TMode == 1) {
                    for (int i = -1; i <= 1; i++) {
                        for (int j = -1; j <= 1; j++) {
                            // Given the margin check above, this passes for every ring cell, and
                            // the ±1 reads below stay in range.
                            if (TX + i >= 0 && TY + j >= 0 && TX + i < MapMaxX - 1 && TY + j < MapMaxY - 1) {
                                // The centre (i = j = 0) is included. After a removal its index is
                                // 0, so only its former neighbours are reshaped.
                                if (MapSame(TX + i, TY + j, 1, data1) == 1) {
                                    try {
                                        // Each rule that matches overwrites the one before, so the
                                        // last match wins. A cell matching no rule keeps its old
                                        // value. With TIndex 0, a cell with same-block tiles at
                                        // TY-1 and TX+1 passes through 40, then 41, and ends at
                                        // 44.
                                        if (MapSame(TX + i, TY + j + 1, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(40 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i, TY + j - 1, 1, data1) == 1) {
                                            MapData[TX + i][TY+ j] = (short)(40 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i + 1, TY + j, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(41 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i - 1, TY + j, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(41 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i, TY + j - 1, 1, data1) == 1
                                             && MapSame(TX + i + 1, TY + j, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(44 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i, TY + j + 1, 1, data1) == 1
                                             && MapSame(TX + i - 1, TY + j, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(45 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i, TY + j + 1, 1, data1) == 1
                                             && MapSame(TX + i + 1, TY + j, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(46 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i, TY + j - 1, 1, data1) == 1
                                             && MapSame(TX + i - 1, TY + j, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(52 + TIndex * 20);
                                        }
                                        // Three-neighbour rules come after the pair rules so they
                                        // override them. For example, same-block tiles at TX-1,
                                        // TX+1 and TY+1 give 41, then 45 and 46, and finally 48.
                                        if (MapSame(TX + i - 1, TY + j, 1, data1) == 1
                                             && MapSame(TX + i + 1, TY + j, 1, data1) == 1
                                             && MapSame(TX + i, TY + j + 1, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(48 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i, TY + j - 1, 1, data1) == 1
                                             && MapSame(TX + i, TY + j + 1, 1, data1) == 1
                                             && MapSame(TX + i + 1, TY + j, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(49 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i - 1, TY + j, 1, data1) == 1
                                             && MapSame(TX + i, TY + j + 1, 1, data1) == 1
                                             && MapSame(TX + i, TY + j - 1, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(50 + TIndex * 20);
                                        }
                                        if (MapSame(TX + i - 1, TY + j, 1, data1) == 1
                                             && MapSame(TX + i + 1, TY + j, 1, data1) == 1
                                             && MapSame(TX + i, TY + j - 1, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(53 + TIndex * 20);
                                        }
                                        // Four matching neighbours end at 42, because this last
                                        // rule overrides the 52 and 53 set just before.
                                        if (MapSame(TX + i + 1, TY + j, 1, data1) == 1
                                             && MapSame(TX + i - 1, TY + j, 1, data1) == 1
                                             && MapSame(TX + i, TY + j - 1, 1, data1) == 1
                                             && MapSame(TX + i, TY + j + 1, 1, data1) == 1) {
                                            MapData[TX + i][TY + (j)] = (short)(42 + TIndex * 20);
                                        }
                                    }
                                    catch (Exception ae) {
                                        // An exception while rewriting one ring cell is logged
                                        // only when Config.PRINT is set. Writes already made to
                                        // that cell stay, and the loop goes on to the next cell.
                                        if (Config.PRINT) Log.Info(ae);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 for any tile whose kind is not 1; otherwise returns its 20-wide block number
        /// plus one. For example, road value 45 gives 45/20 + 1 = 3, and grass value 120 gives 7.
        /// </summary>
        public int MapTest(int TX, int TY) {
            int ret = 0;
            if (MapIndex[TX][TY] == 1) {
                ret = MapData[TX][TY] / 20 + 1;
            }
            return ret;
        }

        /// <summary>
        /// Returns 1 when the tile's kind equals TIndex and both values fall in the same 20-wide
        /// block, otherwise 0. For example, 53 and 40 both round down to 40 and match, while 60 and
        /// 40 do not. There is no bounds check, so callers keep TX and TY inside the grids.
        /// </summary>
        public int MapSame(int TX, int TY, int TIndex, int TData) {
            int ret = 0;
            if (MapIndex[TX][TY] == TIndex && MapData[TX][TY] / 20 * 20 == TData / 20 * 20) {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// A human's position is divided by 600 to find its tile. Each full 20 of height subtracts
        /// 15; remainders 1 to 4 subtract up to 15 more along one axis. For example, height 21 with
        /// HumanY 1300 gives 1300 % 600 = 100, then (600 - 100)/40 = 12, so y = -15 - 12 = -27.
        /// </summary>
        internal static int TakasaY(int THumanIndex) {
            int n = THumanIndex;
            int y = 0;
            if (MapTakasa[HumanX[n] / 600][HumanY[n] / 600] > 0) {
                y -= 15 * (MapTakasa[HumanX[n] / 600][HumanY[n] / 600] / 20);
                if (MapTakasa[HumanX[n] / 600][HumanY[n] / 600] % 20 == 1) {
                    // Remainder 1 subtracts 15 at the tile's low-Y edge and 0 at its high-Y edge.
                    y -= (600 - HumanY[n] % 600) / 40;
                }
                else if (MapTakasa[HumanX[n] / 600][HumanY[n] / 600] % 20 == 2) {
                    // Remainder 2 is the same ramp along X.
                    y -= (600 - HumanX[n] % 600) / 40;
                }
                else if (MapTakasa[HumanX[n] / 600][HumanY[n] / 600] % 20 == 3) {
                    // Remainder 3 runs the opposite way to 1: it subtracts 0 at the low-Y edge,
                    // rising to 14 at the high-Y edge.
                    y -= HumanY[n] % 600 / 40;
                }
                else if (MapTakasa[HumanX[n] / 600][HumanY[n] / 600] % 20 == 4) {
                    // Remainder 4 is the same as remainder 3 but along X.
                    y -= HumanX[n] % 600 / 40;
                }
            }
            return y;
        }

        /// <summary>
        /// Mode 0 turns an empty, flat tile into water (kind 2), and mode 1 clears the tile. Border
        /// marking and the ring rewrite then run in every mode. Each water tile in the ring gets a
        /// value from 0 to 15 encoding which of its four neighbours are water.
        /// </summary>
        public void SimMizu(int TPoint, int TX, int TY, int TMode) {
            if (TMode == 0) {
                // Only kind 0 tiles with height remainder 0 take water. Otherwise the centre is
                // untouched, but the border and ring steps below still run.
                if (MapIndex[TX][TY] == 0 && MapTakasa[TX][TY] % 20 == 0) {
                    MapIndex[TX][TY] = 2;
                    MapData[TX][TY] = 0;
                }
            }
            else if (TMode == 1) {
                // Mode 1 clears whatever kind the tile held, not just water.
                MapIndex[TX][TY] = 0;
                MapData[TX][TY] = 1;
            }
            // A tile on the second row or column also makes the outermost tile beside it water,
            // even in mode 1. That border tile is in the ring, so the loop below also sets its
            // value.
            if (TX == 2) {
                MapIndex[TX - 1][TY] = 2;
            }
            if (TY == 2) {
                MapIndex[TX][TY - 1] = 2;
            }
            if (TX == MapMaxX - 3) {
                MapIndex[TX + 1][TY] = 2;
            }
            if (TY == MapMaxY - 3) {
                MapIndex[TX][TY + 1] = 2;
            }
            for (int i = -1; i <= 1; i++) {
                for (int j = -1; j <= 1; j++) {
                    // Keeping TX+i below MapMaxX-1 and TY+j below MapMaxY-1 keeps the +1 neighbour
                    // reads inside the grids.
                    if (TX + i >= 0 && TY + j >= 0 && TX + i < MapMaxX - 1 && TY + j < MapMaxY - 1) {
                        if (MapIndex[TX + i][TY + j] == 2) {
                            // Starts at 0, which remains the value when all four neighbours are
                            // water. Each of the fifteen tests below names exactly one set of
                            // water neighbours, so at most one matches. For example, water only at
                            // TX+1 and TY+1 gives 10, and no water neighbours gives 1.
                            MapData[TX + i][TY + j] = 0;
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 1;
                            }
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] == 2 && MapIndex[TX + i][TY + j + 1] == 2) {
                                MapData[TX + i][TY + j] = 2;
                            }
                            if (MapIndex[TX + i - 1][TY + j] == 2 && MapIndex[TX + i + 1][TY + j] == 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 3;
                            }
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] == 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 4;
                            }
                            if (MapIndex[TX + i - 1][TY + j] == 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 5;
                            }
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] == 2) {
                                MapData[TX + i][TY + j] = 6;
                            }
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] == 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 7;
                            }
                            if (MapIndex[TX + i - 1][TY + j] == 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] == 2) {
                                MapData[TX + i][TY + j] = 8;
                            }
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] == 2
                                 && MapIndex[TX + i][TY + j - 1] == 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 9;
                            }
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] == 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] == 2) {
                                MapData[TX + i][TY + j] = 10;
                            }
                            if (MapIndex[TX + i - 1][TY + j] == 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] == 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 11;
                            }
                            if (MapIndex[TX + i - 1][TY + j] != 2 && MapIndex[TX + i + 1][TY + j] == 2
                                 && MapIndex[TX + i][TY + j - 1] == 2 && MapIndex[TX + i][TY + j + 1] == 2) {
                                MapData[TX + i][TY + j] = 12;
                            }
                            if (MapIndex[TX + i - 1][TY + j] == 2 && MapIndex[TX + i + 1][TY + j] == 2
                                 && MapIndex[TX + i][TY + j - 1] != 2 && MapIndex[TX + i][TY + j + 1] == 2) {
                                MapData[TX + i][TY + j] = 13;
                            }
                            if (MapIndex[TX + i - 1][TY + j] == 2 && MapIndex[TX + i + 1][TY + j] == 2
                                 && MapIndex[TX + i][TY + j - 1] == 2 && MapIndex[TX + i][TY + j + 1] != 2) {
                                MapData[TX + i][TY + j] = 14;
                            }
                            if (MapIndex[TX + i - 1][TY + j] == 2 && MapIndex[TX + i + 1][TY + j] != 2
                                 && MapIndex[TX + i][TY + j - 1] == 2 && MapIndex[TX + i][TY + j + 1] == 2) {
                                MapData[TX + i][TY + j] = 15;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grass is written as kind 1, the same kind as roads, with values in the block starting at
        /// 120. Returns 1 when placed, 2 after mode 1, and 0 otherwise. The ring rewrite and the
        /// SimFence call run whatever the mode or result.
        /// </summary>
        public int SimGrass(int TPoint, int TX, int TY, int TMode) {
            int data1 = 1;
            int data2 = 120;
            int ret = 0;

            if (TMode == 0) {
                // Placement needs an empty tile with height remainder 0, the same rule SimMizu
                // uses for water.
                if (MapIndex[TX][TY] == 0 && MapTakasa[TX][TY] % 20 == 0) {
                    MapIndex[TX][TY] = (sbyte)data1;
                    MapData[TX][TY] = (short)data2;
                    ret = 1;
                }
            } else
                if (TMode == 1) {
                // Mode 1 clears any kind and returns 2 even when the tile held no grass.
                MapIndex[TX][TY] = 0;
                MapData[TX][TY] = 1;
                ret = 2;
            }

            for (int i = -1; i <= 1; i++) {
                for (int j = -1; j <= 1; j++) {
                    if (TX + i >= 0
                         && TY + j >= 0
                         && TX + i < MapMaxX - 1
                         && TY + j < MapMaxY - 1) {
                        // Before any rewrite, this pass hands each grass ring cell's current value
                        // to Print.
                        if (MapIndex[TX + (i)][TY + j] == data1) {
                            if (MapSame(TX + (i), TY + j, data1, data2) == 1) {
                                Print("" + MapData[TX + (i)][TY + (j)]);
                            }
                        }
                        // Road tiles in the ring share kind 1 but not the 120 block. They are left
                        // alone and count as non-grass neighbours.
                        if (MapIndex[TX + (i)][TY + j] == data1) {
                            if (MapSame(TX + (i), TY + j, data1, data2) == 1) {
                                // Resetting to 120 means four grass neighbours leave 120. The
                                // offsets 1 to 15 follow the same neighbour sets as SimMizu's
                                // water values. For example, grass at TX-1 and TY+1 only gives
                                // 128, matching water value 8.
                                MapData[TX + (i)][TY + (j)] = (short)data2;
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 1);
                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 1) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 2);
                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 3);
                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 4);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 5);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 1) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 6);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 7);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 1) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 8);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 9);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 1) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 10);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 11);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 1) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 12);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 1) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 13);
                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 0) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 14);

                                }
                                if (MapSame(TX + (i) - 1, TY + j, data1, data2) == 1
                                     && MapSame(TX + (i) + 1, TY + j, data1, data2) == 0
                                     && MapSame(TX + (i), TY + j - 1, data1, data2) == 1
                                     && MapSame(TX + (i), TY + j + 1, data1, data2) == 1) {
                                    MapData[TX + i][TY + j] = (short)(data2 + 15);
                                }
                            }
                        }
                    }
                }
            }
            // Called with the centre coordinates and two zeros after every SimGrass call,
            // including refused placements.
            SimFence(TX, TY, 0, 0);
            return ret;
        }

        /// <summary>
        /// The branch depends on KentikuMode of the building's type, BillKentiku[TBill]. Mode 1
        /// uses JClass of BillClass[TBill]. Modes 2, 3, 4, 7 and 8 use one template; every other
        /// mode uses the other.
        /// </summary>
        public static String BillName_(int TBill) {
            String ret = "";
            if (KentikuMode[BillKentiku[TBill]] == 1) {
                ret = JClass(BillClass[TBill]);
            }
            else if (KentikuMode[BillKentiku[TBill]] == 2
             || KentikuMode[BillKentiku[TBill]] == 3
             || KentikuMode[BillKentiku[TBill]] == 4
             || KentikuMode[BillKentiku[TBill]] == 7
             || KentikuMode[BillKentiku[TBill]] == 8) {
                // Both templates get a single argument: the localized type name and BillNumber
                // joined by a tab. This template puts placeholder <1> before <0>; the one below
                // puts <0> first.
                ret = LT("第<1> <0>", LT(KentikuName[BillKentiku[TBill]]) + "\t" + BillNumber[TBill]);
            }
            else
            {
                ret = LT("<0> その<1>", LT(KentikuName[BillKentiku[TBill]]) + "\t" + BillNumber[TBill]);
            }
            return ret;
        }
    }
}
