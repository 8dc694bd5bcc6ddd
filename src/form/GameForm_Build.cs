/*
 * Places and removes facilities on a tile map, keeping the Kentiku catalog arrays, the Bill slot
 * arrays, the Objec drawable slot arrays and the MapIndex/MapData grid in step. SimKentiku either
 * checks or commits a placement by reserving a free Bill slot and enough free Objec slots, or
 * tears down the Bill under PointerBill. It then reruns SimWall and SimFence on the footprint and
 * rebuilds the KaishaPList index of enabled Bills. SimRoad writes or erases one road tile and then
 * recomputes the MapData shape code of road tiles in the 3x3 block around it. TimeNittei tests
 * whether a time falls in a window on a 48-step day, and SetCursorCamera and CameraControl keep
 * the pointer and camera half a screen apart.
 */
using UnityEngine;
using System;
using bririlin.unity.util;
using bririlin;

namespace form
{
    public partial class GameForm : MyFormBase
    {
                
        /// <summary>
        /// Returns 0 on success or on a passing check, and -1 when placement fails. TMode 0 builds
        /// at anchor tile TX,TY, TMode 2 only checks whether a build could happen, and TMode 1
        /// removes the Bill at PointerBill, ignoring TPoint, TX and TY. Shapes 1 to 3 also occupy
        /// TX-1 and/or TY-1. TKansei 1 marks the new Bill as finished at once, skips the wall and
        /// fence refresh and suppresses the trace print.
        /// </summary>
        internal static int SimKentiku(int TPoint, int TX, int TY, int TMode, int TKansei)
        {
            // Trace output when DM_On[2] is 1; the printed call always shows 1 as the last
            // argument, whatever TKansei was.
            if (DM_On [2] == 1 && TKansei == 0) {
                Print (
                    "SimKentiku(" + TPoint + "," + TX + "," + TY + "," + TMode + ",1); //" +
                    KentikuName [KentikuPointIndex [TPoint]]);
            }
            int i;
            int TSub;
            // Only the failure branch changes this away from 0, so modes 1 and successful 0 always
            // return 0.
            int TCode = 0;
            // TBX/TBY start at the given tile and are replaced by the stored Bill coordinates in
            // modes 0 and 1; the wall and fence refresh uses them.
            int TBX = TX;
            int TBY = TY;
            // TM0 receives the KentikuKatati shape of the built or removed Bill; a failed mode 0
            // leaves it 0, so only the anchor tile is refreshed.
            int TM0 = 0;
            try {
                // 最初のsim時。
                if (TMode == 0 || TMode == 2) {
                    int TGraph = 1; // 必要なOBJEC数、0800などを見て作成する。
                    int TTNo = 0; // 現在の取得数。
                    // TIndex[0] becomes the main object and TIndex[1..] the extra objects, so at
                    // most 13 slots can be reserved; -1 marks an unused entry.
                    int[] TIndex = new int[13]; // ここにｵﾌﾞｼﾞｪｸﾄ候補が入る。
                    for (int tLoopIndex = 0; tLoopIndex < TIndex.Length; tLoopIndex++) {
                        TIndex [tLoopIndex] = -1;
                    }

                    // One base object plus one for each KenPlusPoint entry equal to TPoint; for
                    // example, TPoint listed twice gives 3.
                    int TPlusOBJCount = 1;
                    for (i = 0; i < KenPlusMax; i++) {
                        if (TPoint == KenPlusPoint [i]) {
                            TPlusOBJCount += 1;
                        }
                    }
                    TGraph = TPlusOBJCount;

                    // Shapes 1 and 2 need one extra object for the second tile, while shape 3 only
                    // raises the count to at least 4 (main plus three tiles). Traces: count 1 with
                    // shape 1 gives 2; count 1 with shape 3 gives 4; count 5 with shape 3 stays 5.
                    if (KentikuKatati [KentikuPointIndex [TPoint]] == 1 || KentikuKatati [KentikuPointIndex [TPoint]] == 2) {
                        TGraph += 1;
                        if (TGraph < 2) {
                            TGraph = 2;
                        }
                    } else if (KentikuKatati [KentikuPointIndex [TPoint]] == 3) {
                        if (TGraph < 4) {
                            TGraph = 4;
                        }
                    }
                    // Scans the whole BillEnabled table, not just below BillMax, and takes the
                    // lowest free slot; BillIndex stays -1 when every slot is taken.
                    BillIndex = -1;
                    for (i = 0; i < BillEnabled.Length; i++) {
                        if (BillEnabled [i] == 0) {
                            BillIndex = i; // 空いているbillが見つかった。
                            break;
                        }
                    }
                    // The search marks slots in this copy, so reserving objects for a check or a
                    // failed build never changes ObjecEnabled.
                    int[] TOBJN = new int[ObjecEnabled.Length];
                    for (i = 0; i < ObjecEnabled.Length; i++) {
                        TOBJN [i] = ObjecEnabled [i];
                    }
                    
                    // 一時的にｵﾌﾞｼﾞｪｸﾄ作っていく。
                    for (TSub = 0; TSub < TGraph; TSub++) {
                        // Each pass takes the lowest still-free slot. When none are left, TTNo
                        // stops growing, and TTNo < TGraph later reports the shortage.
                        for (i = 0; i < ObjecEnabled.Length; i++) {
                            if (TOBJN [i] == 0) {
                                TOBJN [i] = 1;
                                TIndex [TTNo] = i; // 空いているｵﾌﾞｼﾞｪｸﾄが見つかった。
                                TTNo += 1;
                                break;
                            }
                        }
                    }

                    // TRoomNo 0 means no room could be assigned, 1 means the facility is not
                    // KentikuMode 1, and 2 means a free class number TClass was found.
                    int TClass = 0;
                    int TRoomNo = 0;
                    int TRoomNew = 0;
                    // For KentikuMode 1, look for a class number TStart+1 to TStart+4 that no
                    // other enabled KentikuMode 1 Bill below BillMax already holds; without a free
                    // Bill slot, TRoomNo stays 0.
                    if (KentikuMode [KentikuPointIndex [TPoint]] == 1) { // 教室
                        if (BillIndex >= 0) {
                            int TStart = 0;
                            // KentikuPoint 70, 71 and 72 select bases 0, 10 and 20; any other
                            // point keeps base 0.
                            if (KentikuPoint [KentikuPointIndex [TPoint]] == 70) {
                                TStart = 0;
                            } else if (KentikuPoint [KentikuPointIndex [TPoint]] == 71) {
                                TStart = 10;
                            } else if (KentikuPoint [KentikuPointIndex [TPoint]] == 72) {
                                TStart = 20;
                            }
                            // Example: base 10 with classes 11 and 12 held elsewhere. The loop
                            // finds 13 unused and stops with TRoomNew 0. If 11 to 14 are all held,
                            // it ends with TRoomNew 1 and the build fails.
                            for (i = 1; i < 5; i++) {
                                TRoomNew = 0;
                                TClass = TStart + i;
                                for (TSub = 0; TSub < BillMax; TSub++) {
                                    // TSub != BillIndex excludes the slot about to be used, whose
                                    // old BillClass may still hold a stale value.
                                    if (BillEnabled [TSub] > 0 && KentikuMode [BillKentiku [TSub]] == 1 && TSub != BillIndex && BillClass [TSub] == TClass) {
                                        TRoomNew = 1;
                                        break;
                                    }
                                }
                                if (TRoomNew == 0) {
                                    break;
                                }
                            }
                            if (TRoomNew == 0) { // 空き教室
                                Print ("教室追加成功 " + TClass);
                                TRoomNo = 2; // 追加OK。
                            } else {
                                Print ("エラー　教室追加失敗");
                            }
                        }
                    } else {
                        // Facilities of any other KentikuMode always pass the room check.
                        TRoomNo = 1; // ここが初めて。
                    }

                    Log.Info("Bill" + BillIndex);
                    Log.Info("TObjec"+ TTNo);
                    Log.Info("TGraph" + TGraph);
                    // Set even on a check or a failure, and -1 when no object slot was found.
                    ObjecIndex = TIndex [0];
                    // Only mode 0 commits, and only when a Bill slot, all TGraph object slots and
                    // a room assignment are available.
                    if (BillIndex >= 0 && TTNo >= TGraph && TMode == 0 && TRoomNo > 0) {
                        //建築開始
                        BillEnabled [BillIndex] = 1; // 建物ﾃﾞｰﾀを使用中にした
                        // Coordinates are stored as sbyte, and TBX/TBY are read back from the
                        // stored values, so the refresh uses exactly what was saved.
                        BillPointX [BillIndex] = ((sbyte)TX); // 座標を知る 
                        BillPointY [BillIndex] = ((sbyte)TY); // 座標を知る 
                        TBX = BillPointX [BillIndex]; // 電気とか水道とか道とか
                        TBY = BillPointY [BillIndex]; // 電気とか水道とか道とか
                        BillClass [BillIndex] = 0;
                        // BillKentiku holds the catalog index, and later Bill code reaches the
                        // Kentiku arrays through it rather than through TPoint.
                        BillKentiku [BillIndex] = ((sbyte)KentikuPointIndex [TPoint]); // 施設種類
                        TM0 = KentikuKatati [BillKentiku [BillIndex]]; // 壁をたてるため施設の形
                        // KentikuMode 2, 3 and 4 use one name template and all others use another.
                        // Both receive the catalog name and the 1-based count joined by a tab for
                        // the <0> and <1> markers.
                        if (KentikuMode [BillKentiku [BillIndex]] == 2 || KentikuMode [BillKentiku [BillIndex]] == 3 || KentikuMode [BillKentiku [BillIndex]] == 4) {
                            BillName [BillIndex] = LT("第<1> <0>", KentikuName [BillKentiku [BillIndex]] + "\t" + (KentikuNumber [BillKentiku [BillIndex]] + 1)); //　施設名
                        } else {
                            BillName [BillIndex] = LT("<0> その<1>", KentikuName [BillKentiku [BillIndex]] + "\t" + (KentikuNumber [BillKentiku [BillIndex]] + 1)); //　施設名
                        }
                        // Uses the count before KentikuNumber is incremented below, so the first
                        // Bill of a kind gets number 1.
                        BillNumber [BillIndex] = ((short)(KentikuNumber [BillKentiku [BillIndex]] + 1)); // 工事建物＋施設外けんと違う
                        BillInNow [BillIndex] = 0; // 現在の人数
                        BillInMax [BillIndex] = ((sbyte)KentikuInMax [KentikuPointIndex [TPoint]]); //　最大人数
                        // Clears every seat in the row, not only the first BillInMax, because the
                        // removal path iterates up to BillInMax and treats -1 as empty.
                        for (i = 0; i < BillHuman [BillIndex].Length; i++) {
                            BillHuman [BillIndex] [i] = -1; // 居る人データ
                        }
                        // A class room replaces the generic name with the JClass text for its
                        // class number.
                        if (TRoomNo == 2) {
                            Print ("追加終了 " + TClass);
                            BillClass [BillIndex] = ((short)TClass); // 教室の番号
                            BillName [BillIndex] = JClass(BillClass [BillIndex]);
                            if (BillClass [BillIndex] % 10 != 0) {
                                // Each empty seat up to BillInMax takes the first enabled human
                                // with a matching HumanClass, no home (-1) and HumanSyurui 0.
                                // Setting HumanHome stops the same human being picked for the next
                                // seat. Example: BillInMax 3 with two matching humans fills seats
                                // 0 and 1 and leaves seat 2 at -1.
                                for (i = 0; i < BillInMax [BillIndex]; i++) {
                                    if (BillHuman [BillIndex] [i] == -1) {
                                        for (TSub = 0; TSub < HumanMax; TSub++) {
                                            if (HumanEnabled [TSub] > 0 && HumanClass [TSub] == BillClass [BillIndex] && HumanHome [TSub] == -1 && HumanSyurui [TSub] == 0) {
                                                BillHuman [BillIndex] [i] = ((short)TSub); // 生徒は教室に入ります
                                                HumanHome [TSub] = ((short)BillIndex);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //無人で入る施設
                        if (KentikuPoint [BillKentiku [BillIndex]] == 11) {
                            // KentikuPoint 11 fills seats the same way, with any homeless
                            // HumanSyurui 1 human and no class match.
                            for (i = 0; i < BillInMax [BillIndex]; i++) {
                                if (BillHuman [BillIndex] [i] == -1) {
                                    for (TSub = 0; TSub < HumanMax; TSub++) {
                                        if (HumanEnabled [TSub] > 0 && HumanHome [TSub] == -1 && HumanSyurui [TSub] == 1) {
                                            BillHuman [BillIndex] [i] = ((short)TSub);
                                            HumanHome [TSub] = ((short)BillIndex);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Counts every Bill ever built of this catalog entry; removal does not
                        // decrease it, so numbers keep rising.
                        KentikuNumber [BillKentiku [BillIndex]] += 1; // 施設ごとの総数
                        BillObjec [BillIndex] = ((short)ObjecIndex); // オブジェクト位置
                        BillRieki [BillIndex] = 0; // 利益のタイマー管理も出来る
                        BillRaikyaku [BillIndex] = 0; // 利益のタイマー管理も出来る
                        BillKadai [BillIndex] = 0; // 工事費と掛ける
                        BillMast [BillIndex] = 0; // MASTのやり方
                        BillWaitMax [BillIndex] = 0;
                        BillPlantIndex [BillIndex] = 0;
                        BillPlantStep [BillIndex] = 0; // 育て中生えてるもの
                        BillTime [BillIndex] = 0; // 建設時間
                        BillSeichoNow [BillIndex] = 0; // 成長中
                        // Row is the catalog entry and column the current KentikuLevel minus 1,
                        // since levels start at 1; a 0 result is raised to 1.
                        BillSeichoMax [BillIndex] = ((short)KentikuSeichoMax [KentikuPointIndex [TPoint]] [KentikuLevel [KentikuPointIndex [TPoint]] - 1]); // 成長数
                        if (BillSeichoMax [BillIndex] == 0) {
                            BillSeichoMax [BillIndex] = 1;
                        }
                        BillGraph [BillIndex] = ((short)KentikuGraph [KentikuPointIndex [TPoint]]);
                        BillPlusObjecMax [BillIndex] = 0;
                        // No construction time, or TKansei 1, marks the Bill finished (BillKouzi
                        // 1, BillTime 1000). Otherwise it starts at BillKouzi 3 with BillTime 0.
                        if (KentikuKouziTime [KentikuPointIndex [TPoint]] == 0 || TKansei == 1) {
                            BillKouzi [BillIndex] = 1;
                            BillTime [BillIndex] = 1000; // 工事完了
                        } else {
                            BillKouzi [BillIndex] = 3; // 工事中
                            BillTime [BillIndex] = 0;
                        }
                        // The KaishaPListNew flag for this KentikuPoint is only set by builds with
                        // TKansei 1.
                        if (KaishaPListNew [KentikuPoint [BillKentiku [BillIndex]]] == 0 && TKansei == 1) {
                            KaishaPListNew [KentikuPoint [BillKentiku [BillIndex]]] = 1;
                        }
                        // The row length comes from row 0, so every Bill row is assumed to be that
                        // long.
                        for (i = 0; i < BillPlantKakoIndex [0].Length; i++) {
                            BillPlantKakoIndex [BillIndex] [i] = -1;
                            BillPlantKakoNedan [BillIndex] [i] = -1;
                        }
                        BillPlantMost [BillIndex] = 0;
                        BillPlantTime [BillIndex] = 0;
                        BillPlantNedan [BillIndex] = 0;
                        BillKaburi [BillIndex] = 0;
                        // The main object is kind 2, visible, and linked back to the Bill through
                        // ObjecBill.
                        ObjecEnabled [ObjecIndex] = 1; // ｵﾌﾞｼﾞｪｸﾄを使用中にした 
                        ObjecVisible [ObjecIndex] = 1;
                        ObjecBill [ObjecIndex] = ((short)BillIndex);
                        ObjecKentiku [ObjecIndex] = ((sbyte)KentikuPointIndex [TPoint]);
                        ObjecSyurui [ObjecIndex] = 2; // ｵﾌﾞｼﾞｪｸﾄ種類
                        // Isometric screen position: X = 30*(TX-TY), Y = 15*(TX+TY) - 12 -
                        // (MapTakasa/20)*15, using integer division. Example: TX 5, TY 3,
                        // MapTakasa 40 gives X 60 and Y 120-12-30 = 78.
                        ObjecX [ObjecIndex] = ((short)(TX * 30 - TY * 30)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｘ
                        ObjecY [ObjecIndex] = ((short)(TX * 15 + TY * 15 - 12 - MapTakasa [TX] [TY] / 20 * 15)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｙ
                        ObjecCX [ObjecIndex] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｘ
                        ObjecCY [ObjecIndex] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｙ
                        ObjecTY [ObjecIndex] = 0; // ｵﾌﾞｼﾞｪｸﾄ透視ﾗｲﾝＹ
                        ObjecWX [ObjecIndex] = 60;
                        ObjecWY [ObjecIndex] = 41;
                        ObjecSY [ObjecIndex] = 22;
                        // Clears the Fukidasi state left over from the slot's previous owner.
                        for (i = 0; i < ObjecFukidasiTime [ObjecIndex].Length; i++) {
                            ObjecFukidasiTime [ObjecIndex] [i] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し時間
                            ObjecFukidasiIndex [ObjecIndex] [i] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し種類
                            ObjecFukidasiPlus [ObjecIndex] [i] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し種類
                        }

                        // TPlus is always BillPlusObjecMax+1, because TIndex[0] is the main
                        // object; the nth extra object therefore comes from TIndex[n+1].
                        int TPlus;
                        // Shape 1 adds one visible object at tile (TX-1, TY), projected the same
                        // way as the main object but using the anchor tile's height.
                        if (KentikuKatati [KentikuPointIndex [TPoint]] == 1) { // オブジェク追加
                            TPlus = BillPlusObjecMax [BillIndex] + 1;
                            BillPlusObjec [BillIndex] [BillPlusObjecMax [BillIndex]] = ((short)TIndex [TPlus]);
                            BillPlusObjecMax [BillIndex]++;
                            ObjecEnabled [TIndex [TPlus]] = 1;
                            ObjecVisible [TIndex [TPlus]] = 1;
                            ObjecKentiku [TIndex [TPlus]] = ((sbyte)KentikuPointIndex [TPoint]);
                            ObjecSyurui [TIndex [TPlus]] = 2;
                            ObjecX [TIndex [TPlus]] = ((short)((TX - 1) * 30 - TY * 30)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｘ
                            ObjecY [TIndex [TPlus]] = ((short)((TX - 1) * 15 + TY * 15 - 12 - MapTakasa [TX] [TY] / 20 * 15)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｙ
                            ObjecCX [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｘ
                            ObjecCY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｙ
                            ObjecTY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ透視ﾗｲﾝＹ
                            ObjecWX [TIndex [TPlus]] = 60;
                            ObjecWY [TIndex [TPlus]] = 41;
                            ObjecSY [TIndex [TPlus]] = 22;
                            ObjecBill [TIndex [TPlus]] = ((short)BillIndex);
                        }
                        // Shape 2 adds one visible object at tile (TX, TY-1).
                        if (KentikuKatati [KentikuPointIndex [TPoint]] == 2) {
                            TPlus = BillPlusObjecMax [BillIndex] + 1;
                            BillPlusObjec [BillIndex] [BillPlusObjecMax [BillIndex]] = ((short)TIndex [TPlus]);
                            BillPlusObjecMax [BillIndex]++;
                            ObjecEnabled [TIndex [TPlus]] = 1;
                            ObjecVisible [TIndex [TPlus]] = 1;
                            ObjecKentiku [TIndex [TPlus]] = ((sbyte)KentikuPointIndex [TPoint]);
                            ObjecSyurui [TIndex [TPlus]] = 2;
                            ObjecX [TIndex [TPlus]] = ((short)(TX * 30 - (TY - 1) * 30)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｘ
                            ObjecY [TIndex [TPlus]] = ((short)(TX * 15 + (TY - 1) * 15 - 12 - MapTakasa [TX] [TY] / 20 * 15)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｙ
                            ObjecCX [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｘ
                            ObjecCY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｙ
                            ObjecTY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ透視ﾗｲﾝＹ
                            ObjecWX [TIndex [TPlus]] = 60;
                            ObjecWY [TIndex [TPlus]] = 41;
                            ObjecSY [TIndex [TPlus]] = 22;
                            ObjecBill [TIndex [TPlus]] = ((short)BillIndex);
                        }
                        // Shape 3 adds three visible objects at (TX-1, TY), (TX, TY-1) and (TX-1,
                        // TY-1), taken from TIndex[1], TIndex[2] and TIndex[3].
                        if (KentikuKatati [KentikuPointIndex [TPoint]] == 3) {
                            TPlus = BillPlusObjecMax [BillIndex] + 1;
                            BillPlusObjec [BillIndex] [BillPlusObjecMax [BillIndex]] = ((short)TIndex [TPlus]);
                            BillPlusObjecMax [BillIndex]++;
                            ObjecEnabled [TIndex [TPlus]] = 1;
                            ObjecVisible [TIndex [TPlus]] = 1;
                            ObjecKentiku [TIndex [TPlus]] = ((sbyte)KentikuPointIndex [TPoint]);
                            ObjecSyurui [TIndex [TPlus]] = 2; // ｵﾌﾞｼﾞｪｸﾄ種類
                            ObjecX [TIndex [TPlus]] = ((short)((TX - 1) * 30 - TY * 30)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｘ
                            ObjecY [TIndex [TPlus]] = ((short)((TX - 1) * 15 + TY * 15 - 12 - MapTakasa [TX] [TY] / 20 * 15)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｙ
                            ObjecCX [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｘ
                            ObjecCY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｙ
                            ObjecTY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ透視ﾗｲﾝＹ
                            ObjecWX [TIndex [TPlus]] = 60;
                            ObjecWY [TIndex [TPlus]] = 41;
                            ObjecSY [TIndex [TPlus]] = 22;
                            ObjecBill [TIndex [TPlus]] = ((short)BillIndex);
                            TPlus = BillPlusObjecMax [BillIndex] + 1;
                            BillPlusObjec [BillIndex] [BillPlusObjecMax [BillIndex]] = ((short)TIndex [TPlus]);
                            BillPlusObjecMax [BillIndex]++;
                            ObjecEnabled [TIndex [TPlus]] = 1;
                            ObjecVisible [TIndex [TPlus]] = 1;
                            ObjecKentiku [TIndex [TPlus]] = ((sbyte)KentikuPointIndex [TPoint]);
                            ObjecSyurui [TIndex [TPlus]] = 2; // ｵﾌﾞｼﾞｪｸﾄ種類
                            ObjecX [TIndex [TPlus]] = ((short)(TX * 30 - (TY - 1) * 30)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｘ
                            ObjecY [TIndex [TPlus]] = ((short)(TX * 15 + (TY - 1) * 15 - 12 - MapTakasa [TX] [TY] / 20 * 15)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｙ
                            ObjecCX [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｘ
                            ObjecCY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｙ
                            ObjecTY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ透視ﾗｲﾝＹ
                            ObjecWX [TIndex [TPlus]] = 60;
                            ObjecWY [TIndex [TPlus]] = 41;
                            ObjecSY [TIndex [TPlus]] = 22;
                            ObjecBill [TIndex [TPlus]] = ((short)BillIndex);
                            TPlus = BillPlusObjecMax [BillIndex] + 1;
                            BillPlusObjec [BillIndex] [BillPlusObjecMax [BillIndex]] = ((short)TIndex [TPlus]);
                            BillPlusObjecMax [BillIndex]++;
                            ObjecEnabled [TIndex [TPlus]] = 1;
                            ObjecVisible [TIndex [TPlus]] = 1;
                            ObjecKentiku [TIndex [TPlus]] = ((sbyte)KentikuPointIndex [TPoint]);
                            ObjecSyurui [TIndex [TPlus]] = 2; // ｵﾌﾞｼﾞｪｸﾄ種類
                            ObjecX [TIndex [TPlus]] = ((short)((TX - 1) * 30 - (TY - 1) * 30)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｘ
                            ObjecY [TIndex [TPlus]] = ((short)((TX - 1) * 15 + (TY - 1) * 15 - 12 - MapTakasa [TX] [TY] / 20 * 15)); // ｵﾌﾞｼﾞｪｸﾄ座標Ｙ
                            ObjecCX [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｘ
                            ObjecCY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ中心点Ｙ
                            ObjecTY [TIndex [TPlus]] = 0; // ｵﾌﾞｼﾞｪｸﾄ透視ﾗｲﾝＹ
                            ObjecWX [TIndex [TPlus]] = 60;
                            ObjecWY [TIndex [TPlus]] = 41;
                            ObjecSY [TIndex [TPlus]] = 22;
                            ObjecBill [TIndex [TPlus]] = ((short)BillIndex);
                        }
                        // Reserved slots still unassigned become hidden kind-1 objects with no
                        // coordinates, bringing the extra count to TGraph-1. Example: shape 1 with
                        // TGraph 3 has one visible extra, so this loop runs once with TIndex[2];
                        // shape 3 with TGraph 4 has three already and adds none.
                        if (TGraph > 1) {
                            TSub = BillPlusObjecMax [BillIndex];
                            for (i = TSub; i < TGraph - 1; i++) {
                                TPlus = BillPlusObjecMax [BillIndex] + 1;
                                BillPlusObjec [BillIndex] [BillPlusObjecMax [BillIndex]] = ((short)TIndex [TPlus]);
                                BillPlusObjecMax [BillIndex]++;
                                ObjecKentiku [TIndex [TPlus]] = ((sbyte)KentikuPointIndex [TPoint]);
                                ObjecSyurui [TIndex [TPlus]] = 1;
                                ObjecEnabled [TIndex [TPlus]] = 1; // ｵﾌﾞｼﾞｪｸﾄを使用中にした
                                ObjecVisible [TIndex [TPlus]] = 0;
                                ObjecBill [TIndex [TPlus]] = ((short)BillIndex);

                            }
                        }

                        // ObjecMax becomes the highest enabled index plus one across the whole
                        // table.
                        for (i = 0; i < ObjecEnabled.Length; i++) {
                            if (ObjecEnabled [i] > 0) {
                                ObjecMax = i + 1;
                            }
                        }
                        // BillMax only grows; loops over Bills use it as their bound and skip
                        // disabled slots.
                        if (BillIndex + 1 > BillMax) {
                            BillMax = BillIndex + 1;
                        }
                        // MapIndex 3 marks a tile as taken by a Bill whose index is in MapData;
                        // the shape branches below write the same pair to every footprint tile.
                        MapIndex [TX] [TY] = 3;
                        MapData [TX] [TY] = ((short)BillIndex);

                        // 複数階調整
                        if (KentikuKatati [BillKentiku [BillIndex]] == 1) {
                            // 左が埋まってたら左に入れる。
                            MapIndex [TX - 1] [TY] = 3;
                            MapData [TX - 1] [TY] = ((short)BillIndex);
                        } else if (KentikuKatati [BillKentiku [BillIndex]] == 2) {
                            // 右が埋まってたら右に入れる。
                            MapIndex [TX] [TY - 1] = 3;
                            MapData [TX] [TY - 1] = ((short)BillIndex);
                        } else if (KentikuKatati [BillKentiku [BillIndex]] == 3) {
                            // 4つ全部入れる。
                            MapIndex [TX - 1] [TY] = 3;
                            // Shape 3 fills the full 2x2 block whose lower corner is the anchor.
                            MapData [TX - 1] [TY] = ((short)BillIndex);
                            MapIndex [TX] [TY - 1] = 3;
                            MapData [TX] [TY - 1] = ((short)BillIndex);
                            MapIndex [TX - 1] [TY - 1] = 3;
                            MapData [TX - 1] [TY - 1] = ((short)BillIndex);
                        }
                    } else {
                        // 建築失敗時のエラー処理
                        // 表示するか、白分が判別する。
                        if (BillIndex < 0) {
                            // Only the first matching reason is shown; a check in mode 2 still
                            // reports missing Bill slots, objects or rooms, but never the generic
                            // failure text.
                            AddMessage (1, 0, LT("これ以上建物を追加できません"));
                        } else if (TTNo < TGraph) {
                            AddMessage (1, 0, LT("ｵﾌﾞｼﾞｪｸﾄ数の限界です"));
                        } else if (TRoomNo <= 0 && KentikuMode [KentikuPointIndex [TPoint]] == 1) {
                            AddMessage (1, 0, LT("<0>の限界数です", KentikuName [KentikuPointIndex [TPoint]]));
                        } else if (TMode != 2) {
                            AddMessage (1, 0, LT("建築失敗"));
                        }
                        // A check in mode 2 returns 0 when a Bill slot and enough objects exist,
                        // even if the KentikuMode 1 room check failed.
                        TCode = -1;
                        if (TMode == 2) {
                            if (BillIndex >= 0 && TTNo >= TGraph) {
                                TCode = 0;
                            }
                        }
                    }
                    // Set after every mode 0 or 2 call, including checks and failures.
                    ObjecRefresh = 1;

                } else if (TMode == 1) {
                    // Removal reads position and shape from the stored Bill, so the refresh below
                    // covers the footprint being removed.
                    TBX = BillPointX [PointerBill];
                    TBY = BillPointY [PointerBill];
                    TM0 = KentikuKatati [BillKentiku [PointerBill]];
                    // 競技場
                    if (KentikuMode [BillKentiku [PointerBill]] == 6) {
                        // KentikuMode 6: each enabled human whose HumanBill is this Bill and whose
                        // last position is not (0,0) is sent back through BackToHome.
                        for (i = 0; i < HumanMax; i++) {
                            if (HumanEnabled [i] > 0) {
                                if (HumanBill [i] == PointerBill) {
                                    if (HumanLastPX [i] != 0 || HumanLastPY [i] != 0) { 
                                        BackToHome (i);
                                    }
                                }
                            }
                        }
                    }
                    // Occupants of KentikuMode 1 or KentikuPoint 11 Bills are sent home and their
                    // HumanHome reset to -1, so a later build can seat them again.
                    if (KentikuMode [BillKentiku [PointerBill]] == 1 || KentikuPoint [BillKentiku [PointerBill]] == 11) {// 教室
                        for (i = 0; i < BillInMax [PointerBill]; i++) {
                            if (BillHuman [PointerBill] [i] >= 0) {
                                if (HumanEnabled [BillHuman [PointerBill] [i]] > 0) {
                                    BackToHome (BillHuman [PointerBill] [i]);
                                    HumanHome [BillHuman [PointerBill] [i]] = -1;
                                }
                            }
                        }
                    }
                    // Each extra object is disabled and its Fukidasi state cleared before the
                    // count is reset to 0.
                    if (BillPlusObjecMax [PointerBill] > 0) {
                        for (i = 0; i < BillPlusObjecMax [PointerBill]; i++) {
                            ObjecEnabled [BillPlusObjec [PointerBill] [i]] = 0;
                            for (TSub = 0; TSub < ObjecFukidasiTime [BillPlusObjec [PointerBill] [i]].Length; TSub++) {
                                ObjecFukidasiTime [BillPlusObjec [PointerBill] [i]] [TSub] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し時間
                                ObjecFukidasiIndex [BillPlusObjec [PointerBill] [i]] [TSub] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し種類
                                ObjecFukidasiPlus [BillPlusObjec [PointerBill] [i]] [TSub] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し種類
                            }
                        }
                    }
                    BillPlusObjecMax [PointerBill] = 0;
                    // The main object is released the same way, and then the Bill slot is freed;
                    // BillMax is left as it is.
                    ObjecEnabled [BillObjec [PointerBill]] = 0;
                    for (TSub = 0; TSub < ObjecFukidasiTime [BillObjec [PointerBill]].Length; TSub++) {
                        ObjecFukidasiTime [BillObjec [PointerBill]] [TSub] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し時間
                        ObjecFukidasiIndex [BillObjec [PointerBill]] [TSub] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し種類
                        ObjecFukidasiPlus [BillObjec [PointerBill]] [TSub] = 0; // ｵﾌﾞｼﾞｪｸﾄ吹き出し種類
                    }
                    BillEnabled [PointerBill] = 0;
                }
                // Walls and fences are refreshed for builds and removals but not for checks or
                // TKansei 1 calls; a failed mode 0 still refreshes the anchor tile.
                if (TMode != 2) {
                    if (TKansei == 0) { // V2.20
                        SimWall (TBX, TBY, 0, 0);
                        SimFence (TBX, TBY, 0, 0); // 柵を調整しなおす
                        // The extra tiles match the ones the shape occupies on the map.
                        if (TM0 == 1) {
                            SimWall (TBX - 1, TBY, 0, 0);
                            SimFence (TBX - 1, TBY, 0, 0);
                        } else if (TM0 == 2) {
                            SimWall (TBX, TBY - 1, 0, 0);
                            SimFence (TBX, TBY - 1, 0, 0);
                        } else if (TM0 == 3) {
                            SimWall (TBX - 1, TBY, 0, 0);
                            SimWall (TBX, TBY - 1, 0, 0);
                            SimWall (TBX - 1, TBY - 1, 0, 0);
                            SimFence (TBX - 1, TBY, 0, 0);
                            SimFence (TBX, TBY - 1, 0, 0);
                            SimFence (TBX - 1, TBY - 1, 0, 0);
                        }
                    } 
                }
                // Rebuilds KaishaPList from scratch on every call: counts are zeroed, then each
                // Bill with BillEnabled 1 is appended under its KentikuPoint. Example: Bills 0 and
                // 3 at point 11 give KaishaPList[11] = {0, 3} and KaishaPListMax[11] = 2.
                for (i = 0; i < KaishaPListMax.Length; i++) {
                    KaishaPListMax [i] = 0;
                }
                for (i = 0; i < BillMax; i++) {
                    if (BillEnabled [i] == 1) {
                        KaishaPList [KentikuPoint [BillKentiku [i]]] [KaishaPListMax [KentikuPoint [BillKentiku [i]]]] = ((short)i);
                        KaishaPListMax [KentikuPoint [BillKentiku [i]]] += 1;
                    }
                }
            } catch (Exception e) {
                // Any exception is printed and TCode returned as it stands; writes made before the
                // exception stay in place.
                Print("SimKentｴﾗｰ" + e.ToString());
            }
            return TCode;
        }

        /// <summary>
        /// Returns 0 when nothing applies, 1 when a road can be laid (laid in mode 0, only checked
        /// in mode 2) and 2 when a road was removed in mode 1. Tiles within 2 of the map edge are
        /// ignored. Modes 0 and 1 then recompute the shapes of nearby roads.
        /// </summary>
        public int SimRoad(int TX, int TY, int TMode)
        {
            // The guard keeps TX and TY between 2 and MapMax-3.
            int CODE = 0;
            // 欠けてるなら何もしない。<<マップがオーバースクロールしない仕様
            if (TX < 2 || TY < 2 || TX >= MapMaxX - 2 || TY >= MapMaxY - 2) {
                // 何もしない
            } else {
                // 道を描く
                if (TMode == 0 || TMode == 2) {
                    // Allowed on MapIndex 0, or on MapIndex 1 when MapData/20 is nonzero. Example:
                    // MapData 25 gives 1 and is allowed; MapData 5 gives 0 and is blocked.
                    if (MapIndex [TX] [TY] == 0 || (MapIndex [TX] [TY] == 1 && (MapData [TX] [TY] / 20 != 0))) { // 地面なら
                        // Only tiles whose MapTakasa remainder by 20 is 4 or less take a road.
                        if (MapTakasa [TX] [TY] % 20 <= 4) { // ２階以上の時に入る必要があるので<<
                            if (TMode == 0) {
                                MapIndex [TX] [TY] = 1;
                                // New roads start with shape code 5, which the neighbour pass
                                // below may change.
                                MapData [TX] [TY] = 5;
                            }
                            CODE = 1;
                        }
                    }
                } else if (TMode == 1) { // 道を消す
                    if (MapIndex [TX] [TY] == 1) {
                        // Codes 20 to 39 are kept; anything else on MapIndex 1 is reset to plain
                        // ground (MapIndex 0, MapData 1).
                        if (MapData [TX] [TY] < 20 || MapData [TX] [TY] >= 40) {
                            MapIndex [TX] [TY] = 0;
                            MapData [TX] [TY] = 1;
                            CODE = 2;
                        }
                    }
                }
                // For each tile in the 3x3 block for which MapTest returns 1, the shape code is
                // derived from its four neighbours. Each later match overwrites an earlier one, so
                // the last match wins. Example: neighbours only at X+1 and Y+1 set 4, then 5, then
                // 8, and 8 remains.
                if (TMode == 0 || TMode == 1) { // つながりを調べる
                    for (int X = -1; X <= 1; X++) {
                        for (int Y = -1; Y <= 1; Y++) {
                            // Only the block cell itself is bounds-checked; neighbour reads reach
                            // up to two tiles farther and run inside the try below.
                            if (TX + X < 0 || TY + Y < 0 || TX + X >= MapMaxX - 1 || TY + Y >= MapMaxY - 1) {
                                // 何もしない
                            } else {
                                if (MapTest (TX + X, TY + Y) == 1) {
                                    try {
                                        if (MapTest (TX + X, TY + Y + 1) == 1) {
                                            MapData [TX + X] [TY + Y] = 4;
                                        }
                                        if (MapTest (TX + X, TY + Y - 1) == 1) {
                                            MapData [TX + X] [TY + Y] = 4;
                                        }
                                        if (MapTest (TX + X + 1, TY + Y) == 1) {
                                            MapData [TX + X] [TY + Y] = 5;
                                        }
                                        if (MapTest (TX + X - 1, TY + Y) == 1) {
                                            MapData [TX + X] [TY + Y] = 5;
                                        }
                                        // Two neighbours at right angles give corner codes 6 to 9.
                                        if (MapTest (TX + X, TY + Y - 1) == 1 && MapTest (TX + X + 1, TY + Y) == 1) {
                                            MapData [TX + X] [TY + Y] = 6;
                                        }
                                        if (MapTest (TX + X, TY + Y + 1) == 1 && MapTest (TX + X - 1, TY + Y) == 1) {
                                            MapData [TX + X] [TY + Y] = 7;
                                        }
                                        if (MapTest (TX + X, TY + Y + 1) == 1 && MapTest (TX + X + 1, TY + Y) == 1) {
                                            MapData [TX + X] [TY + Y] = 8;
                                        }
                                        if (MapTest (TX + X, TY + Y - 1) == 1 && MapTest (TX + X - 1, TY + Y) == 1) {
                                            MapData [TX + X] [TY + Y] = 9;
                                        }
                                        // Three neighbours give codes 12 to 15, and all four give
                                        // 10.
                                        if (MapTest (TX + X - 1, TY + Y) == 1 && MapTest (TX + X + 1, TY + Y) == 1 && MapTest (TX + X, TY + Y + 1) == 1) {
                                            MapData [TX + X] [TY + Y] = 12;
                                        }
                                        if (MapTest (TX + X, TY + Y - 1) == 1 && MapTest (TX + X, TY + Y + 1) == 1 && MapTest (TX + X + 1, TY + Y) == 1) {
                                            MapData [TX + X] [TY + Y] = 13;
                                        }
                                        if (MapTest (TX + X - 1, TY + Y) == 1 && MapTest (TX + X, TY + Y + 1) == 1 && MapTest (TX + X, TY + Y - 1) == 1) {
                                            MapData [TX + X] [TY + Y] = 14;
                                        }
                                        if (MapTest (TX + X - 1, TY + Y) == 1 && MapTest (TX + X + 1, TY + Y) == 1 && MapTest (TX + X, TY + Y - 1) == 1) {
                                            MapData [TX + X] [TY + Y] = 15;
                                        }
                                        if (MapTest (TX + X + 1, TY + Y) == 1 && MapTest (TX + X - 1, TY + Y) == 1 && MapTest (TX + X, TY + Y - 1) == 1 &&
                                            MapTest (TX + X, TY + Y + 1) == 1) {
                                            MapData [TX + X] [TY + Y] = 10;
                                        }
                                        // Code 16 is an X-direction pattern: the road continues
                                        // two tiles along X with a diagonal at (±1, -1) and no Y
                                        // neighbours. Code 17 is the same test turned toward Y,
                                        // and both can override every earlier code.
                                        if (MapTest (TX + X + 1, TY + Y) == 1 && MapTest (TX + X + 1, TY + Y - 1) == 1 && MapTest (TX + X + 2, TY + Y) == 1 &&
                                            MapTest (TX + X, TY + Y - 1) != 1 && MapTest (TX + X, TY + Y + 1) != 1) {
                                            MapData [TX + X] [TY + Y] = 16;
                                        }
                                        if (MapTest (TX + X - 1, TY + Y) == 1 && MapTest (TX + X - 1, TY + Y - 1) == 1 && MapTest (TX + X - 2, TY + Y) == 1 &&
                                            MapTest (TX + X, TY + Y - 1) != 1 && MapTest (TX + X, TY + Y + 1) != 1) {
                                            MapData [TX + X] [TY + Y] = 16;
                                        }
                                        if (MapTest (TX + X, TY + Y + 1) == 1 && MapTest (TX + X - 1, TY + Y + 1) == 1 && MapTest (TX + X, TY + Y + 2) == 1 &&
                                            MapTest (TX + X - 1, TY + Y) != 1 && MapTest (TX + X + 1, TY + Y) != 1) {
                                            MapData [TX + X] [TY + Y] = 17;
                                        }
                                        if (MapTest (TX + X, TY + Y - 1) == 1 && MapTest (TX + X - 1, TY + Y - 1) == 1 && MapTest (TX + X, TY + Y - 2) == 1 &&
                                            MapTest (TX + X - 1, TY + Y) != 1 && MapTest (TX + X + 1, TY + Y) != 1) {
                                            MapData [TX + X] [TY + Y] = 17;
                                        }
                                    } catch (Exception) {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return CODE;
        }

        /// <summary>
        /// Returns 1 when TTimeDay modulo 48 lies in [TStart, TEnd). When TStart &gt; TEnd the
        /// window wraps past 48: with TStart 44, TEnd 4 and time 50, the reduced time 2 passes
        /// through the &lt; TEnd side. TStart == TEnd always returns 0.
        /// </summary>
        public int TimeNittei(int TTimeDay, int TStart, int TEnd)
        {
            // A negative TTimeDay stays negative after %, so it can only pass through the < TEnd
            // test.
            TTimeDay %= 48;
            int TCode = 0;
            if (TStart < TEnd) {
                if ((TTimeDay % 48 >= TStart) && (TTimeDay % 48 < TEnd)) {
                    TCode = 1;
                }
            } else if (TStart > TEnd) {
                if ((TTimeDay % 48 >= TStart) || (TTimeDay % 48 < TEnd)) {
                    TCode = 1;
                }
            }
            return TCode;
        }

        /// <summary>
        /// Moves the pointer to the centre of the camera view, the inverse of CameraControl. The
        /// condition only skips an assignment that would write the same value. Example: GameWidth
        /// 640 and CameraX 100 give PointerX 420.
        /// </summary>
        public static void SetCursorCamera()
        {
            if (CameraX != PointerX - GameWidth / 2){
                PointerX = CameraX + GameWidth / 2;
            }
            if (CameraY != PointerY - GameHeight / 2){
                PointerY = CameraY + GameHeight / 2;
            }

        }

        /// <summary>
        /// Places the camera's top-left half a screen before the pointer, using integer halves: an
        /// odd GameWidth of 641 offsets by 320.
        /// </summary>
        public static void CameraControl ()
        {
            // Leaves a marker in DebugCode showing this routine was the last one entered.
            DebugCode = 10005;
            CameraX = PointerX - GameWidth / 2;
            CameraY = PointerY - GameHeight / 2;
        }


        #region データ

        /// <summary>
        /// Only index 2 is read here, where a value of 1 enables the SimKentiku call trace.
        /// </summary>
        internal static int[] DM_On;
        /// <summary>
        /// The Bill index that SimKentiku mode 1 removes.
        /// </summary>
        internal static int PointerBill;

        internal static int MapMaxX;
        internal static int MapMaxY;

        /// <summary>
        /// Parallel map grids indexed [x][y]: MapIndex 3 means MapData holds a Bill index, and
        /// MapIndex 1 means MapData holds a road shape code.
        /// </summary>
        internal static sbyte[][] MapIndex;
        internal static short[][] MapData;
        /// <summary>
        /// Divided by 20 it lowers the screen Y of objects; its remainder by 20 limits where roads
        /// can go.
        /// </summary>
        public static sbyte[][] MapTakasa;

        internal static string[] KentikuName;
        /// <summary>
        /// Maps a TPoint value to the catalog index used by the other Kentiku arrays.
        /// </summary>
        public static int[] KentikuPointIndex;
        internal static sbyte[] KentikuLevel;
        internal static short[] KentikuNumber;
        public static int[] KentikuPoint;
        public static int[] KentikuGraph;
        /// <summary>
        /// Footprint shape: 1 adds TX-1, 2 adds TY-1, 3 adds the 2x2 block, and any other value is
        /// a single tile.
        /// </summary>
        internal static int[] KentikuKatati;
        internal static int[] KentikuInMax;
        internal static int[] KentikuKouziTime;
        internal static int[] KentikuMode;
        /// <summary>
        /// Indexed by catalog entry, then by KentikuLevel minus 1.
        /// </summary>
        internal static int[][] KentikuSeichoMax;

        /// <summary>
        /// Each entry equal to a TPoint makes SimKentiku reserve one more object for that facility.
        /// </summary>
        public static short[] KenPlusPoint;

        /// <summary>
        /// Bill arrays are parallel, indexed by Bill slot; BillEnabled 0 marks a free slot and 1 a
        /// built one.
        /// </summary>
        internal static sbyte[] BillEnabled;
        internal static string[] BillName;
        internal static sbyte[] BillPointX;
        internal static sbyte[] BillPointY;
        internal static int[] BillTime;
        internal static int[] BillRieki;
        internal static short[] BillNumber;
        internal static short[] BillKentiku;
        internal static short[] BillObjec;
        internal static sbyte[] BillPlantStep;
        internal static sbyte[] BillPlantIndex;
        internal static sbyte[][] BillPlantKakoIndex;
        internal static int[][] BillPlantKakoNedan;
        internal static short[] BillPlantTime;
        internal static int[] BillPlantNedan;
        internal static int[] BillPlantMost;
        /// <summary>
        /// Per-seat human indices, with -1 marking an empty seat.
        /// </summary>
        internal static short[][] BillHuman;
        internal static sbyte[] BillKouzi;
        internal static short[] BillWaitMax;
        internal static short[] BillRaikyaku;
        internal static sbyte[] BillKadai;
        internal static sbyte[] BillMast;
        /// <summary>
        /// BillPlusObjec rows list the extra Objec indices of a Bill, and BillPlusObjecMax counts
        /// how many are in use.
        /// </summary>
        internal static sbyte[] BillPlusObjecMax;
        internal static short[][] BillPlusObjec;
        internal static short[] BillGraph;
        internal static short[] BillSeichoNow;
        internal static short[] BillSeichoMax;
        internal static sbyte[] BillInNow;
        internal static sbyte[] BillInMax;
        internal static short[] BillClass;
        internal static sbyte[] BillKaburi;

        /// <summary>
        /// Indexed by KentikuPoint: KaishaPList holds the enabled Bill indices and KaishaPListMax
        /// their count, both rebuilt after each SimKentiku call.
        /// </summary>
        internal static short[] KaishaPListMax;
        internal static sbyte[] KaishaPListNew;
        internal static short[][] KaishaPList;

        internal static int HumanMax;
        internal static sbyte[] HumanEnabled;
        /// <summary>
        /// -1 means the human has no home Bill and can be seated by a build.
        /// </summary>
        internal static short[] HumanHome;
        internal static short[] HumanBill;
        internal static sbyte[] HumanSyurui;
        internal static short[] HumanLastPX;
        internal static short[] HumanLastPY;
        internal static sbyte[] HumanClass;

        /// <summary>
        /// Objec arrays are parallel, indexed by object slot; ObjecEnabled 0 marks a free slot, and
        /// ObjecBill links a slot back to its Bill.
        /// </summary>
        internal static sbyte[] ObjecEnabled;
        internal static sbyte[] ObjecSyurui;
        internal static short[] ObjecKentiku;
        internal static short[] ObjecBill;
        internal static short[] ObjecX;
        internal static short[] ObjecY;
        internal static short[] ObjecCX;
        internal static short[] ObjecCY;
        internal static short[] ObjecTY;
        internal static short[] ObjecWX;
        internal static short[] ObjecWY;
        internal static short[] ObjecSY;
        internal static sbyte[] ObjecVisible;
        internal static short[][] ObjecFukidasiTime;
        internal static short[][] ObjecFukidasiIndex;
        internal static int[][] ObjecFukidasiPlus;

#endregion
    }
}
