/*
 * Draws one frame of the isometric town view from the form's shared parallel arrays (Objec*,
 * Human*, Bill*, Kentiku*, Map*). The layers go in a fixed order: the background and
 * camera-exposed edge strips, then objects back to front through the sorted index list
 * ObjecUpDown, a translucent second pass over people, balloons, pointer and building-preview
 * overlays, a drag line of tiles, an explosion animation and a fading drag hint. Drawing also
 * advances state, such as the stored camera position, queued sounds, a gauge balloon's phase,
 * BombTime and touchBuildDragFrame_, so it expects one call per frame.
 */
using bririlin.unity.graphics;
using bririlin.unity.ui;
using bririlin.unity.graph;
using java.lang;

namespace form
{
	public partial class GameForm : MyFormBase {
		//----------------------------------------------------
		//　ゲーム画面表示処理
		//----------------------------------------------------
		public bool RenderGameScreen(Graphics g, Offscreen offscreen) {
			// loop1, loop2, wk and, further down, syutudou and loop are general scratch variables:
			// loop2 and syutudou often carry a screen x and y, and wk a flag or icon index, so
			// their meaning changes from block to block.
			int loop1, loop2, wk;
			string s;
			// The font is used only further down, to measure the digits of the remaining-count
			// label beside a building preview.
			Font font = g.GetFont(null);

			// Per-frame debug counters; DebugAlphaDraw is incremented once per person drawn in the
			// translucent pass.
			DebugObjecDraw = 0;							// デバッグ用住人描画
			DebugAlphaDraw = 0;							// デバッグ用住人描画

			offscreen.Clear(0, 0, 0, 0);

			// VIEW_W and VIEW_H are copied here and written back in the finally block, so the
			// caller sees the values from entry even if drawing throws.
			int viewBifW = VIEW_W;
			int viewBifH = VIEW_H;
			int offX = 0 - CameraX;
			int offY = 0 - CameraY;
			// The statics layer is shifted by the negative camera position, the same shift that
			// every world-to-screen conversion below applies by hand as -CameraX and -CameraY.
			// RenderStatics runs only while resetOffscreen_ is set; the MapDrawFlag block below
			// sets it after this check, so it is seen here only on a later call.
			offscreen.SetStaticsTransform(0-CameraX, 0-CameraY, 0, 1f, 1f);
			if (resetOffscreen_) {
				offscreen.RenderStatics ();
			}

			MeshManager meshmgr = g.GetMeshManager();
			// Depth is switched with SetDepth(0, true) for the background fill and the edge
			// strips, and switched back with SetDepth(0, false) before any object is drawn.
			meshmgr.SetDepth(0, true);

			// The fill colour set here stays current for the edge strips below; the rectangle
			// starts at -960 so it also covers space left of and above the origin.
			g.SetColor(106, 221, 246);
			g.FillRect(-960, -960, 2000, 2100);

			// syutudou is reused as a balloon's screen y and as a tile y offset in the explosion
			// footprint.
			int syutudou = 0;

			try {
				// On the first frame (MapDrawFlag 0) the previous camera position is set to
				// -500,-500, so unless the camera is exactly there it counts as moved and the edge
				// strips below get filled.
				if ( MapDrawFlag == 0 ) {
					MapDrawFlag = 1;
					resetOffscreen_ = true;
					CameraZenkaiX = -500;
					CameraZenkaiY = -500;
				}

				// カメラ移動後に前の場所が黒写りしないように画面塗りつぶし
				int zW = 0;
				// zW and zH get the size of the move along Y and X; with no move on an axis they
				// take the full display height or width. Example: CameraZenkaiY 100 and CameraY 90
				// give zW 10 and zST 0.
				int zH = 0;
				int zSL = 0;
				int zST = 0;
				if ( CameraZenkaiY-CameraY > 0 ) {
					zW = CameraZenkaiY-CameraY;
					zST = 0;
				} else if ( CameraZenkaiY-CameraY < 0 ) {
					zW = -(CameraZenkaiY-CameraY);
					zST = (DisplayX-zW)/30;
				} else {
					zW = DisplayY;
					zST = 0;
				}
				if ( CameraZenkaiX-CameraX > 0 ) {
					zH = CameraZenkaiX-CameraX;
					zSL = 0;
				} else if ( CameraZenkaiX-CameraX < 0 ) {
					zH = -(CameraZenkaiX-CameraX);
					zSL = (DisplayX-zH)/60;
				} else {
					zH = DisplayX;
					zSL = 0;
				}
				// The four cases together mean the camera moved on both axes; then both sizes fall
				// back to the full display and both start values to 0.
				if ( CameraZenkaiX-CameraX > 0 && CameraZenkaiY-CameraY > 0 ||
					 CameraZenkaiX-CameraX < 0 && CameraZenkaiY-CameraY > 0 ||
					 CameraZenkaiY-CameraY < 0 && CameraZenkaiX-CameraX > 0 ||
					 CameraZenkaiY-CameraY < 0 && CameraZenkaiX-CameraX < 0 ) {
					zW = DisplayY;
					zST = 0;
					zH = DisplayX;
					zSL = 0;
				}

				DebugDrawFlag = 1;

				int loop = 0;
				// Each edge strip matches the distance moved. Example: CameraZenkaiY 100 and
				// CameraY 90 give a difference of 10, so a strip 10 pixels tall is filled at the
				// top; CameraY 110 gives -10 and a 10-pixel strip starting at DisplayY-10 at the
				// bottom. X works the same with the left and right edges.
				if ( CameraZenkaiX != CameraX
					|| CameraZenkaiY != CameraY ) {
					if ( CameraZenkaiY-CameraY > 0 ) {
						g.FillRect(0, 0, DisplayX, CameraZenkaiY-CameraY);
					}
					if ( CameraZenkaiY-CameraY < 0 ) {
						g.FillRect(0, DisplayY+(CameraZenkaiY-CameraY), DisplayX, -(CameraZenkaiY-CameraY));
					}
					if ( CameraZenkaiX-CameraX > 0 ) {
						g.FillRect(0, 0, CameraZenkaiX-CameraX, DisplayY);
					}
					if ( CameraZenkaiX-CameraX < 0 ) {
						g.FillRect(DisplayX+(CameraZenkaiX-CameraX), 0, -(CameraZenkaiX-CameraX), DisplayY);
					}
				}
				meshmgr.SetDepth(0, false);
				// The next frame compares against the position stored here; without it every frame
				// would count as a camera move.
				CameraZenkaiX = CameraX;
				CameraZenkaiY = CameraY;

				// Insertion sort of ObjecUpDown, an index list into the Objec arrays, ascending by
				// base line ObjecY+ObjecSY, so objects whose base is lower on screen come later
				// and are drawn over those behind them. The order from the previous frame is kept,
				// so an already sorted list costs one comparison per entry.
				for ( loop1=1; loop1<ObjecMax; loop1++ ) {
					for ( loop2=loop1; loop2>0; loop2-- ) {
						// Strict less-than means equal base lines never swap, so ties keep their
						// order from the previous frame.
						if ( ObjecY[ObjecUpDown[loop2]]+ObjecSY[ObjecUpDown[loop2]] <
							 ObjecY[ObjecUpDown[loop2-1]]+ObjecSY[ObjecUpDown[loop2-1]] ) {
							wk = ObjecUpDown[loop2-1];
							ObjecUpDown[loop2-1] = ObjecUpDown[loop2];
							ObjecUpDown[loop2] = (short)wk;
						} else {
							break;
						}
					}
				}

				// An object is drawn only when enabled and its box overlaps the screen after the
				// camera shift: left edge before DisplayX and right edge (ObjecX+ObjecWX) at 0 or
				// beyond, while the vertical test needs the bottom strictly below 0. Example:
				// CameraX 100, ObjecX 80 and ObjecWX 30 put the right edge at 10, so the object is
				// drawn.
				for ( loop1=0; loop1<ObjecMax; loop1++ ) {
					if ( ObjecEnabled[ObjecUpDown[loop1]] == 1
						 && -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]>=0
						 && -CameraX+ObjecX[ObjecUpDown[loop1]]<DisplayX
						 && -CameraY+ObjecY[ObjecUpDown[loop1]]+ObjecWY[ObjecUpDown[loop1]]>0
						 && -CameraY+ObjecY[ObjecUpDown[loop1]]<DisplayY ) {
						// A queued sound (ObjecSound >= 0) is played only while the object is on
						// screen and ModeForm is 0, and is cleared to -1 either way, so it plays
						// at most once; the else branch below clears it for enabled off-screen
						// objects, so a sound queued off screen is dropped.
						if ( ObjecSound[ObjecUpDown[loop1]] >= 0 ) {
							if ( ModeForm == 0 ) {
								SoundPlay(1, ObjecSound[ObjecUpDown[loop1]]);
							}
							ObjecSound[ObjecUpDown[loop1]] = -1;
						}
						if ( ObjecVisible[ObjecUpDown[loop1]] == 1 ) {
							// ObjecSyurui picks what the entry refers to: 0 indexes a person
							// through ObjecHuman, 1 a building through ObjecBill and ObjecKentiku,
							// and 2 to 4 draw from imgKouzi, imgBill[21] and imgFence.
							if ( ObjecSyurui[ObjecUpDown[loop1]] == 0 ) {
								if ( HumanSyurui[ObjecHuman[ObjecUpDown[loop1]]] == 2 ) {
									// People of HumanSyurui 2 are drawn from 15x17 frames in
									// imgAnimal[0]: the column cycles through three frames and
									// advances every 4 ticks (KeyAnimeT 10 gives 10/4%3 = 2,
									// source x 30), and the row is 34 for a HumanDegree from 135
									// to 315 inclusive and 17 otherwise.
									if ( HumanDegree[ObjecHuman[ObjecUpDown[loop1]]]>=135 && HumanDegree[ObjecHuman[ObjecUpDown[loop1]]]<=315 ) {
										g.DrawImage(imgAnimal[0], -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
													, 15*(KeyAnimeT/4%3), 34, 15, 17);
									} else {
										g.DrawImage(imgAnimal[0], -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
													, 15*(KeyAnimeT/4%3), 17, 15, 17);
									}
								} else {
									// Every other person kind goes through DrawHuman with the
									// face, body, animation and HumanFireNow values from the Human
									// arrays.
									DrawHuman(g, -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
											  , HumanFace[ObjecHuman[ObjecUpDown[loop1]]], HumanBody(ObjecHuman[ObjecUpDown[loop1]])
											  , HumanAnime[ObjecHuman[ObjecUpDown[loop1]]], HumanFireNow[ObjecHuman[ObjecUpDown[loop1]]]);
									// While HumanUndoTime is at least 1 and the person is tied to
									// a building (HumanBill >= 0), a bobbing icon is drawn above
									// the head. w_ is an 18-step up-and-down offset profile
									// indexed by HumanUndoTime modulo its length, so UndoTime 25
									// gives index 7 and a lift of 13 pixels.
									if ( HumanUndoTime[ObjecHuman[ObjecUpDown[loop1]]] >= 1 && HumanBill[ObjecHuman[ObjecUpDown[loop1]]] >= 0 ) {
										int[] w_ = new int[]{ 0, 2, 4, 6, 8, 10, 12, 13, 14, 14, 13, 12, 10, 8, 6, 4, 2, 0 };
										loop2 = w_[HumanUndoTime[ObjecHuman[ObjecUpDown[loop1]]]%w_.Length];
										wk = -1;
										// The building's KentikuPoint picks the icon: 42 gives 3,
										// 44 gives 0, 49 gives 2 and 29 gives 1; any other value
										// leaves wk at -1, so no icon is drawn.
										if ( KentikuPoint[BillKentiku[HumanBill[ObjecHuman[ObjecUpDown[loop1]]]]] == 42 ) {
											wk = 3;
										} else if ( KentikuPoint[BillKentiku[HumanBill[ObjecHuman[ObjecUpDown[loop1]]]]] == 44 ) {
											wk = 0;
										} else if ( KentikuPoint[BillKentiku[HumanBill[ObjecHuman[ObjecUpDown[loop1]]]]] == 49 ) {
											wk = 2;
										} else if ( KentikuPoint[BillKentiku[HumanBill[ObjecHuman[ObjecUpDown[loop1]]]]] == 29 ) {
											wk = 1;
										}
										if ( wk >= 0 ) {
											// Icons sit in a two-column grid of 16x16 cells
											// starting at x 64 in imgDataIcon: wk 3 gives source
											// (80, 16).
											g.DrawImage(imgDataIcon, -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]-12-loop2
														, 64 + 16*(wk%2), 16*(wk/2), 16, 16);
										}
									}
								}
							} else if ( ObjecSyurui[ObjecUpDown[loop1]] == 1 ) {
								// KentikuGraph values -12 and -13 select special sheets: imgSeason
								// with its cell from KentikuShort, and imgBill[13] with the
								// object's own cell. Otherwise BillGraph picks the imgBill sheet,
								// and a negative BillGraph draws nothing.
								if ( KentikuGraph[ObjecKentiku[ObjecUpDown[loop1]]] == -12 ) {	// 季節図鑑
									g.DrawImage(imgSeason, -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
												, KentikuShort[ObjecKentiku[ObjecUpDown[loop1]]][0], KentikuShort[ObjecKentiku[ObjecUpDown[loop1]]][1]
												, ObjecWX[ObjecUpDown[loop1]], ObjecWY[ObjecUpDown[loop1]]);
								} else if ( KentikuGraph[ObjecKentiku[ObjecUpDown[loop1]]] == -13 ) {	// コメット試食会
									g.DrawImage(imgBill[13], -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
												, ObjecCX[ObjecUpDown[loop1]], ObjecCY[ObjecUpDown[loop1]]
												, ObjecWX[ObjecUpDown[loop1]], ObjecWY[ObjecUpDown[loop1]]);
								} else if ( BillGraph[ObjecBill[ObjecUpDown[loop1]]] >= 0 ) {
									g.DrawImage(imgBill[BillGraph[ObjecBill[ObjecUpDown[loop1]]]], -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
												, ObjecCX[ObjecUpDown[loop1]], ObjecCY[ObjecUpDown[loop1]]
												, ObjecWX[ObjecUpDown[loop1]], ObjecWY[ObjecUpDown[loop1]]);
								}
								// Only the object recorded as the building's own (BillObjec) draws
								// the overlays below, so a building with several entries in the
								// list gets them once.
								if ( BillObjec[ObjecBill[ObjecUpDown[loop1]]] == ObjecUpDown[loop1] ) {
									// A growth bar is shown only while 0 < BillSeichoNow <
									// BillSeichoMax, BillSeichoMax > 1 and BillInNow > 0; Max > 1
									// also keeps the division in the fill width away from zero.
									if ( BillSeichoMax[ObjecBill[ObjecUpDown[loop1]]] > 1 && BillSeichoNow[ObjecBill[ObjecUpDown[loop1]]] > 0
										 && BillInNow[ObjecBill[ObjecUpDown[loop1]]] > 0
										 && BillSeichoNow[ObjecBill[ObjecUpDown[loop1]]] < BillSeichoMax[ObjecBill[ObjecUpDown[loop1]]] ) {
										// The 40-pixel bar track starts 16 pixels left of the
										// object's horizontal centre (WX/2 + 4 - 20) and is moved
										// vertically by KentikuBarY of the building type; the next
										// call adds a 1-pixel end cap at its right end.
										g.DrawImage(imgMain, -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2+4-20
													, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]
													, 0, 115, 40, 5);
										g.DrawImage(imgMain, -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2+4-20+40
													, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]
													, 0, 115, 1, 5);
										// Fill width is proportional to growth: Now 3 of Max 12
										// gives 40*3/12 pixels, with integer
										// division rounding down.
										g.DrawImage(imgMain, -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2+4-20
													, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]
													, 0, 120, BillSeichoNow[ObjecBill[ObjecUpDown[loop1]]]*40/BillSeichoMax[ObjecBill[ObjecUpDown[loop1]]], 5);
									}
									// For KentikuPoint 10 at BillPlantStep 3, the plant's icon
									// comes from a 15-column grid of 16x16 cells starting at y 37
									// in imgBill[13]: PlantGraph 17 gives column 2, row 1, source
									// (32, 53). KeyAnimeT/10%2 makes it bob by one pixel every 10
									// ticks.
									if ( BillSeichoMax[ObjecBill[ObjecUpDown[loop1]]] > 1 && BillSeichoNow[ObjecBill[ObjecUpDown[loop1]]] > 0
										 && KentikuPoint[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 10 && BillPlantStep[ObjecBill[ObjecUpDown[loop1]]]==3 ) {
										g.DrawImage(imgBill[13], -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2-4
													, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]+12-KeyAnimeT/10%2
													, 16*(PlantGraph[BillPlantIndex[ObjecBill[ObjecUpDown[loop1]]]]%15)
													, 37+16*(PlantGraph[BillPlantIndex[ObjecBill[ObjecUpDown[loop1]]]]/15)
													, 16, 16);
									}
									// At BillPlantStep 1, the building types with KentikuPoint 35
									// to 39 each get a fixed 16x16 icon from row 53 of
									// imgBill[13], placed 5 pixels above the bar position and
									// bobbing like the plant icon; other types get none.
									if ( BillSeichoMax[ObjecBill[ObjecUpDown[loop1]]] > 1 && BillSeichoNow[ObjecBill[ObjecUpDown[loop1]]] > 0
										 && BillPlantStep[ObjecBill[ObjecUpDown[loop1]]]==1 ) {
										if ( KentikuPoint[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 35 ) {
											g.DrawImage(imgBill[13], -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2-4
														, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]-5-KeyAnimeT/10%2
														, 128, 53, 16, 16);
										}
										if ( KentikuPoint[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 36 ) {
											g.DrawImage(imgBill[13], -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2-4
														, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]-5-KeyAnimeT/10%2
														, 80, 53, 16, 16);
										}
										if ( KentikuPoint[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 37 ) {
											g.DrawImage(imgBill[13], -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2-4
														, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]-5-KeyAnimeT/10%2
														, 176, 53, 16, 16);
										}
										if ( KentikuPoint[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 38 ) {
											g.DrawImage(imgBill[13], -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2-4
														, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]-5-KeyAnimeT/10%2
														, 144, 53, 16, 16);
										}
										if ( KentikuPoint[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 39 ) {
											g.DrawImage(imgBill[13], -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2-4
														, -CameraY+ObjecY[ObjecUpDown[loop1]]+6+KentikuBarY[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]]-5-KeyAnimeT/10%2
														, 48, 53, 16, 16);
										}
									}
								}
							} else if ( ObjecSyurui[ObjecUpDown[loop1]] == 2 ) {	// 空地
								// A site image is drawn only when the building type has a real
								// sheet (KentikuGraph >= 0) or one of the special values -12 and
								// -13; ObjecTY picks the source row in imgKouzi.
								if ( KentikuGraph[ObjecKentiku[ObjecUpDown[loop1]]] >= 0
									 || KentikuGraph[ObjecKentiku[ObjecUpDown[loop1]]] == -12
									 || KentikuGraph[ObjecKentiku[ObjecUpDown[loop1]]] == -13 ) {
									g.DrawImage(imgKouzi, -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
												, 0, ObjecTY[ObjecUpDown[loop1]], ObjecWX[ObjecUpDown[loop1]], ObjecWY[ObjecUpDown[loop1]]);
								}
							} else if ( ObjecSyurui[ObjecUpDown[loop1]] == 3 ) {	// 城壁
								// These kinds are skipped entirely unless the SetDrawWall option
								// is 1, but their queued sounds and their balloons are still
								// handled.
								if ( SetDrawWall == 1 ) {
									g.DrawImage(imgBill[21], -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
												, ObjecCX[ObjecUpDown[loop1]], ObjecCY[ObjecUpDown[loop1]]
												, ObjecWX[ObjecUpDown[loop1]], ObjecWY[ObjecUpDown[loop1]]);
								}
							} else if ( ObjecSyurui[ObjecUpDown[loop1]] == 4 ) {	// 城壁
								if ( SetDrawWall == 1 ) {
									g.DrawImage(imgFence, -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
												, ObjecCX[ObjecUpDown[loop1]], ObjecCY[ObjecUpDown[loop1]]
												, ObjecWX[ObjecUpDown[loop1]], ObjecWY[ObjecUpDown[loop1]]);
								}
							}
						}
					} else {
						if ( ObjecEnabled[ObjecUpDown[loop1]] == 1 ) {
							ObjecSound[ObjecUpDown[loop1]] = -1;
						}
					}
				}

				// With SetDrawAlpha 1, people other than HumanSyurui 2 that pass the same screen
				// test and are visible are drawn a second time through DrawHuman2 under render
				// mode 1 with values 80 and 175. This happens after every object of the first
				// pass, and mode 0, 255, 0 is restored afterwards.
				if ( SetDrawAlpha == 1 ) {
					g.SetRenderMode(1, 80, 175);
					for ( loop1=0; loop1<ObjecMax; loop1++ ) {
						if ( ObjecEnabled[ObjecUpDown[loop1]] == 1
							 && -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]>=0
							 && -CameraX+ObjecX[ObjecUpDown[loop1]]<DisplayX
							 && -CameraY+ObjecY[ObjecUpDown[loop1]]+ObjecWY[ObjecUpDown[loop1]]>0
							 && -CameraY+ObjecY[ObjecUpDown[loop1]]<DisplayY
							 && ObjecVisible[ObjecUpDown[loop1]] == 1 ) {
							if ( ObjecSyurui[ObjecUpDown[loop1]] == 0 ) {
								if ( HumanSyurui[ObjecHuman[ObjecUpDown[loop1]]] != 2 ) {
									DrawHuman2(g, -CameraX+ObjecX[ObjecUpDown[loop1]], -CameraY+ObjecY[ObjecUpDown[loop1]]
											   , HumanFace[ObjecHuman[ObjecUpDown[loop1]]], HumanBody(ObjecHuman[ObjecUpDown[loop1]])
											   , HumanAnime[ObjecHuman[ObjecUpDown[loop1]]], HumanFireNow[ObjecHuman[ObjecUpDown[loop1]]]);
									DebugAlphaDraw++;
								}
							}
						}
					}
					g.SetRenderMode(0, 255, 0);
				}

				// The same insertion sort runs again before the balloon pass, so balloons are laid
				// out in base-line order too; starting at 0 only adds an empty first step.
				for ( loop1=0; loop1<ObjecMax; loop1++ ) {
					for ( loop2=loop1; loop2>0; loop2-- ) {
						if ( ObjecY[ObjecUpDown[loop2]]+ObjecSY[ObjecUpDown[loop2]] <
							 ObjecY[ObjecUpDown[loop2-1]]+ObjecSY[ObjecUpDown[loop2-1]] ) {
							wk = ObjecUpDown[loop2-1];
							ObjecUpDown[loop2-1] = ObjecUpDown[loop2];
							ObjecUpDown[loop2] = (short)wk;
						} else {
							break;
						}
					}
				}

				// 吹き出し
				g.SetRenderMode(0, 255, 0);
				// ObjecFukiNow ends up as the number of on-screen objects that had at least one
				// balloon slot active this frame.
				ObjecFukiNow = 0;
				for ( loop1=0; loop1<ObjecMax; loop1++ ) {
					// This screen test differs from the drawing pass only in needing the right
					// edge strictly past 0.
					if ( ObjecEnabled[ObjecUpDown[loop1]] == 1
						 && -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]>0
						 && -CameraX+ObjecX[ObjecUpDown[loop1]] < DisplayX
						 && -CameraY+ObjecY[ObjecUpDown[loop1]]+ObjecWY[ObjecUpDown[loop1]]>0
						 && -CameraY+ObjecY[ObjecUpDown[loop1]]<DisplayY ) {
						// wk makes slots 0, 1 and 2 exclusive in that priority. Slot 0 wins
						// whenever its time is positive, even with a negative index that draws
						// nothing, and slot 2 shows only if neither 0 nor 1 is active; slots 3, 4
						// and 5 are drawn regardless of wk.
						wk = 0;
						if ( ObjecFukidasiTime[ObjecUpDown[loop1]][0] > 0 ) {
							wk = 1;
							if ( ObjecFukidasiIndex[ObjecUpDown[loop1]][0] >= 0 ) {
								loop2 = -CameraX+(ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2);
								syutudou = -CameraY+ObjecY[ObjecUpDown[loop1]]-12;
								// The balloon anchor is the object's top centre, 12 pixels up.
								// People go 9 further up; buildings go 14 further up with a
								// 1-pixel bob every 6 ticks, and KentikuKatati 1 or 2 moves the
								// anchor 16 pixels right.
								if ( ObjecSyurui[ObjecUpDown[loop1]] == 0 ) {
									loop2 = loop2;
									syutudou -= 9;
								} else if ( ObjecSyurui[ObjecUpDown[loop1]] == 1 ) {
									if ( KentikuKatati[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 1
										 || KentikuKatati[BillKentiku[ObjecBill[ObjecUpDown[loop1]]]] == 2 ) {
										loop2 += 16;
										syutudou -= 14;
									} else {
										loop2 = loop2;
										syutudou -= 14;
									}
									syutudou -= KeyAnimeT/6%2;
								} else {
									loop2 = loop2;
									syutudou -= KeyAnimeT/6%2;
								}
								DrawFuki(g, loop2, syutudou, ObjecFukidasiIndex[ObjecUpDown[loop1]][0], false);
							}
						}
						// The low digit of the slot-1 index selects a trait of the person's
						// resident (HumanZyumin); an index of 10 or above marks the phase after
						// the gauge has filled.
						if ( ObjecFukidasiTime[ObjecUpDown[loop1]][1] > 0 && wk == 0 ) {
							wk = 1;
							int ind = ObjecFukidasiIndex[ObjecUpDown[loop1]][1] % 10;
							loop2 = -CameraX+(ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2) + 8;
							syutudou = -CameraY+ObjecY[ObjecUpDown[loop1]]-21;
							// The gauge width scales the trait's maximum by 36/50: a maximum of 50
							// gives 36 pixels and bifW_ 52, which centres the group on the anchor.
							int bifW_ = 16+CallSeikakuMax(HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]], ObjecFukidasiIndex[ObjecUpDown[loop1]][1]%10)*36/50;
							loop = 0;
							// In the filling phase, loop is the animation step, time minus 1
							// capped at 20; in the later phase it is fixed at 20, so the bar shows
							// the full new value.
							if ( ObjecFukidasiIndex[ObjecUpDown[loop1]][1]<10 ) {
								loop = ObjecFukidasiTime[ObjecUpDown[loop1]][1]-1;
								if ( loop>=20 )
									loop = 20;
								// When the trait level is at most 4, its current value has reached
								// the maximum and the slot time reaches 26, the slot restarts at
								// time 1 with the index raised by 10, which switches the balloon
								// to its second phase; this state change happens during drawing.
								if ( ZyuminSeikakuLevel[HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]]][ObjecFukidasiIndex[ObjecUpDown[loop1]][1]] <= 4
									 && ZyuminSeikakuNow[HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]]][ObjecFukidasiIndex[ObjecUpDown[loop1]][1]] >= CallSeikakuMax(HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]], ObjecFukidasiIndex[ObjecUpDown[loop1]][1])
									 && ObjecFukidasiTime[ObjecUpDown[loop1]][1]-1 == 25 ) {
									ObjecFukidasiTime[ObjecUpDown[loop1]][1] = 1;
									ObjecFukidasiIndex[ObjecUpDown[loop1]][1] += 10;
								}
							} else {
								loop = 20;
							}
							// The shown value slides from the old value (current minus
							// ObjecFukidasiPlus) to the current one over 20 steps. Example:
							// current 30, plus 10 and step 5 give 30 - 10 + 5*10/20 = 22; the
							// result is capped at the trait maximum.
							int plus_ = ZyuminSeikakuNow[HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]]][ObjecFukidasiIndex[ObjecUpDown[loop1]][1]%10]-ObjecFukidasiPlus[ObjecUpDown[loop1]][1]+loop*ObjecFukidasiPlus[ObjecUpDown[loop1]][1]/20;
							if ( plus_ > CallSeikakuMax(HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]], ObjecFukidasiIndex[ObjecUpDown[loop1]][1]%10) ) {
								plus_ = CallSeikakuMax(HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]], ObjecFukidasiIndex[ObjecUpDown[loop1]][1]%10);
							}
							g.DrawImage(imgDataIcon, loop2-bifW_/2-3, syutudou-2, 0 + 16*(ObjecFukidasiIndex[ObjecUpDown[loop1]][1]%10), 0, 16, 16);
							g.DrawImage(imgMain, loop2-bifW_/2-1, syutudou+11+3, 0, 115, CallSeikakuMax(HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]], ObjecFukidasiIndex[ObjecUpDown[loop1]][1]%10)*36/50, 5);
							g.DrawImage(imgMain, loop2-bifW_/2-1+CallSeikakuMax(HumanZyumin[ObjecHuman[ObjecUpDown[loop1]]], ObjecFukidasiIndex[ObjecUpDown[loop1]][1]%10)*36/50, syutudou+11+3, 0, 115, 1, 5);
							// The fill width uses the same 36/50 scale as the track, so 22 gives
							// 22*36/50 = 15 pixels.
							g.DrawImage(imgMain, loop2-bifW_/2-1, syutudou+11+3, 0, 120, plus_*36/50, 5);
							if ( ObjecFukidasiIndex[ObjecUpDown[loop1]][1]<10 ) {
								// A non-negative change takes the 8x9 image at row 66 of column
								// 223 in imgMain, a negative one the image at row 76.
								if ( ObjecFukidasiPlus[ObjecUpDown[loop1]][1] >= 0 ) {
									g.DrawImage(imgMain, loop2-bifW_/2+14, syutudou+3, 223, 66, 8, 9);
								} else {
									g.DrawImage(imgMain, loop2-bifW_/2+14, syutudou+3, 223, 76, 8, 9);
								}
							} else {
								// In the second phase a 15x16 image from (0,172) rises into place.
								// wa_ is indexed by the slot time capped at 9, and mov_[0] = wa_ -
								// 10, so the y offset -(4+mov_[0]) goes from +5 at time 1 through
								// +3 at time 3 to -2 from time 8 on.
								int[] wa_ = new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 8 };
								int[] mov_ = new int[3];
								loop = ObjecFukidasiTime[ObjecUpDown[loop1]][1];
								if ( loop>=wa_.Length-1 )
									loop = wa_.Length-1;
								mov_[0] = (sbyte)(wa_[loop]-10);
								g.DrawImage(imgMain, loop2-bifW_/2+14, syutudou-(4+mov_[0]), 0, 172, 15, 16);
							}
						}
						// Slot 2 draws a fixed 44-pixel balloon from the two halves of a 72-pixel
						// frame at (0,195), plus a 5x5 tail below the centre.
						if ( ObjecFukidasiTime[ObjecUpDown[loop1]][2] > 0 && wk == 0 ) {
							wk = 1;
							loop2 = -CameraX+(ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2);
							syutudou = -CameraY+ObjecY[ObjecUpDown[loop1]]-21;
							int bifW_ = 30;
							g.DrawImage(imgMain, loop2-(bifW_+14)/2, syutudou, 0, 195, (bifW_+14)/2+1, 18);
							g.DrawImage(imgMain, loop2-(bifW_+14)/2+(bifW_+14)-(bifW_+14)/2, syutudou, 72-(bifW_+14)/2, 195, (bifW_+14)/2, 18);
							g.DrawImage(imgMain, loop2-2, syutudou+16, 72, 195, 5, 5);
							int ind = 14;
							// ind is the content width used for centring: 14 for the icon alone,
							// plus 10 for the sign image and 8 per character when
							// ObjecFukidasiPlus is non-zero. Example: -150 gives "-150", 4
							// characters, so ind = 14 + 10 + 32 = 56 and the icon starts 30 pixels
							// left of the anchor.
							if ( ObjecFukidasiPlus[ObjecUpDown[loop1]][2] >= 1
								 || ObjecFukidasiPlus[ObjecUpDown[loop1]][2] < 0 ) {
								ind += 10;
								s = JInteger.ToString(ObjecFukidasiPlus[ObjecUpDown[loop1]][2]);
								ind += StringEx.Length(s)*8;
								if ( ObjecFukidasiPlus[ObjecUpDown[loop1]][2] >= 0 ) {
									g.DrawImage(imgMain, loop2+15-ind/2, syutudou+5, 223, 66, 8, 9);
								} else {
									g.DrawImage(imgMain, loop2+15-ind/2, syutudou+5, 223, 75, 8, 9);
								}
								DrawYen(g, loop2+15+9-ind/2, syutudou+4, ObjecFukidasiPlus[ObjecUpDown[loop1]][2]
										, 0, 0);
							}
							g.DrawImage(imgDataIcon, loop2-ind/2-2, syutudou, 0 + 16*ObjecFukidasiIndex[ObjecUpDown[loop1]][2], 16, 16, 16);
						}
						// Slot 3 draws its 40x15 image only when the index is 1. The lift comes
						// from w_ at time minus 1 (capped at its last entry), rising to 10 pixels
						// and settling back to 0; time 4 gives w_[3] = 6, so the image is drawn 6
						// pixels up.
						if ( ObjecFukidasiTime[ObjecUpDown[loop1]][3] > 0 ) {
							wk = 1;
							int[] w_ = new int[]{ 0, 2, 4, 6, 8, 10, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 0, 0, 0, 0 };
							int[] mov_ = new int[3];
							loop = ObjecFukidasiTime[ObjecUpDown[loop1]][3];
							if ( loop>=w_.Length-1 )
								loop = w_.Length-1;
							mov_[0] = (sbyte)w_[loop];
							loop2 = -CameraX+(ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2);
							syutudou = -CameraY+ObjecY[ObjecUpDown[loop1]]-14;
							int bifW_ = 40;
							loop = ObjecFukidasiTime[ObjecUpDown[loop1]][3]-1;
							if ( loop>=w_.Length-1 )
								loop = w_.Length-1;
							if ( loop>=0 )
								mov_[1] = (sbyte)w_[loop];
							if ( ObjecFukidasiIndex[ObjecUpDown[loop1]][3] == 1 ) {
								g.DrawImage(imgMain, loop2+3-bifW_/2, syutudou-mov_[1], 19, 213, 40, 15);
							}
						}
						// Slot 4 shows an amount through DrawYen, centred on the object and lifted
						// by w_ indexed with the slot time capped at 15: time 5 gives 10 pixels,
						// and from time 13 on the lift stays at 3.
						if ( ObjecFukidasiTime[ObjecUpDown[loop1]][4] > 0 ) {
							wk = 1;
							int[] w_ = new int[]{ 2, 4, 6, 8, 9, 10, 10, 9, 8, 7, 6, 5, 4, 3, 3, 3 };
							loop = ObjecFukidasiTime[ObjecUpDown[loop1]][4];
							if ( loop>=w_.Length ) {
								loop = w_.Length-1;
							}
							int mov_ = w_[loop];
							DrawYen(g, -CameraX+ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2
									, -CameraY+ObjecY[ObjecUpDown[loop1]]-10-mov_, ObjecFukidasiPlus[ObjecUpDown[loop1]][4]
									, 1, -1);
						}
						// Slot 5 slides up into place: the mov_ values are w_ - 10, so at time 1
						// the icon sits at syutudou + 10 and from time 8 on at syutudou + 3.
						// mov_[1] uses time minus 1, so the second image trails by one step.
						if ( ObjecFukidasiTime[ObjecUpDown[loop1]][5] > 0 ) {
							wk = 1;
							int ind = ObjecFukidasiIndex[ObjecUpDown[loop1]][5];
							loop2 = -CameraX+(ObjecX[ObjecUpDown[loop1]]+ObjecWX[ObjecUpDown[loop1]]/2);
							syutudou = -CameraY+ObjecY[ObjecUpDown[loop1]]-19;
							int[] w_ = new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 8 };
							int[] mov_ = new int[3];
							loop = ObjecFukidasiTime[ObjecUpDown[loop1]][5];
							if ( loop>=w_.Length-1 )
								loop = w_.Length-1;
							mov_[0] = (sbyte)(w_[loop]-10);
							loop = ObjecFukidasiTime[ObjecUpDown[loop1]][5]-1;
							if ( loop>=w_.Length-1 )
								loop = w_.Length-1;
							if ( loop >= 0 )
								mov_[1] = (sbyte)(w_[loop]-10);
							int bifW_ = 58;
							// A non-negative amount uses a 42-pixel layout, with a 23x13 icon from
							// row 32 (column 23 times the index) followed by the amount from
							// DrawYen. A negative one uses 58 pixels and a fixed 27x16 image
							// instead of the amount.
							if ( ObjecFukidasiPlus[ObjecUpDown[loop1]][5] >= 0 ) {
								bifW_ = 42;
								g.DrawImage(imgDataIcon, loop2-bifW_/2+2, syutudou+1-mov_[0], 0+23*ObjecFukidasiIndex[ObjecUpDown[loop1]][5]
											, 32, 23, 13);
								DrawYen(g, loop2-bifW_/2+23+2, syutudou-mov_[0]+3, ObjecFukidasiPlus[ObjecUpDown[loop1]][5]
										, 2, 0, 1);
							} else {
								bifW_ = 58;
								g.DrawImage(imgDataIcon, loop2-bifW_/2+4+7, syutudou+1-mov_[0], 0+23*ObjecFukidasiIndex[ObjecUpDown[loop1]][5]
											, 32, 23, 13);
								g.DrawImage(imgMain, loop2-bifW_/2+29+4, syutudou-2-mov_[1], 15, 172, 27, 16);
							}
						}
						if ( wk == 1 ) {
							ObjecFukiNow++;
						}
					}
				}

					// 選択住人
					if ( PointerMode == 0 ) {
						// In pointer mode 0 the selected person gets a marker above the head, but
						// only when none of their balloon slots is active; the scan takes its slot
						// count from row 0 of ObjecFukidasiTime.
						if ( PointerHuman >= 0 && ModeForm == 0 && ModeMenu == 0 ) {
							loop2 = 0;
							for ( loop1=0; loop1<ObjecFukidasiTime[0].Length; loop1++ ) {
								if ( ObjecFukidasiTime[HumanObjec[PointerHuman]][loop1] > 0 ) {
									loop2 = 1;
									break;
								}
							}
							if ( loop2 == 0 ) {
								g.DrawImage(imgMain, -CameraX+ObjecX[HumanObjec[PointerHuman]]+4, -CameraY+ObjecY[HumanObjec[PointerHuman]]-17
											, 131, 0, 10, 16);
							}
						}
						// The tile cursor needs a pointed building (PointerBill >= 0), a positive
						// PointerTime and a tile at least 2 tiles from every map edge, the same
						// margin test used throughout.
						if ( PointerBill >= 0 && PointX >= 2 && PointY >= 2 && PointX < MapMaxX-2 && PointY < MapMaxY-2
							 && PointerTime > 0 ) {
							// Tiles are projected isometrically: screen x = X*30 - Y*30 and y =
							// X*15 + Y*15 - 15*(MapTakasa/20), where MapTakasa/20 is the height
							// level and MapTakasa%20 the slope shape. Example: tile (5,3) with
							// MapTakasa 43 is at x 60, y 120 - 30 = 90 with slope 3, so it gets
							// the outline instead of the flat 60x29 image.
							if ( MapTakasa[PointX][PointY]%20 == 0 ) {
								g.DrawImage(imgRoad[0], -CameraX+PointX*30-PointY*30, -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)
											, 60, 0, 60, 29);
							} else {
								// A sloped tile is outlined by four blue lines whose end points
								// come from the MTakasaBox row for its slope shape, all raised 10
								// pixels.
								g.SetColor(0, 0, 255);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][0],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][1]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][2],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][3]-10,
										   1);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][4],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][5]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][6],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][7]-10,
										   1);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][0],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][1]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][8],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][9]-10,
										   1);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][10],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][11]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][6],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][7]-10,
										   1);
							}
						}
					}

					if ( PointerMode == 1 ) {
						// For PointerIndex 2 a touch marker is drawn: a base tile, a small sprite
						// that steps through three positions over a 13-tick cycle (ticks 0-2, 3-5
						// and 6-12), and a pulsing overlay.
						if ( PointerIndex == 2 ) {
							wk = 0;
							loop2 = 0;
							// Outside the 2-tile margin the height is not read, so wk stays 0, and
							// loop2 flags that the no-entry cursor is drawn on top.
							if ( PointX >= 2 && PointY >= 2 && PointX < MapMaxX-2 && PointY < MapMaxY-2 ) {
								wk = -(15*(MapTakasa[PointX][PointY]/20));
							} else {
								loop2 = 1;
							}
							g.DrawImage(imgComTouch_, -CameraX+PointX*30-PointY*30, -CameraY+PointX*15+PointY*15+wk, 0, 0, 60, 29);
							int anime_ = KeyAnimeT%13;
							if ( anime_ <= 2 ) {
								g.DrawImage(imgComTouch_, -CameraX+PointX*30-PointY*30+20+17, -CameraY+PointX*15+PointY*15+wk+1-2, 158, 74, 18, 18);
							} else if ( anime_ <= 5 ) {
								g.DrawImage(imgComTouch_, -CameraX+PointX*30-PointY*30+20+6, -CameraY+PointX*15+PointY*15+wk+2-2, 140, 74, 18, 18);
							} else {
								g.DrawImage(imgComTouch_, -CameraX+PointX*30-PointY*30+20+2, -CameraY+PointX*15+PointY*15+wk+5-2, 122, 74, 18, 18);
							}
							// The pulse fades over the cycle: blend is 225 - anime*20 clamped to
							// 30..255, so tick 0 gives 225, tick 9 gives 45 and ticks 10 to 12
							// give 30.
							int blend_ = 225-anime_*20;
							if ( blend_>=255 )
								blend_ = 255;
							if ( blend_<=30 )
								blend_ = 30;
							// The scale grows by 0.03 per tick, from 1.00 at tick 0 to 1.36 at
							// tick 12, and the image is shifted by half its growth to stay
							// centred: at 1.36 it is 81.6 pixels wide and starts 10.8 pixels
							// further left.
							float scl_ = 1.0f;
							if ( anime_ == 0 )
								scl_ = 1.00f;
							if ( anime_ == 1 )
								scl_ = 1.03f;
							if ( anime_ == 2 )
								scl_ = 1.06f;
							if ( anime_ == 3 )
								scl_ = 1.09f;
							if ( anime_ == 4 )
								scl_ = 1.12f;
							if ( anime_ == 5 )
								scl_ = 1.15f;
							if ( anime_ == 6 )
								scl_ = 1.18f;
							if ( anime_ == 7 )
								scl_ = 1.21f;
							if ( anime_ == 8 )
								scl_ = 1.24f;
							if ( anime_ == 9 )
								scl_ = 1.27f;
							if ( anime_ == 10 )
								scl_ = 1.30f;
							if ( anime_ == 11 )
								scl_ = 1.33f;
							if ( anime_ == 12 )
								scl_ = 1.36f;
							// Linear filtering is turned on only for the scaled draw; the earlier
							// setting is saved and restored afterwards, and so is render mode 0,
							// 255, 0.
							bool linear_ = g.IsLinearFilter();
							g.LinearFilter(true);
							g.SetRenderMode(1, blend_, 255-blend_);
							g.DrawScaledImage(imgComTouch_,
											  -CameraX+PointX*30-PointY*30-(60f*scl_-60f)/2f,
											  -CameraY+PointX*15+PointY*15+wk-(30f*scl_-30f)/2f,
											  60f*scl_,
											  30f*scl_,
											  0, 0, 60, 30);
							g.SetRenderMode(0, 255, 0);
							g.LinearFilter(linear_);
							if ( loop2 == 1 ) {
								g.DrawImage(imgCursorNo, -CameraX+PointX*30-PointY*30+30-11, -CameraY+PointX*15+PointY*15+15-11-1+wk
											, 0, 0, 22, 22);
							}
						} else {
							// Any other PointerIndex uses the second base cell (x 60) and a pulse
							// that starts fully opaque: 255 - anime*20 gives 255 at tick 0, 35 at
							// tick 11 and the floor of 30 at tick 12.
							wk = 0;
							loop2 = 0;
							if ( PointX >= 2 && PointY >= 2 && PointX < MapMaxX-2 && PointY < MapMaxY-2 ) {
								wk = -(15*(MapTakasa[PointX][PointY]/20));
							} else {
								loop2 = 1;
							}
							g.DrawImage(imgComTouch_, -CameraX+PointX*30-PointY*30,
										-CameraY+PointX*15+PointY*15+wk-1, 60, 0, 60, 29);
							int anime_ = KeyAnimeT%13;
							int blend_ = 255-anime_*20;
							if ( blend_>=255 )
								blend_ = 255;
							if ( blend_<=30 )
								blend_ = 30;
							float scl_ = 1.0f;
							if ( anime_ == 0 )
								scl_ = 1.00f;
							if ( anime_ == 1 )
								scl_ = 1.03f;
							if ( anime_ == 2 )
								scl_ = 1.06f;
							if ( anime_ == 3 )
								scl_ = 1.09f;
							if ( anime_ == 4 )
								scl_ = 1.12f;
							if ( anime_ == 5 )
								scl_ = 1.15f;
							if ( anime_ == 6 )
								scl_ = 1.18f;
							if ( anime_ == 7 )
								scl_ = 1.21f;
							if ( anime_ == 8 )
								scl_ = 1.24f;
							if ( anime_ == 9 )
								scl_ = 1.27f;
							if ( anime_ == 10 )
								scl_ = 1.30f;
							if ( anime_ == 11 )
								scl_ = 1.33f;
							if ( anime_ == 12 )
								scl_ = 1.36f;
							bool linear_ = g.IsLinearFilter();
							g.LinearFilter(true);
							g.SetRenderMode(1, blend_, 255-blend_);
							g.DrawScaledImage(imgComTouch_,
											  -CameraX+PointX*30-PointY*30-(60f*scl_-60f)/2f,
											  -CameraY+PointX*15+PointY*15+wk-(30f*scl_-30f)/2f-1f,
											  60f*scl_,
											  30f*scl_,
											  60, 0, 60, 30);
							g.SetRenderMode(0, 255, 0);
							g.LinearFilter(linear_);
							if ( loop2 == 1 ) {
								g.DrawImage(imgCursorNo, -CameraX+PointX*30-PointY*30+30-11, -CameraY+PointX*15+PointY*15+15-11-1+wk
											, 0, 0, 22, 22);
							}
							//メニュータップ時でなければ
							if ( !(PointerIndex == 1 || (PointerIndex>=51 && PointerIndex<=60))
								 && PointX >= 2 && PointY >= 2 && PointX < MapMaxX-2 && PointY < MapMaxY-2 ) {
								// The building preview blinks, visible for 12 ticks and hidden for
								// 12 (KeyAnimeT/12%2). It is centred on the tile (x + 30 -
								// KentikuHX/2), its bottom is aligned to the tile's 29-pixel
								// height minus 15 per height level, and KentikuZX and KentikuZY
								// add per-type offsets.
								if ( KeyAnimeT/12%2 == 0 ) {
									if ( KentikuGraph[KentikuPointIndex[PointerIndex]] >= 0 ) {
										g.DrawImage(imgBill[KentikuGraph[KentikuPointIndex[PointerIndex]]], -CameraX+PointX*30-PointY*30+30-KentikuHX[KentikuPointIndex[PointerIndex]]/2+KentikuZX[KentikuPointIndex[PointerIndex]],
													-CameraY+PointX*15+PointY*15-(KentikuHY[KentikuPointIndex[PointerIndex]]-29)-MapTakasa[PointX][PointY]/20*15+KentikuZY[KentikuPointIndex[PointerIndex]],
													0, 0, KentikuHX[KentikuPointIndex[PointerIndex]], KentikuHY[KentikuPointIndex[PointerIndex]]);
									} else if ( KentikuGraph[KentikuPointIndex[PointerIndex]] == -12 ) {
										g.DrawImage(imgSeason, -CameraX+PointX*30-PointY*30,
													-CameraY+PointX*15+PointY*15-(KentikuHY[KentikuPointIndex[PointerIndex]]-29)-MapTakasa[PointX][PointY]/20*15+KentikuZY[KentikuPointIndex[PointerIndex]],
													KentikuShort[KentikuPointIndex[PointerIndex]][0], KentikuShort[KentikuPointIndex[PointerIndex]][1],
													KentikuHX[KentikuPointIndex[PointerIndex]], KentikuHY[KentikuPointIndex[PointerIndex]]);
									} else if ( KentikuGraph[KentikuPointIndex[PointerIndex]] == -13 ) {
										g.DrawImage(imgBill[13], -CameraX+PointX*30-PointY*30,
													-CameraY+PointX*15+PointY*15-(KentikuHY[KentikuPointIndex[PointerIndex]]-29)-MapTakasa[PointX][PointY]/20*15+KentikuZY[KentikuPointIndex[PointerIndex]],
													KentikuShort[KentikuPointIndex[PointerIndex]][0], KentikuShort[KentikuPointIndex[PointerIndex]][1],
													KentikuHX[KentikuPointIndex[PointerIndex]], KentikuHY[KentikuPointIndex[PointerIndex]]);
									}
									// Extra parts listed in the KenPlus arrays for the same
									// KentikuPoint are drawn from the same sheet, each with its
									// own offset and source cell.
									for ( loop1=0; loop1<KenPlusMax; loop1++ ) {
										if ( KenPlusPoint[loop1] == KentikuPoint[KentikuPointIndex[PointerIndex]] ) {
											g.DrawImage(imgBill[KentikuGraph[KentikuPointIndex[PointerIndex]]]
														, -CameraX+PointX*30-PointY*30+30-KentikuHX[KentikuPointIndex[PointerIndex]]/2+KentikuZX[KentikuPointIndex[PointerIndex]]+KenPlusX[loop1]
														, -CameraY+PointX*15+PointY*15-(KentikuHY[KentikuPointIndex[PointerIndex]]-29)-MapTakasa[PointX][PointY]/20*15+KentikuZY[KentikuPointIndex[PointerIndex]]+KenPlusY[loop1]
														, KenPlusCX[loop1], KenPlusCY[loop1], KenPlusWX[loop1], KenPlusWY[loop1]);
										}
									}
								}
								// When the type has a limit (KentikuBillMax >= 0), the remaining
								// count KentikuBillMax - KaishaPListMax[PointerIndex] is drawn at
								// the preview's top right. The icon's x subtracts StringWidth/6*10
								// of the digits, so a 12-pixel-wide string moves it 20 pixels
								// left.
								if ( KentikuBillMax[KentikuPointIndex[PointerIndex]] >= 0 ) {
									loop2 = KentikuBillMax[KentikuPointIndex[PointerIndex]]-KaishaPListMax[PointerIndex];
									g.DrawImage(imgMain, -CameraX+PointX*30-PointY*30+30-KentikuHX[KentikuPointIndex[PointerIndex]]/2+KentikuZX[KentikuPointIndex[PointerIndex]]+KentikuHX[KentikuPointIndex[PointerIndex]]-8-font.StringWidth(loop2+string.Empty)/6*10,
												-CameraY+PointX*15+PointY*15-(KentikuHY[KentikuPointIndex[PointerIndex]]-29)-MapTakasa[PointX][PointY]/20*15+KentikuZY[KentikuPointIndex[PointerIndex]]-10,
												231, 65, 9, 10);
									DrawYen(g, -CameraX+PointX*30-PointY*30+30-KentikuHX[KentikuPointIndex[PointerIndex]]/2+KentikuZX[KentikuPointIndex[PointerIndex]]+KentikuHX[KentikuPointIndex[PointerIndex]],
											-CameraY+PointX*15+PointY*15-(KentikuHY[KentikuPointIndex[PointerIndex]]-29)-MapTakasa[PointX][PointY]/20*15+KentikuZY[KentikuPointIndex[PointerIndex]]-10,
											loop2, 0, 1);
								}
							}
						}

						// KentikuStep 1 highlights a straight line of tiles from the start tile
						// (KentikuX, KentikuY) toward the pointer and records the line's end in
						// KentikuX2 and KentikuY2. The pointer's pixel position relative to the
						// start tile's centre (+30, +15) first picks direction 1 to 4 by quadrant;
						// a pointer tile sharing X or Y with the start then overrides it.
						if ( KentikuStep == 1 ) {
							g.SetColor(255,0,0);
							loop2 = 0;
							if ( KentikuX*30-KentikuY*30+30<=PointerX && KentikuX*15+KentikuY*15+15>=PointerY ) {
								loop2 = 1;
							} else if ( KentikuX*30-KentikuY*30+30<=PointerX && KentikuX*15+KentikuY*15+15<=PointerY ) {
								loop2 = 2;
							} else if ( KentikuX*30-KentikuY*30+30>=PointerX && KentikuX*15+KentikuY*15+15<=PointerY ) {
								loop2 = 3;
							} else if ( KentikuX*30-KentikuY*30+30>=PointerX && KentikuX*15+KentikuY*15+15>=PointerY ) {
								loop2 = 4;
							}
							if ( KentikuX == PointX && KentikuY>PointY ) {
								loop2 = 1;
							} else if ( KentikuX<PointX && KentikuY == PointY ) {
								loop2 = 2;
							} else if ( KentikuX == PointX && KentikuY<PointY ) {
								loop2 = 3;
							} else if ( KentikuX>PointX && KentikuY == PointY ) {
								loop2 = 4;
							}
							// Direction 1 walks toward smaller Y, 2 toward larger X, 3 toward
							// larger Y and 4 toward smaller X, and the other coordinate stays the
							// start's. Example: start (4,6) and pointer tile (4,3) give direction
							// 1 and tiles y = 6, 5, 4, 3. If the pointer tile lies on the other
							// side, the count is negative and no tile is highlighted.
							if ( loop2 == 1 ) {
								KentikuX2 = KentikuX;
								KentikuY2 = PointY;
								for ( loop1=0; loop1<=KentikuY-KentikuY2; loop1++ ) {
									if ( KentikuX >= 2 && KentikuY-loop1 >= 2 && KentikuX<MapMaxX-2 && KentikuY-loop1<MapMaxY-2 ) {
										int x = KentikuX;
										int y = KentikuY-loop1;
										// The highlight cell depends on the slope shape: flat uses
										// a 60x29 cell, shapes 1 and 2 a 60x40 cell raised 12
										// pixels, and shapes 3 and 4 a 60x14 strip; other shapes
										// draw nothing. The same table repeats for each direction.
										if ( MapTakasa[x][y]%20 == 0 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)
													   ,180, 29, 60, 29);
										} else if ( MapTakasa[x][y]%20 == 1 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														0, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 2 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														60, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 3 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-1,
														120, 58, 60, 14);
										} else if ( MapTakasa[x][y]%20 == 4 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20),
														180, 58, 60, 14);
										}
									}
								}
							} else if ( loop2 == 2 ) {
								KentikuX2 = PointX;
								KentikuY2 = KentikuY;
								for ( loop1=0; loop1<=KentikuX2-KentikuX; loop1++ ) {
									if ( KentikuX+loop1 >= 2 && KentikuY >= 2 && KentikuX+loop1<MapMaxX-2 && KentikuY<MapMaxY-2 ) {
										int x = KentikuX+loop1;
										int y = KentikuY;
										if ( MapTakasa[x][y]%20 == 0 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)
													   ,180, 29, 60, 29);
										} else if ( MapTakasa[x][y]%20 == 1 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														0, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 2 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														60, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 3 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-1,
														120, 58, 60, 14);
										} else if ( MapTakasa[x][y]%20 == 4 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20),
														180, 58, 60, 14);
										}
									}
								}
							} else if ( loop2 == 3 ) {
								KentikuX2 = KentikuX;
								KentikuY2 = PointY;
								for ( loop1=0; loop1<=KentikuY2-KentikuY; loop1++ ) {
									if ( KentikuX >= 2 && KentikuY+loop1 >= 2 && KentikuX<MapMaxX-2 && KentikuY+loop1<MapMaxY-2 ) {
										int x = KentikuX;
										int y = KentikuY+loop1;
										if ( MapTakasa[x][y]%20 == 0 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)
													   ,180, 29, 60, 29);
										} else if ( MapTakasa[x][y]%20 == 1 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														0, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 2 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														60, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 3 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-1,
														120, 58, 60, 14);
										} else if ( MapTakasa[x][y]%20 == 4 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20),
														180, 58, 60, 14);
										}
									}
								}
							} else if ( loop2 == 4 ) {
								KentikuX2 = PointX;
								KentikuY2 = KentikuY;
								for ( loop1=0; loop1<=KentikuX-KentikuX2; loop1++ ) {
									if ( KentikuX-loop1 >= 2 && KentikuY >= 2 && KentikuX-loop1<MapMaxX-2 && KentikuY<MapMaxY-2 ) {
										int x = KentikuX-loop1;
										int y = KentikuY;
										if ( MapTakasa[x][y]%20 == 0 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)
													   ,180, 29, 60, 29);
										} else if ( MapTakasa[x][y]%20 == 1 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														0, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 2 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
														60, 60, 60, 40);
										} else if ( MapTakasa[x][y]%20 == 3 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-1,
														120, 58, 60, 14);
										} else if ( MapTakasa[x][y]%20 == 4 ) {
											g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20),
														180, 58, 60, 14);
										}
									}
								}
							} else {
								// Without a direction only the start tile is highlighted, and the
								// end is taken from the pointer tile.
								KentikuX2 = PointX;
								KentikuY2 = PointY;
								int x = KentikuX;
								int y = KentikuY;
								if ( MapTakasa[x][y]%20 == 0 ) {
									g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)
											   ,180, 29, 60, 29);
								} else if ( MapTakasa[x][y]%20 == 1 ) {
									g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
												0, 60, 60, 40);
								} else if ( MapTakasa[x][y]%20 == 2 ) {
									g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-12,
												60, 60, 60, 40);
								} else if ( MapTakasa[x][y]%20 == 3 ) {
									g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20)-1,
												120, 58, 60, 14);
								} else if ( MapTakasa[x][y]%20 == 4 ) {
									g.DrawImage(imgComTouch_, -CameraX+x*30-y*30, -CameraY+x*15+y*15-15*(MapTakasa[x][y]/20),
												180, 58, 60, 14);
								}
							}
						}
					}
					// The pointer arrow is drawn at PointerX and PointerY, which are world pixels
					// shifted by the camera like everything else.
					if ( ModeForm == 0 && PointerTime > 0 ) {
						g.DrawImage(imgMain, -CameraX+PointerX, -CameraY+PointerY, 147, 0, 11, 19);
						// In pointer mode 1 a sloped tile under the pointer gets the same
						// four-line outline as in mode 0.
						if ( PointX >= 2 && PointY >= 2 && PointX < MapMaxX-2 && PointY < MapMaxY-2
							 && PointerMode == 1 ) {
							if ( MapTakasa[PointX][PointY]%20 != 0 ) {
								g.SetColor(0, 0, 255);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][0],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][1]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][2],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][3]-10,
										   1);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][4],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][5]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][6],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][7]-10,
										   1);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][0],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][1]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][8],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][9]-10,
										   1);
								g.DrawLine(-CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][10],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][11]-10,
										   -CameraX+PointX*30-PointY*30+MTakasaBox[MapTakasa[PointX][PointY]%20][6],
										   -CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+MTakasaBox[MapTakasa[PointX][PointY]%20][7]-10,
										   1);
							}
						}
					}

					// The explosion footprint follows BombKatati: 1 adds the tile at X-1, 2 the
					// tile at Y-1, and 3 both of those plus (X-1, Y-1). The loop runs wk+1 times,
					// and any iteration without an offset draws at the bomb tile itself; every
					// tile uses the bomb tile's height.
					if ( BombTime > 0 ) {
						wk = 1;
						if ( BombKatati == 1 || BombKatati == 2 ) {
							wk = 2;
						} else if ( BombKatati == 3 ) {
							wk = 4;
						}
						for ( loop1=0; loop1<wk+1; loop1++ ) {
							loop2 = 0;
							syutudou = 0;
							if ( loop1 == 1 && BombKatati == 1 ) {
								loop2 = -1;
							}
							if ( loop1 == 1 && BombKatati == 2 ) {
								syutudou = -1;
							}
							if ( loop1 == 1 && BombKatati == 3 ) {
								loop2 = -1;
							}
							if ( loop1 == 2 && BombKatati == 3 ) {
								syutudou = -1;
							}
							if ( loop1 == 3 && BombKatati == 3 ) {
								loop2 = -1;
								syutudou = -1;
							}
							// Three frames grow over BombTime 1-3, 4-6 and 7-9 (55x38, 69x43 and
							// 88x48), each shifted left and up to stay over the tile.
							if ( BombTime <= 3 ) {
								g.DrawImage(imgDestruct, -CameraX+(BombX+loop2)*30-(BombY+syutudou)*30+2,
											-CameraY+(BombX+loop2)*15+(BombY+syutudou)*15-6-15*(MapTakasa[BombX][BombY]/20),
											0, 0, 55, 38);
							} else if ( BombTime <= 6 ) {
								g.DrawImage(imgDestruct, -CameraX+(BombX+loop2)*30-(BombY+syutudou)*30-2,
											-CameraY+(BombX+loop2)*15+(BombY+syutudou)*15-8-15*(MapTakasa[BombX][BombY]/20),
											55, 0, 69, 43);
							} else if ( BombTime <= 9 ) {
								g.DrawImage(imgDestruct, -CameraX+(BombX+loop2)*30-(BombY+syutudou)*30-13,
											-CameraY+(BombX+loop2)*15+(BombY+syutudou)*15-11-15*(MapTakasa[BombX][BombY]/20),
											124, 0, 88, 48);
							}
						}
						// BombTime advances once per rendered frame here and returns to 0 at 10,
						// which ends the animation, since 0 skips this block.
						BombTime++;
						if ( BombTime >= 10 ) {
							BombTime = 0;
						}
					}

					g.ClearClip();

					// The drag hint shows in pointer mode 1 while view_.CheckFirstTouch(17) holds
					// and touchBuildDrag_ is set. touchBuildDragFrame_ counts the frames shown;
					// alpha stays 0xFF for 20 frames and then comes from Graph.Easing with 0xFF, 0
					// and a 20-frame span, and nothing is drawn once it is 0 or less.
					if ( PointerMode==1 && view_.CheckFirstTouch(17) && touchBuildDrag_ ) {
						if ( PointX >= 2 && PointY >= 2 && PointX < MapMaxX-2 && PointY < MapMaxY-2 ) {
							errorFunc_ = 10360;
							touchBuildDragFrame_++;
							int alpha_ = 0xFF;
							if(touchBuildDragFrame_ > 20){
								alpha_ = Graph.Easing(0xFF, 0, 20, touchBuildDragFrame_-20, 0);
							}
							if(alpha_ > 0){
								g.SetRenderMode(1, alpha_);
								// bx and by are the tile centre after the height lift (+30, +15),
								// and the four resComTouch_ sprites sit at ±60 and ±30 around it.
								int bx = 0+(-CameraX+PointX*30-PointY*30+30);
								int by = 0+(-CameraY+PointX*15+PointY*15-15*(MapTakasa[PointX][PointY]/20)+15);
								apdat_.resComTouch_.DrawSeb(g, bx+60, by-30, 2, 0);
								apdat_.resComTouch_.DrawSeb(g, bx+60, by+30, 2, 1);
								apdat_.resComTouch_.DrawSeb(g, bx-60, by+30, 2, 2);
								apdat_.resComTouch_.DrawSeb(g, bx-60-2, by-30-7, 2, 3);
								g.SetRenderMode();
							}
						}
						// errorFunc_ is set to one step value inside the block and another after
						// it, so it shows how far this part ran.
						errorFunc_ = 10380;
					}
					g.ClearClip();
			} finally {
				VIEW_W = viewBifW;
				VIEW_H = viewBifH;
			}
			// The result is always true; an exception from drawing propagates once the finally
			// block has run.
			return true;
		}
	}
}
