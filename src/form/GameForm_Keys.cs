/*
 * RunKey handles key and touch input for the main map view, and acts only when MainMode, ModeForm
 * and ModeMenu are all 0. Held direction keys, or touches in the screen edge zones during a build
 * drag, move the pointer and sometimes the camera, with a speed that grows with KeyCameraTime.
 * Both positions are then clamped to the isometric map, and a leftover touch fling is allowed to
 * decay. After that, pulse keys are handled in order: save, then back, then fire. The fire key
 * opens a person or building form in PointerMode 0, and runs build, demolish, pond and terrain
 * actions in PointerMode 1. errorFunc_ is set to a checkpoint value as each stage is reached.
 */
using bririlin.unity.ui;
using java.lang;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// キーコード
		/// </summary>
		public void  RunKey()
		{
			// Reused as the loop counter by every loop below.
			int stage;
			// speed is used for straight moves and speed2 for diagonal moves; the branch below
			// replaces both defaults.
			int speed = 1;
            int speed2 = 1;

            // Checkpoints run 20000, 20100, 20200, 20300, 20400 and 20999 in order, so the last
            // value shows how far the method got.
            errorFunc_ = 20000;
			// With any form, menu or main mode active, the method does nothing.
			if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0)
			{

				// KeyCameraTime counts consecutive frames with movement, since it is incremented
				// when cr is 1 and reset when no direction is held. Counts up to 3 give 3 straight
				// and 4 diagonal, counts of 4 to 20 give 6 and 8, and higher counts give 12 and
				// 10.
				if (KeyCameraTime <= 3)
				{
					speed = 3;
                    speed2 = 4;
				}
				else if (KeyCameraTime <= 20)
				{
					speed = 6;
                    speed2 = 8;
				}
				else
				{
					speed = 12;
                    speed2 = 10;
				}
                // Only when the DEBUG_CMD config flag is set: a pulse of key bit 1 switches
                // ModeForm to 99 while saving the previous value in DebugBackForm, and the next
                // pulse restores it.
                if (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyPulse(1))
                {
                    if (ModeForm == 99)
                    {
                        ModeForm = DebugBackForm;
                    }
                    else
                    {
                        DebugBackForm = ModeForm;
                        ModeForm = 99;
                    }
                }

				// These are held states, not pulses, so the pointer keeps moving on every frame
				// the key is down.
				bool tu = canvas_.CheckKeyState(Canvas.KEY_BIT_UP);
				bool td = canvas_.CheckKeyState(Canvas.KEY_BIT_DOWN);
				bool tl = canvas_.CheckKeyState(Canvas.KEY_BIT_LEFT);
				bool tr = canvas_.CheckKeyState(Canvas.KEY_BIT_RIGHT);
                //------------------------------------------２倍速ボタン
                bool isDouble = false;
                // Edge scrolling by touch is tried only when no direction key is held, PointerMode
                // is 1, view_ reports first touch 17 and touchBuildDrag_ is set.
                if (!tu && !td && !tl && !tr && PointerMode == 1)
                {
                    if (view_.CheckFirstTouch(17))
                    {
                        if (touchBuildDrag_)
                        {
                            // The edge zones are the top 47 pixels, the left and right 24 pixels,
                            // and a bottom band. For example, if VIEW_H were 320, vh would be 298
                            // and the bottom zone would be ty > 252.
                            int tx = view_.lastTouchX;
                            int ty = view_.lastTouchY;
                            int vw = VIEW_W;
                            int vh = VIEW_H - 22;
                            if (ty < 47)
                            {
                                tu = true;
                            }
                            if (tx > 0 + vw - 24)
                            {
                                tr = true;
                            }
                            if (ty > 0 + vh - 22 - 24)
                            {
                                td = true;
                            }
                            if (tx < 24)
                            {
                                tl = true;
                            }
                            
                            // isDouble is true only when the touch lies in an edge zone. The
                            // camera is then moved directly by the same step as the pointer, and
                            // SetCursorCamera and CameraControl are skipped.
                            isDouble = tu || tr || td || tl;
                        }
                    }
                }
                errorFunc_ = 20100;
                // cr becomes 1 when any direction moved the pointer this frame, and later steps
                // read it.
                int cr = 0;
				
				
				// Diagonal pairs are tested before single directions, so up plus right runs along
				// a map diagonal. X moves by speed2 and Y by speed2 / 2, the 2:1 ratio of the 30
				// by 15 tile step. For example, speed2 8 gives X +8 and Y -4.
				if ((tr && tu))
				{
                    if (isDouble)
                    {
                        CameraX += speed2 / 1;
                        CameraY -= speed2 / 2;
                    }
                    else
                    {
                        // Without an edge touch, the camera is not moved here; the later
                        // CameraControl call makes it follow the pointer.
                        SetCursorCamera();
                    }
                    PointerX += speed2 / 1;
                    PointerY -= speed2 / 2;
                    cr = 1;
                }
				else if ((tr && td))
				{
					if (isDouble)
					{
						CameraX += speed2 / 1;
                        CameraY += speed2 / 2;
					}
                    else
                    {
                        SetCursorCamera();
                    }
					PointerX += speed2 / 1;
                    PointerY += speed2 / 2;
                    cr = 1;
                }
				else if ((tl && td))
				{
					if (isDouble)
					{
                        CameraX -= speed2 / 1;
                        CameraY += speed2 / 2;
                    }
                    else
                    {
                        SetCursorCamera();
                    }
                    PointerX -= speed2 / 1;
                    PointerY += speed2 / 2;
                    cr = 1;
                }
				else if ((tl && tu))
				{
					if (isDouble)
					{
                        CameraX -= speed2 / 1;
                        CameraY -= speed2 / 2;
                    }
                    else
                    {
                        SetCursorCamera();
                    }
                    PointerX -= speed2 / 1;
                    PointerY -= speed2 / 2;
                    cr = 1;
                }
				else if (tu)
				{
                    // Single-axis moves use speed, not speed2, and move only one coordinate.
                    if (isDouble)
                    {
                        CameraY -= speed;
                    }
                    else
                    {
                        SetCursorCamera();
                    }
                    PointerY -= speed;
                    cr = 1;
                }
				else if (td)
				{
                    if (isDouble)
                    {
                        CameraY += speed;
                    }
                    else
                    {
                        SetCursorCamera();
                    }
                    PointerY += speed;
                    cr = 1;
                }
				else if (tr)
				{
                    if (isDouble)
					{
						CameraX += speed;
					}
                    else
                    {
                        SetCursorCamera();
                    }
                    PointerX += speed;
                    cr = 1;
                }
				else if (tl)
				{
                    if (isDouble)
                    {
                        CameraX -= speed;
                    }
                    else
                    {
                        SetCursorCamera();
                    }
                    PointerX -= speed;
                    cr = 1;
                }
				else
				{
					// With no direction held, the acceleration restarts from the slowest step on
					// the next press.
					KeyCameraTime = 0;
				}
				errorFunc_ = 20200;
                // Pointer bounds follow the diamond-shaped map. For example, with MapMaxX =
                // MapMaxY = 40, X is kept in -1110..1168 and Y in 0..1167.
                if (PointerX < -((MapMaxY - 2) * 30 - 30))
                {
                    PointerX = -((MapMaxY - 2) * 30 - 30);
                }
                if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
                {
                    PointerX = (MapMaxX - 2) * 30 + 30 - 2;
                }
                if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
                {
                    PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
                }
                if (PointerY < 0)
                {
                    PointerY = 0;
                }
                if (cr == 1)
                {
                    // This frame counts toward the acceleration thresholds above.
                    KeyCameraTime++;
                    // Moving the pointer restarts PointerTime at 40.
                    PointerTime = 40;
                    if (!isDouble)
                    {
                        CameraControl();
                    }
                    // Key movement cancels any touch fling still in progress.
                    touchCameraSpeed_.Set(0, 0, 0);
                }
                else if (touchCameraSpeed_.GetX() != 0 || touchCameraSpeed_.GetZ() != 0)
                {
                    // Fling decay: the speed is added to a fractional accumulator and then divided
                    // by 1.75, and X or Z below 0.5 is snapped to 0. For example, X of 10 adds 10,
                    // then the speed falls 5.71, 3.27, 1.87, 1.07, 0.61, and 0.35 is cut to 0. Z
                    // drives PointerY.
                    touchCameraDecimal_.Add(touchCameraSpeed_);
                    touchCameraSpeed_.Set(touchCameraSpeed_.GetX() / 1.75f, touchCameraSpeed_.GetY() / 1.75f, touchCameraSpeed_.GetZ() / 1.75f);
                    if (JMath.Abs(touchCameraSpeed_.GetX()) < 0.5f)
                    {
                        touchCameraSpeed_.SetX(0);
                    }
                    if (JMath.Abs(touchCameraSpeed_.GetZ()) < 0.5f)
                    {
                        touchCameraSpeed_.SetZ(0);
                    }
                    // Only the integer part moves the pointer. The later Add removes that same
                    // integer part, so the fraction carries over: 3.7 moves 3 and leaves 0.7, and
                    // since the cast truncates toward zero, -3.7 moves -3 and leaves -0.7.
                    PointerX += (int)touchCameraDecimal_.GetX();
                    PointerY += (int)touchCameraDecimal_.GetZ();
                    // The bounds are repeated here because the fling moved the pointer after the
                    // first clamp.
                    if (PointerX < -((MapMaxY - 2) * 30 - 30))
                    {
                        PointerX = -((MapMaxY - 2) * 30 - 30);
                    }
                    if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
                    {
                        PointerX = (MapMaxX - 2) * 30 + 30 - 2;
                    }
                    if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
                    {
                        PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
                    }
                    if (PointerY < 0)
                    {
                        PointerY = 0;
                    }
                    // A fling frame ends here, so camera clamping and all pulse keys are skipped
                    // while a fling is decaying.
                    CameraControl();
                    touchCameraDecimal_.Add(-(int)touchCameraDecimal_.GetX(), 0, -(int)touchCameraDecimal_.GetZ());
                    return;
                }
				errorFunc_ = 20300;
				// Camera bounds are the pointer bounds shifted by half the game area, so a pointer
				// at a map edge can still sit at the screen centre.
				if (CameraX < -((MapMaxY - 2) * 30 - 30) - GameWidth / 2)
				{
					CameraX = -((MapMaxY - 2) * 30 - 30) - GameWidth / 2;
				}
				if (CameraX > (MapMaxX - 2) * 30 + 30 - 2 - GameWidth / 2)
				{
					CameraX = (MapMaxX - 2) * 30 + 30 - 2 - GameWidth / 2;
				}
				if (CameraY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3 - GameHeight / 2)
				{
					CameraY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3 - GameHeight / 2;
				}
				if (CameraY < 0 - GameHeight / 2)
				{
					CameraY = 0 - GameHeight / 2;
				}
				// In PointerMode 2 any movement closes the target display: messages and
				// TargetBoxTime are cleared and the mode returns to 0.
				if (PointerMode == 2 && cr == 1)
				{
					for (stage = 0; stage < MessageTime.Length; stage++)
					{
						MessageTime[stage] = 0;
					}
					TargetBoxTime = 0;
					PointerMode = 0;
				}
				// The save pulse works only in PointerMode 0. On success, ModeForm 15 with caption
				// 51 is shown and the old form is kept in ModeFormBack. An exception is only
				// logged when PRINT is set, and the form stays unchanged.
				if (canvas_.CheckKeyPulse(2097152))
				{
					if (PointerMode == 0)
					{
						try
						{
							apdat_.SaveGame();
							if (bririlin.common.cfg.Config.PRINT)bririlin.unity.util.Log.Info("セーブ完了");
							ModeFormBack = ModeForm;
							ModeForm = 15;
							ModeCaption = 51;
						}
						catch (System.Exception e)
						{
							if (bririlin.common.cfg.Config.PRINT)bririlin.unity.util.Log.Info(e);
						}
					}
					else if (PointerMode == 1)
					{
					}
					// Whether or not anything was saved, the pulse is consumed and the frame ends.
					KeyPress = 0;
					return ;
				}
				errorFunc_ = 20400;
				
				
				
                // Back is tested before fire, and both branches return, so one frame never handles
                // both keys.
                if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_BACK_PAGE))
				{
					if (PointerMode == 0)
					{
						MenuTime[0] = 0;
						ModeMenu = 1;
					}
					else if (PointerMode == 1)
					{
						
                        // For the road and wall drag tools (index 1 or 51 to 60) with a start
                        // point set, back only cancels the drag and keeps build mode. A second
                        // back leaves it.
                        if ((PointerIndex == 1 || (PointerIndex >= 51 && PointerIndex <= 60)) && KentikuStep == 1)
                        {
                            KentikuStep = 0;
                        }
                        else
                        {
                            for (stage = 0; stage < MessageTime.Length; stage++)
                            {
                                MessageTime[stage] = 0;
                            }
                            // Leaving build mode clears the building and person selection to -1
                            // and resets MapDrawFlag.
                            PointerBill = - 1;
                            PointerHuman = - 1;
                            PointerMode = 0;
                            MapDrawFlag = 0;
                        }
					
						
					}
					else if (PointerMode == 2)
					{
						// Back in PointerMode 2 gives the same reset that pointer movement gives
						// above.
						for (stage = 0; stage < MessageTime.Length; stage++)
						{
							MessageTime[stage] = 0;
						}
						TargetBoxTime = 0;
						PointerMode = 0;
					}
					KeyPress = 0;
					return ;
				}
				else if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_FIRE))
				{
					if (PointerMode == 0)
					{
						// A pointed person takes priority over a pointed building.
						if (PointerHuman >= 0)
						{
							// For type 0 people the list comes from CallSchoolHumanList(0). Its
							// first CallListMax entries are copied to SeitoList, and StatusX
							// records the pointed person's position so form 10 opens on them.
							if (HumanSyurui[PointerHuman] == 0)
							{
								CallList = CallSchoolHumanList(0);
								SeitoListMax = 0;
								for (stage = 0; stage < CallListMax; stage++)
								{
									if (CallList[stage] == PointerHuman)
									{
										StatusX = stage;
									}
									SeitoList[SeitoListMax++] = CallList[stage];
								}
								StatusY = 0;
								FormTime = 0;
								FormTime2 = 0;
								FormX = 0;
								FormY = 0;
								FormZyuminBack = ModeForm;
								FormPageNow = 0;
								ModeForm = 10;
								// save_.ints[6] is a once-only flag, so this help dialogue is
								// shown once and then marked in the save data.
								if (apdat_.save_.ints[6] == 0)
								{
									apdat_.save_.ints[6] = 1;
									AddKaiwa(LT("生徒の情報を表示します。|スクロールバーを上下すれば、より詳しい情報も見れます。/また、左ソフトキーの「追跡」を押して追跡することもできます。"), ModeForm);
								}
							}
							else if (HumanSyurui[PointerHuman] == 1)
							{
								StatusX = 0;
								SeitoListMax = 0;
								// For type 1 people the list is built by scanning all HumanMax
								// slots for enabled type 1 entries, and page 1 of form 10 is
								// shown.
								for (stage = 0; stage < HumanMax; stage++)
								{
									if (HumanEnabled[stage] > 0 && HumanSyurui[stage] == 1)
									{
										if (stage == PointerHuman)
										{
											StatusX = SeitoListMax;
										}
										SeitoList[SeitoListMax++] = stage;
									}
								}
								StatusY = 0;
								FormTime = 0;
								FormTime2 = 0;
								FormX = 0;
								FormY = 0;
								FormZyuminBack = ModeForm;
								FormPageNow = 1;
								ModeForm = 10;
								
							}
						}
						else if (PointerBill >= 0)
						{
							FormX = 0;
							FormY = 0;
							StatusX = 0;
							StatusY = 0;
							BillIndex = PointerBill;
							// Before opening a building form, BillGoBack stores the SerchRoad
							// result from the building to the position of building
							// GakuenBillKoumon, narrowed to short.
							BillGoBack[BillIndex] = (short) SerchRoad(0, BillPointX[BillIndex], BillPointY[BillIndex], BillPointX[GakuenBillKoumon], BillPointY[GakuenBillKoumon], 0, 0);

							// For KentikuMode 1 buildings, CommonClass is called and StatusX is
							// set to the building's position in TClassList. Other buildings switch
							// to form 11.
							if (KentikuMode[BillKentiku[BillIndex]] == 1)
							{
								CommonClass();
								for (stage = 0; stage < TClassListMax; stage++)
								{
									if (TClassList[stage] == BillIndex)
									{
										StatusX = stage;
									}
								}
							}
							else
							{
								ModeForm = 11;
							}
							KeyNext107 = 1;
						}
					}
					else if (PointerMode == 1)
					{
						
						
						
						
						
						
						// Map actions apply only to tiles at least 2 away from every edge, that is
						// 2 to MapMax - 3 on each axis.
						if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
						{
							MapDrawFlag = 0;
							
							if (PointerIndex == 1 || (PointerIndex >= 51 && PointerIndex <= 60))
							{
								// A line drag takes two presses. The first press stores the start
								// tile, and only when MapTakasa % 20 is at most 4; the second
								// press lays the line.
								if (KentikuStep == 0)
								{
									if (MapTakasa[PointX][PointY] % 20 <= 4)
									{
										KentikuX = PointX;
										KentikuY = PointY;
										KentikuStep++;
										SoundPlay(1, 3);
									}
								}
								else
								{
									int si = 0;
									// The start tile's reference point is (KentikuX*30 -
									// KentikuY*30 + 30, KentikuX*15 + KentikuY*15 + 15), and the
									// pointer's side of it picks the direction. For example, start
									// (10,10) gives (30, 315), and a pointer at (100, 200) takes
									// this branch, running Y down from 10 to KentikuY2.
									if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
									{
										for (stage = 0; stage <= KentikuY - KentikuY2; stage++)
										{
											// Funds are checked per tile. A road (index 1) uses
											// SimRoad and other tools use SimMyRoad with
											// PointerIndex - 51, and the cost is charged only when
											// that call returns 1. A shortfall sets si but the
											// loop continues.
											if (Shikin >= KentikuHiyou[KentikuPointIndex[PointerIndex]])
											{
												if (PointerIndex == 55)
												{
													// Index 55 uses SimGrass instead, and no cost is
													// charged for it in this branch.
													if (SimGrass(KentikuPointIndex[55], KentikuX, KentikuY - stage, 0) == 1)
													{
													}
												}
												else if ((PointerIndex == 1 && SimRoad(KentikuX, KentikuY - stage, 0) == 1) || (PointerIndex != 1 && SimMyRoad(KentikuX, KentikuY - stage, PointerIndex - 51, 0) == 1))
												{
													Calcu( - KentikuHiyou[KentikuPointIndex[PointerIndex]], 3);
												}
											}
											else
											{
												si = 1;
											}
										}
										// Walls and then fences are run over the same span only
										// after every tile of the line has been placed.
										for (stage = 0; stage <= KentikuY - KentikuY2; stage++)
										{
											SimWall(KentikuX, KentikuY - stage, PointerIndex - 51, 0);
										}
										for (stage = 0; stage <= KentikuY - KentikuY2; stage++)
										{
											SimFence(KentikuX, KentikuY - stage, PointerIndex - 51, 0);
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
									{
										// Pointer right and below the reference point: X increases
										// from KentikuX to KentikuX2.
										for (stage = 0; stage <= KentikuX2 - KentikuX; stage++)
										{
											if (Shikin >= KentikuHiyou[KentikuPointIndex[PointerIndex]])
											{
												if (PointerIndex == 55)
												{
													if (SimGrass(KentikuPointIndex[55], KentikuX + stage, KentikuY, 0) == 1)
													{
													}
												}
												else if ((PointerIndex == 1 && SimRoad(KentikuX + stage, KentikuY, 0) == 1) || (PointerIndex != 1 && SimMyRoad(KentikuX + stage, KentikuY, PointerIndex - 51, 0) == 1))
												{
													Calcu( - KentikuHiyou[KentikuPointIndex[PointerIndex]], 3);
												}
											}
											else
											{
												si = 1;
											}
										}
										for (stage = 0; stage <= KentikuX2 - KentikuX; stage++)
										{
											SimWall(KentikuX + stage, KentikuY, PointerIndex - 51, 0);
										}
										for (stage = 0; stage <= KentikuX2 - KentikuX; stage++)
										{
											SimFence(KentikuX + stage, KentikuY, PointerIndex - 51, 0);
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
									{
										// Pointer left and below the reference point: Y increases
										// from KentikuY to KentikuY2.
										for (stage = 0; stage <= KentikuY2 - KentikuY; stage++)
										{
											if (Shikin >= KentikuHiyou[KentikuPointIndex[PointerIndex]])
											{
												if (PointerIndex == 55)
												{
													if (SimGrass(KentikuPointIndex[55], KentikuX, KentikuY + stage, 0) == 1)
													{
													}
												}
												else if ((PointerIndex == 1 && SimRoad(KentikuX, KentikuY + stage, 0) == 1) || (PointerIndex != 1 && SimMyRoad(KentikuX, KentikuY + stage, PointerIndex - 51, 0) == 1))
												{
													Calcu( - KentikuHiyou[KentikuPointIndex[PointerIndex]], 3);
												}
											}
											else
											{
												si = 1;
											}
										}
										for (stage = 0; stage <= KentikuY2 - KentikuY; stage++)
										{
											SimWall(KentikuX, KentikuY + stage, PointerIndex - 51, 0);
										}
										for (stage = 0; stage <= KentikuY2 - KentikuY; stage++)
										{
											SimFence(KentikuX, KentikuY + stage, PointerIndex - 51, 0);
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
									{
										// Pointer left and above the reference point: X decreases
										// from KentikuX to KentikuX2.
										for (stage = 0; stage <= KentikuX - KentikuX2; stage++)
										{
											if (Shikin >= KentikuHiyou[KentikuPointIndex[PointerIndex]])
											{
												if (PointerIndex == 55)
												{
													if (SimGrass(KentikuPointIndex[55], KentikuX - stage, KentikuY, 0) == 1)
													{
													}
												}
												else if ((PointerIndex == 1 && SimRoad(KentikuX - stage, KentikuY, 0) == 1) || (PointerIndex != 1 && SimMyRoad(KentikuX - stage, KentikuY, PointerIndex - 51, 0) == 1))
												{
													Calcu( - KentikuHiyou[KentikuPointIndex[PointerIndex]], 3);
												}
											}
											else
											{
												si = 1;
											}
										}
										for (stage = 0; stage <= KentikuX - KentikuX2; stage++)
										{
											SimWall(KentikuX - stage, KentikuY, PointerIndex - 51, 0);
										}
										for (stage = 0; stage <= KentikuX - KentikuX2; stage++)
										{
											SimFence(KentikuX - stage, KentikuY, PointerIndex - 51, 0);
										}
									}
									SenmonMode = 1;
									
									// One shortfall anywhere in the line gives the funds message
									// instead of the success sound, and the drag always resets to
									// step 0.
									if (si == 1)
									{
										AddMessage(1, 0, LT("資金が足りません"));
									}
									else
									{
										SoundPlay(1, 5);
									}
									KentikuStep = 0;
								}
							}
							else if (PointerIndex == 2)
							{
								// ab set to 1 means demolish now: either the tile cannot start a
								// drag, or this is the second press of a drag.
								int ab = 0;
								if (KentikuStep == 0)
								{
									// A drag demolition may start only on a path tile (MapIndex 1)
									// whose data is below 20 or at least 40. Any
									// other tile is demolished immediately.
									if (MapIndex[PointX][PointY] == 1 && (MapData[PointX][PointY] < 20 || MapData[PointX][PointY] >= 40))
									{
										
										if (MapTakasa[PointX][PointY] % 20 <= 4)
										{
											KentikuX = PointX;
											KentikuY = PointY;
											KentikuStep++;
											SoundPlay(1, 3);
										}
									}
									else
									{
										ab = 1;
									}
									
								}
								else
								{
									ab = 1;
								}
								if (ab == 1)
								{
									int si = 0;
									// Step 1 is a line demolition using the same four-way
									// direction test as laying. Only tiles in the start tile's
									// band of 20 are removed; for example, start data 45 is band
									// 2, so only data 40 to 59 is removed.
									if (KentikuStep == 1)
									{
										int rIndex = 0;
										int hakaiNedan = 0;
										si = 0;
										if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
										{
											rIndex = MapData[KentikuX][KentikuY];
											for (stage = 0; stage <= KentikuY - KentikuY2; stage++)
											{
												// The cost is read before the tile changes. It is
												// charged only when the Sim call reports 2, and the
												// range 120 to 139 is tested before the general
												// 40-and-above case.
												hakaiNedan = HakaiCost(KentikuX, KentikuY - stage);
												if (rIndex / 20 == MapData[KentikuX][KentikuY - stage] / 20)
												{
													if (rIndex < 20)
													{
														if (SimRoad(KentikuX, KentikuY - stage, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 120 && rIndex < 140)
													{
														if (SimGrass(KentikuPointIndex[26], KentikuX, KentikuY - stage, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 40)
													{
														if (SimMyRoad(KentikuX, KentikuY - stage, 0, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
												}
											}
											for (stage = 0; stage <= KentikuY - KentikuY2; stage++)
											{
												SimWall(KentikuX, KentikuY - stage, 0, 0);
											}
											for (stage = 0; stage <= KentikuY - KentikuY2; stage++)
											{
												SimFence(KentikuX, KentikuY - stage, 0, 0);
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
										{
											rIndex = MapData[KentikuX][KentikuY];
											for (stage = 0; stage <= KentikuX2 - KentikuX; stage++)
											{
												hakaiNedan = HakaiCost(KentikuX + stage, KentikuY);
												if (rIndex / 20 == MapData[KentikuX + stage][KentikuY] / 20)
												{
													if (rIndex < 20)
													{
														if (SimRoad(KentikuX + stage, KentikuY, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 120 && rIndex < 140)
													{
														if (SimGrass(KentikuPointIndex[26], KentikuX + stage, KentikuY, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 40)
													{
														if (SimMyRoad(KentikuX + stage, KentikuY, 0, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
												}
											}
											for (stage = 0; stage <= KentikuX2 - KentikuX; stage++)
											{
												SimWall(KentikuX + stage, KentikuY, 0, 0);
											}
											for (stage = 0; stage <= KentikuX2 - KentikuX; stage++)
											{
												SimFence(KentikuX + stage, KentikuY, 0, 0);
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
										{
											rIndex = MapData[KentikuX][KentikuY];
											for (stage = 0; stage <= KentikuY2 - KentikuY; stage++)
											{
												hakaiNedan = HakaiCost(KentikuX, KentikuY + stage);
												if (rIndex / 20 == MapData[KentikuX][KentikuY + stage] / 20)
												{
													if (rIndex < 20)
													{
														if (SimRoad(KentikuX, KentikuY + stage, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 120 && rIndex < 140)
													{
														if (SimGrass(KentikuPointIndex[26], KentikuX, KentikuY + stage, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 40)
													{
														if (SimMyRoad(KentikuX, KentikuY + stage, 0, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
												}
											}
											for (stage = 0; stage <= KentikuY2 - KentikuY; stage++)
											{
												SimWall(KentikuX, KentikuY + stage, 0, 0);
											}
											for (stage = 0; stage <= KentikuY2 - KentikuY; stage++)
											{
												SimFence(KentikuX, KentikuY + stage, 0, 0);
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
										{
											rIndex = MapData[KentikuX][KentikuY];
											for (stage = 0; stage <= KentikuX - KentikuX2; stage++)
											{
												hakaiNedan = HakaiCost(KentikuX - stage, KentikuY);
												if (rIndex / 20 == MapData[KentikuX - stage][KentikuY] / 20)
												{
													if (rIndex < 20)
													{
														if (SimRoad(KentikuX - stage, KentikuY, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 120 && rIndex < 140)
													{
														if (SimGrass(KentikuPointIndex[26], KentikuX - stage, KentikuY, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
													else if (rIndex >= 40)
													{
														if (SimMyRoad(KentikuX - stage, KentikuY, 0, 1) == 2)
														{
															Calcu( - hakaiNedan, 3);
														}
													}
												}
											}
											for (stage = 0; stage <= KentikuX - KentikuX2; stage++)
											{
												SimWall(KentikuX - stage, KentikuY, PointerIndex - 51, 0);
											}
											for (stage = 0; stage <= KentikuX - KentikuX2; stage++)
											{
												SimFence(KentikuX - stage, KentikuY, PointerIndex - 51, 0);
											}
										}
										SenmonMode = 1;
										// HelpTalk[6] makes this path warning appear only once.
										if (HelpTalk[6] == 0)
										{
											HelpTalk[6] = 1;
											AddKaiwa(LT("通路を破壊します。/通路は人が歩くのに必要で、破壊する場所によっては誰も登校できなくなる危険もあります。/校門と施設が道でつながってるかを確認し、途切れてる場合は改めて敷きなおしましょう!!"), ModeForm);
										}
										
										AddMessage(1, 0, LT("通路を破壊しました"), 1);
										Print("c");
									}
									else
									{
										// A single-tile demolition charges HakaiCost before it
										// checks the tile kind. MapIndex 2 is a pond, 3 is a
										// building, and any other value except 1 is reset to plain
										// ground.
										Calcu( - HakaiCost(PointX, PointY), 3);
										PointerBill = - 1;
										if (MapIndex[PointX][PointY] == 1)
										{
										}
										else if (MapIndex[PointX][PointY] == 2)
										{
											SimMizu(KentikuPointIndex[12], PointX, PointY, 1);
											SimWall(PointX, PointY, KentikuPointIndex[12], 1);
											SimFence(PointX, PointY, KentikuPointIndex[12], 1);
											AddMessage(1, 0, LT("池を破壊しました"), 1);
											SoundPlay(1, 4);
										}
										else if (MapIndex[PointX][PointY] == 3)
										{
											// On building tiles MapData holds the building index.
											// The building GakuenBillKoumon cannot be demolished
											// and gives si 2.
											PointerBill = MapData[PointX][PointY];
											//正門は壊さない
											if (GakuenBillKoumon == PointerBill)
											{
												si = 2;
											}
											else
											{
												// The footprint is cleared to MapIndex 0 and MapData
												// 1. KentikuKatati 1 adds the -X tile, 2 adds the -Y
												// tile, and 3 makes a 2x2 block with the -X, -Y and
												// diagonal tiles.
												MapIndex[BillPointX[PointerBill]][BillPointY[PointerBill]] = 0;
												MapData[BillPointX[PointerBill]][BillPointY[PointerBill]] = 1;
												if (KentikuKatati[BillKentiku[PointerBill]] == 1)
												{
													MapIndex[BillPointX[PointerBill] - 1][BillPointY[PointerBill]] = 0;
													MapData[BillPointX[PointerBill] - 1][BillPointY[PointerBill]] = 1;
												}
												else if (KentikuKatati[BillKentiku[PointerBill]] == 2)
												{
													MapIndex[BillPointX[PointerBill]][BillPointY[PointerBill] - 1] = 0;
													MapData[BillPointX[PointerBill]][BillPointY[PointerBill] - 1] = 1;
												}
												else if (KentikuKatati[BillKentiku[PointerBill]] == 3)
												{
													MapIndex[BillPointX[PointerBill] - 1][BillPointY[PointerBill]] = 0;
													MapData[BillPointX[PointerBill] - 1][BillPointY[PointerBill]] = 1;
													MapIndex[BillPointX[PointerBill]][BillPointY[PointerBill] - 1] = 0;
													MapData[BillPointX[PointerBill]][BillPointY[PointerBill] - 1] = 1;
													MapIndex[BillPointX[PointerBill] - 1][BillPointY[PointerBill] - 1] = 0;
													MapData[BillPointX[PointerBill] - 1][BillPointY[PointerBill] - 1] = 1;
												}
												
												// These values start the explosion effect at the
												// building's anchor tile with its footprint shape.
												BombTime = 1;
												BombKatati = KentikuKatati[BillKentiku[PointerBill]];
												BombX = BillPointX[PointerBill];
												BombY = BillPointY[PointerBill];
												AddMessage(1, 0, LT("<0>を破壊しました", KentikuName[BillKentiku[PointerBill]]), 1);
												// HelpTalk[10] shows this warning once, only for
												// KentikuPoint 11 buildings.
												if (HelpTalk[10] == 0 && KentikuPoint[BillKentiku[PointerBill]] == 11)
												{
													HelpTalk[10] = 1;
													AddKaiwa(LT("<0>を破壊します。/新しい職員室を建てるまで教員が登校できず、学園の運営に悪影響を与える場合があります。/すぐに改めて職員室を建築することをお勧めします。", KentikuName[BillKentiku[PointerBill]]), ModeForm);
												}
												// SimKentiku in mode 1 runs after the map cells have
												// already been cleared.
												SimKentiku(0, PointX, PointY, 1, 0);
												SoundPlay(1, 4);
											}
										}
										else
										{
											MapIndex[PointX][PointY] = 0;
											MapData[PointX][PointY] = 1;
										}
										SenmonMode = 1;
									}
									// si chooses the message; with si 0 only the demolish sound
									// plays. The step is reset in every case.
									if (si == 1)
									{
										AddMessage(1, 0, LT("資金が足りません"));
									}
									else if (si == 2)
									{
										AddMessage(1, 0, LT("正門は破壊できません"));
									}
									else if (si == 3)
									{
										AddMessage(1, 0, LT("<0>は破壊できません", KentikuName[BillKentiku[PointerBill]]));
									}
									else
									{
										SoundPlay(1, 4);
									}
									KentikuStep = 0;
								}
							}
							else if (PointerIndex == 12)
							{
								// The pond tool places on a single tile, then updates walls and
								// fences there with the same KentikuPointIndex[12] argument.
								SimMizu(KentikuPointIndex[12], PointX, PointY, 0);
								SimWall(PointX, PointY, KentikuPointIndex[12], 0);
								SimFence(PointX, PointY, KentikuPointIndex[12], 0);
								SoundPlay(1, 5);
							}
							else if (PointerIndex == 14)
							{
								// Index 14 raises the ground (SimTakasa mode 0) and index 78
								// lowers it (mode 1).
								SimTakasa(PointX, PointY, 0, 0);
								AddMessage(0, 0, LT("土地上昇実行"));
							}
							else if (PointerIndex == 78)
							{
								SimTakasa(PointX, PointY, 1, 0);
								AddMessage(0, 0, LT("土地下降実行"));
							}
							else
							{
								// dCost sums MapNedan over every footprint tile, using the same
								// KentikuKatati shapes as demolition. For example, shape 3 adds
								// the (x-1,y), (x,y-1) and (x-1,y-1) tiles to the anchor.
								int dCost = MapNedan(PointX, PointY);
								if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 1)
								{
									dCost += MapNedan(PointX - 1, PointY);
								}
								else if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 2)
								{
									dCost += MapNedan(PointX, PointY - 1);
								}
								else if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
								{
									dCost += MapNedan(PointX, PointY - 1);
									dCost += MapNedan(PointX - 1, PointY);
									dCost += MapNedan(PointX - 1, PointY - 1);
								}
								int cb = 0;
								
								
								// The funds test runs after CheckBuild and overwrites its code
								// with 1, so lack of money outranks any other rejection. Codes 2
								// to 7 each have a message, and any other code attempts the build.
								cb = CheckBuild();
								if (KentikuHiyou[KentikuPointIndex[PointerIndex]] + dCost > Shikin)
								{
									cb = 1;
								}
								if (cb == 1)
								{
									AddMessage(1, 0, LT("資金が足りません"));
								}
								else if (cb == 2)
								{
									AddMessage(1, 0, LT("地形が適していません"));
								}
								else if (cb == 3)
								{
									AddMessage(1, 0, LT("下に障害物があります"));
								}
								else if (cb == 4)
								{
									AddMessage(1, 0, LT("そこには建てられません"));
								}
								else if (cb == 5)
								{
									AddMessage(1, 0, LT("この施設の最大数に達しています"));
								}
								else if (cb == 6)
								{
									AddMessage(1, 0, LT("マップの左下か右上のフチに建てられます"));
								}
								else if (cb == 7)
								{
									AddMessage(1, 0, LT("マップの左上か右下のフチに建てられます"));
								}
								else
								{
									int kIndex = PointerIndex;
									// A result of at least 0 from SimKentiku means the building
									// was placed, and only then are building cost plus land cost
									// charged.
									if (SimKentiku(kIndex, PointX, PointY, 0, 0) >= 0)
									{
										// The effect is drawn at the tile's screen position minus
										// the camera, raised by 15 per height step of 20. For
										// example, tile (5,3) at height 40 with the camera at 0
										// gives (60, 90).
										surface.TouchEffect teff = view_.AddEffect(3, - CameraX + PointX * 30 - PointY * 30, - CameraY + PointX * 15 + PointY * 15 - MapTakasa[PointX][PointY] / 20 * 15, - 1, null);
										teff.arg_ = new int[]{0, 0 , KentikuPointIndex[PointerIndex]};
										KentikuIndex = KentikuPointIndex[PointerIndex];
										Calcu( - (KentikuHiyou[KentikuIndex] + dCost), 3);
										SoundPlay(1, 5);
										if (KentikuMode[KentikuIndex] == 1)
										{
											Print(LT("<0>個 <1>個", (KaishaPListMax[KentikuPoint[KentikuIndex]]) + "\t" + (SchoolClassMax[KentikuPoint[KentikuIndex] - 70])));
										}
										// When the building type has a limit (0 or more) and the
										// count has reached it, build mode ends.
										if (KentikuBillMax[KentikuIndex] >= 0 && KaishaPListMax[KentikuPoint[KentikuIndex]] >= KentikuBillMax[KentikuIndex])
										{
											PointerMode = 0;
										}
										MapDrawFlag = 0;
									}
								}
							}
						}
					}
					else if (PointerMode == 2 && HumanSyurui[PointerHuman] <= 1)
					{
						// Fire in PointerMode 2 opens form 10 with a one-entry list holding the
						// targeted person, on page 0 for type 0 and page 1 otherwise.
						SeitoListMax = 0;
						SeitoList[SeitoListMax++] = PointerHuman;
						if (HumanSyurui[PointerHuman] == 0)
						{
							StatusY = 0;
							FormPageNow = 0;
						}
						else
						{
							StatusY = 0;
							FormPageNow = 1;
						}
						StatusX = 0;
						FormTime = 0;
						FormTime2 = 0;
						FormX = 0;
						FormY = 0;
						FormZyuminBack = ModeForm;
						ModeForm = 10;
					}
				}
                // The final checkpoint is reached only when no earlier branch returned.
                errorFunc_ = 20999;
                return ;
				
			}
		}
    }
}
