/*
 * Advances the game by one frame. It ticks the interface timers, maps the pointer to a map tile
 * and a hover target, and then runs the simulation, but only when no form, menu or panel is open
 * and EventMax is 0. The simulation moves GakuenMode through stages 0 to 4 across a day and rolls
 * days, months and years over. It also fires scheduled events, messages and news, settles meets,
 * and advances building construction. All state lives in GameForm fields shared with the other
 * methods this frame calls, such as HumanMove, AddEvent, AddMessage and SyozokuHuman. Time is
 * TimeDay, with TimeDay / 48 + 1 used as the year and four TimeDay steps per month, plus
 * GakuenDayTimeNow within the day, whose thresholds are written as fractions of GakuenDayTimeMax
 * out of 240.
 */
using UnityEngine;
using java.lang;
using java.io;


namespace form
{
	public partial class GameForm : MyFormBase {


		//----------

		public void MainProcess( int frameCount ) {
			// GameStart and GameInstall are both set to 1 on every call, so the two tests below
			// always pass and the whole body runs each frame.
			GameStart	= 1;	//0000
			GameInstall	= 1;	//0000

			if ( GameStart == 1 ) {
				if ( GameInstall == 1 ) {
					//■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
					//■■■■動■■■■作■■■■■■■■■■■■■■■■■
					//■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
					//■■■■■■■■■■■■■■■■■■■■■■■■■■■■■




					DebugCode	= 100;
					//============================================================================================================================
					//============================================================================================================================
					//============================================================================================================================


					KeyAnimeT ++;
					// KeyAnimeT wraps at 100000 and so stays in 0..99999; the building check near
					// the end uses KeyAnimeT % 10 == 0 to run every tenth frame.
					KeyAnimeT %= 100000;
					FormTime ++;

					if ( PointerTime > 0 ) {
						PointerTime --;
					}
					// Message timers only count down while no form or menu is open, so a message's
					// remaining time is held while one is shown.
					if ( ModeForm == 0 && ModeMenu == 0 ) {
						for ( int i = 0; i < MessageTime.Length; i ++ ) {
							if ( MessageTime[i] > 0 ) {
								MessageTime[i] --;
							}
						}
					}
					// ReportTime is a two-phase counter that only runs once it is above 0, and it
					// pauses while a form, menu or pointer mode is active. In ReportMode 0 it
					// counts up to 100. Then ReportMode 1 restarts it at 1 and runs to 175. After
					// that both are zeroed and, with ReportTime at 0, counting stops.
					if ( ReportTime > 0 && ModeForm == 0 && ModeMenu == 0 && PointerMode == 0 ) {
						ReportTime ++;
						if ( ReportMode == 0 ) {
							if ( ReportTime >= 100 ) {
								ReportMode	= 1;
								ReportTime	= 1;
							}
						}
						else {
							if ( ReportTime >= 175 ) {
								ReportMode	= 0;
								ReportTime	= 0;
							}
						}
					}
					// TargetBoxTime pauses only for a menu; an open form does not stop it, unlike
					// the message timers above.
					if ( TargetBoxTime > 0 && ModeMenu == 0 ) {
						TargetBoxTime --;
					}

					// DebugCode and errorFunc_ are overwritten with a new constant as each stage
					// begins; this method never reads them back.
					DebugCode	= 10001;

					// Bubble timers per enabled object: a slot above 0 counts up each frame and
					// returns to 0 when it reaches 40.
					if ( MainMode == 0 && ModeForm == 0 && ModeMenu == 0 ) {
						DebugCode	= 1000100;
						for ( int i = 0; i < ObjecMax; i ++ ) {
							if ( ObjecEnabled[i] == 1 ) {
								DebugCode	= 1000101;
								for ( int o = 0; o < ObjecFukidasiTime[i].Length; o ++ ) {
									DebugCode	= 1000102;
									if ( ObjecFukidasiTime[i][o] > 0 ) {
										DebugCode	= 1000103;
										ObjecFukidasiTime[i][o] ++;
										if ( ObjecFukidasiTime[i][o] >= 40 ) {
											DebugCode	= 1000104;
											// Only for an ObjecSyurui 0 object's slot 1 does
											// expiry feed ZyuminSeikaku. ObjecFukidasiIndex % 10
											// picks the column, and the level rises by one when it
											// is at most 4 and the current value has reached
											// CallSeikakuMax; that current value is then zeroed. A
											// level of 5 or more is never raised here.
											if ( ObjecSyurui[i] == 0 && o == 1 ) {
												DebugCode	= 1000105;
												if ( ZyuminSeikakuLevel[HumanZyumin[ObjecHuman[i]]][ObjecFukidasiIndex[i][o] % 10] <= 4 ) {
													DebugCode	= 1000106;
													if ( ZyuminSeikakuNow[HumanZyumin[ObjecHuman[i]]][ObjecFukidasiIndex[i][o] % 10] >= CallSeikakuMax( HumanZyumin[ObjecHuman[i]], ObjecFukidasiIndex[i][o] % 10 ) ) {
														DebugCode	= 1000107;
														ZyuminSeikakuNow[HumanZyumin[ObjecHuman[i]]][ObjecFukidasiIndex[i][o] % 10]		= 0;
														DebugCode	= 1000108;
														ZyuminSeikakuLevel[HumanZyumin[ObjecHuman[i]]][ObjecFukidasiIndex[i][o] % 10] ++;
													}
												}
											}
											ObjecFukidasiTime[i][o]	= 0;
										}
									}
								}

								//-----------------------------------------------------------
								//-----------------------------------------------------------
								//-----------------------------------------------------------


								if ( ObjecSyurui[i] == 0 ) {
									DebugCode	= 1000109;
									// On-screen test in camera space. The object's box must
									// overlap the display horizontally, and vertically it must
									// reach below y 22 rather than 0 and start above DisplayY.
									if ( -CameraX + ObjecX[i] + ObjecWX[i] > 0 &&
												-CameraX + ObjecX[i] < DisplayX &&
												-CameraY + ObjecY[i] + ObjecWY[i] > 22 &&
												-CameraY + ObjecY[i] < DisplayY ) {
										DebugCode	= 1000110;
										//-----------------------------------------------------------
										if ( GakuenFukiTalk[0] > 0 ) {
											DebugCode	= 1000111;
											// GakuenFukiTalk[0] is a bubble budget. It is set to 2
											// when GakuenMode enters stage 1 and to 0 when it
											// enters stage 2, and each bubble here spends one, so
											// at most two appear between those transitions. Only
											// humans with HumanSyurui 0 and HumanStatus 10
											// qualify, and each one on screen gets a Rndm(150)
											// check every frame.
											if ( HumanSyurui[ObjecHuman[i]] == 0 && HumanStatus[ObjecHuman[i]] == 10 ) {
												DebugCode	= 1000112;
												if ( Rndm( 150 ) == 0 ) {
													GakuenFukiTalk[0] --;
													// GakuenMonth[0] is 1 on a calendar day with
													// CalenGyouziPoint 7 (see the calendar loop), which
													// selects bubble 32. Otherwise GameSeason 3 or 1 can
													// give bubble 137 or 138 before falling back to 10.
													if ( GakuenMonth[0] == 0 ) {
														DebugCode	= 1000113;
														if ( GameSeason == 3 && Rndm( 100 ) <= 33 ) {
															CallFuki( 0, 137, 0, 50, i );
														}
														else if ( GameSeason == 1 && Rndm( 100 ) <= 33 ) {
															CallFuki( 0, 138, 0, 50, i );
														}
														else {
															CallFuki( 0, 10, 0, 50, i );
														}
													}
													else {
														DebugCode	= 1000114;
														CallFuki( 0, 32, 0, 50, i );
													}
												}
											}
										}
									}
								}
							}
						}
					}
					DebugCode	= 1000120;

					// The time bar counts down only while the main view has no form, menu or panel
					// and PointerMode is 0 or 2.
					if ( MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0 ) {
						if ( PointerMode == 0 || PointerMode == 2 ) {
							if ( TimeBarTime != 0 && TimeBarTime > 0 ) {
								TimeBarTime --;
							}
						}
					}


					DebugCode	= 10002;

					// RunKey is called only when frameCount is 0; every other value of frameCount
					// skips input handling for that call.
					if ( frameCount == 0 ) {
						RunKey();
					}

					//=====================================
					//=====================================
					//=====================================

					//-------------
					//-------------
					//-------------
					errorFunc_	= 21000;
					// HosokuTime drives a ten-step pointer glide from (HosokuSX, HosokuSY) toward
					// (HosokuGX, HosokuGY), placing the pointer at G + (G − S) × (t − 10) / 10.
					// With S 0 and G 100, t 1 gives 10, t 5 gives 50 and t 10 gives 100.
					// HosokuTime then passes 10 and is reset to 0, which ends the glide.
					if ( HosokuTime >= 1 ) {
						if ( PointerMode == 2 ) {
							// In PointerMode 2 the goal is recomputed each step as the centre of
							// the followed human's object, so the glide ends on a target that may
							// be moving.
							HosokuGX	= ObjecX[HumanObjec[PointerHuman]] / 1 * 1 + ObjecWX[HumanObjec[PointerHuman]] / 2;
							HosokuGY	= ObjecY[HumanObjec[PointerHuman]] / 1 * 1 + ObjecWY[HumanObjec[PointerHuman]] / 2;
						}
						PointerX	= HosokuGX + ( HosokuGX - HosokuSX ) * ( HosokuTime - 10 ) / 10;
						PointerY	= HosokuGY + ( HosokuGY - HosokuSY ) * ( HosokuTime - 10 ) / 10;
						HosokuTime	++;
						if ( HosokuTime > 10 ) {
							HosokuTime	= 0;
						}
						// CameraControl runs after every glide step so the camera tracks the
						// interpolated pointer.
						CameraControl();
					}

					DebugCode	= 10004;
					//=====================================
					//=====================================
					//=====================================
					errorFunc_	= 21100;
					// Pointer-to-tile conversion inverts the isometric placement used for objects,
					// where screen x = 30·(x − y) and screen y = 15·(x + y). That gives tile x ≈
					// (PointerY + PointerX / 2) / 30 and tile y ≈ (PointerY − PointerX / 2) / 30.
					if ( ModeForm == 0 && ModeMenu == 0 ) {
						// Adding MapMaxX * 15 before dividing and subtracting MapMaxX / 2 after
						// keeps the numerator positive near the origin, where integer division
						// would otherwise truncate toward zero. Example: MapMaxX 100, PointerX 0,
						// PointerY 30 gives (1500 + 30 − 15) / 30 − 50 = 50 − 50 = 0.
						PointX	= ( MapMaxX * 15 + ( PointerY + PointerX / 2 ) - 15 ) / 30 - MapMaxX / 2;
						PointY	= ( MapMaxY * 15 + ( PointerY - PointerX / 2 ) + 15 ) / 30 - MapMaxY / 2;

						// The first estimate ignores terrain. When it lies at least two tiles
						// inside the border, it is refined once by adding MapTakasa / 20 * 15 to
						// PointerY, the same height offset subtracted when objects are placed. The
						// border test also keeps that MapTakasa index in range; later uses check
						// the bounds again because the refined tile can fall outside them.
						if ( PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2 ) {
							PointX	= ( MapMaxX * 15 + ( PointerY + MapTakasa[PointX][PointY] / 20 * 15 + PointerX / 2 ) - 15 ) / 30 - MapMaxX / 2;
							PointY	= ( MapMaxY * 15 + ( PointerY + MapTakasa[PointX][PointY] / 20 * 15 - PointerX / 2 ) + 15 ) / 30 - MapMaxY / 2;
						}
						// In PointerMode 0, hover targets are only re-evaluated while PointerTime
						// is above 0.
						if ( PointerMode == 0 ) {
							if ( PointerTime > 0 ) {
								int dh	= 0;
								int ze	= -1;

								// ze holds the MapData value of a building tile (MapIndex 3) under
								// the pointer, or -1. It is used only to drop a hovered human
								// sooner.
								if ( PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2 ) {
									if ( MapIndex[PointX][PointY] == 3 ) {
										ze	= MapData[PointX][PointY];
									}
								}

								int ts	= 0;
								// Hit test against each enabled, visible human with a fixed 16 ×
								// 29 box from the object's top-left corner. When several overlap,
								// the highest index wins because ts is overwritten.
								for ( int i = 0; i < HumanMax; i ++ ) {
									if ( HumanEnabled[i] > 0 && ObjecVisible[HumanObjec[i]] == 1 &&
												PointerX >= ObjecX[HumanObjec[i]] && PointerX <= ObjecX[HumanObjec[i]] + 16 &&
												PointerY >= ObjecY[HumanObjec[i]] && PointerY <= ObjecY[HumanObjec[i]] + 29 ) {
										ts	= i;
										dh	= 1;
									}
								}

								// A hit selects the human only when no glide is running, and
								// PointerBill is cleared so the building highlight gives way to
								// the human.
								if ( dh == 1 && HosokuTime == 0 ) {
									PointerTimeHuman	= 0;
									PointerHuman	= ts;
									PointerBill		= -1;
								}
								else {
									// Without a hit, the selected human is kept until the pointer
									// moves and either 8 frames have passed since the last hit or
									// the pointer is over a building.
									PointerTimeHuman ++;
									if ( PointerZenkaiX != PointerX || PointerZenkaiY != PointerY ) {
										if ( PointerTimeHuman >= 8 || ze >= 0 ) {
											PointerHuman	= -1;
										}
									}
								}

								// A building is highlighted only when no human is selected, taken
								// from the tile under the pointer. During a glide it stays -1.
								if ( PointerHuman == -1 ) {
									PointerBill	= -1;

									if ( PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2 && HosokuTime == 0 ) {
										if ( MapIndex[PointX][PointY] == 3 ) {
											PointerBill	= MapData[PointX][PointY];
										}
									}
								}
							}
							// A selected human who has since been disabled is dropped, whatever
							// PointerTime is.
							if ( PointerHuman >= 0 && HumanEnabled[PointerHuman] == 0 ) {
								PointerHuman	= -1;
							}
						}
						else if ( PointerMode == 2 ) {
							// PointerMode 2 follows PointerHuman. Once any glide has finished, the
							// pointer is pinned to the human's object centre and the camera
							// follows. If that human is disabled, the selection becomes -1 and the
							// next frame's else branch returns PointerMode to 0.
							if ( PointerHuman >= 0 ) {
								if ( HosokuTime == 0 ) {
									if ( HumanEnabled[PointerHuman] == 0 ) {
										PointerHuman	= -1;
									}
									else {
										PointerX	= ObjecX[HumanObjec[PointerHuman]] + ObjecWX[HumanObjec[PointerHuman]] / 2;
										PointerY	= ObjecY[HumanObjec[PointerHuman]] + ObjecWY[HumanObjec[PointerHuman]] / 2;

										CameraControl();
									}
								}
							}
							else {
								PointerMode	= 0;
							}
						}
						// Keeping this frame's pointer lets the next frame tell whether it moved,
						// which the hover-drop rule depends on.
						PointerZenkaiX = PointerX;
						PointerZenkaiY = PointerY;
					}

					DebugCode	= 10006;

					//=====================================
					//=====================================
					//=====================================
					errorFunc_	= 21300;
					// The simulation runs only when MainMode, ModeForm, ModeMenu and PanelMode are
					// all 0, PointerMode is 0 or 2, and EventMax is 0. While EventMax is above 0,
					// the clock, meets and construction all stand still.
					if ( MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0 ) {

						if ( PointerMode == 0 || PointerMode == 2 ) {
							if ( EventMax == 0 ) {
								//-----------------
								//-----------------
								DebugCode	= 1002;

								errorFunc_	= 21400;
								// One-shot: EventCall[12] is never cleared in this method. Setting
								// EventYearCall[13] here also stops the calendar point 11 entry
								// from adding event 10 again in the same year.
								if ( EventCall[12] == 0 ) {
									EventCall[12] = 1;
									EventYearCall[13]	= 1;
									SoundPlay( 0, -1 );
									AddEvent( 10, 0, 0 );
								}

								errorFunc_	= 21410;
								// KenkyuNow counts only while above 0. When it reaches KenkyuMax
								// it returns to 0 and event 5 is queued.
								if ( KenkyuNow > 0 ) {
									KenkyuNow ++;
									if ( KenkyuNow >= KenkyuMax ) {
										KenkyuNow	= 0;
										AddEvent( 5, 0, 0 );
									}
								}


								//-
								int dk			= 0;
								// dk requests a day rollover and dj a month rollover later in this
								// frame. gf is how far GakuenDayTimeNow advances this frame and is
								// chosen by the current stage.
								int dj			= 0;
								int gf			= 0;
								// In stage 0 on seasons below 10, gf shrinks as the day goes on.
								// With GakuenDayTimeMax 24000 it is 240 up to 5000, 100 up to
								// 6000, 80 up to 7000, then 40. In stage 0 on seasons of 10 or
								// more, gf stays 0 here unless the season override further down
								// sets it.
								if ( GakuenMode == 0 && GakuenSeason < 10 ) {
									if ( GakuenDayTimeNow <= GakuenDayTimeMax * 50 / 240 ) {
										gf	= 240;
									}
									else if ( GakuenDayTimeNow <= GakuenDayTimeMax * 60 / 240 ) {
										gf	= 100;
									}
									else if ( GakuenDayTimeNow <= GakuenDayTimeMax * 70 / 240 ) {
										gf	= 80;
									}
									else {
										gf	= 40;
									}

									// From GakuenTeacherTime[0] on, this runs every frame until
									// GakuenMode leaves 0. Each teacher (HumanSyurui 1) with no
									// home gets the first empty slot of the first enabled bill
									// whose KentikuPoint is 11, scanning bills in order and then
									// slots. Housed teachers are skipped, so repeated runs only
									// place newly homeless ones. With no free slot a teacher stays
									// at -1.
									if ( GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTeacherTime[0] / 240 ) {
										//-----------------
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 1 && HumanHome[i] == -1 ) {
												int re0	= -1;
												int re1	= -1;
												for ( int o = 0; o < BillMax; o ++ ) {
													if ( BillEnabled[o] > 0 && KentikuPoint[BillKentiku[o]] == 11 ) {
														for ( int u = 0; u < BillInMax[o]; u ++ ) {
															if ( BillHuman[o][u] == -1 ) {
																re0	= o;
																re1	= u;
																break;
															}
														}
													}
													// Stops the bill scan at the first bill that yielded
													// a free slot.
													if ( re0 >= 0 && re1 >= 0 ) {
														break;
													}
												}
												if ( re0 >= 0 && re1 >= 0 ) {
													HumanHome[i]		= (short)re0;
													BillHuman[re0][re1]	= (short)i;
												}
											}
										}
										//-----------------
										SoundPlay( 0, -1 );
										if ( GakuenSeason < 10 ) {
											GakuenTeacherMode	= 1;
										}
										else {
											GakuenTeacherMode	= 2;
										}
									}

									// At GakuenTime[0] the day enters stage 1. The report display
									// is cleared, the time bar is shown for 60 frames, and
									// GakuenFukiTalk[0] = 2 opens the bubble budget used near the
									// top of this method.
									if ( GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[0] / 240 ) {
										//-----------------
										ReportTime		= 0;
										TimeBarTime		= 60;
										TimeBarString	= LT("登校開始");
										GakuenFukiTalk[0]	= 2;
										GakuenMode		= 1;
									}
								}
								//-
								if ( GakuenMode == 1 ) {
									// Stage 1 advances by only 3 per frame until GakuenTime[1].
									gf	= 3;
									if ( GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[1] / 240 ) {
										//-----------------
										TimeBarTime		= 60;
										int dl	= 0;
										var dm	= new int[HumanMax];
										int dn	= 0;
										var dp	= new int[HumanMax];
										for ( int i = 0; i < HumanMax; i ++ ) {
											// Students with HumanSisterDay, HumanData[i][1] and
											// HumanStatus all 0 are sorted. They go into dm when
											// no enabled bill carries their HumanClass and into dp
											// when one does; dl and dn are the list lengths. Both
											// lists stay empty in seasons of 10 or more.
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && HumanSisterDay[i] == 0 && HumanData[i][1] == 0 && HumanStatus[i] == 0 ) {
												int re	= 0;
												for ( int o = 0; o < BillMax; o ++ ) {
													if ( HumanClass[i] == BillClass[o] && BillEnabled[o] > 0 ) {
														re	= 1;
														break;
													}
												}

												if ( GakuenSeason < 10 ) {
													if ( re == 0 ) {
														dm[dl++]	= i;
													}
													else {
														dp[dn++]	= i;
													}
												}
											}
										}
										// EventYearCall[18] counts how often dm was non-empty this
										// year. The first time queues event 13/0 for a random dm
										// student, the second time event 7/1, and later times only
										// post the message.
										if ( dl > 0 ) {
											EventYearCall[18] ++;
											if ( EventYearCall[18] == 1 ) {
												AddEvent( 13, 0, dm[Rndm( dl )] );
											}
											else if ( EventYearCall[18] == 2 ) {
												AddEvent( 7, 1, 0 );
											}
											AddMessage( 1, 0, LT("教室が不足しています") );
										}

										// One random student from dp, who has a bill for their
										// class but is still at HumanStatus 0, is passed to event
										// 13/2 and named through JClass.
										if ( dn > 0 ) {
											int po	= dp[Rndm( dn )];
											AddEvent( 13, 2, po );
											AddMessage( 1, 0, LT("<0>に通えない生徒がいます", JClass( HumanClass[po] ) ) );
										}

										//-
										dl	= 0;
										// The lists are rebuilt for teachers at HumanStatus 0,
										// this time split on whether HumanHome is set.
										dm	= new int[HumanMax];
										dn	= 0;
										dp	= new int[HumanMax];
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 1 && HumanStatus[i] == 0 ) {
												int re	= 0;
												if ( HumanHome[i] >= 0 ) {
													re	= 1;
												}

												if ( GakuenSeason < 10 ) {
													if ( re == 0 ) {
														dm[dl++]	= i;
													}
													else {
														dp[dn++]	= i;
													}
												}
											}
										}
										// Homeless teachers trigger event 13/3 once per year
										// through EventYearCall[20], plus a message each time.
										// Event 13/4 is considered only when no such teacher lacks
										// a home, which also makes HumanHome[pq] a valid bill
										// index for the building name.
										if ( dl > 0 ) {
											if ( EventYearCall[20] == 0 ) {
												EventYearCall[20]	= 1;
												AddEvent( 13, 3, dm[Rndm( dl )] );
											}

											AddMessage( 1, 0, LT("職員室が不足しています") );
										}
										else if ( dn > 0 ) {
											int pq	= dp[Rndm( dn )];
											AddEvent( 13, 4, pq );
											AddMessage( 1, 0, LT("<0>に行けない教員がいます", KentikuName[BillKentiku[HumanHome[pq]]] ) );
										}

										//-
										if ( GakuenSeason < 10 ) {
											SoundPlay( 1, 7, 1 );
										}
										// GakuenMonth[0] is 1 on a test day marked by the calendar
										// loop, which selects the alternative time bar text. In
										// seasons of 10 or more neither branch runs and the
										// previous text stays.
										if ( GakuenMonth[0] == 1 ) {
											TimeBarString	= LT("試験開始");
										}
										else if ( GakuenSeason < 10 ) {
											TimeBarString	= LT("授業開始");
										}
										// Entering stage 2 closes the bubble budget and sets
										// GakuenTeacherMode to 2.
										GakuenFukiTalk[0]	= 0;
										GakuenTeacherMode	= 2;
										GakuenMode			= 2;
									}
								}
								//-
								if ( GakuenMode == 2 ) {
									// Stage 2 advances by 18 per frame until GakuenTime[2].
									gf	= 18;
									if ( GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[2] / 240 ) {
										//-----------------
										int eh;
										// eh is the month 1..12 from TimeDay at four steps per
										// month; TimeDay % 4 + 1 below is the step 1..4 within the
										// month.
										eh	= TimeDay / 4 % 12 + 1;

										// Stage 3 happens only on step 4 of any month, or on step
										// 3 or 4 of months 7, 12 and 3. Example: TimeDay 26 gives
										// eh 7 and step 3, so it qualifies. TimeDay 25 gives step
										// 2 and takes the else branch, where dk = 1 rolls the day
										// over this frame without stages 3 and 4.
										if ( ( TimeDay % 4 + 1 >= 4 || eh == 7 && TimeDay % 4 + 1 >= 3 || eh == 12 && TimeDay % 4 + 1 >= 3 || eh == 3 && TimeDay % 4 + 1 >= 3 ) ) {
											TListMax	= 0;
											// TList gathers every occupant of enabled, finished
											// bills (BillKouzi 0) of KentikuMode 1 with
											// BillDayTeacher at most 1. One random occupant goes
											// to event 13/5.
											for ( int i = 0; i < BillMax; i ++ ) {
												if ( BillEnabled[i] > 0 && BillDayTeacher[i] <= 1 && BillKouzi[i] == 0 && KentikuMode[BillKentiku[i]] == 1 ) {
													for ( int o = 0; o < BillInMax[i]; o ++ ) {
														if ( BillHuman[i][o] >= 0 ) {
															TList[TListMax++]	= BillHuman[i][o];
														}
													}
												}
											}
											if ( TListMax > 0 ) {
												AddEvent( 13, 5, TList[Rndm( TListMax )] );
											}
											if ( GakuenSeason < 10 ) {
												SoundBGM	= 6;
												SoundPlay( 0, SoundBGM );
												SoundPlay( 1, 7, 1 );
											}

											TimeBarTime		= 60;
											TimeBarString	= LT("下校時刻です");
											GakuenFukiTalk[1]	= 1;
											GakuenMode		= 3;
											GakuenTeacherMode	= 3;

											// HelpTalk[1] limits event 6/1 to one occurrence;
											// nothing in this method clears it.
											int pw			= 1;
											if ( HelpTalk[pw] == 0 ) {
												HelpTalk[pw]	= 1;
												AddEvent( 6, pw, 0 );
											}

											// Study locks are released. Humans in HumanMode 1
											// holding a HumanNarabuLock at queue index 2 or later
											// lose their bill and return to mode 0.
											for ( int i = 0; i < HumanMax; i ++ ) {
												if ( HumanEnabled[i] > 0 ) {
													if ( HumanMode[i] == 2 && HumanStudyLock[i] == 1 ) {
														HumanStudyLock[i]	= 0;
													}
													else if ( HumanMode[i] == 1 && HumanNarabuLock[i] == 1 && HumanNarabuIndex[i] >= 2 ) {
														HumanBill[i]	= -1;
														HumanMode[i]	= 0;
													}
												}
											}
											dk	= 0;
										}
										else {
											dk	= 1;
										}

										// Event 2 fires once per month. GakuenMonth[0] becomes 3,
										// which stops both clauses from matching until the month
										// rollover zeroes it. It fires when GakuenMonth[0] is 2,
										// or when it is positive and not 3 on a stage-3 day, and
										// it zeroes HumanMonthAction[i][0] for everyone.
										if ( GakuenMonth[0] == 2 || GakuenMonth[0] > 0 && GakuenMonth[0] != 3 && dk == 0 ) {
											GakuenMonth[0]	= 3;
											AddEvent( 2, GakuenSeason, 0 );
											for ( int i = 0; i < HumanMax; i ++ ) {
												if ( HumanEnabled[i] > 0 ) {
													HumanMonthAction[i][0]	= 0;
												}
											}
										}
									}
								}

								//-
								if ( GakuenMode == 3 ) {
									// dd counts humans whose HumanStatus lies in 1..59. When none
									// remain, stage 4 starts at once.
									int dd	= 0;
									for ( int i = 0; i < HumanMax; i ++ ) {
										if ( HumanEnabled[i] > 0 && HumanStatus[i] > 0 && HumanStatus[i] < 60 ) {
											dd	++;
										}
									}

									// From 210/240 of the day the time bar is renewed for 80
									// frames on every frame, with dd passed to LT.
									if ( GakuenDayTimeNow >= GakuenDayTimeMax * 210 / 240 ) {
										TimeBarTime		= 80;
										TimeBarString	= LT("", (long)dd);
									}

									if ( dd == 0 ) {
										//-----------------
										TimeBarTime			= 0;
										GakuenTeacherMode	= 4;
										GakuenMode			= 4;
									}

									// From 235/240 stragglers are sent home. Those with
									// HumanRoadCancel above 0 go at once; the others go once their
									// HumanX and HumanY have stayed the same across 100 checks.
									// HumanAyasiTime only grows here.
									if ( GakuenDayTimeNow >= GakuenDayTimeMax * 235 / 240 ) {
										//-----------------
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanStatus[i] > 0 && HumanStatus[i] < 60 ) {
												if ( HumanRoadCancel[i] > 0 ) {
													BackToHome( i );
												}
												else {
													if ( HumanZenkaiX[i] == HumanX[i] && HumanZenkaiY[i] == HumanY[i] ) {
														HumanAyasiTime[i] ++;
														if ( HumanAyasiTime[i] >= 100 ) {
															BackToHome( i );
														}
													}
													HumanZenkaiX[i]	= HumanX[i];
													HumanZenkaiY[i]	= HumanY[i];
												}
											}
										}
									}
									else if ( dd == 0 ) {
										// Before 235/240, stage 3 advances by 12, or by 20 once dd
										// is 0.
										gf	= 20;
									}
									else {
										gf	= 12;
									}

								}
								//-
								if ( GakuenMode == 4 ) {
									// Stage 4 speeds up toward day's end: 60 up to 210/240, 90 up
									// to 220/240, then 120.
									if ( GakuenDayTimeNow <= GakuenDayTimeMax * 210 / 240 ) {
										gf	= 60;
									}
									else if ( GakuenDayTimeNow <= GakuenDayTimeMax * 220 / 240 ) {
										gf	= 90;
									}
									else {
										gf	= 120;
									}
								}

								//-
								if ( GakuenDayTimeNow >= GakuenDayTimeMax ) {
									//-----------------
									dk	= 1;
								}
								// Day rollover. TimeDay advances and autoSave_ is raised.
								// EventCall[52], [53], [58] and [59] count days for later checks;
								// for example, the news step needs [58] of at least 40 for its
								// teacher candidate.
								if ( dk == 1 ) {
									//-----------------
									java.lang.JSystem.Gc();
									autoSave_	= true;
									TimeDay ++;
									EventCall[52]	= EventCall[52] + 1;
									EventCall[53]	= EventCall[53] + 1;
									EventCall[58]	= EventCall[58] + 1;
									EventCall[59]	= EventCall[59] + 1;
									// GakuenSeason is rebuilt from GyouziDay ranges in a fixed
									// order. The first TimeNittei match wins, so seasons 11, 12
									// and 10 take priority over 0 and 1, and a day matching none
									// becomes 2.
									if ( TimeNittei( TimeDay ,GyouziDay[GyouziPointIndex[2]], GyouziDay[GyouziPointIndex[5]] ) == 1 ) {
										GakuenSeason = 11;
									}
									else if ( TimeNittei( TimeDay ,GyouziDay[GyouziPointIndex[3]], GyouziDay[GyouziPointIndex[6]]	) == 1 ) {
										GakuenSeason = 12;
									}
									else if ( TimeNittei( TimeDay ,GyouziDay[GyouziPointIndex[1]], GyouziDay[GyouziPointIndex[4]]	) == 1 ) {
										GakuenSeason = 10;
									}
									else if ( TimeNittei( TimeDay, 12, GyouziDay[GyouziPointIndex[5]]	) == 1 ) {
										GakuenSeason = 0;
									}
									else if ( TimeNittei( TimeDay ,GyouziDay[GyouziPointIndex[5]], GyouziDay[GyouziPointIndex[6]]	) == 1 ) {
										GakuenSeason = 1;
									}
									else {
										GakuenSeason = 2;
									}
									// The first step of each month starts the day at 0; other days
									// start at 70/240, which is 7000 with GakuenDayTimeMax 24000.
									if ( TimeDay % 4 + 1 == 1 ) {
										GakuenDayTimeNow	= 0;
									}
									else {
										GakuenDayTimeNow	= GakuenDayTimeMax * 70 / 240;
									}

									// Clearing EventDayCall reopens every once-per-day block
									// below; column 2 of SyusiList is cleared alongside it.
									for ( int i = 0; i < EventDayCall.Length; i ++ ) {
										EventDayCall[i]	= 0;
									}

									for ( int i = 0; i < SyusiList.Length; i ++ ) {
										SyusiList[i][0][2]	= 0;
										SyusiList[i][1][2]	= 0;
									}

									for ( int i = 0; i < HumanMax; i ++ ) {
										if ( HumanEnabled[i] > 0 ) {
											if ( HumanSyurui[i] == 0 ) {
												HumanZenkaiDreamDay[i] ++;
												// HumanZenkaiDreamDay counts days for each student
												// and saturates at 100.
												if ( HumanZenkaiDreamDay[i] >= 100 ) {
													HumanZenkaiDreamDay[i]	= 100;
												}
											}

											for ( int o = 0; o < HumanDayAction[i].Length; o ++ ) {
												HumanDayAction[i][o]	= 0;
											}
										}
									}

									// KentikuMode 1 bills with no path yet (BillGoBack -1) get one
									// from SerchRoad toward the GakuenBillKoumon bill.
									for ( int i = 0; i < BillMax; i ++ ) {
										if ( BillEnabled[i] == 1 && KentikuMode[BillKentiku[i]] == 1 && BillGoBack[i] == -1 ) {
											BillGoBack[i]	= (short)SerchRoad( 0, BillPointX[i], BillPointY[i], BillPointX[GakuenBillKoumon], BillPointY[GakuenBillKoumon], 0, 0 );
										}
									}

									// The month rolls over on the day whose step is 1, in the same
									// frame as that day's rollover.
									if ( TimeDay % 4 + 1 == 1 ) {
										//-----------------
										dj	= 1;
									}
								}
								//-
								if ( dj == 1 ) {
									//-----------------
									SeadonChange();

									// Month rollover clears SyusiList column 1, GakuenMonth,
									// EventMonthCall and the per-month bill counters, and sets
									// every human's HumanStatus back to 0.
									for ( int i = 0; i < SyusiList.Length; i ++ ) {
										SyusiList[i][0][1]	= 0;
										SyusiList[i][1][1]	= 0;
									}
									for ( int i = 0; i < BillMax; i ++ ) {
										if ( BillEnabled[i] == 1 ) {
											BillRaikyaku[i]		= 0;
										}
									}
									for ( int i = 0; i < GakuenMonth.Length; i ++ ) {
										GakuenMonth[i]	= 0;
									}
									for ( int i = 0; i < EventMonthCall.Length; i ++ ) {
										EventMonthCall[i]	= 0;
									}

									for ( int i = 0; i < BillMax; i ++ ) {
										if ( BillEnabled[i] == 1 ) {
											BillDayTeacher[i]	= 0;
										}
									}

									for ( int i = 0; i < HumanMax; i ++ ) {
										if ( HumanEnabled[i] > 0 ) {
											HumanStatus[i]			= 0;

											if ( HumanSyurui[i] == 0 ) {
												// Each student's four ZyuminSeikakuNow values drop
												// by Rndm(3) and are floored at 0. Each of the five
												// ZyuminKamokuNow values drops by Rndm(2) when
												// Rndm(6) is 0. The floor of 5 is applied every
												// month even without a drop, so a value below 5 is
												// raised to 5.
												for ( int o = 0; o < 4; o ++ ) {
													ZyuminSeikakuNow[HumanZyumin[i]][o]	-= (short)Rndm( 3 );
													if ( ZyuminSeikakuNow[HumanZyumin[i]][o] < 0 ) {
														ZyuminSeikakuNow[HumanZyumin[i]][o]	= 0;
													}
												}
												for ( int o = 0; o < 5; o ++ ) {
													if ( Rndm( 6 ) == 0 ) {
														ZyuminKamokuNow[HumanZyumin[i]][o]	-= (short)Rndm( 2 );
													}
													if ( ZyuminKamokuNow[HumanZyumin[i]][o] < 5 ) {
														ZyuminKamokuNow[HumanZyumin[i]][o]	= 5;
													}
												}
											}
										}
									}

									// GakuenMode and GakuenTeacherMode are set back to 0 only
									// here, inside the month rollover.
									GakuenMode			= 0;
									GakuenTeacherMode	= 0;

									// On the first step of month 1, every enabled human draws a
									// new HumanRndm100 from Rndm(100).
									if ( TimeDay / 4 % 12 + 1 == 1 && TimeDay % 4 + 1 == 1 ) {
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 ) {
												HumanRndm100[i]	= Rndm( 100 );
											}
										}
									}


									// From year 4 on, the month 2 rollover posts a notice.
									if ( TimeDay / 48 + 1 >= 4 && TimeDay / 4 % 12 + 1 == 2 ) {
										AddMessage( 0,0, LT("来月は就職進学試験です") );
									}

									//-
									if ( TimeDay / 4 % 12 + 1 == 4 && TimeDay % 4 + 1 == 1 ) {
										// Year rollover runs on the first step of month 4.
										// SchoolKakoNinki sums SchoolNinki[i % 4][i / 4] for i
										// 0..7, which covers rows 0..3 of columns 0 and 1.
										SchoolKakoNinki	= 0;
										for ( int i = 0; i < 8; i ++ ) {
											SchoolKakoNinki	+= SchoolNinki[i % 4][i / 4];
										}

										// Clearing EventYearCall reopens every yearly guard, such
										// as exam-day messages, term notices and the classroom
										// shortage events.
										for ( int i = 0; i < EventYearCall.Length; i ++ ) {
											EventYearCall[i]	= 0;
										}
										// Zyumin at ZyuminEnabled 4 with a positive ZyuminNextYear
										// count down once per year and switch to ZyuminEnabled 2
										// when the count reaches 0.
										for ( int i = 0; i < ZyuminMax; i ++ ) {
											if ( ZyuminEnabled[i] == 4 && ZyuminNextYear[i] > 0 ) {
												ZyuminNextYear[i] --;
												if ( ZyuminNextYear[i] == 0 ) {
													ZyuminEnabled[i]	= 2;
												}
											}
										}

										for ( int i = 0; i < SyusiList.Length; i ++ ) {
											SyusiList[i][0][0]	= 0;
											SyusiList[i][1][0]	= 0;
										}

										Print( "進級処理開始" );

										//---1　人間リストと進級結果
										var jis	= new int[HumanMax];

										// jis is set to 1 for every enabled student before the
										// graduation pass deletes anyone.
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 ) {
												jis[i]	= 1;
											}
										}

										// Students in grade 2 (HumanClass / 10 == 2) are deleted
										// before the others move up, so after promotion grade 2
										// holds only those promoted from grade 1.
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && jis[i] == 1 && HumanClass[i] / 10 == 2 ) {
												Print( ZyuminName[HumanZyumin[i]] + "さん卒業" );
												DelHuman( i );
											}
										}

										//---3　クラス内人間を削除
										for ( int i = 0; i < HumanMax; i ++ ) {
											// Students who stay (grades 0 and 1) are removed from
											// their bill's slots and lose HumanHome, so promotion
											// starts from empty rooms.
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && HumanClass[i] / 10 < 2 ) {
												if ( HumanHome[i] >= 0 ) {
													for ( int o = 0; o < BillInMax[HumanHome[i]]; o ++ ) {
														if ( BillHuman[HumanHome[i]][o] == i ) {
															BillHuman[HumanHome[i]][o]	= -1;
														}
													}
												}
												HumanHome[i]	= -1;
											}
										}

										//---4　進級1
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && HumanClass[i] / 10 < 2 ) {
												if ( jis[i] == 1 ) {
													Print( ZyuminName[HumanZyumin[i]] + "さん進級 " + JClass( HumanClass[i] ) + "から" );
													// Promotion adds 10 and keeps the room digit: class
													// 3 becomes 13 and class 13 becomes 23. SyozokuHuman
													// then tries to place the student under the new
													// class.
													HumanClass[i]	+= 10;
													SyozokuHuman( i, HumanClass[i] );
													Print( ZyuminName[HumanZyumin[i]] + "さん進級 " + JClass( HumanClass[i] ) + "へ" );
												}
												else {
													HumanClass[i]	= (sbyte)( ( HumanClass[i] / 10 ) * 10 );
												}
											}
										}
										//---5　進級(クラスレス)2
										for ( int i = 0; i < HumanMax; i ++ ) {
											// Anyone still homeless is tried once more with the
											// room digit dropped (class 13 becomes 10). A student
											// still unplaced after that is sent away with
											// BackToHome.
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && jis[i] == 1 ) {
												if ( HumanHome[i] == -1 ) {
													Print( ZyuminName[HumanZyumin[i]] + "さん再所属" );
													SyozokuHuman( i, ( HumanClass[i] / 10 ) * 10 );
												}
												if ( HumanHome[i] == -1 ) {
													BackToHome( i );
												}
											}
										}

										//-
										if ( SchoolSeitoMax[2] < SchoolSeitoMax[1] ) {
											// Each grade's SchoolSeitoMax becomes a floor for the
											// next grade. [2] is raised to [1] before [1] is
											// raised to [0], so each comparison uses pre-promotion
											// values. Example: [0] 5, [1] 3, [2] 4 ends with [2] 4
											// and [1] 5.
											SchoolSeitoMax[2]	= SchoolSeitoMax[1];
										}
										if ( SchoolSeitoMax[1] < SchoolSeitoMax[0] ) {
											SchoolSeitoMax[1]	= SchoolSeitoMax[0];
										}

										for ( int i = 0; i < BillMax; i ++ ) {
											if ( BillEnabled[i] == 1 ) {
												BillPlantNedan[i]	= 0;
												BillPlantTime[i]	= 0;


												// Paths to GakuenBillKoumon are recomputed for every
												// enabled bill except KentikuMode 5 and the
												// GakuenBillKoumon bill itself, not just those still
												// at -1.
												if ( KentikuMode[BillKentiku[i]] != 5 && GakuenBillKoumon != i ) {
													BillGoBack[i]			= (short)SerchRoad( 0, BillPointX[i], BillPointY[i], BillPointX[GakuenBillKoumon], BillPointY[GakuenBillKoumon], 0, 0 );
												}
											}
										}

										//-
										if ( TimeDay / 48 + 1 == GameEndYear && EventCall[63] == 0 ) {
											// In the year equal to GameEndYear, event 12/6 fires
											// once through EventCall[63]. From the next year on,
											// event 15 fires once and GameClear becomes 1.
											EventCall[63]	= 1;
											AddEvent( 12, 6, 0 );
										}
										if ( TimeDay / 48 + 1 >= GameEndYear + 1 && GameClear == 0 ) {
											AddEvent( 15, 0, 0 );
											GameClear	= 1;
										}
									}

									// Monthly bill counters: BillInNow resets for every enabled
									// bill, and BillWaitMax resets for all but KentikuMode 6.
									for ( int i = 0; i < BillMax; i ++ ) {
										if ( BillEnabled[i] == 1 ) {
											BillInNow[i]	= 0;
											if ( KentikuMode[BillKentiku[i]] != 6 ) {
												BillWaitMax[i]	= 0;
											}
										}
									}

									//----
									for ( int i = 0; i < HumanMax; i ++ ) {
										// HumanByte entries 0..3 and all of HumanMonthAction are
										// cleared for every enabled human.
										if ( HumanEnabled[i] > 0 ) {
											for ( int o = 0; o < 4; o ++ ) {
												HumanByte[i][o]	= 0;
											}

											for ( int o = 0; o < HumanMonthAction[i].Length; o ++ ) {
												HumanMonthAction[i][o]	= 0;
											}
										}
									}
								}
								DebugCode	= 101;
								// While GameClear is 1, slot 11 of apdat_.sysSave_.ints is set to
								// 1 on every simulated frame.
								if ( GameClear == 1 ) {
									apdat_.sysSave_.ints[11] = 1;
								}

								//-
								if ( GakuenSeason == 11 ) {
									// Seasons 10 to 15 replace gf with a fixed share of the day
									// and hide the time bar, whatever the stage. Season 11 passes
									// a day in about 24 frames and the others in about 48.
									gf	= GakuenDayTimeMax * 1 / 24;
									TimeBarTime		= 0;
								}
								else if ( GakuenSeason == 12 ) {
									gf	= GakuenDayTimeMax * 1 / 48;
									TimeBarTime		= 0;
								}
								else if ( GakuenSeason == 10 ) {
									gf	= GakuenDayTimeMax * 1 / 48;
									TimeBarTime		= 0;
								}
								else if ( GakuenSeason == 13 ) {
									gf	= GakuenDayTimeMax * 1 / 48;
									TimeBarTime		= 0;
								}
								else if ( GakuenSeason == 14 ) {
									gf	= GakuenDayTimeMax * 1 / 48;
									TimeBarTime		= 0;
								}
								else if ( GakuenSeason == 15 ) {
									gf	= GakuenDayTimeMax * 1 / 48;
									TimeBarTime		= 0;
								}
								// The clock moves only here, after the stage logic, so the
								// threshold tests above saw the value left by the previous frame.
								GakuenDayTimeNow	+= gf;

								// Once a day at GakuenTime[0], EventCall[1] counts days since the
								// last transfer event. The check proceeds when the count reaches
								// 11, or from 8 on when Rndm(2) is 0, or always while EventCall[8]
								// is 0.
								if ( GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[0] / 240 && EventDayCall[1] == 0 ) {
									EventDayCall[1]	= 1;
									EventCall[1]	= EventCall[1] + 1;
									if ( EventCall[1] >= 8 && Rndm( 2 ) == 0 || EventCall[1] >= 11 || EventCall[8] == 0 ) {
										// It then needs a season below 10 outside months 3 and 4,
										// or, while EventCall[8] is 0, a season below 10 with
										// TimeDay at least 15.
										if ( ( GakuenSeason < 10 && ( TimeDay / 4 % 12 + 1 <= 2 || TimeDay / 4 % 12 + 1 >= 5 ) ) || ( EventCall[8] == 0 && GakuenSeason < 10 && TimeDay >= 15 ) ) {
											//-----------------
											int ej	= 0;
											int sj	= 0;
											int wj	= 0;
											int lf	= 0;
											// lf counts specialties with points and wj sums
											// KadaiLevelNow over entries at KadaiEnabled 2 or
											// more. sj sums the eight SchoolNinki entries, and ld
											// counts enabled KentikuMode 2 or 3 entries whose
											// KaishaPListMax is above 0.
											for ( int i = 0; i < SenmonMax; i ++ ) {
												if ( SenmonPointList[i] > 0 ) {
													lf	++;
												}
											}

											for ( int i = 0; i < KadaiMax; i ++ ) {
												if ( KadaiEnabled[i] >= 2 ) {
													wj	+= KadaiLevelNow[i];
												}
											}

											for ( int i = 0; i < 8; i ++ ) {
												sj	+= SchoolNinki[i % 4][i / 4];
											}

											int ld	= 0;
											for ( int i = 0; i < KentikuMax; i ++ ) {
												if ( KentikuEnabled[i] > 0 ) {
													if ( KentikuMode[i] == 2 || KentikuMode[i] == 3 ) {
														if ( KaishaPListMax[KentikuPoint[i]] > 0 ) {
															ld	++;
														}
													}
												}
											}


											// ej starts at 2 plus SchoolSeitoMax[0]. It gains one
											// per sj threshold (200, 400, 800, 1000, 1500), one
											// per lf threshold (1, 2, 4, 6) and one per wj
											// threshold (20, 40), plus 3 each from TimeDay 61 and
											// 109. Example: SchoolSeitoMax[0] 3, sj 450, lf 2, wj
											// 0 and TimeDay 70 give 2 + 3 + 2 + 2 + 0 + 3 = 12.
											ej	= 2;
											ej += SchoolSeitoMax[0];

											if ( sj >= 200 ) {
												ej ++;
											}
											if ( sj >= 400 ) {
												ej ++;
											}
											if ( sj >= 800 ) {
												ej ++;
											}
											if ( sj >= 1000 ) {
												ej ++;
											}
											if ( sj >= 1500 ) {
												ej ++;
											}

											if ( lf >= 1 ) {
												ej ++;
											}
											if ( lf >= 2 ) {
												ej ++;
											}
											if ( lf >= 4 ) {
												ej ++;
											}
											if ( lf >= 6 ) {
												ej ++;
											}

											if ( wj >= 20 ) {
												ej ++;
											}
											if ( wj >= 40 ) {
												ej ++;
											}

											if ( TimeDay >= 61 ) {
												ej	+= 3;
											}
											if ( TimeDay >= 109 ) {
												ej	+= 3;
											}

											// ld caps ej at 5 when ld is at most 5 and at 10 when
											// it is at most 10; above that there is no cap. The
											// example above with ld 4 becomes 5.
											if ( ld <= 5 ) {
												if ( ej >= 5 ) {
													ej	= 5;
												}
											}
											else if ( ld <= 10 ) {
												if ( ej >= 10 ) {
													ej	= 10;
												}
											}

											// SchoolHumanMax[1] applies a second cap. A value of 0
											// forces ej to 0, 1 caps it at 5, and 2 caps it at 7.
											// A value of 3 caps it at 7 only when SchoolStar is at
											// least 3. EventCall[61] records that a 7 cap actually
											// cut ej, which news item 59 checks.
											EventCall[61]	= 0;
											if ( SchoolHumanMax[1] <= 0 ) {
												ej	= 0;
											}
											else if ( SchoolHumanMax[1] <= 1 ) {
												if ( ej > 5 ) {
													ej	= 5;
												}
											}
											else if ( SchoolHumanMax[1] <= 2 ) {
												if ( ej > 7 ) {
													ej		= 7;

													EventCall[61]	= 1;
												}
											}
											else if ( SchoolStar >= 3 ) {
												if ( SchoolHumanMax[1] <= 3 ) {
													if ( ej > 7 ) {
														ej	= 7;

														EventCall[61]	= 1;
													}
												}
											}

											Print( "転校生ﾁｪｯｸ 希望者" + ej + "人/" + SchoolHumanMax[0] + "人" );

											// A transfer happens only when ej exceeds
											// SchoolHumanMax[0]. Grades 0, 1 and 2 are tried in
											// order. The first whose headcount is below both
											// SchoolSeitoMax[i] and SchoolGakunenMax * 4 gets
											// event 3, EventCall[1] restarts at 0, and the loop
											// stops. If no grade qualifies, EventCall[1] keeps
											// counting.
											if ( ej > SchoolHumanMax[0] ) {
												//---1　生徒達
												for ( int i = 0; i < 3; i ++ ) {
													TListMax	= 0;
													for ( int o = 0; o < HumanMax; o ++ ) {
														if ( HumanEnabled[o] > 0 && HumanSyurui[o] == 0 && HumanClass[o] / 10 == i ) {
															TListMax	++;
														}
													}
													if ( TListMax < SchoolSeitoMax[i] ) {
														if ( TListMax < SchoolGakunenMax * 4 ) {
															EventCall[1]	= 0;
															AddEvent( 3, i, 0 );
															break;
														}
													}
												}
											}
										}
									}

									// Still at GakuenTime[0], each student with room digit 0 is
									// offered a room through SyozokuHuman. The message is posted
									// only when that set a room digit and a HumanHome.
									for ( int i = 0; i < HumanMax; i ++ ) {
										if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && HumanClass[i] % 10 == 0 ) {
											SyozokuHuman( i, HumanClass[i] );
											if ( HumanClass[i] % 10 != 0 ) {
												if ( HumanHome[i] >= 0 ) {
													AddMessage( 0, 0, LT("<0>が<1>に所属", Seibetu( HumanZyumin[i], ZyuminName[HumanZyumin[i]] ) + "\t" + JClass( HumanClass[i] ) ) );
												}
											}
										}
									}
								}

								//-
								if ( GakuenDayTimeNow >= GakuenDayTimeMax * 128 / 240 && EventDayCall[6] == 0 ) {
									// Once a day at 128/240, EventCall[57] counts days toward an
									// offer event: 14 with Shikin at or above 200000, 10 below.
									// After a check it is set to minus Rndm(6), which lengthens
									// the next wait by that amount.
									EventDayCall[6]	= 1;
									EventCall[57]	= EventCall[57] + 1;
									if ( Shikin >= 200000L && EventCall[57] >= 14 || Shikin < 200000L && EventCall[57] >= 10 ) {
										EventCall[57]	= -Rndm( 6 );
										int dz	= -1;
										int df	= -1;
										TListMax	= 0;
										// An offer qualifies at OfferEnabled 2 or more when it
										// needs no building (OfferKentikuPoint 0) or
										// KaishaPListMax for its point reaches OfferKentikuUse. A
										// random offer and a random student with CallSotugyoTime
										// at least 12 are paired into event 20. If either list is
										// empty nothing fires, though the counter was already
										// reset.
										for ( int i = 0; i < OfferMax; i ++ ) {
											if ( OfferEnabled[i] >= 2 ) {
												if ( OfferKentikuPoint[i] == 0 || OfferKentikuPoint[i] > 0 && KaishaPListMax[OfferKentikuPoint[i]] >= OfferKentikuUse[i] ) {
													TList[TListMax++]	= i;
												}
											}
										}
										if ( TListMax > 0 ) {
											dz	= TList[Rndm( TListMax )];
										}

										TListMax	= 0;
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && CallSotugyoTime( i ) >= 12 ) {
												TList[TListMax++]	= i;
											}
										}
										if ( TListMax > 0 ) {
											df	= TList[Rndm( TListMax )];
										}

										Print( dz + " " + df );

										if ( dz >= 0 && df >= 0 ) {
											AddEvent( 20, dz, df );
										}
									}

									//-
									for ( int i = 0; i < HumanMax; i ++ ) {
										// HumanData[i][1] counts down once a day for students. On
										// the day it reaches 0, event 16 and a message are posted.
										if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 && HumanData[i][1] > 0 ) {
											HumanData[i][1] --;
											if ( HumanData[i][1] == 0 ) {
												AddEvent( 16, 0, 0 );
												AddMessage( 0, 0, LT("<0>が復帰しました", Seibetu( HumanZyumin[i], ZyuminName[HumanZyumin[i]] ) ) );
											}
										}
									}
									CallSisterWeek();
								}
								DebugCode	= 102;

								// On step 4 of each month at 156/240, every enabled bill's
								// KentikuIzihi is charged through Calcu with category 4 and
								// totalled into one message. lw is 1 in seasons of 10 or more and
								// is passed on to AddMessage.
								if ( TimeDay % 4 + 1 == 4 && GakuenDayTimeNow >= GakuenDayTimeMax * 156 / 240 && EventMonthCall[3] == 0 ) {
									EventMonthCall[3]	= 1;

									int ghk	= 0;
									for ( int i = 0; i < BillMax; i ++ ) {
										if ( BillEnabled[i] == 1 ) {
											ghk	+= KentikuIzihi[BillKentiku[i]];
											Calcu( -KentikuIzihi[BillKentiku[i]], 4 );
										}
									}

									int lw	= 0;
									if ( GakuenSeason >= 10 ) {
										lw	= 1;
									}
									AddMessage( 0, 0, LT("施設の維持費 -<0>", YEN(ghk) ), lw );
								}

								// On step 1 at 90/240, event 1 is queued. A calendar entry with
								// CalenGyouziPoint 15 on today also adds event 19, once per year
								// for season 0 (EventYearCall[6]) and once for season 1
								// (EventYearCall[7]).
								if ( TimeDay % 4 + 1 == 1 && GakuenDayTimeNow >= GakuenDayTimeMax * 90 / 240 && EventMonthCall[6] == 0 ) {
									EventMonthCall[6]	= 1;
									AddEvent( 1, 0, 0 );

									for ( int i = 0; i < CalenListMax; i ++ ) {
										if ( CalenGyouziPoint[CalenList[i]] == 15 && CalenDay[CalenList[i]] == TimeDay % 48 ) {
											if ( GakuenSeason == 0 && EventYearCall[6] == 0 ) {
												EventYearCall[6]	= 1;
												AddEvent( 19, 0, 0 );
											}
											if ( GakuenSeason == 1 && EventYearCall[7] == 0 ) {
												EventYearCall[7]	= 1;
												AddEvent( 19, 0, 0 );
											}
										}
									}
								}

								// On step 4 at 154/240, event 19/1 is queued when ZyugyoZikkoIndex
								// is 0 or more.
								if ( TimeDay % 4 + 1 == 4 && GakuenDayTimeNow >= GakuenDayTimeMax * 154 / 240 && EventMonthCall[5] == 0 ) {
									EventMonthCall[5]	= 1;

									if ( ZyugyoZikkoIndex >= 0 ) {
										AddEvent( 19, 1, 0 );
									}
								}


								errorFunc_	= 22000;
								// On step 4 at 168/240, every teacher's ZyuminKyuyo is charged
								// through Calcu with category 5 and the total is reported.
								if ( TimeDay % 4 + 1 == 4 && GakuenDayTimeNow >= GakuenDayTimeMax * 168 / 240 && EventMonthCall[4] == 0 ) {
									EventMonthCall[4]	= 1;

									int dgk	= 0;
									for ( int i = 0; i < HumanMax; i ++ ) {
										if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 1 ) {
											dgk	+= ZyuminKyuyo[HumanZyumin[i]];
											Calcu( -ZyuminKyuyo[HumanZyumin[i]], 5 );
										}
									}

									int lw	= 0;
									if ( GakuenSeason >= 10 ) {
										lw	= 1;
									}
									AddMessage( 0, 0, LT("教員のお給料 -<0>", YEN(dgk) ), lw );
								}

								// On step 4 at 180/240, SchoolGessya is credited once per student
								// through Calcu with category 0; gbk totals the same calls and bz
								// counts the students.
								if ( TimeDay % 4 + 1 == 4 && GakuenDayTimeNow >= GakuenDayTimeMax * 180 / 240 && EventMonthCall[2] == 0 ) {
									EventMonthCall[2]	= 1;

									int gbk	= 0;
									int bz	= 0;
									for ( int i = 0; i < HumanMax; i ++ ) {
										if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 ) {
											// SchoolGessya is called twice per student, once for
											// Calcu and once for gbk.
											Calcu( SchoolGessya(), 0 );
											gbk	+= SchoolGessya();
											bz	++;
										}
									}

									int lw	= 0;
									if ( GakuenSeason >= 10 ) {
										lw	= 1;
									}
									AddMessage( 0, 0, LT("授業料入金 <0>人 +<1>", bz + "\t" + YEN(gbk) ), lw );
								}

								// The monthly report is built once a month at 190/240 on a stage-3
								// or stage-4 day, and only in seasons below 10. ReportShikin is
								// the change in Shikin since the last report, cast to int.
								// ReportPoint is each KenkyuPoint's change since then.
								if ( GakuenMode >= 3 && GakuenDayTimeNow >= GakuenDayTimeMax * 190 / 240 && EventMonthCall[0] == 0 ) {
									EventMonthCall[0]	= 1;

									if ( GakuenSeason < 10 ) {
										ReportShikin	= (int)( Shikin - ZenkaiShikin );
										ZenkaiShikin	= Shikin;

										for ( int i = 0; i < 3; i ++ ) {
											ReportPoint[i]			= (short)( KenkyuPoint[i] - KenkyuZenkaiPoint[i] );
											KenkyuZenkaiPoint[i]	= KenkyuPoint[i];
											ReportMaxOn[i]			= 0;
											// A new best ReportMaxPoint is always stored, but
											// ReportMaxOn is raised only when the new value is at
											// least 8 and a previous best above 0 existed.
											// Example: best 6 and now 9 stores 9 and sets the
											// flag; best 0 and now 9 stores 9 without it.
											if ( ReportMaxPoint[i] < ReportPoint[i] ) {
												if ( ReportPoint[i] >= 8 && ReportMaxPoint[i] > 0 ) {
													ReportMaxOn[i]	= 1;
												}
												ReportMaxPoint[i]	= ReportPoint[i];
											}
										}

										// Setting ReportTime to 1 with ReportMode 0 starts the
										// two-phase display counted near the top of this method.
										ReportTime	= 1;
										ReportMode	= 0;
										ReportDay	= TimeDay;
									}
								}
								DebugCode	= 103;
								// Once a day at 115/240, news, recruitment and unlock checks run.
								// bwd[i] marks news item i as open today, and csd[i] holds the
								// value passed with it.
								if ( EventDayCall[4] == 0 && GakuenDayTimeNow >= GakuenDayTimeMax * 115 / 240 ) {
									EventDayCall[4]	= 1;

									int dh	= 0;
									int dg	= 0;
									int gbj	= 0;
									int gbz	= 0;
									int gbd	= 0;
									int cw	= -1;
									int ct	= -1;
									int cr	= -1;

									// sx uses the same count as ld in the transfer check and sets
									// the SchoolStar-based items 54 to 57.
									int sx	= 0;
									for ( int i = 0; i < KentikuMax; i ++ ) {
										if ( KentikuEnabled[i] > 0 ) {
											if ( KentikuMode[i] == 2 || KentikuMode[i] == 3 ) {
												if ( KaishaPListMax[KentikuPoint[i]] > 0 ) {
													sx	++;
												}
											}
										}
									}

									// gbz sums remaining levels (KadaiLevelMax − KadaiLevelNow)
									// and gbd sums current levels, both over KadaiEnabled 2 only;
									// the transfer check's wj also includes higher KadaiEnabled
									// values.
									for ( int i = 0; i < KadaiMax; i ++ ) {
										if ( KadaiEnabled[i] == 2 ) {
											gbz	+= KadaiLevelMax[i] - KadaiLevelNow[i];
											gbd	+= KadaiLevelNow[i];
										}
									}

									for ( int i = 0; i < SenmonMax; i ++ ) {
										if ( SenmonPointList[i] > 0 ) {
											dh	++;
										}
									}

									// gbj is the highest five-subject ZyuminTestTen total among
									// students, and dg is that student. Ties keep the lower index.
									// If no total is above 0, dg and gbj stay 0, which is below
									// every news threshold.
									for ( int i = 0; i < HumanMax; i ++ ) {
										if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 ) {
											int kjk	= 0;
											for ( int o = 0; o < 5; o ++ ) {
												kjk	+= ZyuminTestTen[HumanZyumin[i]][o];
											}
											if ( gbj < kjk ) {
												gbj	= kjk;
												dg	= i;
											}
										}
									}

									// After 40 days counted in EventCall[58], a random teacher
									// with ZyuminSeikakuLevel[0] at most 3 becomes the event 13/7
									// candidate, but only while all three KenkyuPoint values are
									// at least 30.
									if ( EventCall[58] >= 40 ) {
										TListMax	= 0;
										for ( int i = 0; i < HumanMax; i ++ ) {
											if ( HumanEnabled[i] > 0 && HumanSyurui[i] == 1 && ZyuminSeikakuLevel[HumanZyumin[i]][0] <= 3 && KenkyuPoint[0] >= 30 && KenkyuPoint[1] >= 30 && KenkyuPoint[2] >= 30 ) {
												TList[TListMax++]	= i;
											}
										}
										if ( TListMax > 0 ) {
											cr	= TList[Rndm( TListMax )];
										}
									}

									// cw and ct end as the highest-index dream entry with DreamOB
									// above 0 and DreamNenpo of at least 1000 or 2000.
									for ( int i = 0; i < DreamMax; i ++ ) {
										if ( DreamEnabled[i] > 0 && DreamOB[i] > 0 ) {
											if ( DreamNenpo[i] >= 1000 ) {
												cw	= i;
											}
											if ( DreamNenpo[i] >= 2000 ) {
												ct	= i;
											}
										}
									}

									int creft	= 0;
									var bwd		= new int[NewsTalk.Length];
									var csd		= new int[NewsTalk.Length];
									//---------
									if ( TimeDay / 48 + 1 == 1 && TimeDay / 4 % 12 + 1 == 4 && TimeDay % 4 + 1 == 4 ) {
										// TenkoList entries 3 to 7 each raise SchoolSeitoMax[0]
										// once, on fixed dates. These are year 1 month 4 step 4,
										// year 1 month 7 step 2, year 1 month 10 step 4, year 2
										// month 2 step 1, and year 3 month 1 step 1.
										if ( TenkoList[3] == 0 ) {
											TenkoList[3]	= 1;
											SchoolSeitoMax[0]	+= 1;
										}
									}
									if ( TimeDay / 48 + 1 == 1 && TimeDay / 4 % 12 + 1 == 7 && TimeDay % 4 + 1 == 2 ) {
										if ( TenkoList[4] == 0 ) {
											TenkoList[4]	= 1;
											SchoolSeitoMax[0]	+= 1;
										}
									}
									if ( TimeDay / 48 + 1 == 1 && TimeDay / 4 % 12 + 1 == 10 && TimeDay % 4 + 1 == 4 ) {
										if ( TenkoList[5] == 0 ) {
											TenkoList[5]	= 1;
											SchoolSeitoMax[0]	+= 1;
										}
									}
									if ( TimeDay / 48 + 1 == 2 && TimeDay / 4 % 12 + 1 == 2 && TimeDay % 4 + 1 == 1 ) {
										if ( TenkoList[6] == 0 ) {
											TenkoList[6]	= 1;
											SchoolSeitoMax[0]	+= 1;
										}
									}
									if ( TimeDay / 48 + 1 == 3 && TimeDay / 4 % 12 + 1 == 1 && TimeDay % 4 + 1 == 1 ) {
										if ( TenkoList[7] == 0 ) {
											TenkoList[7]	= 1;
											SchoolSeitoMax[0]	+= 1;
										}
									}
									if ( NewsTalk[0] == 0 && TimeDay / 4 % 12 + 1 == 4 && TimeDay % 4 + 1 == 3 ) {
										bwd[0] = 1;
									}
									// Item 2 carries the human index kept in EventCall[9] and
									// needs EventCall[8] to be 1 with that human still enabled.
									if ( NewsTalk[2] == 0 && EventCall[8] == 1 && HumanEnabled[EventCall[9]] > 0 ) {
										bwd[2] = 1;
										csd[2] = EventCall[9];
									}
									if ( NewsTalk[3] == 0 && TimeDay / 4 % 12 + 1 == 6 && TimeDay % 4 + 1 == 3 ) {
										bwd[3] = 1;
									}
									if ( NewsTalk[5] == 0 && KaishaPListMax[40] >= 1 ) {
										bwd[5] = 1;
									}
									if ( NewsTalk[7] == 0 ) {
										if ( KentikuBillMax[KentikuPointIndex[18]] > KaishaPListMax[18] || KentikuBillMax[KentikuPointIndex[19]] > KaishaPListMax[19] ) {
											bwd[7] = 1;
										}
									}
									// Item 8 moves EventCall[20] from 1 to 2 even on a day when
									// another item takes the single news slot.
									if ( NewsTalk[8] == 0 && EventCall[20] == 1 ) {
										EventCall[20] = 2;
										bwd[8] = 1;
									}
									// Item 9 needs the combined KaishaPListMax of points 70, 71
									// and 72 to exceed SchoolHumanMax[1] by at least 2. Item 59
									// needs item 9 already shown and the 7 cap from the transfer
									// check.
									if ( NewsTalk[9] == 0 ) {
										int hx = KaishaPListMax[70] + KaishaPListMax[71] + KaishaPListMax[72];
										if ( ( hx - 2 ) >= SchoolHumanMax[1] ) {
											bwd[9] = 1;
										}
									}
									if ( ( NewsTalk[59] == 0 ) && ( NewsTalk[9] == 1 ) && ( EventCall[61] == 1 ) ) {
										bwd[59] = 1;
									}
									if ( NewsTalk[10] == 0 ) {
										int hx = KaishaPListMax[70] + KaishaPListMax[71] + KaishaPListMax[72];
										if ( ( hx - 2 ) >= SchoolHumanMax[1] ) {
											bwd[9] = 1;
										}
									}
									// EventCall[26] counts these daily runs; items 15 to 19 open
									// at 5, 8, 15, 30 and 50.
									EventCall[26] ++;
									// Items 10 to 14 open as the top student total reaches 200,
									// 300, 400, 450 and 500, each carrying that student in csd.
									if ( gbj >= 200 ) {
										bwd[10] = 1;
										csd[10] = dg;
									}
									if ( gbj >= 300 ) {
										bwd[11] = 1;
										csd[11] = dg;
									}
									if ( gbj >= 400 ) {
										bwd[12] = 1;
										csd[12] = dg;
									}
									if ( gbj >= 450 ) {
										bwd[13] = 1;
										csd[13] = dg;
									}
									if ( gbj >= 500 ) {
										bwd[14] = 1;
										csd[14] = dg;
									}

									if ( EventCall[26] >= 5 ) {
										bwd[15] = 1;
									}
									if ( EventCall[26] >= 8 ) {
										bwd[16] = 1;
									}
									if ( EventCall[26] >= 15 ) {
										bwd[17] = 1;
									}
									if ( EventCall[26] >= 30 ) {
										bwd[18] = 1;
									}
									if ( EventCall[26] >= 50 ) {
										bwd[19] = 1;
									}

									// Each specialty with points opens item 20 + i. nw becomes 1
									// while any such item has not been shown yet.
									int nw	= 0;
									for ( int i = 0; i < SenmonMax; i ++ ) {
										if ( SenmonPointList[i] > 0 ) {
											bwd[20 + i]		= 1;
											if ( NewsTalk[20 + i] == 0 ) {
												nw	= 1;
											}
										}
									}

									if ( SchoolHumanMax[0] >= 10 && HumanEnabled[EventCall[29]] > 0 && HumanSyurui[EventCall[29]] == 0 ) {
										bwd[40] = 1;
										csd[40] = EventCall[29];
									}
									if ( SchoolHumanMax[0] >= 20 && HumanEnabled[EventCall[29]] > 0 && HumanSyurui[EventCall[29]] == 0 ) {
										bwd[41] = 1;
										csd[41] = EventCall[29];
									}
									if ( EventCall[50] >= 0 ) {
										if ( ZyugyoSyurui[EventCall[50]] == 1 || ZyugyoSyurui[EventCall[50]] == 2 ) {
											bwd[42] = 1;
										}
									}

									// The recruitment events for ZyuminPointIndex 150 to 157 are
									// considered only once every open specialty item has been
									// shown (nw 0). Each needs that Zyumin at ZyuminEnabled 1 plus
									// its own SenmonPointList, SchoolStar or KaishaPListMax
									// conditions.
									if ( nw == 0 ) {
										int zp	= 150;
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[3] > 0 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
										zp		= 151;
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[7] > 0 && SchoolStar >= 4 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
										zp		= 152;
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[8] > 0 && SchoolStar >= 3 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
										zp		= 153;
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[4] > 0 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
										zp		= 154;
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[6] > 0 && SchoolStar >= 4 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
										zp		= 155;
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[5] > 0 && SchoolStar >= 4 && KaishaPListMax[6] >= 20 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
										zp		= 156;
										// Entry 156 also needs entry 155 at ZyuminEnabled 2 or
										// more, and entry 157 needs entry 156 likewise, so they
										// can only open in that order.
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[0] > 0 && SenmonPointList[1] > 0 && SenmonPointList[2] > 0 && SenmonPointList[3] > 0 && SchoolStar >= 4 && ZyuminEnabled[ZyuminPointIndex[155]] >= 2 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
										zp		= 157;
										if ( ZyuminEnabled[ZyuminPointIndex[zp]] == 1 && SenmonPointList[5] > 0 && SenmonPointList[6] > 0 && SenmonPointList[7] > 0 && SenmonPointList[8] > 0 && SchoolStar >= 5 && ZyuminEnabled[ZyuminPointIndex[156]] >= 2 ) {
											AddEvent( 13, 6, ZyuminPointIndex[zp] );
										}
									}

									if ( EventCall[51] >= 1 ) {
										bwd[43] = 1;
									}
									if ( TimeDay >= 65 ) {
										bwd[44] = 1;
									}
									// Items 45 and 46 are marked on a cycle. Item 45 is marked
									// when the EventCall[52] day count is a multiple of 20 and gbz
									// is above 0; item 46 on multiples of 23 of EventCall[53]. The
									// NewsTalk check below still gates each item.
									if ( TimeDay >= 113 && gbz > 0 && EventCall[52] >= 20 && EventCall[52] % 20 == 0 ) {
										bwd[45]	= 1;
									}
									if ( TimeDay >= 168 && EventCall[53] >= 23 && EventCall[53] % 23 == 0 ) {
										bwd[46]	= 1;
									}
									if ( TimeDay >= 148 ) {
										bwd[47] = 1;
									}
									if ( TimeDay >= 38 ) {
										bwd[53] = 1;
									}
									if ( cw >= 0 ) {
										bwd[49] = 1;
										csd[49] = cw;
									}
									if ( ct >= 0 ) {
										bwd[50] = 1;
										csd[50] = ct;
									}
									if ( SchoolStar >= 3 ) {
										bwd[51] = 1;
									}
									// The teacher candidate fires event 13/7 directly and does not
									// use the single news slot.
									if ( cr >= 0 ) {
										AddEvent( 13, 7, cr );
									}
									if ( SchoolStar <= 2 && TimeDay >= 82 ) {
										bwd[52] = 1;
									}
									if ( TimeDay >= 35 ) {
										bwd[58] = 1;
									}

									// Items 54 to 57 open when SchoolStar is 2, 3, 4 or 5 and sx
									// is still at most 3, 6, 8 or 10 respectively.
									if ( SchoolStar == 2 && sx <= 3 ) {
										bwd[54] = 1;
									}
									if ( SchoolStar == 3 && sx <= 6 ) {
										bwd[55] = 1;
									}
									if ( SchoolStar == 4 && sx <= 8 ) {
										bwd[56] = 1;
									}
									if ( SchoolStar == 5 && sx <= 10 ) {
										bwd[57] = 1;
									}

									//---------
									int pi	= 5;
									// Kadai entries at KadaiPointIndex 5 to 9 are unlocked through
									// event 12/4 while still at KadaiEnabled 1, once gbd,
									// SchoolSeiseki[0] and the listed counts reach their
									// thresholds. They are rechecked every day.
									if ( KadaiEnabled[KadaiPointIndex[pi]] == 1 && gbd >= 10 && SchoolSeiseki[0] >= 180 ) {
										AddEvent( 12, 4, KadaiPointIndex[pi] );
									}
									pi		= 6;
									if ( KadaiEnabled[KadaiPointIndex[pi]] == 1 && gbd >= 15 && SchoolSeiseki[0] >= 220 && KaishaPListMax[17] >= 1 && KaishaPListMax[42] >= 1 && KaishaPListMax[44] >= 1 ) {
										AddEvent( 12, 4, KadaiPointIndex[pi] );
									}
									pi		= 7;
									if ( KadaiEnabled[KadaiPointIndex[pi]] == 1 && gbd >= 30 && SchoolSeiseki[0] >= 130 && SchoolStar >= 4 && KaishaPListMax[30] >= 2 ) {
										AddEvent( 12, 4, KadaiPointIndex[pi] );
									}
									pi		= 8;
									if ( KadaiEnabled[KadaiPointIndex[pi]] == 1 && gbd >= 20 && SchoolSeiseki[0] >= 250 && KaishaPListMax[47] >= 2 ) {
										AddEvent( 12, 4, KadaiPointIndex[pi] );
									}
									pi		= 9;
									if ( KadaiEnabled[KadaiPointIndex[pi]] == 1 && gbd >= 35 && SchoolSeiseki[0] >= 450 && SchoolStar >= 5 && KaishaPListMax[24] >= 5 ) {
										AddEvent( 12, 4, KadaiPointIndex[pi] );
									}

									//-
									if ( SchoolStar >= 3 && TimeDay % 4 + 1 == 3 && EventCall[60] == 0 ) {
										// EventCall[60] limits this to the first step-3 day with
										// SchoolStar at least 3. The flag is set even when
										// specialties 4 and 5 are both enabled and no event is
										// added.
										EventCall[60]	= 1;
										if ( SenmonEnabled[SenmonPointIndex[4]] == 0 || SenmonEnabled[SenmonPointIndex[5]] == 0 ) {
											AddEvent( 12, 5, 0 );
										}
									}


									// Only the lowest-numbered open, unshown item is posted, as
									// event 7 with its csd value, and NewsTalk marks it shown, so
									// at most one news item appears per day.
									for ( int i = 0; i < NewsTalk.Length; i ++ ) {
										if ( ( creft == 0 ) && ( bwd[i] == 1 ) && ( NewsTalk[i] == 0 ) ) {
											NewsTalk[i]	= 1;
											AddEvent( 7, i, csd[i] );
											creft = 1;
											break;
										}
									}
									// The SchoolStar upgrade check (event 14) runs only on days
									// without a news item. Each level needs a minimum year and
									// SchoolHumanMax[0]; from star 2 on it also needs dh, and from
									// star 3 on SchoolSeiseki[0].
									if ( creft == 0 ) {

										if ( SchoolStar == 1 && TimeDay / 48 + 1 >= 1 ) {
											if ( SchoolHumanMax[0] >= 5 ) {
												AddEvent( 14, 0, 0 );
											}
										}
										if ( SchoolStar == 2 && TimeDay / 48 + 1 >= 2 ) {
											if ( SchoolHumanMax[0] >= 14 && dh >= 1 ) {
												AddEvent( 14, 0, 0 );
											}
										}
										if ( SchoolStar == 3 && TimeDay / 48 + 1 >= 4 ) {
											if ( SchoolHumanMax[0] >= 18 && SchoolSeiseki[0] >= 280 && dh >= 3 ) {
												AddEvent( 14, 0, 0 );
											}
										}
										if ( SchoolStar == 4 && TimeDay / 48 + 1 >= 6 ) {
											if ( SchoolHumanMax[0] >= 20 && SchoolSeiseki[0] >= 400 && dh >= 6 ) {
												AddEvent( 14, 0, 0 );
											}
										}
									}
								}
								DebugCode	= 105;
								if ( GakuenDayTimeNow >= GakuenDayTimeMax * 125 / 240 && EventDayCall[2] == 0 ) {
									EventDayCall[2]	= 1;
									
									// Money warnings: each EventCall flag is set the first time
									// its condition holds and is not cleared in this method. Flag
									// [10] at 300000 or less queues event 17/10 only in years 1
									// and 2. Flag [11] at 500000 or less queues event 17/11 only
									// from year 3. Flag [25] fires once Shikin is negative after
									// [10] was set.
									if ( EventCall[10] == 0 && Shikin <= 300000L ) {
										EventCall[10]	= 1;
										if ( TimeDay / 48 + 1 <= 2 ) {
											AddEvent( 17, 10, 0 );
										}
									}
									if ( EventCall[11] == 0 && Shikin <= 500000L ) {
										EventCall[11]	= 1;
										if ( TimeDay / 48 + 1 >= 3 ) {
											AddEvent( 17, 11, 0 );
										}
									}
									if ( EventCall[25] == 0 && EventCall[10] == 1 && Shikin < 0L ) {
										EventCall[25]	= 1;
										AddEvent( 17, 25, 0 );
									}


									// For each grade, ax counts students in rooms of 4. When ax /
									// 4 reaches SchoolClassMax[i] and that is below
									// SchoolGakunenMax, SchoolClassMax rises by one with event
									// 12/0. The break limits this to one grade per day. Example: 9
									// students with SchoolClassMax 2 give 9 / 4 = 2, so it becomes
									// 3.
									for ( int i = 0; i < 3; i ++ ) {
										int ax	= 0;
										for ( int o = 0; o < HumanMax; o ++ ) {
											if ( HumanEnabled[o] > 0 && HumanSyurui[o] == 0 && HumanClass[o] / 10 == i ) {
												ax	++;
											}
										}

										if ( ax / 4 > 0 ) {
											if ( ax / 4 >= SchoolClassMax[i] ) {
												if ( SchoolClassMax[i] < SchoolGakunenMax ) {
													SchoolClassMax[i]	++;
													MenuNew[0]			= 1;
													AddMessage( 0, 0, LT("<0> の最大数UP", KentikuName[KentikuPointIndex[70 + i]] ) );
													AddEvent( 12, 0, i );
													break;
												}
											}
										}
									}
								}

								DebugCode	= 106;

								errorFunc_	= 22500;
								// From 135/240 this is checked every frame. At TimeDay 51 and 99,
								// the room limits of grades 1 and 2 are set to 2, once each
								// through EventCall[55] and [56].
								if ( GakuenDayTimeNow >= GakuenDayTimeMax * 135 / 240 ) {
									if ( EventCall[55] == 0 ) {
										if ( TimeDay >= 51 ) {
											EventCall[55]	= 1;
											AddEvent( 12, 1, 1 );
											SchoolClassMax[1]	= 2;
											AddMessage( 0, 0, LT("2年生の教室数UP") );
										}
									}
									if ( EventCall[56] == 0 ) {
										if ( TimeDay >= 99 ) {
											EventCall[56]	= 1;
											AddEvent( 12, 1, 2 );
											SchoolClassMax[2]	= 2;
											AddMessage( 0, 0, LT("3年生の教室数UP") );
										}
									}
								}

								DebugCode	= 107;
								// Calendar entries whose CalenDay equals TimeDay % 48 apply today.
								// CalenGyouziPoint picks the action, and EventYearCall flags keep
								// most of them to once per year.
								for ( int i = 0; i < CalenListMax; i ++ ) {
									if ( CalenEnabled[CalenList[i]] > 0 && TimeDay % 48 == CalenDay[CalenList[i]] ) {
										// Point 7 marks a test day in seasons below 10. It sets
										// GakuenMonth[0] to 1, which stage 2's text and the
										// month-end event use. From 70/240 it also posts one
										// message per season through EventYearCall[3 +
										// GakuenSeason], which clears any report display.
										if ( CalenGyouziPoint[CalenList[i]] == 7 ) {
											if ( GakuenSeason < 10 ) {
												GakuenMonth[0]	= 1;
												if ( GakuenDayTimeNow >= GakuenDayTimeMax * 70 / 240 ) {
													if ( EventYearCall[3 + GakuenSeason] == 0 ) {
														EventYearCall[3 + GakuenSeason]	= 1;
														if ( ReportTime > 0 ) {
															ReportTime	= 0;
														}
														AddMessage( 0, 0, LT("<0>の試験日です。", LT( GakkiName[GakuenSeason] ) ) );
													}
												}
											}
										}

										// Points 1 to 3 pass GakuenSeason − 10 to event 4, which
										// is 0 to 2 when GakuenSeason is 10 to 12.
										if ( CalenGyouziPoint[CalenList[i]] == 1 && EventYearCall[0] == 0 ) {
											EventYearCall[0]	= 1;
											AddEvent( 4, GakuenSeason - 10, 0 );
										}
										if ( CalenGyouziPoint[CalenList[i]] == 2 && EventYearCall[1] == 0 ) {
											EventYearCall[1]	= 1;
											AddEvent( 4, GakuenSeason - 10, 0 );
										}
										if ( CalenGyouziPoint[CalenList[i]] == 3 && EventYearCall[2] == 0 ) {
											EventYearCall[2]	= 1;
											AddEvent( 4, GakuenSeason - 10, 0 );
										}
										// Points 4 to 6, 12 and 11 wait for GakuenTime[0], and
										// point 9 waits for GakuenTime[1]. Point 11's flag
										// EventYearCall[13] is also set by the one-shot near the
										// start of the simulation.
										if ( CalenGyouziPoint[CalenList[i]] == 4 && GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[0] / 240 ) {
											if ( EventYearCall[15] == 0 ) {
												EventYearCall[15]	= 1;
												AddMessage( 0, 0, LT("一学期が始まります") );
											}
										}
										if ( CalenGyouziPoint[CalenList[i]] == 5 && GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[0] / 240 ) {
											if ( EventYearCall[16] == 0 ) {
												EventYearCall[16]	= 1;
												AddMessage( 0, 0, LT("二学期が始まります") );
											}
										}
										if ( CalenGyouziPoint[CalenList[i]] == 6 && GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[0] / 240 ) {
											if ( EventYearCall[17] == 0 ) {
												EventYearCall[17]	= 1;
												AddMessage( 0, 0, LT("三学期が始まります") );
											}
										}

										if ( CalenGyouziPoint[CalenList[i]] == 12 && GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[0] / 240 ) {
											if ( EventYearCall[14] == 0 ) {
												EventYearCall[14]	= 1;
												AddEvent( 11, 0, 0 );
											}
										}
										if ( CalenGyouziPoint[CalenList[i]] == 11 && GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[0] / 240 ) {
											if ( EventYearCall[13] == 0 ) {
												EventYearCall[13]	= 1;
												AddEvent( 10, 0, 0 );
											}
										}
										if ( CalenGyouziPoint[CalenList[i]] == 9 && GakuenDayTimeNow >= GakuenDayTimeMax * GakuenTime[1] / 240 ) {
											if ( EventYearCall[12] == 0 ) {
												EventYearCall[12]	= 1;
												AddEvent( 9, 0, 0 );
											}
										}
									}
								}


								//-
								DebugCode	= 108;
								// BillKaburi counts down once per simulated frame while above 0.
								for ( int i = 0; i < BillMax; i ++ ) {
									if ( BillEnabled[i] == 1 && BillKaburi[i] > 0 ) {
										BillKaburi[i] --;
									}
								}

								//-
								if (KeyAnimeT % 10 == 0 ) {
									// Every tenth frame, a Kentiku entry whose KentikuBillMax
									// exceeds KaishaPListMax for its point is raised to
									// KentikuEnabled 3 if it is below that.
									for ( int i = 0; i < KentikuMax; i ++ ) {
										if ( KentikuEnabled[i] > 0 && KentikuBillMax[i] > KaishaPListMax[KentikuPoint[i]] ) {
											if ( KentikuEnabled[i] < 3 ) {
												KentikuEnabled[i]	= 3;
											}
										}
									}
								}

								//---人の動作の反映
								DebugCode	= 109;
								errorFunc_	= 22800;
								// HumanMove runs after the schedule updates, so it sees this
								// frame's stages and assignments.
								HumanMove();

								//---集合してるか
								DebugCode	= 70;
								// mwl[m] counts humans whose HumanGoMeet names meet m.
								var mwl	= new int[MeetEnabled.Length];
								for ( int i = 0; i < HumanMax; i ++ ) {
									if ( HumanEnabled[i] > 0 && HumanGoMeet[i] >= 0 ) {
										mwl[HumanGoMeet[i]]	++;
									}
								}

								DebugCode	= 71;
								errorFunc_	= 22900;
								for ( int i = 0; i < MeetEnabled.Length; i ++ ) {
									if ( MeetEnabled[i] > 0 ) {
										DebugCode	= 72;

										int re	= 0;
										// A meet with fewer humans heading to it than MeetHumanMax
										// ends this frame (re 1).
										if ( MeetHumanMax[i] > mwl[i] ) {
											re	= 1;
											//-
											Print( "きゃんせる？" );
										}

										if ( MeetFirstTime[i] > 0 ) {
											MeetFirstTime[i] ++;
										}

										// MeetTime counts frames while above 0. Every dx = 55
										// frames the meet reaches stage MeetTime / 55 and is
										// evaluated.
										if ( MeetTime[i] > 0 ) {
											//-
											MeetTime[i] ++;
											DebugCode	= 720;
											int dx		= 55;

											if ( MeetTime[i] >= dx && MeetTime[i] % dx == 0 ) {
												//-
												DebugCode	= 721;
												//-
												int qw		= 0;
												int gd		= 0;

												// TList holds members in HumanMode 4. qw becomes 1
												// when any of them has a different ZyuminSeibetu
												// from the first listed member, and gd becomes 1
												// when one of them is ZyugyoZikkoHuman.
												TListMax	= 0;
												for ( int o = 0; o < MeetHumanMax[i]; o ++ ) {
													if ( HumanEnabled[MeetHumanMaxList[i][o]] > 0 && HumanMode[MeetHumanMaxList[i][o]] == 4 ) {
														TList[TListMax++]	= MeetHumanMaxList[i][o];
														if ( ZyuminSeibetu[HumanZyumin[MeetHumanMaxList[i][o]]] != ZyuminSeibetu[HumanZyumin[MeetHumanMaxList[i][0]]] ) {
															qw	= 1;
														}
														if ( ZyugyoZikkoIndex >= 0 && ZyugyoZikkoHuman == MeetHumanMaxList[i][o] ) {
															gd	= 1;
														}
													}
												}
												// sei adds 2 × level 1 + level 2 of
												// ZyuminSeikakuLevel for each mode-4 member; a
												// higher sei keeps the meet going longer. Example:
												// two members with levels 3 and 2 give 2 × (6 + 2) =
												// 16.
												int sei	= 0;
												for ( int o = 0; o < MeetHumanMax[i]; o ++ ) {
													if ( HumanEnabled[MeetHumanMaxList[i][o]] > 0 && HumanMode[MeetHumanMaxList[i][o]] == 4 ) {
														sei	+= ZyuminSeikakuLevel[HumanZyumin[MeetHumanMaxList[i][o]]][1] * 2;
														sei	+= ZyuminSeikakuLevel[HumanZyumin[MeetHumanMaxList[i][o]]][2];
													}
												}
												// Stage 1 ends only if ZyugyoZikkoHuman is present,
												// and stage 2 never ends. Stage 3 ends if sei ≤ 12,
												// or ≤ 20 with Rndm(10) < 5. Stage 4 ends if sei ≤
												// 17, or ≤ 23 with Rndm(10) < 6. Stage 5 ends if sei
												// ≤ 24 or Rndm(10) ≤ 7, and stage 6 or later always
												// ends. With sei 16, stage 3 depends on the roll.
												if ( MeetTime[i] / dx == 1 ) {
													if ( gd == 1 ) {
														re	= 1;
													}
												}
												else if ( MeetTime[i] / dx == 2 ) {
												}
												else if ( MeetTime[i] / dx == 3 ) {
													if ( sei <= 12 || sei <= 20 && Rndm( 10 ) < 5 ) {
														re	= 1;
													}
												}
												else if ( MeetTime[i] / dx == 4 ) {
													if ( sei <= 17 || sei <= 23 && Rndm( 10 ) < 6 ) {
														re	= 1;
													}
												}
												else if ( MeetTime[i] / dx == 5 ) {
													if ( sei <= 24 || Rndm( 10 ) <= 7 ) {
														re	= 1;
													}
												}
												else if ( MeetTime[i] / dx >= 6 ) {
													re	= 1;
												}

												// When a meet would end while ZyugyoZikkoIndex is
												// set and exactly one of the first two members has
												// HumanKigae, MeetNextKigae becomes 1 and the end is
												// postponed one evaluation so the copy below can
												// run. On the following evaluation, MeetNextKigae
												// above 0 forces the end and is cleared.
												if ( re == 1 && MeetNextKigae[i] == 0 ) {
													if ( ZyugyoZikkoIndex >= 0 ) {
														//-
														int dmo	= -1;
														int dmi	= -1;
														if ( HumanKigae[TList[0]] > 0 && HumanKigae[TList[1]] == 0 ) {
															dmo	= TList[0];
															dmi	= TList[1];
														}
														else if ( HumanKigae[TList[1]] > 0 && HumanKigae[TList[0]] == 0 ) {
															dmo	= TList[1];
															dmi	= TList[0];
														}
														if ( dmo >= 0 && dmi >= 0 ) {
															if ( HumanKigae[dmo] > 0 && HumanKigae[dmi] == 0 ) {
																MeetNextKigae[i]	= 1;
																//-
																re	= 0;
															}
														}
													}
												}
												else if ( MeetNextKigae[i] > 0 ) {
													MeetNextKigae[i]	= 0;
													re					= 1;
												}

												//-
												if ( re == 0 ) {
													// With re still 0 the meet yields a result, but only
													// when exactly two members are in mode 4.
													DebugCode	= 725;
													//---資質による習得
													if ( TListMax == 2 ) {
														// A postponed meet copies HumanKigae from the member
														// who has it to the other and sets MeetNextKigae to
														// 2.
														if ( ZyugyoZikkoIndex >= 0 && MeetNextKigae[i] > 0 ) {
															MeetNextKigae[i]			= 2;
															int toH	= -1;
															int toI	= -1;
															if ( HumanKigae[TList[0]] > 0 && HumanKigae[TList[1]] == 0 ) {
																toH	= TList[0];
																toI	= TList[1];
															}
															else if ( HumanKigae[TList[1]] > 0 && HumanKigae[TList[0]] == 0 ) {
																toH	= TList[1];
																toI	= TList[0];
															}
															if ( toH >= 0 && toI >= 0 ) {
																CallFuki( 0, 79, 0, 36, HumanObjec[toI] );
																HumanKigae[toI]				= HumanKigae[toH];
															}
														}
														else {
															// Otherwise member tk is chosen through
															// Rndm(TListMax), and tu is the other.
															int te				= Rndm( TListMax );
															int tk				= TList[te];
															int tu				= TList[1 - te];

															int sfk				= 0;
															int ckm				= 5;
															// At stage 5, each member with HumanFireNow 0 gets
															// CallHumanFireOn with 10. Then, if tk is at 0 and
															// tu is above 2, Rndm(2) of 0 sets sfk and gives tk
															// tu's value minus 2.
															if ( MeetTime[i] / dx == 5 ) {
																if ( HumanFireNow[tk] == 0 ) {
																	CallHumanFireOn( tk, 10, 1 );
																	CallFuki( 0, 136, 0, 36, HumanObjec[tk] );
																}
																if ( HumanFireNow[tu] == 0 ) {
																	CallHumanFireOn( tu, 10, 1 );
																	CallFuki( 0, 136, 0, 36, HumanObjec[tu] );
																}
															}
															if ( HumanFireNow[tk] == 0 && HumanFireNow[tu] > 2 && Rndm( 2 ) == 0 ) {
																ckm				= HumanFireNow[tu] - 2;
																sfk				= 1;
															}
															int lia				= 0;
															// With mixed members (qw), Rndm(6) of 0 sets lia
															// when tk's HumanFireNow is 0, and news item 6 is
															// posted once.
															if ( qw == 1 ) {
																if ( Rndm( 6 ) == 0 ) {
																	if ( HumanFireNow[tk] == 0 ) {
																		lia		= 1;
																	}
																}

																if ( NewsTalk[6] == 0 ) {
																	NewsTalk[6]	= 1;
																	AddEvent( 7, 6, tk );
																}
															}

															if ( sfk == 1 ) {
																CallHumanFireOn( tk, ckm, 1 );
																CallFuki( 0, 136, 0, 36, HumanObjec[tk] );
															}
															else if ( lia == 1 ) {
																CallHumanFireOn( tk, ckm, 1 );
																CallFuki( 0, 66, 0, 36, HumanObjec[tk] );
															}
															else {
																// Otherwise shy picks the KenkyuPoint entry through
																// Rndm(3), and shi is Rndm(2 + stage × 2 + level 1).
																// A result below 2 is replaced by 2 or 3.
																int shy				= Rndm( 3 );
																int shi				= Rndm( 2 + MeetTime[i] / dx * 2 + ZyuminSeikakuLevel[HumanZyumin[tk]][1] * 100 / 100 );
																if ( shi < 2 ) {
																	if ( Rndm( 2 ) == 0 ) {
																		shi			= 3;
																	}
																	else {
																		shi			= 2;
																	}
																}
																// A member with HumanFireNow above 0 spends some. On
																// Rndm(10) < 3, CallHumanFireUse with 4 doubles shi,
																// keeps it at least 5, and turns anything above 14
																// into 15 + Rndm(3). Otherwise CallHumanFireUse with
																// 2 multiplies it by 1.5, keeps it at least 3, and
																// turns anything above 11 into 12 + Rndm(3).
																// Example: 8 doubled is 16, which becomes 15 +
																// Rndm(3); 6 × 1.5 = 9 stays.
																if ( HumanFireNow[tk] > 0 ) {
																	int rnd			= Rndm( 10 );
																	if ( rnd < 3 ) {
																		CallHumanFireUse( tk, 4 );
																		shi			= shi * 200 / 100;
																		if ( shi < 5 ) {
																			shi		= 5;
																		}
																		if ( shi > 14 ) {
																			shi		= 15 + Rndm( 3 );
																		}
																	}
																	else {
																		CallHumanFireUse( tk, 2 );
																		shi			= shi * 150 / 100;
																		if ( shi < 3 ) {
																			shi		= 3;
																		}
																		if ( shi > 11 ) {
																			shi		= 12 + Rndm( 3 );
																		}
																	}
																}

																if ( DM_On[2] == 1 ) {
																	DebugPrint( LT("集合中 <0> <1> <2>", KenkyuString[shy] + "\t" + shi + "\t" + ZyuminName[HumanZyumin[tk]] ) );
																}

																// The gain is added without a cap here; KenkyuPoint
																// is clamped at 999 at the end of the method.
																KenkyuPoint[shy]	+= shi;
																CallFuki( 2, shy, shi, 36, HumanObjec[tk] );
															}
														}
													}
													else if ( TListMax > 0 ) {
														Print( "内部ｴﾗｰ 集合判定の人数がおかしいです" );
													}
												}
											}
										}

										DebugCode	= 73;
										// Ending a meet: MeetIndex records it. Members in mode 4
										// return to mode 0 with HumanStop 9 + 9 × slot (9, 18, 27
										// …). Every enabled member gets HumanMeetWait 300, or 15
										// for ZyugyoZikkoHuman, and the meet's slots are cleared.
										if ( re == 1 ) {
											MeetIndex	= i;
											for ( int o = 0; o < MeetHumanMax[i]; o ++ ) {
												if ( HumanEnabled[MeetHumanMaxList[i][o]] > 0 ) {
													if ( HumanMode[MeetHumanMaxList[i][o]] == 4 ) {
														// Only the first member posts bubble 36, and only
														// during stage 3.
														if ( o == 0 && GakuenMode == 3 ) {
															CallFuki( 0, 36, 0, 36, HumanObjec[MeetHumanMaxList[i][o]] );
														}
														HumanMeetHost[MeetHumanMaxList[i][o]]	= 0;
														HumanMode[MeetHumanMaxList[i][o]]	= 0;
														HumanStop[MeetHumanMaxList[i][o]]	= (short)( 9 + o * 9 );
													}
													else {
														HumanMode[MeetHumanMaxList[i][o]]	= 0;
														HumanMeetHost[MeetHumanMaxList[i][o]]	= 0;
													}
													if ( ZyugyoZikkoIndex >= 0 && ZyugyoZikkoHuman == MeetHumanMaxList[i][o] ) {
														HumanMeetWait[MeetHumanMaxList[i][o]] = 15;
													}
													else {
														HumanMeetWait[MeetHumanMaxList[i][o]] = 300;
													}
													HumanTime[MeetHumanMaxList[i][o]]	= 0;
													HumanGoMeet[MeetHumanMaxList[i][o]]	= -1;
												}
											}
											MeetTime[i]	= 0;
											MeetEnabled[i] = 0;
											MeetNextKigae[i] = 0;
										}
									}
								}


								//---
								DebugCode	= 8;

								errorFunc_	= 23000;
								// Finished bills (BillKouzi 0) of KentikuMode 1 to 4 count
								// BillTime and post a bubble when it passes 310. This happens only
								// when none of the cells bordering the footprint has MapIndex 1;
								// KentikuKatati 0 to 3 check 4, 6, 6 and 8 bordering cells.
								for ( int i = 0; i < BillMax; i ++ ) {
									if ( BillEnabled[i] == 1 ) {
										if ( BillKouzi[i] == 0 ) {
											if ( KentikuMode[BillKentiku[i]] == 1 || KentikuMode[BillKentiku[i]] == 2 || KentikuMode[BillKentiku[i]] == 3 || KentikuMode[BillKentiku[i]] == 4 ) {
												int jsj			= 0;
												if ( KentikuKatati[BillKentiku[i]] == 0 ) {
													if ( MapIndex[BillPointX[i]][BillPointY[i] - 1] != 1 && MapIndex[BillPointX[i] + 1][BillPointY[i]] != 1 && MapIndex[BillPointX[i]][BillPointY[i] + 1] != 1 && MapIndex[BillPointX[i] - 1][BillPointY[i]] != 1 ) {
														jsj	= 1;
													}
												}
												if ( KentikuKatati[BillKentiku[i]] == 1 ) {
													if ( MapIndex[BillPointX[i] - 2][BillPointY[i]] != 1 && MapIndex[BillPointX[i] - 1][BillPointY[i] - 1] != 1 && MapIndex[BillPointX[i]][BillPointY[i] - 1] != 1 && MapIndex[BillPointX[i] + 1][BillPointY[i]] != 1 && MapIndex[BillPointX[i]][BillPointY[i] + 1] != 1 && MapIndex[BillPointX[i] - 1][BillPointY[i] + 1] != 1 ) {
														jsj	= 1;
													}
												}
												if ( KentikuKatati[BillKentiku[i]] == 2 ) {
													if ( MapIndex[BillPointX[i]][BillPointY[i] - 2] != 1 && MapIndex[BillPointX[i] + 1][BillPointY[i] - 1] != 1 && MapIndex[BillPointX[i] + 1][BillPointY[i]] != 1 && MapIndex[BillPointX[i]][BillPointY[i] + 1] != 1 && MapIndex[BillPointX[i] - 1][BillPointY[i]] != 1 && MapIndex[BillPointX[i] - 1][BillPointY[i] - 1] != 1 ) {
														jsj	= 1;
													}
												}
												if ( KentikuKatati[BillKentiku[i]] == 3 ) {
													if ( MapIndex[BillPointX[i] - 2][BillPointY[i]] != 1 && MapIndex[BillPointX[i] - 2][BillPointY[i] - 1] != 1 && MapIndex[BillPointX[i] - 1][BillPointY[i] - 2] != 1 && MapIndex[BillPointX[i]][BillPointY[i] - 2] != 1 && MapIndex[BillPointX[i] + 1][BillPointY[i] - 1] != 1 && MapIndex[BillPointX[i] + 1][BillPointY[i]] != 1 && MapIndex[BillPointX[i]][BillPointY[i] + 1] != 1 && MapIndex[BillPointX[i] - 1][BillPointY[i] + 1] != 1 ) {
														jsj	= 1;
													}
												}
												if ( jsj == 1 ) {
													BillTime[i] ++;
													if ( BillTime[i] > 310 ) {
														// After posting, BillTime restarts at
														// Abs(Rnd.NextInt() % 30), which is 0 to 29, so
														// buildings post on different frames.
														BillTime[i]	= JMath.Abs( Rnd.NextInt() % 30 );
														CallFuki( 0, 14, 0, 80, BillObjec[i] );
													}
												}
											}
										}

										// Construction: BillKouzi counts stages down, each lasting
										// KentikuKouziTime frames. Stage 2 and stage 1 show
										// scaffolding, and reaching 0 places the finished
										// building.
										if ( BillKouzi[i] > 0 ) {
											BillTime[i] ++;
											if ( BillTime[i] > KentikuKouziTime[BillKentiku[i]] ) {
												BillTime[i]	= 0;
												BillKouzi[i] --;

												int ux		= BillPointX[i];
												int ue		= BillPointY[i];

												// On completion, SenmonMode 1 schedules SerchSenmon2
												// at the end of this frame. BillTime 999 already
												// exceeds 310, so the first bubble can come on the
												// next frame when the bordering cells allow.
												if ( BillKouzi[i] == 0 ) {
													SenmonMode	= 1;

													//-
													ObjecRefresh	= 1;

													BillTime[i]		= 999;
													ObjecSyurui[BillObjec[i]]	= 1;
													// Placement uses x = 30·(ux − ue) + 30 − KentikuHX /
													// 2 + KentikuZX and y = 15·(ux + ue) − (KentikuHY −
													// 29) − MapTakasa / 20 × 15 + KentikuZY. Example: ux
													// 5, ue 3 gives x = 90 − HX / 2 + ZX and, on flat
													// ground, y = 120 − (HY − 29) + ZY.
													ObjecX[BillObjec[i]]		= (short)( ux * 30 - ue * 30 + 30 - KentikuHX[BillKentiku[i]] / 2 + KentikuZX[BillKentiku[i]] );
													ObjecY[BillObjec[i]]		= (short)( ux * 15 + ue * 15 - ( KentikuHY[BillKentiku[i]] - 29 ) - MapTakasa[ux][ue] / 20 * 15 + KentikuZY[BillKentiku[i]] );
													ObjecCX[BillObjec[i]]		= 0;
													ObjecSY[BillObjec[i]]		= (short)KentikuSY[BillKentiku[i]];
													ObjecWX[BillObjec[i]]		= (short)KentikuHX[BillKentiku[i]];
													ObjecWY[BillObjec[i]]		= (short)KentikuHY[BillKentiku[i]];

													if ( KentikuMode[BillKentiku[i]] == 2 || KentikuMode[BillKentiku[i]] == 3 || KentikuMode[BillKentiku[i]] == 4 ) {
														CallFuki( 0, 15, 1, 50, BillObjec[i] );
													}
													// KentikuPoint 10 uses a 60-wide object and
													// recomputes y without the KentikuZY offset.
													if ( KentikuPoint[BillKentiku[i]] == 10 ) {
														ObjecWX[BillObjec[i]]	= 60;
														ObjecWY[BillObjec[i]]	= (short)KentikuHY[BillKentiku[i]];
														ObjecSY[BillObjec[i]]	= (short)KentikuSY[BillKentiku[i]];

														ObjecY[BillObjec[i]]	= (short)( ux * 15 + ue * 15 - ( ObjecWY[BillObjec[i]] - 29 ) - MapTakasa[ux][ue] / 20 * 15 );
													}

													// Katati 1 and 2 buildings split into a 60-wide main
													// object and a second part in BillPlusObjec[i][0],
													// drawn from source column 60. Katati 3 disables its
													// three extra objects. BillPlusObjecMax counts the
													// extra objects in use, so decorations are appended
													// after them.
													BillPlusObjecMax[i]			= 0;
													if ( KentikuKatati[BillKentiku[i]] == 1 ) {
														ObjecWX[BillObjec[i]]		= 60;

														ObjecSyurui[BillPlusObjec[i][0]]	= 1;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ObjecX[BillObjec[i]] + 60 );
														ObjecY[BillPlusObjec[i][0]]		= ObjecY[BillObjec[i]];
														ObjecCX[BillPlusObjec[i][0]]		= 60;
														ObjecSY[BillPlusObjec[i][0]]		= (short)( KentikuSY[BillKentiku[i]] + 2 );
														ObjecWX[BillPlusObjec[i][0]]		= (short)( KentikuHX[BillKentiku[i]] - 60 );
														ObjecWY[BillPlusObjec[i][0]]		= (short)KentikuHY[BillKentiku[i]];

														BillPlusObjecMax[i]				= 1;
													}
													else if ( KentikuKatati[BillKentiku[i]] == 2 ) {
														ObjecWX[BillObjec[i]]		= 60;

														ObjecSyurui[BillPlusObjec[i][0]]	= 1;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ObjecX[BillObjec[i]] + 60 );
														ObjecY[BillPlusObjec[i][0]]		= ObjecY[BillObjec[i]];
														ObjecCX[BillPlusObjec[i][0]]		= 60;
														ObjecSY[BillPlusObjec[i][0]]		= (short)( KentikuSY[BillKentiku[i]] - 2 );
														ObjecWX[BillPlusObjec[i][0]]		= (short)( KentikuHX[BillKentiku[i]] - 60 );
														ObjecWY[BillPlusObjec[i][0]]		= (short)KentikuHY[BillKentiku[i]];

														BillPlusObjecMax[i]				= 1;
													}
													else if ( KentikuKatati[BillKentiku[i]] == 3 ) {
														ObjecEnabled[BillPlusObjec[i][0]]	= 0;
														ObjecEnabled[BillPlusObjec[i][1]]	= 0;
														ObjecEnabled[BillPlusObjec[i][2]]	= 0;

														BillPlusObjecMax[i]					= 0;
													}

													//-
													for ( int o = 0; o < KenPlusMax; o ++ ) {
														// Each KenPlus entry whose KenPlusPoint matches this
														// building's KentikuPoint becomes a decoration at
														// the next BillPlusObjec slot, placed relative to
														// the main object.
														if ( KenPlusPoint[o] == KentikuPoint[BillKentiku[i]] ) {
															ObjecBill[BillPlusObjec[i][BillPlusObjecMax[i]]]		= (short)i;
															ObjecEnabled[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 1;
															ObjecVisible[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 1;
															ObjecSyurui[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 1;

															ObjecX[BillPlusObjec[i][BillPlusObjecMax[i]]]			= (short)( ObjecX[BillObjec[i]] + KenPlusX[o] );
															ObjecY[BillPlusObjec[i][BillPlusObjecMax[i]]]			= (short)( ObjecY[BillObjec[i]] + KenPlusY[o] );
															ObjecCX[BillPlusObjec[i][BillPlusObjecMax[i]]]			= KenPlusCX[o];
															ObjecCY[BillPlusObjec[i][BillPlusObjecMax[i]]]			= KenPlusCY[o];
															ObjecWX[BillPlusObjec[i][BillPlusObjecMax[i]]]			= KenPlusWX[o];
															ObjecWY[BillPlusObjec[i][BillPlusObjecMax[i]]]			= KenPlusWY[o];
															ObjecSY[BillPlusObjec[i][BillPlusObjecMax[i]]]			= KenPlusSY[o];


															// For KentikuPoint 11, a 25 × 32 decoration is
															// replaced by fixed geometry.
															if ( KentikuPoint[BillKentiku[i]] == 11 ) {
																if ( KenPlusWX[o] == 25 && KenPlusWY[o] == 32 ) {
																	ObjecX[BillPlusObjec[i][BillPlusObjecMax[i]]]		= (short)( ObjecX[BillObjec[i]] + 52 );
																	ObjecY[BillPlusObjec[i][BillPlusObjecMax[i]]]		= (short)( ObjecY[BillObjec[i]] - 10 );
																	ObjecCX[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 120;
																	ObjecCY[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 60;
																	ObjecWX[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 37;
																	ObjecWY[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 28;
																	ObjecSY[BillPlusObjec[i][BillPlusObjecMax[i]]]		= 25;
																}
															}

															BillPlusObjecMax[i] ++;
														}
													}
												}
												else if ( BillKouzi[i] == 1 ) {
													// Stage 1 scaffolding places the main object and,
													// depending on Katati, one or three extra objects
													// over the footprint tiles at ux − 1 and/or ue − 1,
													// using the isometric formula without building
													// offsets.
													ObjecTY[BillObjec[i]]		= 88;
													ObjecWX[BillObjec[i]]		= 60;
													ObjecWY[BillObjec[i]]		= 55;
													ObjecX[BillObjec[i]]		= (short)( ux * 30 - ue * 30 );
													ObjecY[BillObjec[i]]		= (short)( ux * 15 + ue * 15 - 26 - MapTakasa[ux][ue] / 20 * 15 );
													ObjecCX[BillObjec[i]]		= 0;
													ObjecSY[BillObjec[i]]		= 37;


													if ( KentikuKatati[BillKentiku[i]] == 1 ) {
														ObjecTY[BillPlusObjec[i][0]]	= 88;
														ObjecWX[BillPlusObjec[i][0]]	= 60;
														ObjecWY[BillPlusObjec[i][0]]	= 55;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 30 - ue * 30 );
														ObjecY[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 15 + ue * 15 - 26 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][0]]		= 0;
														ObjecSY[BillPlusObjec[i][0]]		= 37;
													}
													else if ( KentikuKatati[BillKentiku[i]] == 2 ) {
														ObjecTY[BillPlusObjec[i][0]]	= 88;
														ObjecWX[BillPlusObjec[i][0]]	= 60;
														ObjecWY[BillPlusObjec[i][0]]	= 55;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ux * 30 - ( ue - 1 ) * 30 );
														ObjecY[BillPlusObjec[i][0]]		= (short)( ux * 15 + ( ue - 1 ) * 15 - 26 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][0]]		= 0;
														ObjecSY[BillPlusObjec[i][0]]		= 37;
													}
													else if ( KentikuKatati[BillKentiku[i]] == 3 ) {
														ObjecTY[BillPlusObjec[i][0]]	= 88;
														ObjecWX[BillPlusObjec[i][0]]	= 60;
														ObjecWY[BillPlusObjec[i][0]]	= 55;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 30 - ue * 30 );
														ObjecY[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 15 + ue * 15 - 26 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][0]]		= 0;
														ObjecSY[BillPlusObjec[i][0]]		= 37;

														ObjecTY[BillPlusObjec[i][1]]	= 88;
														ObjecWX[BillPlusObjec[i][1]]	= 60;
														ObjecWY[BillPlusObjec[i][1]]	= 55;
														ObjecX[BillPlusObjec[i][1]]		= (short)( ux * 30 - ( ue - 1 ) * 30 );
														ObjecY[BillPlusObjec[i][1]]		= (short)( ux * 15 + ( ue - 1 ) * 15 - 26 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][1]]		= 0;
														ObjecSY[BillPlusObjec[i][1]]		= 37;

														ObjecTY[BillPlusObjec[i][2]]	= 88;
														ObjecWX[BillPlusObjec[i][2]]	= 60;
														ObjecWY[BillPlusObjec[i][2]]	= 55;
														ObjecX[BillPlusObjec[i][2]]		= (short)( ( ux - 1 ) * 30 - ( ue - 1 ) * 30 );
														ObjecY[BillPlusObjec[i][2]]		= (short)( ( ux - 1 ) * 15 + ( ue - 1 ) * 15 - 26 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][2]]		= 0;
														ObjecSY[BillPlusObjec[i][2]]		= 37;
													}
												}
												else if ( BillKouzi[i] == 2 ) {
													// Stage 2 is reached before stage 1 because
													// BillKouzi counts down. It uses a shorter sprite
													// (TY 41, 47 high) than stage 1 (TY 88, 55 high).
													ObjecTY[BillObjec[i]]		= 41;
													ObjecWX[BillObjec[i]]		= 60;
													ObjecWY[BillObjec[i]]		= 47;
													ObjecX[BillObjec[i]]		= (short)( ux * 30 - ue * 30 );
													ObjecY[BillObjec[i]]		= (short)( ux * 15 + ue * 15 - 18 - MapTakasa[ux][ue] / 20 * 15 );
													ObjecCX[BillObjec[i]]		= 0;
													ObjecSY[BillObjec[i]]		= 33;


													if ( KentikuKatati[BillKentiku[i]] == 1 ) {
														ObjecTY[BillPlusObjec[i][0]]	= 41;
														ObjecWX[BillPlusObjec[i][0]]	= 60;
														ObjecWY[BillPlusObjec[i][0]]	= 47;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 30 - ue * 30 );
														ObjecY[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 15 + ue * 15 - 18 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][0]]		= 0;
														ObjecSY[BillPlusObjec[i][0]]		= 33;
													}
													else if ( KentikuKatati[BillKentiku[i]] == 2 ) {
														ObjecTY[BillPlusObjec[i][0]]	= 41;
														ObjecWX[BillPlusObjec[i][0]]	= 60;
														ObjecWY[BillPlusObjec[i][0]]	= 47;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ux * 30 - ( ue - 1 ) * 30 );
														ObjecY[BillPlusObjec[i][0]]		= (short)( ux * 15 + ( ue - 1 ) * 15 - 18 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][0]]		= 0;
														ObjecSY[BillPlusObjec[i][0]]		= 33;
													}
													else if ( KentikuKatati[BillKentiku[i]] == 3 ) {
														ObjecTY[BillPlusObjec[i][0]]	= 41;
														ObjecWX[BillPlusObjec[i][0]]	= 60;
														ObjecWY[BillPlusObjec[i][0]]	= 47;
														ObjecX[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 30 - ue * 30 );
														ObjecY[BillPlusObjec[i][0]]		= (short)( ( ux - 1 ) * 15 + ue * 15 - 18 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][0]]		= 0;
														ObjecSY[BillPlusObjec[i][0]]		= 33;

														ObjecTY[BillPlusObjec[i][1]]	= 41;
														ObjecWX[BillPlusObjec[i][1]]	= 60;
														ObjecWY[BillPlusObjec[i][1]]	= 47;
														ObjecX[BillPlusObjec[i][1]]		= (short)( ux * 30 - ( ue - 1 ) * 30 );
														ObjecY[BillPlusObjec[i][1]]		= (short)( ux * 15 + ( ue - 1 ) * 15 - 18 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][1]]		= 0;
														ObjecSY[BillPlusObjec[i][1]]		= 33;

														ObjecTY[BillPlusObjec[i][2]]	= 41;
														ObjecWX[BillPlusObjec[i][2]]	= 60;
														ObjecWY[BillPlusObjec[i][2]]	= 47;
														ObjecX[BillPlusObjec[i][2]]		= (short)( ( ux - 1 ) * 30 - ( ue - 1 ) * 30 );
														ObjecY[BillPlusObjec[i][2]]		= (short)( ( ux - 1 ) * 15 + ( ue - 1 ) * 15 - 18 - MapTakasa[ux][ue] / 20 * 15 );
														ObjecCX[BillPlusObjec[i][2]]		= 0;
														ObjecSY[BillPlusObjec[i][2]]		= 33;
													}
												}
											}
										}
									}
								}

								DebugCode	= 800;
								// The flag is cleared first, so one SerchSenmon2 call covers every
								// building finished in this frame.
								if ( SenmonMode == 1 ) {
									SenmonMode	= 0;
									DebugCode	= 801;
									SerchSenmon2();
								}
							}
						}
					}
					//============================================================================================================================
					//============================================================================================================================
					//============================================================================================================================
				}
				errorFunc_	= 23500;
				DebugCode	= 10;
				// DoEvent runs on every call, including frames that skipped the simulation for an
				// open form, menu or panel or a positive EventMax.
				DoEvent();

				errorFunc_	= 24000;
				DebugCode	= 11;
				// KenkyuPoint values are capped at 999 after all of this frame's gains, including
				// those from meets.
				for ( int i = 0; i < 3; i ++ ) {
					if ( KenkyuPoint[i] > 999 ) {
						KenkyuPoint[i]	= 999;
					}
				}
			}
		}
	}
}
