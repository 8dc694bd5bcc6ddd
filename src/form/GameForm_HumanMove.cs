
/*
 * Advances every enabled human by one step of the simulation. Timers count down first. Idle humans
 * then pick a destination or start a meeting, walkers follow their HumanPX/HumanPY points and
 * queue at buildings, staying humans run their stay and lesson timers, and the sprite's drawing
 * position is smoothed. Destination choice fills the shared TList or MeetList buffers with
 * weighted copies of candidates and picks one by index; SerchRoad results then decide whether the
 * trip is accepted and HumanMode becomes 1. On arrival HumanMode moves to 2 (HumanAction each
 * call), 4 (waiting at a meeting point) or 0, and other humans' HumanFriend, meeting, queue and
 * lesson state is updated along the way. Humans are handled in index order, so later ones see
 * changes made by earlier ones in the same call.
 */
namespace form {
    public partial class GameForm : MyFormBase {
        /// <summary>
        /// Takes no input and returns nothing; all state lives in GameForm fields indexed by human,
        /// building (Bill), building type (Kentiku) or meeting slot. For each human the stages run
        /// in a fixed order within one call: counters, destination choice (only when HumanStop is 0
        /// and the mode allows), point stepping for HumanMode 1, mode 2 timers, mode 4 and 6
        /// frames, then sprite smoothing. A human whose trip is accepted in this call therefore
        /// takes its first step in the same call.
        /// </summary>
        public void HumanMove () {
            // Rebuilt from zero on every call: the increment at the end of the loop makes it the
            // count of enabled humans whose HumanFireNow is above zero, including humans whose
            // HumanStop is still counting down.
            SchoolFireMax = 0;
            // DebugCode and DebugSubCode are progress markers only; each stage overwrites
            // DebugCode and DebugSubCode holds the current human index, so together they show how
            // far the last human's processing reached.
            DebugCode = 700;
            // Index order matters: a human processed earlier can claim a meeting slot, take a
            // queue ticket or recruit a partner, and humans later in the same call see those
            // changes at once.
            for (int HumanIndex = 0; HumanIndex < HumanMax; HumanIndex++) {
                DebugCode = 710;
                // Slots with HumanEnabled 0 or below are skipped entirely and are not counted in
                // SchoolFireMax.
                if (HumanEnabled[HumanIndex] > 0) {
                    string HukiSt;
                    // HumanWidth is fixed at 2 here, so the walk frame speed chosen near the end
                    // is always 4. HumanMidofi becomes 1 only when this call moves the human, and
                    // it selects walking frames over standing frames.
                    int HumanWidth = 2;
                    int HumanMidofi = 0;
                    DebugCode = 720;
                    DebugSubCode = HumanIndex;

                    HumanUndoTime[HumanIndex] = 0;
                    // A negative HumanStop is only printed. The countdown below leaves it
                    // untouched, so the HumanStop == 0 block stays skipped for this human until
                    // some other assignment changes the value.
                    if (HumanStop[HumanIndex] < 0) {
                        Print ("施設から出る人のカウントがおかしい!!");
                    }
                    // HumanStop is a countdown that gates all planning, walking and sprite updates
                    // below. Because the decrement comes before the zero test, a value of 30
                    // leaves the human skipped for 29 calls and active again on the 30th.
                    if (HumanStop[HumanIndex] > 0) {
                        HumanStop[HumanIndex]--;
                    }
                    // HumanMeetWait counts down the same way and must reach 0 before this human
                    // may start a meeting; a failed attempt sets it to 10 or 150.
                    if (HumanMeetWait[HumanIndex] > 0) {
                        HumanMeetWait[HumanIndex]--;
                    }
                    // If the building this human is heading to or staying in has been disabled,
                    // HumanMode drops to 0 so a new destination is planned. The HumanBill >= 0
                    // test comes first, so BillEnabled is never read at index -1.
                    if (HumanMode[HumanIndex] != 0 && HumanBill[HumanIndex] >= 0 && BillEnabled[HumanBill[HumanIndex]] == 0) {
                        HumanMode[HumanIndex] = 0; //帰宅 中止
                    }
                    DebugCode = 721;
                    if (HumanStop[HumanIndex] == 0) {
                        // HumanGoBill holds the chosen building, or -1 for none, and later
                        // replaces any cell target. HumanStayLock set to 1 suppresses the fallback
                        // wander for a human who should stay where it is.
                        int HumanGoBill = -1;
                        int HumanStayLock = 0;
                        DebugCode = 722;
                        int HumanInBill = -1; //居る場所
                        // Positions are in sub-cell units: dividing by 600 gives the map cell, so
                        // X 1250 is column 2. A cell of MapIndex type 3 carries a building index
                        // in MapData, which becomes HumanInBill; on any other cell the human
                        // counts as outside (-1). Type 1 cells are the only ones the random walks
                        // below step onto.
                        if (MapIndex[HumanX[HumanIndex] / 600][HumanY[HumanIndex] / 600] == 3) {
                            HumanInBill = MapData[HumanX[HumanIndex] / 600][HumanY[HumanIndex] / 600];
                        }

                        // Planning runs for a human in mode 0, or in mode 6 once HumanTime passes
                        // 20. Mode 6 starts with HumanTime 0 and the mode 6 block counts it up, so
                        // an idling human re-plans after 21 calls.
                        if (HumanMode[HumanIndex] == 0 || (HumanMode[HumanIndex] == 6 && HumanTime[HumanIndex] > 20) ) {
                            //まだ通学していなかったら、午前中の前半
                            //さぼっていたら～過ぎたら
                            if (HumanHome[HumanIndex] >= 0 && HumanData[HumanIndex][0x1] == 0 && HumanSisterDay[HumanIndex] == 0 && GakuenSeason < 10) {
                                DebugCode = 723;
                                // HumanGoX/HumanGoY stay -1 while no cell target exists, and
                                // several later tests use that to know nothing was chosen yet.
                                // DebugOk becomes 1 only when a meeting is actually created, and
                                // then the ordinary destination logic is skipped.
                                int HumanGoX = -1, HumanGoY = -1;
                                int DebugOk = 0;

                                // Humans with status 0 or 60 are hidden while they plan; the
                                // sprite is made visible again only when a route is accepted.
                                if (HumanStatus[HumanIndex] == 0 || HumanStatus[HumanIndex] == 60) ObjecVisible[HumanObjec[HumanIndex]] = 0;
                                int HumanMeetRndm = 0;
                                // Only a HumanSyurui 0 human with a Zyumin record, no current
                                // meeting, no study lock and GakuenMode 2 may roll for a meeting.
                                // The Rndm argument depends on the human: 1 for ZyugyoZikkoHuman,
                                // 8 when ZyuminSeikakuLevel[..][2] is 4 or more, then 3, 6 or 12
                                // as HumanFriendMax is 0, 1 or larger. The roll succeeds only on a
                                // result of 0.
                                if (HumanZyumin[HumanIndex] >= 0 && HumanGoMeet[HumanIndex] == -1 && HumanSyurui[HumanIndex] == 0 && GakuenMode == 2 && HumanStudyLock[HumanIndex] == 0) {
                                    if (ZyugyoZikkoIndex >= 0 && ZyugyoZikkoHuman == HumanIndex) {
                                        if (Rndm (1) == 0) {
                                            HumanMeetRndm = 1;
                                        }
                                    } else if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][2] >= 4) {
                                        if (Rndm (8) == 0) {
                                            //ガツガツしてる子はちょっと高め
                                            HumanMeetRndm = 1;
                                        }
                                    } else if (HumanFriendMax[HumanIndex] == 0) {
                                        if (Rndm (3) == 0) {
                                            HumanMeetRndm = 1;
                                        }
                                    } else if (HumanFriendMax[HumanIndex] == 1) {
                                        if (Rndm (6) == 0) {
                                            HumanMeetRndm = 1;
                                        }
                                    } else {
                                        if (Rndm (12) == 0) {
                                            HumanMeetRndm = 1;
                                        }
                                    }
                                }
                                DebugCode = 724;
                                // A meeting is attempted only when the roll succeeded, the wait
                                // timer has run out, and HumanStatus lies in 10..49; partners are
                                // held to the same status range.
                                if (HumanMeetRndm == 1 && HumanMeetWait[HumanIndex] == 0 && 
                                    HumanSyurui[HumanIndex] == 0 &&
                                    HumanStatus[HumanIndex] >= 10 && HumanStatus[HumanIndex] <= 49) {

                                    DebugCode = 725;
                                    HumanGoBill = -1;
                                    int HumanKentikuX = 0, HumanKentikuY = 0;
                                    int HumanBeforeX = 0;
                                    int HumanBeforeY = 0;
                                    // A HumanLastPX/HumanLastPY pair of 0,0 means no recorded end
                                    // point. In that case the current cell starts the search;
                                    // otherwise the cell of the recorded end point is used.
                                    if (HumanLastPX[HumanIndex] == 0 && HumanLastPY[HumanIndex] == 0) {
                                        HumanBeforeX = HumanX[HumanIndex] / 600;
                                        HumanBeforeY = HumanY[HumanIndex] / 600;
                                    } else {
                                        HumanBeforeX = HumanLastPX[HumanIndex] / 600;
                                        HumanBeforeY = HumanLastPY[HumanIndex] / 600;
                                    }
                                    // The meeting cell is found by a short random walk. Both start
                                    // coordinates must be above 0; if not, HumanKentikuX/Y stay 0
                                    // and the slot check below drops the meeting.
                                    if (HumanBeforeX > 0 && HumanBeforeY > 0) {
                                        // Each of five rounds tries four independent moves (+X,
                                        // -X, +Y, -Y). A move is taken only when its Rndm (4) draw
                                        // is 0 and the neighbour cell is type 1. One round can
                                        // move both ways on one axis, so the end point is at most
                                        // five cells away on each axis and may equal the start.
                                        for (int MeetLoop = 0; MeetLoop < 5; MeetLoop++) {
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[HumanBeforeX + 1][HumanBeforeY] == 1) {
                                                    HumanBeforeX++;
                                                }
                                            }
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[HumanBeforeX - 1][HumanBeforeY] == 1) {
                                                    HumanBeforeX--;
                                                }
                                            }
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[HumanBeforeX][HumanBeforeY+1] == 1) {
                                                    HumanBeforeY++;
                                                }
                                            }
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[HumanBeforeX][HumanBeforeY - 1] == 1) {
                                                    HumanBeforeY--;
                                                }
                                            }
                                        }
                                        // The end cell is accepted only if it is type 1; a human
                                        // starting inside a building who never stepped out is left
                                        // with 0,0 and gets no meeting.
                                        if (MapIndex[HumanBeforeX][HumanBeforeY] == 1) {
                                            HumanKentikuX = HumanBeforeX;
                                            HumanKentikuY = HumanBeforeY;
                                        }
                                    }
                                    // MeetIndex is a field, not a local, and ends as the first
                                    // slot with MeetEnabled 0. No slot is taken when the human
                                    // already stands on the chosen cell, and if every slot is in
                                    // use it stays -1; either way no meeting is formed.
                                    MeetIndex = -1;
                                    if (HumanX[HumanIndex] / 600 == HumanKentikuX && HumanY[HumanIndex] / 600 == HumanKentikuY) {
                                    }
                                    else {
                                        for (int LoopMeet = 0; LoopMeet < MeetEnabled.Length; LoopMeet++) {
                                            if (MeetEnabled[LoopMeet] == 0) {
                                                MeetIndex = LoopMeet;
                                                break;
                                            }
                                        }
                                    }

                                    // A second meeting never starts at a cell an active slot
                                    // already uses: any enabled slot with the same point resets
                                    // MeetIndex to -1.
                                    for (int LoopMeet = 0; LoopMeet < MeetEnabled.Length; LoopMeet++) {
                                        if (MeetEnabled[LoopMeet] == 1 && MeetPointX[LoopMeet] == HumanKentikuX && MeetPointY[LoopMeet] == HumanKentikuY) {
                                            MeetIndex = -1;
                                            break;
                                        }
                                    }
                                    DebugCode = 726;
                                    // Both the slot and the cell must be valid; the 0,0 left by a
                                    // failed walk fails the coordinate test.
                                    if (MeetIndex >= 0 && HumanKentikuX > 0 && HumanKentikuY > 0) {
                                        // HumanMeetMax of 2 makes the recruit loop below run once,
                                        // so a meeting holds exactly the initiator and one
                                        // partner, and it is created only if that partner was
                                        // found.
                                        int HumanMeetMax = 2;
                                        // Both reachability checks must give a non-negative
                                        // result: a road from the meeting cell to the
                                        // GakuenBillKoumon building point, and a road from the
                                        // initiator's current cell to the meeting cell.
                                        int SerchX1 = SerchRoad (HumanIndex, HumanKentikuX, HumanKentikuY, BillPointX[GakuenBillKoumon], BillPointY[GakuenBillKoumon], 0, 0);
                                        int SerchX2 = SerchRoad (HumanIndex, HumanX[HumanIndex] / 600, HumanY[HumanIndex] / 600, HumanKentikuX, HumanKentikuY, 0, 0);
                                        if (SerchX2 >= 0 && SerchX1 >= 0) {
                                            // The slot's arrival list and member list are cleared
                                            // before reuse, then the initiator is stored as member
                                            // 0. Member order later decides HumanMeetHost, so the
                                            // initiator always gets 1.
                                            MeetHumanNow[MeetIndex] = 0;
                                            for (int MeetList = 0; MeetList < MeetHumanNowList[MeetIndex].Length; MeetList++) {
                                                MeetHumanNowList[MeetIndex][MeetList] = 0;
                                            }
                                            MeetHumanMax[MeetIndex] = 0;
                                            for (int MeetList = 0; MeetList < MeetHumanMaxList[MeetIndex].Length; MeetList++) {
                                                MeetHumanMaxList[MeetIndex][MeetList] = 0;
                                            }
                                            MeetHumanMaxList[MeetIndex][MeetHumanMax[MeetIndex]++] = (short)HumanIndex;

                                            TListMax = 0;
                                            // MeetMemo is a snapshot of every enabled human's
                                            // HumanGoMeet, updated as partners are claimed so that
                                            // no one is picked twice. It has 96 entries indexed by
                                            // human, so it holds only while HumanMax is at most
                                            // 96. Disabled humans keep 0 here rather than -1.
                                            int[] MeetMemo = new int[96];
                                            for (int MeetLoop = 0; MeetLoop < HumanMax; MeetLoop++) {
                                                if (HumanEnabled[MeetLoop] > 0) {
                                                    MeetMemo[MeetLoop] = (sbyte)HumanGoMeet[MeetLoop];
                                                }
                                            }

                                            // MeetList is a shared buffer rebuilt from empty for
                                            // each partner place, and MeetListMax counts its
                                            // entries.
                                            for (int MeetTarget = 0; MeetTarget < HumanMeetMax - 1; MeetTarget++) {
                                                MeetListMax = 0;
                                                // A partner must be enabled, outside any meeting and
                                                // in status 10..49. It must also be idle in mode 0,
                                                // idling in mode 6 past 20 counts, or staying in
                                                // mode 2 inside its own HumanHome building with
                                                // HumanZisyuMode 0.
                                                for (int MeetLoop = 0; MeetLoop < HumanMax; MeetLoop++) {
                                                    //全員ループ
                                                    if (HumanEnabled[MeetLoop] > 0 && HumanGoMeet[MeetLoop] == -1 &&
                                                        HumanStatus[MeetLoop] >= 10 && HumanStatus[MeetLoop] <= 49) {
                                                        if (HumanMode[MeetLoop] == 0 ||
                                                            (HumanMode[MeetLoop] == 6 && HumanTime[MeetLoop] > 20) ||
                                                            (HumanMode[MeetLoop] == 2 && HumanHome[MeetLoop] == HumanBill[MeetLoop] && HumanZisyuMode[MeetLoop] == 0)) {

                                                            if (HumanSyurui[MeetLoop] == 0 && HumanHome[MeetLoop] >= 0) {

                                                                int MeetRaisu = 0;
                                                                // Excluded are the initiator, anyone already claimed
                                                                // in MeetMemo, and anyone whose cell shares the
                                                                // meeting cell's column or row, since both the X and
                                                                // the Y cell must differ. MeetRaisu counts how many
                                                                // copies of the candidate go into MeetList.
                                                                if (MeetLoop != HumanIndex && MeetMemo[MeetLoop] == -1 && HumanX[MeetLoop] / 600 != HumanKentikuX && HumanY[MeetLoop] / 600 != HumanKentikuY) {

                                                                    // For the same ZyuminSeibetu, the weight goes by
                                                                    // HumanFriend toward the candidate: 7 or more gives
                                                                    // 4, 3..6 gives 3, 1..2 gives 2, and a stranger gets
                                                                    // 2 only when Rndm (4) <= 2. For the other
                                                                    // ZyuminSeibetu, a candidate counts only if the
                                                                    // initiator's ZyuminSeikakuLevel[..][2] is 3 or more
                                                                    // or they are already friends. Then 10 or more gives
                                                                    // 5, 7..9 gives 4, 4..6 gives 3, 1..3 gives 1, and a
                                                                    // stranger gets 1 only when Rndm (3) <= 1.
                                                                    if (ZyuminSeibetu[HumanZyumin[HumanIndex]] == ZyuminSeibetu[HumanZyumin[MeetLoop]]) {

                                                                        //同性の場合
                                                                        if (HumanFriend[HumanIndex][MeetLoop] >= 10) {
                                                                            //既に友達MAX
                                                                            MeetRaisu = 4;
                                                                        } else if (HumanFriend[HumanIndex][MeetLoop] >= 7) {
                                                                            //もうちょっと
                                                                            MeetRaisu = 4;
                                                                        } else if (HumanFriend[HumanIndex][MeetLoop] >= 3) {
                                                                            //ちょっと
                                                                            MeetRaisu = 3; //もう一声
                                                                        } else if (HumanFriend[HumanIndex][MeetLoop] >= 1) {
                                                                            //ちと
                                                                            MeetRaisu = 2; //もう一声
                                                                        } else {
                                                                            if (Rndm (4) <= 2) {
                                                                                MeetRaisu = 2;//もう一声
                                                                            }
                                                                        }
                                                                    } else {
                                                                        //異性の場合
                                                                        if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][2] >= 3 ||
                                                                            HumanFriend[HumanIndex][MeetLoop] >= 1) {
                                                                            if (HumanFriend[HumanIndex][MeetLoop] >= 10) {
                                                                                MeetRaisu = 5;
                                                                            } else if (HumanFriend[HumanIndex][MeetLoop] >= 7) {
                                                                                MeetRaisu = 4;
                                                                            } else if (HumanFriend[HumanIndex][MeetLoop] >= 4) {
                                                                                MeetRaisu = 3;
                                                                            } else if (HumanFriend[HumanIndex][MeetLoop] >= 1) {
                                                                                MeetRaisu = 1;
                                                                            } else {
                                                                                if (Rndm (3) <= 1) {
                                                                                    MeetRaisu = 1;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // When the candidate's HumanClass / 10 is higher
                                                                    // than the initiator's and HumanFriend is at most 2,
                                                                    // the weight may be zeroed. That never happens at
                                                                    // ZyuminSeikakuLevel[..][2] of 5 or more; it happens
                                                                    // on Rndm (100) <= 60 at 3..4 and on Rndm (100) <=
                                                                    // 90 below that. For example, classes 12 and 25 give
                                                                    // 1 and 2, so the check applies.
                                                                    if (HumanClass[HumanIndex] / 10 < HumanClass[MeetLoop] / 10 &&
                                                                        HumanFriend[HumanIndex][MeetLoop] <= 2) {
                                                                        if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][2] >= 5) {
                                                                        }
                                                                        else if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][2] >= 3) {
                                                                            if (Rndm (100) <= 60) {
                                                                                MeetRaisu = 0;
                                                                            }
                                                                        } else {
                                                                            if (Rndm (100) <= 90) {
                                                                                MeetRaisu = 0;
                                                                            }
                                                                        }
                                                                    }
                                                                    // This override runs last, so when the initiator is
                                                                    // ZyugyoZikkoHuman, any candidate with HumanKigae 0
                                                                    // gets a weight of exactly 1, even one zeroed above.
                                                                    if (ZyugyoZikkoIndex >= 0 && ZyugyoZikkoHuman == HumanIndex && HumanKigae[MeetLoop] == 0) {
                                                                        //授業中は補正
                                                                        MeetRaisu = 1;
                                                                    }
                                                                    // The pick is weighted by repetition. A candidate
                                                                    // with weight 4 and another with weight 1 fill five
                                                                    // MeetList entries, four of them the first
                                                                    // candidate, and the index drawn below chooses among
                                                                    // all five.
                                                                    for (int Teratama = 0; Teratama < MeetRaisu; Teratama++) {
                                                                        //出現率の増加
                                                                        MeetList[MeetListMax++] = (short)MeetLoop;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // With no candidate in this round, nothing is added
                                                // and the member count stays 1, which later cancels
                                                // the meeting.
                                                if (MeetListMax > 0) {
                                                    //集まる人を決定
                                                    int HumanMeetTarget = MeetList[Rndm (MeetListMax)];
                                                    // Reachability is rechecked for the chosen partner.
                                                    // The first search repeats the initiator's check
                                                    // from the meeting cell; the second runs from the
                                                    // partner's cell to the meeting cell. A failure
                                                    // stops recruiting, which leaves the slot short and
                                                    // cancels the meeting.
                                                    int HumanMeetX1 = SerchRoad (HumanIndex, HumanKentikuX, HumanKentikuY, BillPointX[GakuenBillKoumon], BillPointY[GakuenBillKoumon], 0, 0);
                                                    int HumanMeetX2 = SerchRoad (HumanIndex, HumanX[HumanMeetTarget] / 600, HumanY[HumanMeetTarget] / 600, HumanKentikuX, HumanKentikuY, 0, 0);
                                                    if (HumanMeetX2 >= 0 && HumanMeetX1 >= 0) {
                                                        MeetHumanMaxList[MeetIndex][MeetHumanMax[MeetIndex]] = (short)HumanMeetTarget;
                                                        MeetHumanMax[MeetIndex]++;
                                                        // Marking the partner in MeetMemo keeps it from
                                                        // being chosen again in a later round.
                                                        MeetMemo[HumanMeetTarget] = (sbyte)MeetIndex;
                                                    } else {
                                                        break;
                                                    }
                                                }
                                            }
                                            // The meeting is committed only when the member count
                                            // reached HumanMeetMax. Each member gets the slot in
                                            // HumanGoMeet and its 1-based position in
                                            // HumanMeetHost. The initiator (host 1) gets its cell
                                            // target here, while the partner (host 2) is sent to
                                            // MeetPointX/Y by the meeting-member check during its
                                            // own planning pass.
                                            if (MeetHumanMax[MeetIndex] == HumanMeetMax) {
                                                //集合かいしー
                                                MeetEnabled[MeetIndex] = 1;
                                                MeetMode[MeetIndex] = 0;
                                                MeetTime[MeetIndex] = 0;
                                                MeetFirstTime[MeetIndex] = 0;
                                                for (int MeetLoop = 0; MeetLoop < MeetHumanMax[MeetIndex]; MeetLoop++) {
                                                    HumanGoMeet[MeetHumanMaxList[MeetIndex][MeetLoop]] = (short)MeetIndex;
                                                    HumanMeetHost[MeetHumanMaxList[MeetIndex][MeetLoop]] = (sbyte)(MeetLoop + 1);
                                                }
                                                MeetPointX[MeetIndex] = HumanKentikuX;
                                                MeetPointY[MeetIndex] = HumanKentikuY;
                                                MeetNextKigae[MeetIndex] = 0;
                                                HumanGoX = HumanKentikuX;
                                                HumanGoY = HumanKentikuY;
                                                DebugOk = 1;
                                            } else {
                                                //キャンセル
                                                if (ZyugyoZikkoIndex >= 0 && ZyugyoZikkoHuman == HumanIndex) {
                                                    // A failed attempt blocks new meeting attempts for
                                                    // this human for 10 counts of HumanMeetWait when it
                                                    // is ZyugyoZikkoHuman, or 150 otherwise. The slot
                                                    // keeps MeetEnabled 0 and can be taken again.
                                                    HumanMeetWait[HumanIndex] = 10;
                                                } else {
                                                    HumanMeetWait[HumanIndex] = 150; //待ち時間
                                                }
                                            }
                                        }
                                    }
                                }
                                DebugCode = 727;
                                // Ordinary planning runs only when no meeting was created in this
                                // call, HumanSyurui is 0 or 1, and the human is not already a
                                // meeting member; members go straight to the meeting-member check.
                                if (DebugOk == 0 && HumanSyurui[HumanIndex] <= 1 &&
                                    HumanGoMeet[HumanIndex] == -1) {

                                    DebugCode = 728;

                                    if (HumanSyurui[HumanIndex] == 0) {
                                        //学生は帰宅時刻かどうか
                                        DebugCode = 729;
                                        if (GakuenMode == 1 || GakuenMode == 2) {
                                            // With HumanStatus 0 and GakuenMode 1 or 2, the human
                                            // may be sent to its HumanHome building, but only
                                            // while it is outside any building or inside one whose
                                            // BillKaburi is 0.
                                            if (HumanStatus[HumanIndex] == 0) {
                                                if (HumanInBill < 0 ||
                                                    (HumanInBill >= 0 && BillKaburi[HumanInBill] == 0)) {
                                                    // GakuenCall is drawn with Rndm (40) while
                                                    // GakuenSeason is below 10 and with Rndm (400)
                                                    // otherwise, and it needs a result of 0.
                                                    int GakuenCall = 0;
                                                    if (GakuenSeason < 10) {
                                                        if (Rndm (40) == 0) {
                                                            GakuenCall = 1;
                                                        }
                                                    } else {
                                                        if (Rndm (400) == 0) {
                                                            GakuenCall = 1;
                                                        }
                                                    }
                                                    // Past a day-time threshold the call is forced, but
                                                    // only while GakuenSeason is below 10. GakuenTime[1]
                                                    // is scaled by GakuenDayTimeMax / 240: with
                                                    // GakuenDayTimeMax 2400 and GakuenTime[1] 50, the
                                                    // threshold is 2400 * 48 / 240 = 480.
                                                    if (GakuenDayTimeNow >= GakuenDayTimeMax * (GakuenTime[1] - 2) / 240 && GakuenSeason < 10) {
                                                        GakuenCall = 1;
                                                    }
                                                    // A HumanHome with nonzero BillKouzi is not chosen,
                                                    // so the human stays unplanned in this call.
                                                    if (GakuenCall == 1 && BillKouzi[HumanHome[HumanIndex]] == 0) {
                                                        HumanGoBill = HumanHome[HumanIndex];
                                                    }
                                                }
                                            }
                                        }
                                        //どっか行ってる場合、帰宅時刻になったら帰宅
                                        if (GakuenMode == 1 || GakuenMode == 2) {
                                            // Humans already out (status 1..59) may roll to move
                                            // on. The roll depends on HumanDayAction[..][2]. At 0
                                            // or 1 it always passes when GakuenMonth[0] is 1, and
                                            // otherwise on Rndm (3) == 0. At 2, 3, and 4 or more,
                                            // it passes when Rndm (100) is at most 20, 45 or 65.
                                            // Lessons completed raise that value.
                                            if (HumanStatus[HumanIndex] > 0 && HumanStatus[HumanIndex] < 60) {
                                                DebugCode = 730;
                                                int GakuenKyousitu = 0;
                                                if (HumanDayAction[HumanIndex][2] <= 1) {
                                                    if (GakuenMonth[0] == 1) {
                                                        GakuenKyousitu = 1;
                                                    } else if (Rndm (3) == 0) {
                                                        GakuenKyousitu = 1;
                                                    }
                                                } else if (HumanDayAction[HumanIndex][2] == 2) {
                                                    //20
                                                    if (Rndm (100) <= 20) {
                                                        GakuenKyousitu = 1;
                                                    }
                                                } else if (HumanDayAction[HumanIndex][2] == 3) {
                                                    //45
                                                    if (Rndm (100) <= 45) {
                                                        GakuenKyousitu = 1;
                                                    }
                                                } else {
                                                    //65
                                                    if (Rndm (100) <= 65) {
                                                        GakuenKyousitu = 1;
                                                    }
                                                }
                                                DebugCode = 731;
                                                if (GakuenKyousitu == 1) {
                                                    DebugCode = 732;
                                                    //ほら早く帰りなさい
                                                    TListMax = 0;
                                                    // TList becomes a weighted list of candidate
                                                    // buildings. Each must be enabled, have BillKouzi 0,
                                                    // KentikuMode 1, 2 or 3, not be the building the
                                                    // human is in, have KentikuMode 1 only when it is
                                                    // the human's HumanHome, and have a KentikuPoint
                                                    // other than 11.
                                                    for (int Loop = 0; Loop < BillEnabled.Length; Loop++) {
                                                        if (BillEnabled[Loop] == 1 && BillKouzi[Loop] == 0 &&
                                                            (KentikuMode[BillKentiku[Loop]] == 1 ||
                                                            KentikuMode[BillKentiku[Loop]] == 2 ||
                                                            KentikuMode[BillKentiku[Loop]] == 3)) {

                                                            if (HumanInBill != Loop) {

                                                                if (KentikuMode[BillKentiku[Loop]] != 1 || 
                                                                    (KentikuMode[BillKentiku[Loop]] == 1 && 
                                                                    HumanHome[HumanIndex] == Loop)) {

                                                                    if (KentikuPoint[BillKentiku[Loop]] != 11) {
                                                                        // A building with BillMast above 0 overrides
                                                                        // everything. One unit of BillMast is used, the list
                                                                        // is reset to hold only this building, and the scan
                                                                        // stops, so buildings after it are not considered
                                                                        // and earlier candidates are dropped.
                                                                        if (BillMast[Loop] > 0) {
                                                                            BillMast[Loop]--;
                                                                            TListMax = 0;
                                                                            TList[TListMax++] = (short)Loop;
                                                                            break;
                                                                        }
                                                                        // Distance is measured from the HumanHome building
                                                                        // point, not from the human. The allowed radius
                                                                        // depends on ZyuminSeikakuLevel[..][0]: 12, 15, 18
                                                                        // or 25 for levels 1 to 4, unlimited for 5, and none
                                                                        // for any other value.
                                                                        int ResultDistan = Distan(
                                                                            BillPointX[HumanHome[HumanIndex]],
                                                                            BillPointY[HumanHome[HumanIndex]],
                                                                            BillPointX[Loop],
                                                                            BillPointY[Loop]
                                                                            );
                                                                        int LocationOk = 0;
                                                                        if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][0] == 1) {
                                                                            if (ResultDistan <= 12) {
                                                                                LocationOk = 1;
                                                                            }
                                                                        } else if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][0] == 2) {
                                                                            if (ResultDistan <= 15) {
                                                                                LocationOk = 1;
                                                                            }
                                                                        } else if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][0] == 3) {
                                                                            if (ResultDistan <= 18) {
                                                                                LocationOk = 1;
                                                                            }
                                                                        } else if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][0] == 4) {
                                                                            if (ResultDistan <= 25) {
                                                                                LocationOk = 1;
                                                                            }
                                                                        } else if (ZyuminSeikakuLevel[HumanZyumin[HumanIndex]][0] == 5) {
                                                                            LocationOk = 1;
                                                                        }
                                                                        // Within 20, a rejected building still passes on
                                                                        // Rndm (100) == 0; for example, level 2 at distance
                                                                        // 17 fails the 15 limit and gets only this chance.
                                                                        // HumanFireNow above 0 accepts any distance.
                                                                        if (ResultDistan <= 20 && LocationOk == 0) {
                                                                            if (Rndm (100) == 0) {
                                                                                LocationOk = 1;
                                                                            }
                                                                        }
                                                                        if (HumanFireNow[HumanIndex] > 0) {
                                                                            LocationOk = 1;
                                                                        }
                                                                        // This exclusion runs after the other acceptances,
                                                                        // so with HumanDayAction[..][1] at 1 or more,
                                                                        // KentikuPoint 10 and 35..39 are refused even for a
                                                                        // human with HumanFireNow set.
                                                                        if (HumanDayAction[HumanIndex][1] >= 1) {
                                                                            if (KentikuPoint[BillKentiku[Loop]] == 10 ||
                                                                                (KentikuPoint[BillKentiku[Loop]] >= 35 && KentikuPoint[BillKentiku[Loop]] <= 39)) {
                                                                                LocationOk = 0;
                                                                            }
                                                                        }
                                                                        // Accepted buildings are added several times
                                                                        // according to CallKentikuNinki (0, Loop). 90 and up
                                                                        // gives 4 copies, 70..89 gives 3 + Rndm (2), 50..69
                                                                        // gives 3, 30..49 gives 2 + Rndm (2), 10..29 gives
                                                                        // 2, and below 10 gives one copy. For instance, a
                                                                        // value of 55 adds three entries.
                                                                        if (LocationOk == 1) {
                                                                            int RisuItiNow = 1;
                                                                            int RisuNinki = CallKentikuNinki (0, Loop);
                                                                            if (RisuNinki >= 90) {
                                                                                RisuItiNow = 4;
                                                                            } else if (RisuNinki >= 70) {
                                                                                RisuItiNow = 3 + Rndm (2);
                                                                            } else if (RisuNinki >= 50) {
                                                                                RisuItiNow = 3;
                                                                            } else if (RisuNinki >= 30) {
                                                                                RisuItiNow = 2 + Rndm (2);
                                                                            } else if (RisuNinki >= 10) {
                                                                                RisuItiNow = 2;
                                                                            } else {
                                                                                RisuItiNow = 1;
                                                                            }
                                                                            for (int LoopNow = 0; LoopNow < RisuItiNow; LoopNow++) {
                                                                                TList[TListMax++] = (short)Loop;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    //これはあくまで確率
                                                    if (TListMax > 0) {
                                                        // One entry is picked by index, so more copies mean
                                                        // more chances. With no candidate, the human is sent
                                                        // to HumanHome and HumanStop is set to 30; this call
                                                        // still plans the trip, and the countdown applies
                                                        // afterwards.
                                                        HumanGoBill = TList[Rndm (TListMax)];
                                                    } else {
                                                        HumanStop[HumanIndex] = 30;
                                                        HumanGoBill = HumanHome[HumanIndex];
                                                    }
                                                    // ZyugyoZikkoHuman drops the choice entirely.
                                                    // HumanGoTime counts accepted trips to buildings
                                                    // other than HumanHome and resets on a HumanHome
                                                    // trip, so after two such trips the next choice is
                                                    // replaced by HumanHome.
                                                    if (ZyugyoZikkoIndex >= 0 && ZyugyoZikkoHuman == HumanIndex) {
                                                        //授業中だったら帰宅中止
                                                        HumanGoBill = -1;
                                                    } else if (HumanGoTime[HumanIndex] >= 2) {
                                                        //３件目にはもう帰る
                                                        HumanGoBill = HumanHome[HumanIndex];
                                                    }
                                                } else {
                                                    // When the roll failed, a mode 0 human standing on a
                                                    // type 1 cell starts idling in mode 6, which reopens
                                                    // planning after HumanTime passes 20.
                                                    if (ZyugyoZikkoIndex >= 0 && ZyugyoZikkoHuman == HumanIndex) {

                                                    } else if (HumanMode[HumanIndex] == 0 && MapIndex[HumanX[HumanIndex] / 600][HumanY[HumanIndex] / 600] == 1) {
                                                        HumanMode[HumanIndex] = 6;
                                                        HumanTime[HumanIndex] = 0;
                                                    }
                                                }
                                            }
                                        }
                                        // In GakuenMode 3, every human out and about gets status
                                        // 50 and is routed to one of the GakuenKoumonBill
                                        // buildings. HumanBackTime picks which one: candidates
                                        // with BillKouzi 0 are sorted nearest first, the
                                        // HumanBackTime-th is chosen, and the counter rises. The
                                        // counter resets to 0 only when a route is accepted, so
                                        // after a failed route the next call tries the
                                        // next-nearest.
                                        if (GakuenMode == 3 && HumanStatus[HumanIndex] > 0 && HumanStatus[HumanIndex] < 60) {
                                            HumanStatus[HumanIndex] = 50;
                                            if (HumanBackTime[HumanIndex] < GakuenKoumonMax) {
                                                TListMax = 0;
                                                for (int Loop = 0; Loop < GakuenKoumonMax; Loop++) {
                                                    if (BillKouzi[GakuenKoumonBill[Loop]] == 0) {
                                                        TList[TListMax++] = (short)Loop;
                                                    }
                                                }
                                                int SwapTemp = 0;
                                                // Insertion sort of TList by Distan from the human's
                                                // cell, ascending. Distances 8, 3, 5 become the
                                                // order 3, 5, 8, and the inner loop stops at the
                                                // first pair already in order.
                                                for (int Loop = 1; Loop < TListMax; Loop++) {
                                                    for (int Loop2 = Loop; Loop2 > 0; Loop2--) {
                                                        if (Distan (HumanX[HumanIndex] / 600, HumanY[HumanIndex] / 600, BillPointX[GakuenKoumonBill[TList[Loop2]]], BillPointY[GakuenKoumonBill[TList[Loop2]]]) < Distan (HumanX[HumanIndex] / 600, HumanY[HumanIndex] / 600, BillPointX[GakuenKoumonBill[TList[Loop2 - 1]]], BillPointY[GakuenKoumonBill[TList[Loop2 - 1]]])) {
                                                            SwapTemp = TList[Loop2 - 1];
                                                            TList[Loop2 - 1] = TList[Loop2];
                                                            TList[Loop2] = (short)SwapTemp;
                                                        } else {
                                                            break;
                                                        }
                                                    }
                                                }
                                                // Once HumanBackTime reaches the candidate count no
                                                // building is set, and once it reaches
                                                // GakuenKoumonMax the whole block is skipped.
                                                if (HumanBackTime[HumanIndex] < TListMax) {
                                                    HumanGoBill = GakuenKoumonBill[TList[HumanBackTime[HumanIndex]]];
                                                }
                                                HumanBackTime[HumanIndex]++;
                                            }
                                        }
                                        DebugCode = 733;
                                        // A human with no cell target, off type 1 cells and inside
                                        // its own HumanHome building stays there. HumanStayLock
                                        // blocks the fallback wander, and HumanMode 2 lets the
                                        // stay timers run in this same call. A building chosen
                                        // earlier in this call still keeps HumanGoBill and is
                                        // still routed below.
                                        if (HumanGoX == -1 && HumanGoY == -1 && MapIndex[HumanX[HumanIndex] / 600][HumanY[HumanIndex] / 600] != 1 &&
                                            HumanInBill >= 0 && HumanInBill == HumanHome[HumanIndex] && Rndm (10) <= 10) {
                                            HumanStayLock = 1;
                                            HumanMode[HumanIndex] = 2;
                                        }
                                    }
                                    if (HumanSyurui[HumanIndex] == 1) {
                                        // For HumanSyurui 1 with GakuenTeacherMode 1 or 2 and
                                        // status 0, the trip to HumanHome has no random roll. It
                                        // is chosen whenever the human is outside a building or in
                                        // one with BillKaburi 0, and the HumanHome has BillKouzi
                                        // 0.
                                        if (GakuenTeacherMode == 1 || GakuenTeacherMode == 2) {

                                            if (HumanStatus[HumanIndex] == 0) {
                                                if (HumanInBill < 0 ||
                                                    (HumanInBill >= 0 && BillKaburi[HumanInBill] == 0)) {
                                                    if (BillKouzi[HumanHome[HumanIndex]] == 0) {
                                                        HumanGoBill = HumanHome[HumanIndex];
                                                    }
                                                }
                                            }
                                        }
                                        //どっか行ってる場合、帰宅時刻になったら帰宅
                                        if (GakuenTeacherMode == 2) {
                                            // In GakuenTeacherMode 2, a human out and about looks
                                            // for a KentikuMode 1 building, other than its current
                                            // one, with BillDayTeacher 0 and at least one of the
                                            // first BillInMax BillHuman entries at 0 or above.
                                            // KyoushitsuOk counts such buildings, but only while
                                            // GakuenSeason is below 10.
                                            if (HumanStatus[HumanIndex] > 0 && HumanStatus[HumanIndex] < 60) {

                                                int KyoushitsuOk = 0;
                                                if (GakuenSeason < 10) {
                                                    for (int Loop = 0; Loop < BillEnabled.Length; Loop++) {
                                                        if (BillEnabled[Loop] == 1 && BillKouzi[Loop] == 0 &&
                                                            KentikuMode[BillKentiku[Loop]] == 1 &&
                                                            BillDayTeacher[Loop] == 0 &&
                                                            HumanInBill != Loop) {
                                                            int KyoushitsuOk2 = 0;
                                                            for (int Loop2 = 0; Loop2 < BillInMax[Loop]; Loop2++) {
                                                                if (BillHuman[Loop][Loop2] >= 0) {
                                                                    KyoushitsuOk2 = 1;
                                                                    break;
                                                                }
                                                            }
                                                            if (KyoushitsuOk2 == 1) {
                                                                KyoushitsuOk++;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The search runs when such a building exists or on
                                                // Rndm (15) == 0; otherwise the human returns to
                                                // HumanHome unless it is already inside.
                                                if (Rndm (15) == 0 || KyoushitsuOk > 0) {
                                                    TListMax = 0;
                                                    if (GakuenSeason < 10) {
                                                        // The filter matches the count above, plus a route
                                                        // from the current cell and a BillGoBack of 0 or
                                                        // more. The loop stops at the first match, so TList
                                                        // holds at most one building here.
                                                        for (int Loop = 0; Loop < BillEnabled.Length; Loop++) {
                                                            if (BillEnabled[Loop] == 1 && BillKouzi[Loop] == 0 &&
                                                                KentikuMode[BillKentiku[Loop]] == 1 &&
                                                                BillDayTeacher[Loop] == 0 &&
                                                                HumanInBill != Loop) {
                                                                int KyoushitsuOk2 = 0;
                                                                for (int Loop2 = 0; Loop2 < BillInMax[Loop]; Loop2++) {
                                                                    if (BillHuman[Loop][Loop2] >= 0) {
                                                                        KyoushitsuOk2 = 1;
                                                                        break;
                                                                    }
                                                                }
                                                                if (KyoushitsuOk2 == 1) {
                                                                    int XXX = BillGoBack[Loop];
                                                                    int GoHome = SerchRoad (HumanIndex, HumanX[HumanIndex] / 600, HumanY[HumanIndex] / 600, BillPointX[Loop], BillPointY[Loop], 0, 0);
                                                                    if (GoHome >= 0 && XXX >= 0) {
                                                                        TList[TListMax++] = (short)Loop;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // With no building found, a nonzero
                                                    // HumanMonthAction[..][0] leaves the human without a
                                                    // target, and the fallback wander is blocked by the
                                                    // same value. The HelpTalk[8] event fires once, and
                                                    // GakuenMonth[0] moves from 1 to 2. A human with
                                                    // value 1 inside a KentikuPoint 11 building gets one
                                                    // CallFuki and moves to value 2, so that call is not
                                                    // repeated.
                                                    if (TListMax == 0) {
                                                        if (HumanMonthAction[HumanIndex][0] != 0) {
                                                            if (HelpTalk[8] == 0 && GakuenMonth[0] == 1) {
                                                                HelpTalk[8] = 1;
                                                                AddEvent (6, 8, 0);
                                                            }
                                                            if (GakuenMonth[0] == 1) {
                                                                GakuenMonth[0] = 2;
                                                            }
                                                            if (HumanMonthAction[HumanIndex][0] == 1 && HumanInBill >= 0 && KentikuPoint[BillKentiku[HumanInBill]] == 11) {
                                                                CallFuki (0, 50, 0, 36, HumanObjec[HumanIndex]);
                                                                HumanMonthAction[HumanIndex][0] = 2;
                                                            }
                                                        } else {

                                                            // Otherwise the candidates are KentikuMode 2 or 4
                                                            // buildings other than the current one, with
                                                            // KentikuPoint 11 allowed only for the human's
                                                            // HumanHome. Each is added once, with the same
                                                            // HumanDayAction[..][1] exclusion as the earlier
                                                            // list.
                                                            for (int Loop = 0; Loop < BillEnabled.Length; Loop++) {
                                                                if (BillEnabled[Loop] == 1 && BillKouzi[Loop] == 0 &&
                                                                    (KentikuMode[BillKentiku[Loop]] == 2 ||
                                                                    KentikuMode[BillKentiku[Loop]] == 4)) {
                                                                    if (Loop >= 0 && KentikuMode[BillKentiku[Loop]] != 6 &&
                                                                        HumanInBill != Loop) {
                                                                        if (KentikuPoint[BillKentiku[Loop]] != 11 ||
                                                                            (KentikuPoint[BillKentiku[Loop]] == 11 && HumanHome[HumanIndex] == Loop)) {

                                                                            int YorokobiOk = 1;
                                                                            if (HumanDayAction[HumanIndex][1] >= 1) {
                                                                                if (KentikuPoint[BillKentiku[Loop]] == 10 ||
                                                                                    (KentikuPoint[BillKentiku[Loop]] >= 35 && KentikuPoint[BillKentiku[Loop]] <= 39)) {
                                                                                    YorokobiOk = 0;
                                                                                }
                                                                            }
                                                                            if (YorokobiOk == 1) {
                                                                                TList[TListMax++] = (short)Loop;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (TListMax > 0) {
                                                        // C#'s % keeps the sign of Rnd.NextInt (), so the
                                                        // remainder lies between -(TListMax - 1) and
                                                        // TListMax - 1; JMath.Abs is applied before it
                                                        // indexes TList.
                                                        HumanGoBill = TList[java.lang.JMath.Abs (Rnd.NextInt () % TListMax)];
                                                    }
                                                    // A KentikuMode 1 target is dropped when another
                                                    // enabled HumanSyurui 1 human already has it as
                                                    // HumanBill, so two such humans do not head to the
                                                    // same building.
                                                    if (HumanGoBill >= 0 && KentikuMode[BillKentiku[HumanGoBill]] == 1) {
                                                        int TeacherFound = 0;
                                                        for (int Loop = 0; Loop < HumanMax; Loop++) {
                                                            if (HumanEnabled[Loop] == 1 && HumanSyurui[Loop] == 1 && HumanBill[Loop] == HumanGoBill) {
                                                                TeacherFound = 1;
                                                                break;
                                                            }
                                                        }
                                                        if (TeacherFound == 1) {
                                                            Print ("きゃせるん");
                                                            HumanGoBill = -1;
                                                        }
                                                    }
                                                } else {
                                                    // A human not inside its HumanHome building is sent
                                                    // there; one already inside gets no building target.
                                                    if (HumanInBill == -1 || (HumanInBill >= 0 && HumanHome[HumanIndex] != HumanInBill)) {
                                                        HumanGoBill = HumanHome[HumanIndex];
                                                    }
                                                }
                                            }
                                        }
                                        // Applies the same nearest-first sequence over
                                        // GakuenKoumonBill as for HumanSyurui 0 in GakuenMode 3,
                                        // here for HumanSyurui 1 in GakuenTeacherMode 3.
                                        if (GakuenTeacherMode == 3 && HumanStatus[HumanIndex] > 0 && HumanStatus[HumanIndex] < 60) {
                                            HumanStatus[HumanIndex] = 50;
                                            if (HumanBackTime[HumanIndex] < GakuenKoumonMax) {
                                                TListMax = 0;
                                                for (int Loop = 0; Loop < GakuenKoumonMax; Loop++) {
                                                    if (BillKouzi[GakuenKoumonBill[Loop]] == 0) {
                                                        TList[TListMax++] = (short)Loop;
                                                    }
                                                }
                                                int SwapTemp = 0;
                                                for (int Loop = 1; Loop < TListMax; Loop++) {
                                                    for (int Loop2 = Loop; Loop2 > 0; Loop2--) {
                                                        if (Distan (HumanX[HumanIndex] / 600, HumanY[HumanIndex] / 600, BillPointX[GakuenKoumonBill[TList[Loop2]]], BillPointY[GakuenKoumonBill[TList[Loop2]]]) < Distan (HumanX[HumanIndex] / 600, HumanY[HumanIndex] / 600, BillPointX[GakuenKoumonBill[TList[Loop2 - 1]]], BillPointY[GakuenKoumonBill[TList[Loop2 - 1]]])) {
                                                            SwapTemp = TList[Loop2 - 1];
                                                            TList[Loop2 - 1] = TList[Loop2];
                                                            TList[Loop2] = (short)SwapTemp;
                                                        } else {
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (HumanBackTime[HumanIndex] < TListMax) {
                                                    HumanGoBill = GakuenKoumonBill[TList[HumanBackTime[HumanIndex]]];
                                                }
                                                HumanBackTime[HumanIndex]++;
                                            }
                                        }
                                        // Inside a KentikuPoint 11 building with no cell target,
                                        // the wander is blocked; unlike the HumanSyurui 0 stay,
                                        // HumanMode is left as it is.
                                        if (HumanGoX == -1 && HumanGoY == -1 && MapIndex[HumanX[HumanIndex] / 600][HumanY[HumanIndex] / 600] != 1 &&
                                            HumanInBill >= 0 && KentikuPoint[BillKentiku[HumanInBill]] == 11) {
                                            HumanStayLock = 1;
                                        }
                                    }
                                }
                                DebugCode = 734;
                                // Recruited partners (HumanMeetHost 2 and up) are sent to the
                                // meeting cell, replacing any building choice, when idle or inside
                                // a building whose KentikuMode is not 6. Inside a KentikuMode 6
                                // building they keep the ordinary plan.
                                if (HumanGoMeet[HumanIndex] >= 0 && HumanMeetHost[HumanIndex] >= 2) {
                                    if (HumanMode[HumanIndex] == 0 || (HumanInBill >= 0 && KentikuMode[BillKentiku[HumanInBill]] != 6)) {
                                        HumanGoBill = -1;
                                        HumanGoX = MeetPointX[HumanGoMeet[HumanIndex]];
                                        HumanGoY = MeetPointY[HumanGoMeet[HumanIndex]];
                                    }
                                }
                                // HumanTanka is cleared on every planning pass. It is set to the
                                // building's CallKentikuHanbai value only when that value is
                                // positive and KentikuSeichoMax at index KentikuLevel - 1 is 0 for
                                // the target's type.
                                HumanTanka[HumanIndex] = 0;
                                if (HumanGoBill >= 0 && CallKentikuHanbai (BillKentiku[HumanGoBill]) > 0 && KentikuSeichoMax[BillKentiku[HumanGoBill]][KentikuLevel[BillKentiku[HumanGoBill]] - 1] == 0) {
                                    HumanTanka[HumanIndex] = CallKentikuHanbai (BillKentiku[HumanGoBill]);
                                }
                                // A chosen building sets the cell target to its BillPoint,
                                // replacing any cell chosen before, including a meeting cell.
                                if (HumanGoBill >= 0) {
                                    HumanGoX = BillPointX[HumanGoBill];
                                    HumanGoY = BillPointY[HumanGoBill];
                                }
                                DebugCode = 735;
                                // This is the fallback wander for a HumanSyurui 0 or 1 human out
                                // and about with no target, not on a type 1 cell, with
                                // HumanMonthAction[..][0] at 0 and no stay lock.
                                if (HumanGoX == -1 && HumanGoY == -1 && MapIndex[HumanX[HumanIndex] / 600][HumanY[HumanIndex] / 600] != 1 &&
                                    HumanStatus[HumanIndex] > 0 && HumanStatus[HumanIndex] < 60 && 
                                    HumanSyurui[HumanIndex] <= 1 && HumanMonthAction[HumanIndex][0] == 0) {

                                    if (HumanStayLock == 0) {
                                        int GoX, GoY;
                                        GoX = HumanX[HumanIndex] / 600;
                                        GoY = HumanY[HumanIndex] / 600;
                                        // This is the same five-round random walk as for meeting
                                        // cells, but it starts from the current cell. That cell is
                                        // not type 1, so a walk that never steps fails the test
                                        // below.
                                        for (int MeetLoop = 0; MeetLoop < 5; MeetLoop++) {
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[GoX + 1][GoY] == 1) {
                                                    GoX++;
                                                }
                                            }
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[GoX - 1][GoY] == 1) {
                                                    GoX--;
                                                }
                                            }
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[GoX][GoY+1] == 1) {
                                                    GoY++;
                                                }
                                            }
                                            if (Rndm (4) == 0) {
                                                if (MapIndex[GoX][GoY - 1] == 1) {
                                                    GoY--;
                                                }
                                            }
                                        }
                                        if (MapIndex[GoX][GoY] == 1) {
                                            HumanGoX = GoX;
                                            HumanGoY = GoY;
                                        } else {
                                            // A failed walk sends the human to HumanHome. If it is
                                            // already inside HumanHome, no target is set and
                                            // nothing is routed.
                                            if (HumanInBill != HumanHome[HumanIndex]) {
                                                HumanGoBill = HumanHome[HumanIndex];
                                                HumanGoX = BillPointX[HumanHome[HumanIndex]];
                                                HumanGoY = BillPointY[HumanHome[HumanIndex]];
                                            }
                                        }
                                    }
                                }
                                DebugCode = 736;
                                // Routing is tried only when some target cell exists. If no end
                                // point is recorded yet, the current position becomes the start
                                // for the GoalLong search.
                                if (HumanGoX >= 0 && HumanGoY >= 0) {
                                    DebugCode = 737;
                                    if (HumanLastPX[HumanIndex] == 0 && HumanLastPY[HumanIndex] == 0) {
                                        HumanLastPX[HumanIndex] = HumanX[HumanIndex];
                                        HumanLastPY[HumanIndex] = HumanY[HumanIndex];
                                    }
                                    DebugCode = 738;
                                    // Back must be non-negative for most targets. For a building
                                    // it is BillGoBack, computed with SerchRoad from the current
                                    // cell when that value is -1. For a cell target, such as a
                                    // meeting or wander point, it is a search from the target to
                                    // the GakuenBillKoumon point.
                                    int Back = 0;
                                    if (HumanGoBill >= 0) {
                                        DebugCode = 738;
                                        Back = BillGoBack[HumanGoBill];
                                        DebugCode = 739;
                                        if (Back == -1) {
                                            DebugCode = 740;
                                            Back = SerchRoad (HumanIndex, HumanX[HumanIndex] / 600, HumanY[HumanIndex] / 600, HumanGoX, HumanGoY, 1, 0);
                                            DebugCode = 741;
                                        }
                                    } else {
                                        DebugCode = 742;
                                        Back = SerchRoad (HumanIndex, HumanGoX, HumanGoY, BillPointX[GakuenBillKoumon], BillPointY[GakuenBillKoumon], 0, 0);
                                        DebugCode = 743;
                                    }
                                    DebugCode = 744;
                                    // GoalLong is a search from the recorded end point's cell to
                                    // the target and is stored as HumanGoalLong. A trip is
                                    // accepted when GoalLong succeeds and Back succeeds too, or
                                    // when the target is a KentikuMode 1 building, where Back is
                                    // not needed.
                                    int GoalLong = SerchRoad (HumanIndex, HumanLastPX[HumanIndex] / 600, HumanLastPY[HumanIndex] / 600, HumanGoX, HumanGoY, 1, 0);
                                    DebugCode = 745;
                                    //道がありました
                                    if (GoalLong >= 0 && (Back >= 0 || (HumanGoBill >= 0 && KentikuMode[BillKentiku[HumanGoBill]] == 1))) {
                                        DebugCode = 740;
                                        // On acceptance the walking counters are reset. This
                                        // includes HumanBackTime, which restarts the nearest-first
                                        // GakuenKoumonBill sequence. The sprite becomes visible.
                                        CallHumanNarabuUp (HumanIndex);
                                        HumanRoadCancel[HumanIndex] = 0;
                                        HumanBackTime[HumanIndex] = 0;
                                        HumanWalkLong[HumanIndex] = 0;
                                        HumanGoalLong[HumanIndex] = (short)GoalLong;
                                        ObjecVisible[HumanObjec[HumanIndex]] = 1;
                                        // A value queued in HumanNextFuki at the end of a
                                        // test-month lesson is passed to CallFuki once, when the
                                        // next trip starts, and then cleared.
                                        if (HumanNextFuki[HumanIndex] > 0) {
                                            CallFuki (0, HumanNextFuki[HumanIndex], 0, 36, HumanObjec[HumanIndex]);
                                            HumanNextFuki[HumanIndex] = 0;
                                        }
                                        // Leaving a KentikuMode 6 building sets its BillKaburi to
                                        // 6. While it stays 6, other status 0 humans inside fail
                                        // the BillKaburi == 0 tests and are not sent to HumanHome.
                                        // When this human is PointerHuman, AddTargetBox is called.
                                        if (HumanInBill >= 0 && KentikuMode[BillKentiku[HumanInBill]] == 6) {
                                            if (PointerHuman == HumanIndex && HumanSyurui[PointerHuman] <= 1) {
                                                HukiSt = LT ("<0>登校中", Seibetu (HumanZyumin[PointerHuman], ZyuminName[HumanZyumin[HumanIndex]]));
                                                AddTargetBox (HukiSt);
                                            }
                                            BillKaburi[HumanInBill] = 6;
                                        }
                                        if (HumanGoBill >= 0 && KentikuMode[BillKentiku[HumanGoBill]] == 6 && HumanSyurui[HumanIndex] == 0) {
                                            if (PointerMode == 2 && PointerHuman == HumanIndex) {
                                                AddTargetBox (LT ("<0>が下校します", Seibetu (HumanZyumin[PointerHuman], ZyuminName[HumanZyumin[PointerHuman]])));
                                            }
                                            // CallFuki is made only when the sprite rectangle
                                            // overlaps the view: X from CameraX to CameraX +
                                            // DisplayX, and Y from CameraY + 22 to CameraY +
                                            // DisplayY. GakuenFukiTalk[1] is a budget spent one
                                            // per call, and a busy ObjecFukidasiTime slot 0 skips
                                            // the call without spending.
                                            if (-CameraX + ObjecX[HumanObjec[HumanIndex]] + ObjecWX[HumanObjec[HumanIndex]] > 0 && -CameraX + ObjecX[HumanObjec[HumanIndex]] < DisplayX && -CameraY + ObjecY[HumanObjec[HumanIndex]] + ObjecWY[HumanObjec[HumanIndex]] > 22 && -CameraY + ObjecY[HumanObjec[HumanIndex]] < DisplayY) {
                                                if (GakuenFukiTalk[1] > 0) {
                                                    if (ObjecFukidasiTime[HumanObjec[HumanIndex]][0] == 0) {
                                                        GakuenFukiTalk[1]--;
                                                        CallFuki (0, 22, 0, 60, HumanObjec[HumanIndex]);
                                                    }
                                                }
                                            }
                                        }
                                        // Setting BillDayTeacher to 1 takes the building out of
                                        // the BillDayTeacher == 0 searches made by HumanSyurui 1
                                        // humans.
                                        if (HumanGoBill >= 0 && KentikuMode[BillKentiku[HumanGoBill]] == 1 && HumanSyurui[HumanIndex] == 1) {
                                            BillDayTeacher[HumanGoBill] = 1;
                                        }
                                        // HumanNarabuNon 1 skips the queue. It applies to a
                                        // HumanSyurui 1 human heading to a KentikuMode 1 building
                                        // and to every HumanSyurui 2 human, and it also keeps
                                        // BillInNow unchanged when the place inside is claimed.
                                        if ((HumanGoBill >= 0 && HumanSyurui[HumanIndex] == 1 && 
                                            KentikuMode[BillKentiku[HumanGoBill]] == 1) || 
                                            HumanSyurui[HumanIndex] == 2) {
                                            HumanNarabuNon[HumanIndex] = 1;
                                        } else {
                                            HumanNarabuNon[HumanIndex] = 0;
                                        }
                                        // Only HumanSyurui 0 trips to buildings update
                                        // HumanGoTime; cell targets leave it unchanged.
                                        if (HumanSyurui[HumanIndex] == 0 && HumanGoBill >= 0) {
                                            if (HumanGoBill == HumanHome[HumanIndex]) {
                                                HumanGoTime[HumanIndex] = 0;
                                            } else {
                                                HumanGoTime[HumanIndex]++;
                                            }
                                        }
                                        // Status 0 becomes 10 on the first accepted trip. The
                                        // 10..19 range is what lets arrival at HumanHome start a
                                        // stay with status 20.
                                        if (HumanStatus[HumanIndex] == 0) {
                                            HumanStatus[HumanIndex] = 10;
                                        }
                                        // HumanLastPX/PY are cleared here so the next end point is
                                        // recorded when the human leaves the queue. HumanBill now
                                        // names the target, or -1 for a cell target.
                                        HumanMode[HumanIndex] = 1;
                                        HumanLastPX[HumanIndex] = 0;
                                        HumanLastPY[HumanIndex] = 0;
                                        HumanBillMax[HumanIndex] = 0;
                                        HumanBill[HumanIndex] = (short)HumanGoBill;
                                        HumanNarabuLock[HumanIndex] = 0;
                                        HumanNarabuIndex[HumanIndex] = 0;
                                    } else {
                                        // A rejected route is counted in HumanRoadCancel and
                                        // pauses the human for 150 calls inside a KentikuMode 6
                                        // building or 50 elsewhere. HumanBackTime is not reset, so
                                        // the nearest-first sequences move on to the next
                                        // candidate next time.
                                        HumanRoadCancel[HumanIndex]++;
                                        if (HumanInBill >= 0 && KentikuMode[BillKentiku[HumanInBill]] == 6) {
                                            HumanStop[HumanIndex] = 150;
                                        } else {
                                            HumanStop[HumanIndex] = 50;
                                        }
                                    }
                                }
                            }
                        }
                        //目的地のリセットは施設から出るときにする
                        DebugCode = 2;
                        // HumanMode 1 is walking. HumanPNow indexes the current point in
                        // HumanPX/HumanPY and HumanPMax is the point count; reaching HumanPMax
                        // means arrival.
                        if (HumanMode[HumanIndex] == 1) {
                            DebugCode = 20;
                            // IdouTokudaLock ends as 1 on both branches, so the step toward the
                            // current point runs on every walking call.
                            int IdouTokudaLock = 1;
                            // Within HumanWidthDistan of the current point, the human snaps onto
                            // it and the next point is chosen. This snap, not the step code,
                            // decides when a point is reached.
                            if (Distan (HumanX[HumanIndex], HumanY[HumanIndex], HumanPX[HumanIndex][HumanPNow[HumanIndex]], HumanPY[HumanIndex][HumanPNow[HumanIndex]]) <= HumanWidthDistan) {
                                HumanX[HumanIndex] = (short)HumanPX[HumanIndex][HumanPNow[HumanIndex]];
                                HumanY[HumanIndex] = (short)HumanPY[HumanIndex][HumanPNow[HumanIndex]];
                                HumanTempAnime[HumanIndex] = 0;
                                //次へのポイント
                                int HumanMeetMode = 0;
                                // HumanMeetMode is reused as an abort flag. When GakuenMode 3
                                // (HumanSyurui 0) or GakuenTeacherMode 3 (HumanSyurui 1) starts
                                // mid-trip to a building other than KentikuMode 6, a human not yet
                                // queued drops the trip and returns to mode 0 to be re-planned. &&
                                // binds tighter than ||, so the test reads as the two pairs joined
                                // by ||.
                                if (HumanBill[HumanIndex] >= 0 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] != 6 && HumanGoMeet[HumanIndex] == -1) {
                                    if (HumanSyurui[HumanIndex] == 0 && GakuenMode == 3 ||
                                        ((HumanSyurui[HumanIndex] == 1 && GakuenTeacherMode == 3))) {
                                        if (HumanNarabuLock[HumanIndex] == 0) {
                                            HumanMeetMode = 1;
                                            HumanBill[HumanIndex] = -1;
                                            HumanMode[HumanIndex] = 0;
                                        }
                                    }
                                }
                                // At the second-to-last point the human joins the building's
                                // queue. The first time, it takes ticket BillWaitMax and
                                // increments it, so tickets follow arrival order; HumanPNow is
                                // pinned and HumanNarabuLock 1 means waiting. A human with
                                // HumanNarabuNon set, or with no building, takes lock 2 and goes
                                // on.
                                if (HumanMeetMode == 0 && HumanPNow[HumanIndex] == HumanPMax[HumanIndex] - 2) {
                                    //目的地直前だったら並び隊形開始
                                    if (HumanSyurui[HumanIndex] == 0 && HumanBill[HumanIndex] >=0 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] == 1 &&
                                        HumanStatus[HumanIndex] >= 20 && HumanStatus[HumanIndex] < 50 && 
                                        ObjecFukidasiTime[HumanObjec[HumanIndex]][0] == 0 && Rndm (10) <= 3) {
                                        CallFuki (0, 29, 0, 50, HumanObjec[HumanIndex]);
                                    }
                                    if (HumanBill[HumanIndex] >= 0 && HumanNarabuNon[HumanIndex] == 0) {
                                        if (HumanNarabuLock[HumanIndex] == 0) {
                                            HumanNarabuIndex[HumanIndex] = BillWaitMax[HumanBill[HumanIndex]];
                                            BillWaitMax[HumanBill[HumanIndex]]++;
                                            HumanBillWaitCount[HumanIndex] = 1;
                                        }
                                        HumanPNow[HumanIndex] = (sbyte)(HumanPMax[HumanIndex] - 2);
                                        HumanNarabuLock[HumanIndex] = 1;
                                    } else {
                                        HumanNarabuIndex[HumanIndex] = 0;
                                        HumanPNow[HumanIndex] = (sbyte)(HumanPMax[HumanIndex] - 2);
                                        HumanNarabuLock[HumanIndex] = 2; //並んでない
                                    }
                                }
                                // Lock 0 (normal walking) and lock 2 (released) advance HumanPNow,
                                // stopping at HumanPMax. Lock 1 holds HumanPNow so the queue code
                                // decides the next point.
                                if (HumanMeetMode == 0) {
                                    if ((HumanNarabuLock[HumanIndex] == 0 || HumanNarabuLock[HumanIndex] == 2)) {
                                        if (HumanPNow[HumanIndex] < HumanPMax[HumanIndex]) {
                                            HumanPNow[HumanIndex]++;
                                        }
                                    }
                                }
                            } else {
                                IdouTokudaLock = 1;
                            }
                            DebugCode = 22;
                            // Queue handling under lock 1 uses BillInMax as the building's
                            // capacity. A ticket below capacity, or a capacity of 0, releases the
                            // human to the last point with lock 2. With capacity 3, for example,
                            // tickets 0, 1 and 2 go straight in.
                            if (HumanBill[HumanIndex] >= 0 && HumanNarabuLock[HumanIndex] == 1) {
                                int NarabuOk = 1;
                                if (HumanBill[HumanIndex] >= 0) {
                                    NarabuOk = BillInMax[HumanBill[HumanIndex]];
                                }
                                if ( HumanNarabuIndex[HumanIndex] < NarabuOk || BillInMax[HumanBill[HumanIndex]] == 0) {
                                    HumanNarabuLock[HumanIndex] = 2;
                                    HumanPNow[HumanIndex] = (sbyte)(HumanPMax[HumanIndex] - 1);
                                } else {
                                    // Otherwise the human waits at an offset from the last point.
                                    // The entry at ticket minus capacity is read from the two
                                    // tables and turned by HumanNarabuDirec: 1 to 4 swap and
                                    // negate the axes, and any other value leaves 0,0. The result
                                    // is multiplied by 20 and written into the current point, so
                                    // the walker heads there.
                                    sbyte[] HumanNarabuXTBL = { 0, 9 ,  9 ,  0, -9, -9,  0,  9 };
                                    sbyte[] HumanNarabuYTBL = { 21, 21, 27, 27, 27, 33, 33, 33 };
                                    sbyte HumanNarabuX = 0, HumanNarabuY = 0;
                                    if (HumanNarabuIndex[HumanIndex] > HumanNarabuXTBL.Length) {
                                        HumanNarabuX = HumanNarabuXTBL[HumanNarabuXTBL.Length - 1];
                                        HumanNarabuY = HumanNarabuYTBL[HumanNarabuYTBL.Length - 1];
                                    } else {
                                        HumanNarabuX = HumanNarabuXTBL[HumanNarabuIndex[HumanIndex] - NarabuOk];
                                        HumanNarabuY = HumanNarabuYTBL[HumanNarabuIndex[HumanIndex] - NarabuOk];
                                    }
                                    sbyte HumanNarabuRX = 0, HumanNarabuRY = 0;
                                    if (HumanNarabuDirec[HumanIndex] == 1) {
                                        HumanNarabuRX = HumanNarabuX;
                                        HumanNarabuRY = (sbyte)-HumanNarabuY;
                                    } if (HumanNarabuDirec[HumanIndex] == 2) {
                                        HumanNarabuRX = HumanNarabuY;
                                        HumanNarabuRY = (sbyte)-HumanNarabuX;
                                    } if (HumanNarabuDirec[HumanIndex] == 3) {
                                        HumanNarabuRX = HumanNarabuX;
                                        HumanNarabuRY = HumanNarabuY;
                                    } if (HumanNarabuDirec[HumanIndex] == 4) {
                                        HumanNarabuRX = (sbyte)-HumanNarabuY;
                                        HumanNarabuRY = (sbyte)-HumanNarabuX;
                                    }
                                    HumanNarabuX = HumanNarabuRX;
                                    HumanNarabuY = HumanNarabuRY;
                                    HumanPX[HumanIndex][HumanPNow[HumanIndex]] = (short)(HumanPX[HumanIndex][HumanPMax[HumanIndex] - 1] + HumanNarabuX * 20);
                                    HumanPY[HumanIndex][HumanPNow[HumanIndex]] = (short)(HumanPY[HumanIndex][HumanPMax[HumanIndex] - 1] + HumanNarabuY * 20);

                                    // The line closes up one place per call. If no other enabled
                                    // human with the same HumanBill holds ticket - 1, this human's
                                    // ticket drops by one. With capacity 3, ticket 5 and nobody
                                    // holding 4, it becomes 4; it keeps falling while the place
                                    // ahead is empty, and the human is released once it falls
                                    // below 3.
                                    int NarabuDo = 0;
                                    for (int Loop = 0; Loop < HumanMax; Loop++) {
                                        if (HumanBill[Loop] == HumanBill[HumanIndex] && HumanNarabuIndex[HumanIndex] - 1 == HumanNarabuIndex[Loop]) {
                                            if (HumanIndex != Loop && HumanEnabled[Loop] == 1) {
                                                NarabuDo = 1;
                                            }
                                        }
                                    }
                                    if (NarabuDo == 0) {
                                        HumanNarabuIndex[HumanIndex]--;
                                        Print ("前に人がいなかったので削除 " + HumanNarabuIndex[HumanIndex]);
                                    }
                                }
                            }
                            DebugCode = 23;
                            // Lock 2 means heading to the final point. The first call here records
                            // that point in HumanLastPX/PY, which also keeps this block from
                            // running twice for one trip.
                            if (HumanNarabuLock[HumanIndex] == 2) {
                                DebugCode = 230;
                                if (HumanPMax[HumanIndex] > 0 && HumanLastPX[HumanIndex] == 0 && HumanLastPY[HumanIndex] == 0) {
                                    HumanLastPX[HumanIndex] = (short)HumanPX[HumanIndex][HumanPMax[HumanIndex] - 1];
                                    HumanLastPY[HumanIndex] = (short)HumanPY[HumanIndex][HumanPMax[HumanIndex] - 1];
                                    // For a building other than KentikuMode 6, the human claims a
                                    // place inside. BillInNow counts occupants unless
                                    // HumanNarabuNon is set.
                                    if (HumanBill[HumanIndex] >=0 && HumanBill[HumanIndex] >= 0 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] !=6 ) {
                            
                                        if (HumanNarabuNon[HumanIndex] == 0) {
                                            BillInNow[HumanBill[HumanIndex]]++;
                                        }
                                        // TList serves as an occupancy map of places. Entry 0 is
                                        // always taken, and each other human of the same building
                                        // with a recorded end point marks its HumanBillMax. The
                                        // lowest free index becomes this human's place: others at
                                        // 1 and 3 leave 2. HumanInBillPos then uses it.
                                        for (int Loop = 0; Loop < 32; Loop++) {
                                            TList[Loop] = 0;
                                        }
                                        TList[0] = 1;
                                        for (int Loop = 0; Loop < HumanMax; Loop++) {
                                            if (HumanEnabled[Loop] > 0 &&
                                                HumanBill[HumanIndex] == HumanBill[Loop] &&
                                                HumanIndex != Loop) {
                                                if (HumanLastPX[Loop] != 0 || HumanLastPY[Loop] != 0) {
                                                    TList[HumanBillMax[Loop]] = 1;
                                                }
                                            }
                                        }
                                        for (int LoopK = 0; LoopK < TList.Length; LoopK++) {
                                            if (TList[LoopK] == 0) {
                                                HumanBillMax[HumanIndex] = (short)LoopK;
                                                break;
                                            }
                                        }
                                        HumanInBillPos (HumanIndex);

                                    }
                                    else if (HumanMeetHost[HumanIndex] >= 1) {
                                        // With no building, a meeting member shifts its final
                                        // point so the two members stand apart: member 1 by -120,
                                        // -110 and the others by +170, -110. This runs once per
                                        // trip, before arrival copies the point into the position.
                                        if (HumanMeetHost[HumanIndex] == 1) {
                                            HumanPX[HumanIndex][HumanPMax[HumanIndex] - 1] = HumanPX[HumanIndex][HumanPMax[HumanIndex] - 1] - 120;
                                            HumanPY[HumanIndex][HumanPMax[HumanIndex] - 1] = HumanPY[HumanIndex][HumanPMax[HumanIndex] - 1] - 110;
                                        } else {
                                            HumanPX[HumanIndex][HumanPMax[HumanIndex] - 1] = HumanPX[HumanIndex][HumanPMax[HumanIndex] - 1] + 170;
                                            HumanPY[HumanIndex][HumanPMax[HumanIndex] - 1] = HumanPY[HumanIndex][HumanPMax[HumanIndex] - 1] - 110;
                                        }
                                    }
                                }
                                DebugCode = 234;
                                // Arrival: HumanPNow has passed the last point, and the position
                                // is set to that point exactly.
                                if (HumanPNow[HumanIndex] >= HumanPMax[HumanIndex]) {
                                    //目的地に到着 (カウンターに並んだ、下校中)
                                    HumanTempAnime[HumanIndex] = 0;
                                    if (HumanPMax[HumanIndex] > 0) {
                                        HumanX[HumanIndex] = (short)HumanPX[HumanIndex][HumanPMax[HumanIndex] - 1];
                                        HumanY[HumanIndex] = (short)HumanPY[HumanIndex][HumanPMax[HumanIndex] - 1];
                                    }
                                    DebugCode = 235;
                                    // On meeting arrival the member is appended to the slot's
                                    // arrival list. Only the member whose arrival fills the list
                                    // runs the HumanFriend and message code, and MeetTime 1 then
                                    // switches every waiting member to fixed frames in the mode 4
                                    // block.
                                    if (HumanGoMeet[HumanIndex] >= 0) {

                                        if (MeetFirstTime[HumanGoMeet[HumanIndex]] == 0) {
                                            MeetFirstTime[HumanGoMeet[HumanIndex]] = 1;
                                        }
                                        MeetHumanNowList[HumanGoMeet[HumanIndex]][MeetHumanNow[HumanGoMeet[HumanIndex]]++] = (short)HumanIndex;
                                        if (MeetHumanNow[HumanGoMeet[HumanIndex]] == MeetHumanMax[HumanGoMeet[HumanIndex]]) {
                                            MeetTime[HumanGoMeet[HumanIndex]] = 1;
                                            int MeetType = 0;
                                            int FriendTemp = 0;
                                            // HumanFriend rises by one in both directions with
                                            // each other enabled member, capped at 30. A value
                                            // that has just become 1 marks a new friend:
                                            // HumanFriendMax grows, and AddMessage is called at
                                            // the first friend and at every multiple of five.
                                            for (int Loop = 0; Loop < MeetHumanMax[HumanGoMeet[HumanIndex]]; Loop++) {
                                                if (HumanEnabled[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]] > 0 && HumanIndex != MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]) {
                                                    if (HumanFriend[HumanIndex][MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]] < 30) {
                                                        HumanFriend[HumanIndex][MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]]++;
                                                    }
                                                    if (HumanFriend[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]][HumanIndex] < 30) {
                                                        HumanFriend[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]][HumanIndex]++;
                                                    }
                                                    // FriendTemp keeps the value toward the last member
                                                    // processed, which with two members is the partner.
                                                    FriendTemp = HumanFriend[HumanIndex][MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]];
                                                    if (HumanFriend[HumanIndex][MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]] == 1) {
                                                        HumanFriendMax[HumanIndex]++;
                                                        if (HumanFriendMax[HumanIndex] == 1) {
                                                            AddMessage (0, 0, LT ("<0>に友達誕生", Seibetu (HumanZyumin[HumanIndex], ZyuminName[HumanZyumin[HumanIndex]])));
                                                        } else if (HumanFriendMax[HumanIndex] % 5 == 0) {
                                                            AddMessage (0, 0, LT ("<0>の友達が <1>人に増加", Seibetu (HumanZyumin[HumanIndex], ZyuminName[HumanZyumin[HumanIndex]]) + "\t" + HumanFriendMax[HumanIndex]));
                                                        }
                                                    }
                                                    if (HumanFriend[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]][HumanIndex] == 1) {
                                                        HumanFriendMax[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]]++;

                                                        if (HumanFriendMax[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]] == 1) {
                                                            AddMessage (0, 0, LT ("<0>に友達誕生", Seibetu (HumanZyumin[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]], ZyuminName[HumanZyumin[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]]])));
                                                        } else if (HumanFriendMax[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]] % 5 == 0) {
                                                            AddMessage (0, 0, LT ("<0>の友達が <1>人に増加", Seibetu (HumanZyumin[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]], ZyuminName[HumanZyumin[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]]]) + "\t" + HumanFriendMax[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]]));
                                                        }
                                                    }
                                                }
                                            }
                                            // MeetLocation marks whether PointerHuman, with
                                            // HumanSyurui 0 or 1, is among the members; only then
                                            // is AddTargetBox called below.
                                            int MeetLocation = 0;
                                            for (int Loop = 0; Loop < MeetHumanMax[HumanGoMeet[HumanIndex]]; Loop++) {
                                                if (HumanEnabled[MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop]] > 0 && MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop] == PointerHuman && HumanSyurui[PointerHuman] <= 1) {
                                                    MeetLocation = 1;
                                                }
                                            }

                                            // The CallFuki type follows FriendTemp: at most 1
                                            // picks one type; otherwise a MeetFirstTime of 125 or
                                            // more with Rndm (3) <= 1 picks another; otherwise 5
                                            // or more, 3..4, and 2 each pick their own.
                                            if (FriendTemp <= 1) {
                                                MeetType = 30;
                                            } else if (MeetFirstTime[HumanGoMeet[HumanIndex]] >= 125 && Rndm (3) <= 1) {
                                                MeetType = 20;
                                            } else if (FriendTemp >= 5) {
                                                MeetType = 60;
                                            } else if (FriendTemp >= 3) {
                                                MeetType = 61;
                                            } else {
                                                MeetType = 23;
                                            }
                                            CallFuki (0, MeetType, 0, 50, HumanObjec[HumanIndex]);
                                            if (MeetLocation == 1) {
                                                HukiSt = "";
                                                int MeetYoko = 0;
                                                // The name shown is the last member in the list who
                                                // is not PointerHuman; more than two members selects
                                                // the other wording.
                                                for (int Loop = 0; Loop < MeetHumanMax[HumanGoMeet[HumanIndex]]; Loop++) {
                                                    if (MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop] != PointerHuman) {
                                                        MeetYoko = MeetHumanMaxList[HumanGoMeet[HumanIndex]][Loop];
                                                    }
                                                }
                                                if (MeetHumanMax[HumanGoMeet[HumanIndex]] > 2) {
                                                    HukiSt = LT ("<0>らと合流", Seibetu (HumanZyumin[MeetYoko], ZyuminName[HumanZyumin[MeetYoko]]));
                                                } else {
                                                    HukiSt = LT ("<0>と合流", Seibetu (HumanZyumin[MeetYoko], ZyuminName[HumanZyumin[MeetYoko]]));
                                                }
                                                AddTargetBox (HukiSt);
                                            }
                                        }
                                    }
                                    // The current point is overwritten with the current position,
                                    // so the step code finds the human already on its point and
                                    // does not move it. HumanPNow equals HumanPMax here, so the
                                    // point arrays need room at index HumanPMax.
                                    HumanPX[HumanIndex][HumanPNow[HumanIndex]] = HumanX[HumanIndex];
                                    HumanPY[HumanIndex][HumanPNow[HumanIndex]] = HumanY[HumanIndex];
                                    DebugCode = 236;
                                    // Arriving in a KentikuMode 6 building ends the outing with
                                    // mode 0 and status 60. HumanInBill was taken at the start of
                                    // this call, before the final snap.
                                    if (HumanInBill >= 0 && KentikuMode[BillKentiku[HumanInBill]] == 6 && HumanStatus[HumanIndex] > 0 && HumanStatus[HumanIndex] < 60) {
                                        HumanMode[HumanIndex] = 0;
                                        HumanStatus[HumanIndex] = 60;
                                    } else {
                                        // A building arrival counts a visitor for the building and
                                        // its type. While KentikuLvUpRaikyaku[..][0] is above 0
                                        // and the level is 4 or below, event 18 is queued whenever
                                        // the type's count has reached the threshold at index
                                        // level - 1. At level 2 with thresholds 50, 120, ..., it
                                        // fires once KentikuRaikyaku reaches 120, and again on
                                        // every later arrival while the level stays 2.
                                        if (HumanBill[HumanIndex] >= 0) {
                                            BillRaikyaku[HumanBill[HumanIndex]]++;
                                            KentikuRaikyaku[BillKentiku[HumanBill[HumanIndex]]]++;
                                            KentikuUse[BillKentiku[HumanBill[HumanIndex]]]++;
                                            if (KentikuLvUpRaikyaku[BillKentiku[HumanBill[HumanIndex]]][0] > 0 &&
                                                KentikuLevel[BillKentiku[HumanBill[HumanIndex]]] <= 4 &&
                                                KentikuLvUpRaikyaku[BillKentiku[HumanBill[HumanIndex]]][KentikuLevel[BillKentiku[HumanBill[HumanIndex]]] - 1] <= KentikuRaikyaku[BillKentiku[HumanBill[HumanIndex]]]) {
                                                //Levelup
                                                AddEvent (18, BillKentiku[HumanBill[HumanIndex]], 0);
                                            }
                                            // Status 10..19 arriving at HumanHome becomes 20 and
                                            // starts a stay. A HumanSyurui 0 human in a
                                            // KentikuMode 1 building with BillDayTeacher at most 2
                                            // and GakuenSeason below 10 is study-locked until the
                                            // lesson ends. TimeDay % 4 + 1 == 1 holds when TimeDay
                                            // is a multiple of 4, for example 8.
                                            if (HumanStatus[HumanIndex] >= 10 && HumanStatus[HumanIndex] <= 19 && HumanBill[HumanIndex]==HumanHome[HumanIndex]) {
                                                //到着でたら授業開始
                                                HumanStatus[HumanIndex] = 20;
                                                if (HumanSyurui[HumanIndex] == 0 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] == 1 && BillDayTeacher[HumanBill[HumanIndex]] <= 2 && GakuenSeason < 10) {
                                                    HumanStudyLock[HumanIndex] = 1;
                                                    if (BillDayTeacher[HumanBill[HumanIndex]] == 2 && TimeDay % 4 + 1 == 1) {
                                                        CallFuki (0, 52, 0, 36, HumanObjec[HumanIndex]);
                                                    }
                                                }
                                            }
                                            // Mode 2 starts the stay timers. A meeting member
                                            // arriving with no building waits in mode 4, and any
                                            // other cell target only pauses 25 calls and re-plans.
                                            HumanMode[HumanIndex] = 2;
                                        } else if (HumanMeetHost[HumanIndex] >= 1) {
                                            HumanMode[HumanIndex] = 4;
                                            //合流位置で到着
                                        } else {
                                            HumanStop[HumanIndex] = 25;
                                            HumanMode[HumanIndex] = 0;
                                        }
                                        HumanTime[HumanIndex] = 0;
                                        HumanNarabuLock[HumanIndex] = 0;
                                    }
                                    // Every HumanSyurui 2 arrival queues event 8.
                                    if (HumanSyurui[HumanIndex] == 2) {
                                        AddEvent (8, 0, 1);
                                    }
                                    DebugCode = 237;
                                    // Handles text for the followed human. KentikuPoint 16 and 21
                                    // give an empty string, which is still passed to AddTargetBox.
                                    if (PointerHuman == HumanIndex && HumanSyurui[PointerHuman] <= 1 &&
                                        HumanBill[HumanIndex] >= 0 ) {
                                        HukiSt = "";
                                        if (HumanBill[HumanIndex] >= 0 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] == 6) {
                                            HukiSt = LT ("<0>が下校しました", Seibetu (HumanZyumin[HumanIndex], ZyuminName[HumanZyumin[HumanIndex]]));
                                        }
                                        else if (KentikuPoint[BillKentiku[HumanBill[HumanIndex]]] == 16 || KentikuPoint[BillKentiku[HumanBill[HumanIndex]]] == 21) {
                                        }
                                        else {
                                            HukiSt = LT ("<0>に到着", KentikuName[BillKentiku[HumanBill[HumanIndex]]]);
                                        }
                                        AddTargetBox (HukiSt);
                                    }
                                }
                            }
                            DebugCode = 24;
                            // This stage steps toward the current point whenever the position
                            // differs from it. DegreeNok comes from Atan2 of the position and the
                            // point.
                            if (IdouTokudaLock == 1) {
                                //位置移動
                                if (HumanX[HumanIndex] != HumanPX[HumanIndex][HumanPNow[HumanIndex]] || HumanY[HumanIndex] != HumanPY[HumanIndex][HumanPNow[HumanIndex]]) {
                                    //まだ到達点ではない
                                    int DegreeNok = Atan2 (HumanX[HumanIndex], HumanY[HumanIndex], HumanPX[HumanIndex][HumanPNow[HumanIndex]], HumanPY[HumanIndex][HumanPNow[HumanIndex]]);
                                    // HumanWalkLong counts steps since the trip was accepted,
                                    // where it is reset. On the first step HumanDegree is set
                                    // straight to DegreeNok.
                                    HumanWalkLong[HumanIndex]++;
                                    if (HumanWalkLong[HumanIndex] == 1) {
                                        //1歩目なら向きを合わせる
                                        HumanDegree[HumanIndex] = (short)DegreeNok;
                                    }
                                    int DegreeComp1 = (HumanDegree[HumanIndex] + 360) % 360;
                                    int DegreeComp2 = (DegreeNok + 360) % 360;
                                    int DegreeSa = 0;
                                    if (DegreeComp1 < DegreeComp2) {
                                        DegreeComp1 = DegreeComp1 + 360;
                                        DegreeSa = DegreeComp1 - DegreeComp2;
                                    }
                                    if (DegreeComp1 > DegreeComp2) {
                                        DegreeComp2 = DegreeComp2 + 360;
                                        DegreeSa = DegreeComp2 - DegreeComp1;
                                    }
                                    int DegreeWari = 0;
                                    int DegreeProcess = HumanDegree[HumanIndex];
                                    int DegreeDown = 0;
                                    if (DegreeSa < 180) {
                                        DegreeWari = DegreeSa / 3;
                                        if (DegreeWari >= HumanRange) {
                                            DegreeWari = HumanRange;
                                        }
                                        DegreeProcess = DegreeProcess + DegreeWari;
                                    } else {
                                        DegreeWari = (360 - DegreeSa) / 3;
                                        if (DegreeWari >= HumanRange) {
                                            DegreeWari = HumanRange;
                                        }
                                        DegreeDown = -DegreeWari;
                                    }
                                    DegreeProcess = DegreeProcess + DegreeDown;
                                    if (DegreeProcess < -90) {
                                        DegreeProcess = DegreeProcess + 360;
                                    } else if (DegreeProcess >= 270) {
                                        DegreeProcess = DegreeProcess - 360;
                                    }
                                    HumanDegree[HumanIndex] = (short)DegreeProcess;
                                    HumanDegree[HumanIndex] = (short)(HumanDegree[HumanIndex] % 360);
                                    HumanDegree[HumanIndex] = (short)DegreeNok;
                                    // HumanDegree equals DegreeNok here. The heading becomes a
                                    // table index below 240: (degree + 450) * 2 / 3, wrapped by
                                    // 240. So 0 degrees gives 300 % 240 = 60, and 90 degrees gives
                                    // 120. The table values are scaled by 15 / 100 to give the
                                    // step in position units.
                                    int HumanPX2 = sintbl[((((HumanDegree[HumanIndex] + 90 + 360) * 2 / 3) % 240) )] * 15 / 100;
                                    int HumanPY2 = costbl[((((HumanDegree[HumanIndex] + 90 + 360) * 2 / 3) % 240) )] * 15 / 100;
                                    // When a step component comes out as ±38, the position is
                                    // first rounded down to a multiple of 40 and
                                    // the step is replaced by a fixed size. This keeps
                                    // axis-aligned walks on a fixed lattice.
                                    if (HumanPX2 == 38) {
                                        HumanX[HumanIndex] = (short)(HumanX[HumanIndex] / 40 * 40);
                                        HumanY[HumanIndex] = (short)(HumanY[HumanIndex] / 40 * 40);
                                        HumanPX2 = 40;
                                    }
                                    if (HumanPX2 == -38) {
                                        HumanX[HumanIndex] = (short)(HumanX[HumanIndex] / 40 * 40);
                                        HumanY[HumanIndex] = (short)(HumanY[HumanIndex] / 40 * 40);
                                        HumanPX2 = -40;
                                    }
                                    if (HumanPY2 == 38) {
                                        HumanX[HumanIndex] = (short)(HumanX[HumanIndex] / 40 * 40);
                                        HumanY[HumanIndex] = (short)(HumanY[HumanIndex] / 40 * 40);
                                        HumanPY2 = 40;
                                    }
                                    if (HumanPY2 == -38) {
                                        HumanX[HumanIndex] = (short)(HumanX[HumanIndex] / 40 * 40);
                                        HumanY[HumanIndex] = (short)(HumanY[HumanIndex] / 40 * 40);
                                        HumanPY2 = -40;
                                    }
                                    // The step is added without checking the remaining distance;
                                    // reaching the point is left to the HumanWidthDistan snap on a
                                    // later call.
                                    HumanX[HumanIndex] += (short)HumanPX2;
                                    HumanY[HumanIndex] += (short)HumanPY2;
                                    HumanMidofi = 1;
                                }
                            }
                            // For walking frames, HumanSokudo is 4, so HumanTempAnime cycles 0..15
                            // and each WalkAnime entry 0..3 lasts four calls. The facing group is
                            // (360 - degree + 135) % 360 / 90 times 3: 0 degrees gives 135 / 90 =
                            // 1, an offset of 3, and 90 degrees gives 45 / 90 = 0.
                            if (HumanMidofi == 1) {
                                int HumanSokudo = 4;
                                if (HumanWidth >= 4) {
                                    HumanSokudo = 2;
                                }
                                HumanTempAnime[HumanIndex]++;
                                if (HumanTempAnime[HumanIndex] >= HumanSokudo * 4) {
                                    HumanTempAnime[HumanIndex] = 0;
                                }
                                if ((HumanTempAnime[HumanIndex] / HumanSokudo) <= 3) {
                                    HumanAnime[HumanIndex] = (sbyte)(WalkAnime[(HumanTempAnime[HumanIndex] / HumanSokudo)] + (360 - HumanDegree[HumanIndex] + 90 + 45) % 360 / 90 * 3);
                                }
                            } else {
                                // Standing still uses the first frame of the same facing group.
                                HumanAnime[HumanIndex] = (sbyte)((360 - HumanDegree[HumanIndex] + 90 + 45) % 360 / 90 * 3);
                            }
                        }
                        DebugCode = 3;
                        // A stay without a building cannot run its timers, so the human returns to
                        // mode 0 with HumanTime 0.
                        if (HumanMode[HumanIndex] == 2 && HumanBill[HumanIndex] < 0) {
                            HumanMode[HumanIndex] = 0;
                            HumanTime[HumanIndex] = 0;
                        }
                        // Mode 2 is staying in HumanBill. HumanAction runs first, then HumanTime
                        // counts the stay.
                        if (HumanMode[HumanIndex] == 2) {
                            DebugCode = 30;
                            HumanAction (HumanIndex);

                            HumanTime[HumanIndex]++;
                            // A study-locked human ignores the stay timers. The lock ends here
                            // only if the building's KentikuMode is no longer 1; otherwise it ends
                            // when a HumanSyurui 1 human's lesson in the same building finishes.
                            if (HumanStudyLock[HumanIndex] == 1) {
                                DebugCode = 301;
                                if (KentikuMode[BillKentiku[HumanBill[HumanIndex]]] != 1) {
                                    //ごっこゲームになった
                                    HumanStudyLock[HumanIndex] = 0;
                                }
                            } else {
                                DebugCode = 302;
                                // HumanSyurui 0, and HumanSyurui 1 outside KentikuMode 1
                                // buildings, leave once HumanTime reaches the type's
                                // KentikuActionMax. Three cases jump straight to that value: a
                                // HumanSyurui 1 human in a KentikuPoint 11 building after 10
                                // counts in GakuenTeacherMode 3; a HumanSyurui 0 human at
                                // HumanHome in GakuenMode 3; and a HumanSyurui 0 meeting member
                                // with HumanZisyuMode 0, which frees a recruited partner to walk
                                // to the meeting.
                                if (HumanSyurui[HumanIndex] == 0 || (
                                    HumanSyurui[HumanIndex] == 1 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] != 1)) {
                                    DebugCode = 3020;
                                    if (HumanSyurui[HumanIndex] == 1 && 
                                        KentikuPoint[BillKentiku[HumanBill[HumanIndex]]] == 11 &&
                                        HumanTime[HumanIndex] >= 10 &&
                                        GakuenTeacherMode == 3) {
                                        HumanTime[HumanIndex] = KentikuActionMax[BillKentiku[HumanBill[HumanIndex]]];
                                    }
                                    if (HumanSyurui[HumanIndex] == 0 && HumanBill[HumanIndex] == HumanHome[HumanIndex] && GakuenMode == 3) {
                                        HumanTime[HumanIndex] = KentikuActionMax[BillKentiku[HumanBill[HumanIndex]]];
                                    }
                                    if (HumanSyurui[HumanIndex] == 0 && HumanZisyuMode[HumanIndex] == 0 && HumanGoMeet[HumanIndex]>=0) {
                                        HumanTime[HumanIndex] = KentikuActionMax[BillKentiku[HumanBill[HumanIndex]]];
                                    }
                                    DebugCode = 3024;
                                    // Leaving sets mode 0 and clears HumanZX/ZY, so the sprite
                                    // follows the smoothed position again. HumanBill is kept until
                                    // the next plan.
                                    if (HumanTime[HumanIndex] >= KentikuActionMax[BillKentiku[HumanBill[HumanIndex]]]) {
                                        //時刻になったら帰ることにする
                                        HumanTime[HumanIndex] = 0;
                                        HumanMode[HumanIndex] = 0;
                                        HumanZX[HumanIndex] = 0;
                                        HumanZY[HumanIndex] = 0;
                                        // HumanSyurui 0 humans leaving a KentikuMode 1 building
                                        // pause 10 calls per occupant counted in BillInNow; 4
                                        // occupants give a HumanStop of 40.
                                        if (HumanSyurui[HumanIndex] == 0 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] == 1) {
                                            HumanStop[HumanIndex] = (short)(10 * BillInNow[HumanBill[HumanIndex]]);
                                        }
                                    }
                                    DebugCode = 3025;
                                }
                                else if (HumanSyurui[HumanIndex] == 1 && KentikuMode[BillKentiku[HumanBill[HumanIndex]]] == 1) {
                                    DebugCode = 3026;
                                    // At count 10 the building is marked BillDayTeacher 2, which
                                    // lets arriving HumanSyurui 0 humans be study-locked. The
                                    // CallFuki type depends on BillInNow and GakuenMonth[0]. With
                                    // occupants and a nonzero GakuenMonth[0],
                                    // HumanMonthAction[..][0] also becomes 1, which affects the
                                    // next search when no building is found.
                                    if (HumanTime[HumanIndex] == 10) {
                                        BillDayTeacher[HumanBill[HumanIndex]] = 2;
                                        if (BillInNow[HumanBill[HumanIndex]] > 0) {
                                            if (GakuenMonth[0] == 0) {
                                                CallFuki (0, 34, 0, 36, HumanObjec[HumanIndex]);
                                                //授業中
                                            } else {
                                                CallFuki (0, 39, 0, 36, HumanObjec[HumanIndex]);
                                                HumanMonthAction[HumanIndex][0] = 1;
                                            }
                                        } else {
                                            CallFuki (0, 35, 0, 36, HumanObjec[HumanIndex]);
                                        }
                                    }
                                    DebugCode = 3027;
                                    // While GakuenMonth[0] is 0, counts 30..150 raise
                                    // ZyuminKamokuNow for HumanSyurui 0 humans in the same
                                    // building. Each one in mode 2 with ObjecFukidasiTime slot 5
                                    // free must pass Rndm (65) == 1 and Rndm (10) <= 7 on this
                                    // call.
                                    if (GakuenMonth[0] == 0 && HumanTime[HumanIndex] >= 30 && HumanTime[HumanIndex] <= 150) {
                                        //自動授業
                                        for (int Loop = 0; Loop < HumanMax; Loop++) {
                                            if (HumanEnabled[Loop] == 1 &&
                                                ObjecFukidasiTime[HumanObjec[Loop]][5] == 0 &&
                                                Rndm (65) == 1 && HumanMode[Loop] == 2 && HumanSyurui[Loop] == 0 &&
                                                HumanBill[Loop] == HumanBill[HumanIndex] && Rndm (10) <= 7) {
                                                // The five CallKamokuNow values are saved first, so
                                                // the CallFuki below runs only when the chosen value
                                                // actually rose.
                                                int[] TempKamoku = new int[5];
                                                for (int LoopKamoku = 0; LoopKamoku < 5; LoopKamoku++) {
                                                    TempKamoku[LoopKamoku] = CallKamokuNow (HumanZyumin[Loop], LoopKamoku);
                                                }
                                                int KamokuType = Rndm (5);
                                                int KamokuTarget = 1 + Rndm (2);
                                                // KamokuTarget, the gain, starts at 1 + Rndm (2) and
                                                // depends on this human's CallKamokuNow for
                                                // KamokuType. At 90 or more it ends as 5 + Rndm (3).
                                                // At 80..89 it adds 4, and on Rndm (3) <= 1 another
                                                // 4 + Rndm (4). At 65..79 it adds 2, and sometimes 4
                                                // + Rndm (3). At 50..64 it adds 3, and sometimes 1 +
                                                // Rndm (3). At 30..49 it adds 2, and sometimes Rndm
                                                // (3). At 20..29 it may become 2.
                                                if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) >= 100) {
                                                    KamokuTarget = KamokuTarget + 5;
                                                    KamokuTarget = 5 + Rndm (3);
                                                } else if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) >= 90) {
                                                    KamokuTarget = KamokuTarget + 3;
                                                    KamokuTarget = 5 + Rndm (3);
                                                } else if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) >= 80) {
                                                    KamokuTarget = KamokuTarget + 4;
                                                    if (Rndm (3) <= 1) {
                                                        KamokuTarget = KamokuTarget + 4 + Rndm (4);
                                                    }
                                                } else if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) >= 65) {
                                                    KamokuTarget = KamokuTarget + 2;
                                                    if (Rndm (3) <= 1) {
                                                        KamokuTarget = KamokuTarget + 4 + Rndm (3);
                                                    }
                                                } else if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) >= 50) {
                                                    KamokuTarget = KamokuTarget + 3;
                                                    if (Rndm (4) <= 2) {
                                                        KamokuTarget = KamokuTarget + 1 + Rndm (3);
                                                    }
                                                } else if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) >= 30) {
                                                    KamokuTarget = KamokuTarget + 2;
                                                    if (Rndm (4) <= 2) {
                                                        KamokuTarget = KamokuTarget + Rndm (3);
                                                    }
                                                } else if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) >= 20) {
                                                    if (Rndm (6) <= 3) {
                                                        KamokuTarget = 2;
                                                    }
                                                }
                                                // A value below the target human's stored
                                                // ZyuminKamokuNow halves the gain, with a floor of
                                                // 1: 5 becomes 2, and 1 stays 1.
                                                if (CallKamokuNow (HumanZyumin[HumanIndex], KamokuType) < ZyuminKamokuNow[HumanZyumin[Loop]][KamokuType]) {
                                                    KamokuTarget = KamokuTarget / 2;
                                                    if (KamokuTarget < 1) {
                                                        KamokuTarget = 1;
                                                    }
                                                }
                                                //最大値を超えたら補正
                                                if (ZyuminKamokuNow[HumanZyumin[Loop]][KamokuType] + KamokuTarget > 100) {
                                                    // The stored value never passes 100: a stored 95
                                                    // given a gain of 8 receives 5.
                                                    KamokuTarget = 100 - ZyuminKamokuNow[HumanZyumin[Loop]][KamokuType];
                                                }
                                                // The gain is added to the stored ZyuminKamokuNow,
                                                // but the comparison for the CallFuki below uses
                                                // CallKamokuNow before and after.
                                                ZyuminKamokuNow[HumanZyumin[Loop]][KamokuType] += (short)KamokuTarget;
                                                if (KamokuTarget > 0) {
                                                    DebugPrint ("授業中 " + LT (KamokuName[KamokuType]) + " " + KamokuTarget + " " + ZyuminName[HumanZyumin[Loop]]);
                                                }
                                                if (TempKamoku[KamokuType] < CallKamokuNow (HumanZyumin[Loop], KamokuType)) {
                                                    CallFuki (5, KamokuType, KamokuTarget, 30, HumanObjec[Loop]);
                                                }
                                            }
                                        }
                                    }
                                    DebugCode = 3028;
                                    // In a test month, counts 75 and 145 give one random
                                    // HumanSyurui 0 human in the room a CallFuki. Its type is
                                    // chosen from one random KamokuType's value in bands of 85,
                                    // 70, 53 and 38 and by a Rndm (100) split. Count 210 gives
                                    // this human a CallFuki.
                                    if (GakuenMonth[0] == 1) {
                                        //テスト中の演出
                                        if (HumanTime[HumanIndex] == 75 || HumanTime[HumanIndex] == 145) {
                                            TListMax = 0;
                                            for (int Loop = 0; Loop < HumanMax; Loop++) {
                                                if (HumanEnabled[Loop] == 1 && HumanMode[Loop] == 2 && HumanSyurui[Loop] == 0 && HumanBill[Loop] == HumanBill[HumanIndex]) {
                                                    TList[TListMax++] = (short)Loop;
                                                }
                                            }
                                            if (TListMax > 0) {
                                                int LoopId = TList[Rndm (TListMax)];
                                                int LoopKamoku = Rndm (5);
                                                int LoopPoint = CallKamokuNow (HumanZyumin[LoopId],LoopKamoku);
                                                int X2 = Rndm (100);
                                                if (LoopPoint >= 85) {
                                                    if (X2 < 50) {
                                                        CallFuki (0, 49, 0, 36, HumanObjec[LoopId]);
                                                    } else {
                                                        CallFuki (0, 68, 0, 36, HumanObjec[LoopId]);
                                                    }
                                                } else if (LoopPoint >= 70) {
                                                    if (X2 < 50) {
                                                        CallFuki (0, 108, 0, 36, HumanObjec[LoopId]);
                                                    } else {
                                                        CallFuki (0, 97, 0, 36, HumanObjec[LoopId]);
                                                    }
                                                } else if (LoopPoint >= 53) {
                                                    if (X2 < 33) {
                                                        CallFuki (0, 38, 0, 36, HumanObjec[LoopId]);
                                                    } else {
                                                        CallFuki (0, 48, 0, 36, HumanObjec[LoopId]);
                                                    }
                                                } else if (LoopPoint >= 38) {
                                                    if (X2 < 33) {
                                                        CallFuki (0, 47, 0, 36, HumanObjec[LoopId]);
                                                    } else if (X2 < 66) {
                                                        CallFuki (0, 48, 0, 36, HumanObjec[LoopId]);
                                                    } else {
                                                        CallFuki (0, 104, 0, 36, HumanObjec[LoopId]);
                                                    }
                                                } else {
                                                    if (X2 < 50) {
                                                        CallFuki (0, 106, 0, 36, HumanObjec[LoopId]);
                                                    } else {
                                                        CallFuki (0, 107, 0, 36, HumanObjec[LoopId]);
                                                    }
                                                }
                                            }
                                        }
                                        if (HumanTime[HumanIndex] == 210) {
                                            CallFuki (0, 44, 0, 36, HumanObjec[HumanIndex]);
                                        }
                                    }
                                    DebugCode = 3029;
                                    // The lesson ends at count 190, or at 245 when GakuenMonth[0]
                                    // is 1 or more. BillDayTeacher moves to 3 unless it is already
                                    // higher, so the building stays out of the BillDayTeacher == 0
                                    // searches.
                                    if ((GakuenMonth[0] == 0 && HumanTime[HumanIndex] >= 190) ||
                                        (GakuenMonth[0] >= 1 && HumanTime[HumanIndex] >= 245)) {

                                        HumanTime[HumanIndex] = 0;
                                        HumanMode[HumanIndex] = 0;
                                        HumanZX[HumanIndex] = 0;
                                        HumanZY[HumanIndex] = 0;
                                        if (BillDayTeacher[HumanBill[HumanIndex]] <= 2) {
                                            BillDayTeacher[HumanBill[HumanIndex]] = 3;
                                        }
                                        int YameteroOkureruKazu = 0;
                                        int TestSeiseki = 0;
                                        TListMax = 0;
                                        // Every study-locked HumanSyurui 0 human in the room is
                                        // released. Its HumanDayAction[..][2] rises, which feeds
                                        // the move-on roll for humans out and about, and exits are
                                        // staggered as HumanStop 30, 38, 46 and so on in index
                                        // order.
                                        for (int Loop = 0; Loop < HumanMax; Loop++) {
                                            //同じ施設にいる生徒取り出し
                                            if (HumanEnabled[Loop] == 1 && HumanMode[Loop] == 2 &&
                                                HumanSyurui[Loop] == 0 && HumanBill[Loop] == HumanBill[HumanIndex] && 
                                                HumanStudyLock[Loop] == 1) {
                                                HumanDayAction[Loop][2]++;
                                                HumanMode[Loop] = 0;
                                                HumanTime[Loop] = 0;
                                                HumanStop[Loop] = (short)(30 + YameteroOkureruKazu * 8);
                                                YameteroOkureruKazu++;
                                                HumanStudyLock[Loop] = 0;

                                                //授業終わったら吹き出し
                                                if (GakuenMonth[0] == 1) {
                                                    TList[TListMax++] = (short)Loop;
                                                }
                                            }
                                        }
                                        // In a test month, one released human gets a HumanNextFuki
                                        // value, used when its next trip is accepted. A Rndm (100)
                                        // of 66 or more gives one value. Otherwise the sum of the
                                        // five CallKamokuNow values picks by 400, 200, 100 or
                                        // below; 80 in each gives 400.
                                        if (TListMax > 0) {
                                            int Loop = TList[Rndm (TListMax)];
                                            TestSeiseki = 0;
                                            TestSeiseki += CallKamokuNow (HumanZyumin[Loop], 0);
                                            TestSeiseki += CallKamokuNow (HumanZyumin[Loop], 1);
                                            TestSeiseki += CallKamokuNow (HumanZyumin[Loop], 2);
                                            TestSeiseki += CallKamokuNow (HumanZyumin[Loop], 3);
                                            TestSeiseki += CallKamokuNow (HumanZyumin[Loop], 4);
                                            int X2 = Rndm (100);
                                            if (X2 >= 66) {
                                                HumanNextFuki[Loop] = 41;
                                            } else if (TestSeiseki >= 400) {
                                                HumanNextFuki[Loop] = 49;
                                            } else if (TestSeiseki >= 200) {
                                                HumanNextFuki[Loop] = 42;
                                            } else if (TestSeiseki >= 100) {
                                                HumanNextFuki[Loop] = 43;
                                            } else {
                                                HumanNextFuki[Loop] = 46;
                                            }
                                        }
                                    }
                                    DebugCode = 3030;
                                }
                            }
                        }
                        DebugCode = 5;
                        // Mode 4 is waiting at a meeting point. Once MeetTime is above 0, host 1
                        // shows frame 3 and others frame 9. Before that, HumanTime % 130 selects
                        // frame 6 up to 85, 24 for 86..99, 6 for 100..114 and 25 for 115..129.
                        if (HumanMode[HumanIndex] == 4) {
                            HumanTime[HumanIndex]++;

                            if (MeetTime[HumanGoMeet[HumanIndex]] > 0) {
                                if (HumanMeetHost[HumanIndex] == 1) {
                                    HumanAnime[HumanIndex] = 3;
                                } else {
                                    HumanAnime[HumanIndex] = 9;
                                }
                            }
                            else if (HumanTime[HumanIndex] % 130 > 85) {
                                if (HumanTime[HumanIndex] % 130 < 85) {
                                    HumanAnime[HumanIndex] = 6;
                                } else if (HumanTime[HumanIndex] % 130 < 100) {
                                    HumanAnime[HumanIndex] = 24;
                                } else if (HumanTime[HumanIndex] % 130 < 115) {
                                    HumanAnime[HumanIndex] = 6;
                                } else if (HumanTime[HumanIndex] % 130 < 130) {
                                    HumanAnime[HumanIndex] = 25;
                                }
                            } else {
                                HumanAnime[HumanIndex] = 6;
                            }
                            // A meeting not yet complete after more than 50 counts is marked with
                            // MeetTime 999. This happens at once after day time GakuenDayTimeMax *
                            // (GakuenTime[2] + 10) / 240, or before that once the wait passes 140
                            // + SchoolStar * 15 counts (170 with SchoolStar 2).
                            if (MeetTime[HumanGoMeet[HumanIndex]] == 0 && HumanTime[HumanIndex] > 50) {
                                if (GakuenDayTimeNow >= GakuenDayTimeMax * (GakuenTime[2] + 10) / 240 && HumanTime[HumanIndex] > 50) {
                                    MeetTime[HumanGoMeet[HumanIndex]] = 999;
                                    Print ("集合キャンセル");
                                } else if (GakuenDayTimeNow <= GakuenDayTimeMax * (GakuenTime[2] + 10) / 240 && HumanTime[HumanIndex] > 140 + SchoolStar * 15) {
                                    MeetTime[HumanGoMeet[HumanIndex]] = 999;
                                    Print ("集合キャンセル");
                                }
                            }
                        }
                        // Mode 6 is idling on a road. At count 20 there is a chance of one of two
                        // CallFuki types, and the frames cycle every 60 counts through 3, 22, 3
                        // and 23 for 15 counts each. Planning resumes once the count passes 20.
                        if (HumanMode[HumanIndex] == 6) {
                            HumanTime[HumanIndex]++;
                            if (HumanTime[HumanIndex] == 20 && Rndm (3) == 0) {
                                if (Rndm (3) == 0) {
                                    CallFuki (0, 18, 0, 40, HumanObjec[HumanIndex]);
                                } else {
                                    CallFuki (0, 31, 0, 40, HumanObjec[HumanIndex]);
                                }
                            }
                            if (HumanTime[HumanIndex] % 60 < 15) {
                                HumanAnime[HumanIndex] = 3;
                            }
                            else if (HumanTime[HumanIndex] % 60 < 30) {
                                HumanAnime[HumanIndex] = 22;
                            }
                            else if (HumanTime[HumanIndex] % 60 < 45) {
                                HumanAnime[HumanIndex] = 3;
                            }
                            else if (HumanTime[HumanIndex] % 60 < 60) {
                                HumanAnime[HumanIndex] = 23;
                            }
                        }
                        // Sprite size: HumanSyurui 2 uses a 17 x 15 box and all others 16 x 29.
                        // These sizes feed the on-view test and the projection below.
                        if (HumanSyurui[HumanIndex] == 2) {
                            ObjecWX[HumanObjec[HumanIndex]] = 17;
                            ObjecWY[HumanObjec[HumanIndex]] = 15;
                            ObjecSY[HumanObjec[HumanIndex]] = 15;
                        } else {
                            ObjecWX[HumanObjec[HumanIndex]] = 16;
                            ObjecWY[HumanObjec[HumanIndex]] = 29;
                            ObjecSY[HumanObjec[HumanIndex]] = 30;
                        }
                        // HumanAverageX/Y hold a short history of drawing positions, oldest first,
                        // and the shift drops the oldest. Every row is taken to have the length of
                        // row 0.
                        for (int Loop = 0; Loop < HumanAverageX[0].Length - 1; Loop++) {
                            HumanAverageX[HumanIndex][Loop] = HumanAverageX[HumanIndex][Loop + 1];
                            HumanAverageY[HumanIndex][Loop] = HumanAverageY[HumanIndex][Loop + 1];
                        }

                        // Projection to drawing coordinates: x = X / 20 - Y / 20 and y = X / 40 +
                        // Y / 40, in integer steps, plus size offsets and TakasaY. For X 1200, Y
                        // 600 and width 16, x = 60 - 30 + 16 + 6 = 52; with height 29, y = 30 + 15
                        // - 29 + 1 = 17, plus TakasaY.
                        HumanAverageX[HumanIndex][HumanAverageX[0].Length - 1] = (short)((((HumanX[HumanIndex] * 60 / 12) / 100) - ((HumanY[HumanIndex] * 60 / 12) / 100)) + ObjecWX[HumanObjec[HumanIndex]] + 6);
                        HumanAverageY[HumanIndex][HumanAverageX[0].Length - 1] = (short)((((HumanX[HumanIndex] * 30 / 12) / 100) + ((HumanY[HumanIndex] * 30 / 12) / 100)) - ObjecWY[HumanObjec[HumanIndex]] + 1 + TakasaY (HumanIndex));

                        // A jump of more than 50 on either axis from the previous entry fills the
                        // whole history with the new position, so the sprite moves there at once
                        // instead of gliding.
                        if (HumanAverageX[HumanIndex][HumanAverageX[0].Length - 1] - 50 <= HumanAverageX[HumanIndex][HumanAverageX[0].Length - 2] &&
                            HumanAverageX[HumanIndex][HumanAverageX[0].Length - 1] + 50 >= HumanAverageX[HumanIndex][HumanAverageX[0].Length - 2] &&
                            HumanAverageY[HumanIndex][HumanAverageX[0].Length - 1] - 50 <= HumanAverageY[HumanIndex][HumanAverageX[0].Length - 2] &&
                            HumanAverageY[HumanIndex][HumanAverageX[0].Length - 1] + 50 >= HumanAverageY[HumanIndex][HumanAverageX[0].Length - 2]
                            ) {
                        } else {
                            for (int Loop = 0; Loop < HumanAverageX[0].Length - 1; Loop++) {
                                HumanAverageX[HumanIndex][Loop] = HumanAverageX[HumanIndex][HumanAverageX[0].Length - 1];
                                HumanAverageY[HumanIndex][Loop] = HumanAverageY[HumanIndex][HumanAverageX[0].Length - 1];
                            }
                        }

                        // The drawn position is the integer mean of the history; HumanZX/ZY
                        // replace it when they are not both 0.
                        int WorkX = 0, WorkY = 0;
                        for (int Loop = 0; Loop < HumanAverageX[0].Length; Loop++) {
                            WorkX = WorkX + HumanAverageX[HumanIndex][Loop];
                            WorkY = WorkY + HumanAverageY[HumanIndex][Loop];
                        }
                        WorkX = WorkX / HumanAverageX[0].Length;
                        WorkY = WorkY / HumanAverageY[0].Length;
                        if (HumanZX[HumanIndex] == 0 && HumanZY[HumanIndex] == 0) {
                            ObjecX[HumanObjec[HumanIndex]] = (short)WorkX;
                            ObjecY[HumanObjec[HumanIndex]] = (short)WorkY;
                        } else {
                            ObjecX[HumanObjec[HumanIndex]] = HumanZX[HumanIndex];
                            ObjecY[HumanObjec[HumanIndex]] = HumanZY[HumanIndex];
                        }
                    }
                    // Counted whether or not HumanStop is active, so SchoolFireMax covers every
                    // enabled human with HumanFireNow above 0.
                    if (HumanFireNow[HumanIndex] > 0) {
                        SchoolFireMax++;
                    }
                }
            }

        }
    }
}
