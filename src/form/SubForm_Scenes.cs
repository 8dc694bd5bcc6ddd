/*
 * Advances one step of the sub form's animated scenes, keeping all state in fields reached through
 * GameForm. MainProcess bumps shared counters, then handles three ModeForm values: 27 and 26 only
 * run timers until they set FormUnload, while 34 plays a scripted scene chosen by SceneMode. For
 * 34, the first step casts numbered HumanScene slots. Every step then runs each slot's small state
 * machine, counts down its speech bubble and moves it toward its target point. After the slot loop
 * it counts slots still on screen, tests the scene's end condition, and at set points of
 * SceneTimeNow applies lesson gains or task reactions.
 */
namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Each call is one step, so every timer and threshold below (FormTime 75, bubble times of
		/// 30 or 50, SceneTimeMax + 20) is counted in calls to this method.
		/// </summary>
		public void MainProcess()
		{
			GameForm.KeyAnimeT++;
			// Keeps KeyAnimeT in 0..99999: a value of 99999 becomes 100000 on the increment and
			// wraps to 0 here.
			GameForm.KeyAnimeT %= 100000;
			GameForm.FormTime++;
			if (GameForm.ModeForm == 27)
			{
				// Mode 27 counts SceneTime only on pages 0 and 1 and asks to close 20 steps after
				// SceneTimeMax, so with SceneTimeMax 60 the form unloads when SceneTime reaches
				// 80. On other pages the timer holds.
				if (GameForm.FormPageNow == 0 || GameForm.FormPageNow == 1)
				{
					GameForm.SceneTime++;
					if (GameForm.SceneTime >= GameForm.SceneTimeMax + 20)
					{
						GameForm.FormUnload = 1;
					}
				}
			}
			int u;
			int j;
			if (GameForm.ModeForm == 26)
			{
				if (GameForm.FormTime == 1)
				{
					// On the first step of mode 26, each of the eight NinkiHenka entries is
					// clamped so that SchoolNinki plus the change stays in 0..999. Index u maps to
					// [u % 4][u / 4], so u 0..7 covers [0..3][0] and then [0..3][1]; u = 5 is
					// [1][1]. Example: SchoolNinki 990 with change 20 would give 1010, so the
					// change becomes 9. SchoolNinki 5 with change -12 would give -7, so the change
					// becomes -5.
					for (u = 0; u < 8; u++)
					{
						if (GameForm.NinkiHenka[u % 4][u / 4] + GameForm.SchoolNinki[u % 4][u / 4] > 999)
						{
							GameForm.NinkiHenka[u % 4][u / 4] = 999 - GameForm.SchoolNinki[u % 4][u / 4];
						}
						if (GameForm.NinkiHenka[u % 4][u / 4] + GameForm.SchoolNinki[u % 4][u / 4] < 0)
						{
							GameForm.NinkiHenka[u % 4][u / 4] = -GameForm.SchoolNinki[u % 4][u / 4];
						}
					}
					// The clamped changes are summed to pick one sound: 0 when the net change is
					// zero or positive, 12 when it is negative. Because clamping runs first, the
					// sound follows the clamped values, not the raw ones.
					j = 0;
					for (u = 0; u < 8; u++)
					{
						j += GameForm.NinkiHenka[u % 4][u / 4];
					}
					if (j >= 0)
					{
						GameForm.SoundPlay(1, 0);
					}
					else
					{
						GameForm.SoundPlay(1, 12);
					}
				}
				// The test is true once FormTime exceeds 61, so mode 26 first sets FormUnload when
				// FormTime reaches 62.
				if (18 - (GameForm.FormTime - 43) < 0)
				{
					GameForm.FormUnload = 1;
				}
			}
			if (GameForm.ModeForm == 34)
			{
				// i holds random rolls further down. c is set to 1 by a slot's scene code when it
				// has already chosen a pose, which stops the walk code from replacing it; c is
				// later reused as a subject loop counter.
				int i;
				int c = 0;
				GameForm.SceneTime++;
				// SceneTimeNow only runs once something has made it positive. While it is 0 it
				// stays 0, and the timed closes for modes 5, 6, 7 and 12, as well as the lesson
				// and task effects, never trigger.
				if (GameForm.SceneTimeNow > 0)
				{
					GameForm.SceneTimeNow++;
				}
				// Casting runs only on the step where SceneTime becomes 1. Each SceneMode block
				// fills slots 0..HumanSceneMax-1 with a position (HumanSceneX/Y), a target
				// (HumanScenePX/PY), the human index, face and body graphics and a walk phase.
				if (GameForm.SceneTime == 1)
				{
					// TList first collects every enabled Syurui-0 human, and only scene 2 casts
					// from this list. Later blocks (modes 5, 6, 7, 12 and the lesson score step)
					// overwrite TList with their own picks.
					GameForm.TListMax = 0;
					for (u = 0; u < GameForm.HumanMax; u++)
					{
						if (GameForm.HumanEnabled[u] > 0 && GameForm.HumanSyurui[u] == 0)
						{
							GameForm.TList[GameForm.TListMax++] = u;
						}
					}
					if (GameForm.SceneMode == 1)
					{
						// Each captioned scene resets SceneStringTime to -1 and SceneStringMode to
						// 0 before setting SceneStringMemo. The countdown further down only lowers
						// positive values, so -1 holds until a speaking slot sets a new mode and
						// time.
						GameForm.SceneStringTime = - 1;
						GameForm.SceneStringMode = 0;
						GameForm.SceneStringMemo = form.MyFormBase.LT("新入生の入場です");
						textYValue = 0;
						GameForm.HumanSceneMax = GameForm.ListMax;
						for (u = 0; u < GameForm.HumanSceneMax; u++)
						{
							// Entrance pupils start off-screen to the left, spaced 80*10
							// apart, and walk toward X 2500. Random walk phases stop them stepping
							// in unison.
							GameForm.HumanSceneX[u] =  - u * 80 * 10;
							GameForm.HumanSceneY[u] = 1340;
							GameForm.HumanScenePX[u] = 2500;
							GameForm.HumanScenePY[u] = 1340;
							GameForm.HumanSceneHuman[u] = GameForm.List[u];
							// Graphics are found in two steps: the slot's human gives a
							// HumanZyumin index, and that index selects the face and the body.
							// Every cast block repeats this pair after setting HumanSceneHuman.
							GameForm.HumanSceneFaceG[u] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
							GameForm.HumanSceneBodyG[u] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
							GameForm.HumanSceneWalk[u] = GameForm.Rndm(16);
						}
					}
					if (GameForm.SceneMode == 2)
					{
						GameForm.SceneStringTime = - 1;
						GameForm.SceneStringMode = 0;
						GameForm.SceneStringMemo = form.MyFormBase.LT("社会科見学\n『近所の美術館』");
						GameForm.HumanSceneMax = GameForm.TListMax;
						for (u = 0; u < GameForm.HumanSceneMax; u++)
						{
							// Scene 2 visitors start off-screen at random gaps: slot u starts at
							// -(20 + u*(10 + Rndm(6)))*10, so slot 2 with a roll of 3 starts at
							// -460. The target equals the start here; the real target is picked on
							// the slot's first step in mode 1.
							GameForm.HumanSceneX[u] = (- 20 - u * (10 + GameForm.Rndm(6))) * 10;
							// Y is 1600 plus ten times Rndm(10), which gives each visitor its own
							// row.
							GameForm.HumanSceneY[u] = (160 + GameForm.Rndm(10)) * 10;
							GameForm.HumanScenePX[u] = GameForm.HumanSceneX[u];
							GameForm.HumanScenePY[u] = GameForm.HumanSceneY[u];
							GameForm.HumanSceneHuman[u] = GameForm.TList[u];
							GameForm.HumanSceneFaceG[u] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
							GameForm.HumanSceneBodyG[u] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
							GameForm.HumanSceneWalk[u] = GameForm.Rndm(16);
						}
					}
					if (GameForm.SceneMode == 3)
					{
						GameForm.SceneStringTime = - 1;
						GameForm.SceneStringMode = 0;
						GameForm.SceneStringMemo = form.MyFormBase.LT("<0>宅へ\n『家庭訪問』", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
						// The home visit casts HumanIndex twice. Slot 0 stands at X 860. Slot 1
						// starts at X 2400 and later walks in to 1100. Both targets equal their
						// starts, so slot 0 counts as arrived on its first step.
						GameForm.HumanSceneMax = 2;
						GameForm.HumanSceneHuman[0] = GameForm.HumanIndex;
						GameForm.HumanSceneHuman[1] = GameForm.HumanIndex;
						u = 0;
						GameForm.HumanSceneX[u] = 860;
						GameForm.HumanSceneY[u] = 1260;
						GameForm.HumanScenePX[u] = GameForm.HumanSceneX[u];
						GameForm.HumanScenePY[u] = GameForm.HumanSceneY[u];
						GameForm.HumanSceneFaceG[u] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneBodyG[u] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneWalk[u] = 0;
						u = 1;
						GameForm.HumanSceneX[u] = 2400;
						GameForm.HumanSceneY[u] = 1260;
						GameForm.HumanScenePX[u] = GameForm.HumanSceneX[u];
						GameForm.HumanScenePY[u] = GameForm.HumanSceneY[u];
						GameForm.HumanSceneFaceG[u] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneBodyG[u] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneWalk[u] = 0;
					}
					if (GameForm.SceneMode == 4)
					{
						GameForm.SceneStringTime = - 1;
						GameForm.SceneStringMode = 0;
						GameForm.SceneStringMemo = form.MyFormBase.LT("卒業生の退場です");
						GameForm.HumanSceneMax = GameForm.ListMax;
						for (u = 0; u < GameForm.HumanSceneMax; u++)
						{
							// Graduates start on-screen and walk left to -300. Slot u begins at
							// (240+100u)*10, so later graduates start farther right.
							GameForm.HumanSceneX[u] = (240 + u * 100) * 10;
							GameForm.HumanSceneY[u] = 1340;
							GameForm.HumanScenePX[u] =  - 300;
							GameForm.HumanScenePY[u] = 1340;
							GameForm.HumanSceneHuman[u] = GameForm.List[u];
							GameForm.HumanSceneFaceG[u] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
							GameForm.HumanSceneBodyG[u] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
							GameForm.HumanSceneWalk[u] = GameForm.Rndm(16);
						}
					}
					if (GameForm.SceneMode == 5 || GameForm.SceneMode == 6)
					{
						// Scenes 5 and 6 put a random enabled Syurui-1 human in slot 0 at X 400.
						// They then add one slot for each entry of BillHuman[BillIndex] that is
						// not negative and has HumanSisterDay 0 and HumanData[..][1] equal to 0.
						// All targets equal their starts, so these slots never walk, and the
						// per-slot code only sets their pose.
						GameForm.HumanSceneMax = 0;
						GameForm.HumanSceneX[GameForm.HumanSceneMax] = 400;
						GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1420;
						GameForm.HumanScenePX[GameForm.HumanSceneMax] = GameForm.HumanSceneX[GameForm.HumanSceneMax];
						GameForm.HumanScenePY[GameForm.HumanSceneMax] = GameForm.HumanSceneY[GameForm.HumanSceneMax];
						GameForm.TListMax = 0;
						for (u = 0; u < GameForm.HumanMax; u++)
						{
							if (GameForm.HumanEnabled[u] > 0 && GameForm.HumanSyurui[u] == 1)
							{
								GameForm.TList[GameForm.TListMax++] = u;
							}
						}
						GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
						GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = 0;
						GameForm.HumanSceneMax++;
						for (u = 0; u < GameForm.BillInMax[GameForm.BillIndex]; u++)
						{
							if (GameForm.BillHuman[GameForm.BillIndex][u] >= 0 && GameForm.HumanSisterDay[GameForm.BillHuman[GameForm.BillIndex][u]] == 0 && GameForm.HumanData[GameForm.BillHuman[GameForm.BillIndex][u]][1] == 0)
							{
								// X comes from the position u in the bill list, not from the slot
								// count, so a skipped entry leaves an empty place. Entry u = 2
								// sits at (86 + 70)*10 = 1560 whether or not entries 0 and 1 were
								// cast.
								GameForm.HumanSceneX[GameForm.HumanSceneMax] = (86 + 35 * u) * 10;
								GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1430;
								GameForm.HumanScenePX[GameForm.HumanSceneMax] = GameForm.HumanSceneX[GameForm.HumanSceneMax];
								GameForm.HumanScenePY[GameForm.HumanSceneMax] = GameForm.HumanSceneY[GameForm.HumanSceneMax];
								GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = GameForm.BillHuman[GameForm.BillIndex][u];
								GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
								GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
								GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = GameForm.Rndm(10);
								GameForm.HumanSceneMax++;
							}
						}
					}
					// Modes 7 and 12 build the same cast: a random Syurui-1
					// human at X 400, plus HumanIndex at X 860.
					if (GameForm.SceneMode == 7)
					{
						GameForm.HumanSceneMax = 0;
						GameForm.HumanSceneX[GameForm.HumanSceneMax] = 400;
						GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1420;
						GameForm.HumanScenePX[GameForm.HumanSceneMax] = GameForm.HumanSceneX[GameForm.HumanSceneMax];
						GameForm.HumanScenePY[GameForm.HumanSceneMax] = GameForm.HumanSceneY[GameForm.HumanSceneMax];
						GameForm.TListMax = 0;
						for (u = 0; u < GameForm.HumanMax; u++)
						{
							if (GameForm.HumanEnabled[u] > 0 && GameForm.HumanSyurui[u] == 1)
							{
								GameForm.TList[GameForm.TListMax++] = u;
							}
						}
						GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
						GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = 0;
						GameForm.HumanSceneMax++;
						GameForm.HumanSceneX[GameForm.HumanSceneMax] = 860;
						GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1430;
						GameForm.HumanScenePX[GameForm.HumanSceneMax] = GameForm.HumanSceneX[GameForm.HumanSceneMax];
						GameForm.HumanScenePY[GameForm.HumanSceneMax] = GameForm.HumanSceneY[GameForm.HumanSceneMax];
						GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = GameForm.HumanIndex;
						GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = GameForm.Rndm(10);
						GameForm.HumanSceneMax++;
					}
					if (GameForm.SceneMode == 8)
					{
						GameForm.SceneStringTime = - 1;
						GameForm.SceneStringMode = 0;
						GameForm.SceneStringMemo = form.MyFormBase.LT("<0>が\n<1>に出発しました", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]) + "\t" + GameForm.OfferName[GameForm.OfferIndex]);
						textYValue = - 6;
						GameForm.HumanSceneMax = 1;
						GameForm.HumanSceneHuman[0] = GameForm.HumanIndex;
						u = 0;
						// Start and target are the same point, so the arrival check fires on the
						// first step and starts the route. Mode 1 shows bubble 132 and heads to
						// (1120, 1390). Mode 2 then heads to (-200, 1390), after which the slot is
						// off screen and the scene can end.
						GameForm.HumanSceneX[u] = 1640;
						GameForm.HumanSceneY[u] = 1360;
						GameForm.HumanScenePX[u] = GameForm.HumanSceneX[u];
						GameForm.HumanScenePY[u] = GameForm.HumanSceneY[u];
						GameForm.HumanSceneFaceG[u] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneBodyG[u] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneWalk[u] = 0;
					}
					if (GameForm.SceneMode == 9)
					{
						GameForm.SceneStringTime = - 1;
						GameForm.SceneStringMode = 0;
						GameForm.SceneStringMemo = form.MyFormBase.LT("<0>が\n<1>から帰還", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]) + "\t" + GameForm.OfferName[GameForm.OfferIndex]);
						textYValue = - 6;
						GameForm.HumanSceneMax = 1;
						GameForm.HumanSceneHuman[0] = GameForm.HumanIndex;
						u = 0;
						// Scene 9 runs a route in the other direction. The start at (-200, 1390)
						// counts as arrived at once, and the slot then goes to (1120, 1390) with
						// bubble 134, then to (1540, 1340), then to (2400, 1340). Each leg is
						// chosen when the previous target is reached.
						GameForm.HumanSceneX[u] =  - 200;
						GameForm.HumanSceneY[u] = 1390;
						GameForm.HumanScenePX[u] = GameForm.HumanSceneX[u];
						GameForm.HumanScenePY[u] = GameForm.HumanSceneY[u];
						GameForm.HumanSceneFaceG[u] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneBodyG[u] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[u]]];
						GameForm.HumanSceneWalk[u] = 0;
					}
					// The class scene lines up every present pupil (enabled, Syurui 0, SisterDay
					// 0, Status > 0) off-screen to the left. Slot X is -50*10 times the
					// slot number, and the Y row depends on the background graphic.
					if (GameForm.SceneMode == 10)
					{
						GameForm.HumanSceneMax = 0;
						for (u = 0; u < GameForm.HumanMax; u++)
						{
							if (GameForm.HumanEnabled[u] > 0 && GameForm.HumanSyurui[u] == 0 && GameForm.HumanSisterDay[u] == 0 && GameForm.HumanStatus[u] > 0)
							{
								GameForm.HumanSceneX[GameForm.HumanSceneMax] =  - GameForm.HumanSceneMax * 50 * 10;
								if (GameForm.SceneGraph == 7)
								{
									GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1300;
								}
								else if (GameForm.SceneGraph == 9)
								{
									GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1400;
								}
								else if (GameForm.SceneGraph == 11)
								{
									GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1280;
								}
								else if (GameForm.SceneGraph == 15)
								{
									GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1380;
								}
								else if (GameForm.SceneGraph == 12)
								{
									GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1440;
								}
								else
								{
									GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1340;
								}
								// Target X 2500 with the same Y makes each pupil walk straight
								// right until X/10 passes 220 and the pupil stops counting as on
								// screen.
								GameForm.HumanScenePX[GameForm.HumanSceneMax] = 2500;
								GameForm.HumanScenePY[GameForm.HumanSceneMax] = GameForm.HumanSceneY[GameForm.HumanSceneMax];
								GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = u;
								GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
								GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
								GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = GameForm.Rndm(16);
								GameForm.HumanSceneMax++;
							}
						}
					}
					if (GameForm.SceneMode == 11)
					{
						GameForm.SceneStringTime = - 1;
						GameForm.SceneStringMode = 0;
						GameForm.SceneStringMemo = form.MyFormBase.LT("就職進学試験の結果");
						GameForm.HumanSceneMax = 0;
						for (u = 0; u < GameForm.HumanMax; u++)
						{
							// The exam-results scene takes only pupils whose HumanClass /
							// 10 + 1 equals 3. They are spaced widely (225*10) so
							// that each finishes their report before the next one arrives.
							if (GameForm.HumanEnabled[u] > 0 && GameForm.HumanSyurui[u] == 0 && GameForm.HumanClass[u] / 10 + 1 == 3)
							{
								// Example: the third qualifying pupil (slot 2) starts at -4500, so
								// at the same speed it reaches the stopping point long after slot
								// 0.
								GameForm.HumanSceneX[GameForm.HumanSceneMax] =  - GameForm.HumanSceneMax * 225 * 10;
								GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1380;
								GameForm.HumanScenePX[GameForm.HumanSceneMax] = 2500;
								GameForm.HumanScenePY[GameForm.HumanSceneMax] = 1380;
								GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = u;
								GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
								GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
								GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = GameForm.Rndm(16);
								GameForm.HumanSceneMax++;
							}
						}
					}
					if (GameForm.SceneMode == 12)
					{
						GameForm.HumanSceneMax = 0;
						GameForm.HumanSceneX[GameForm.HumanSceneMax] = 400;
						GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1420;
						GameForm.HumanScenePX[GameForm.HumanSceneMax] = GameForm.HumanSceneX[GameForm.HumanSceneMax];
						GameForm.HumanScenePY[GameForm.HumanSceneMax] = GameForm.HumanSceneY[GameForm.HumanSceneMax];
						GameForm.TListMax = 0;
						for (u = 0; u < GameForm.HumanMax; u++)
						{
							if (GameForm.HumanEnabled[u] > 0 && GameForm.HumanSyurui[u] == 1)
							{
								GameForm.TList[GameForm.TListMax++] = u;
							}
						}
						GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
						GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = 0;
						GameForm.HumanSceneMax++;
						GameForm.HumanSceneX[GameForm.HumanSceneMax] = 860;
						GameForm.HumanSceneY[GameForm.HumanSceneMax] = 1430;
						GameForm.HumanScenePX[GameForm.HumanSceneMax] = GameForm.HumanSceneX[GameForm.HumanSceneMax];
						GameForm.HumanScenePY[GameForm.HumanSceneMax] = GameForm.HumanSceneY[GameForm.HumanSceneMax];
						GameForm.HumanSceneHuman[GameForm.HumanSceneMax] = GameForm.HumanIndex;
						GameForm.HumanSceneFaceG[GameForm.HumanSceneMax] = GameForm.ZyuminFace[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneBodyG[GameForm.HumanSceneMax] = GameForm.ZyuminBody[GameForm.HumanZyumin[GameForm.HumanSceneHuman[GameForm.HumanSceneMax]]];
						GameForm.HumanSceneWalk[GameForm.HumanSceneMax] = GameForm.Rndm(10);
						GameForm.HumanSceneMax++;
					}
				}
				if (GameForm.SceneStringTime > 0)
				{
					GameForm.SceneStringTime--;
				}
				// A HumanSceneMode of 0 marks a slot that has not started. It becomes 1 with
				// HumanSceneTime 0, and the increment below makes the time 1 on that same step, so
				// checks for time 1 catch a slot's first step in mode 1. Scene 2 restarts a slot
				// by setting it back to 0.
				for (u = 0; u < GameForm.HumanSceneMax; u++)
				{
					// c is cleared for each slot, so one slot's pose choice never blocks another
					// slot's walk frame update.
					c = 0;
					if (GameForm.HumanSceneMode[u] == 0)
					{
						GameForm.HumanSceneMode[u] = 1;
						GameForm.HumanSceneTime[u] = 0;
					}
					GameForm.HumanSceneTime[u]++;
					// Each entrance pupil speaks once on crossing X/10 = 90. HumanIndex is
					// set to that pupil so the caption text can name them.
					if (GameForm.SceneMode == 1 && GameForm.HumanSceneMode[u] == 1 && GameForm.HumanSceneX[u] / 10 >= 90)
					{
						GameForm.HumanSceneMode[u] = 2;
						// One of four bubble indices is drawn and shown for 30 steps, while
						// SceneStringMode 1 keeps the caption up for the same 30 steps.
						j = GameForm.Rndm(4);
						if (j == 0)
						{
							GameForm.HumanSceneFukiIndex[u] = 40;
						}
						else if (j == 1)
						{
							GameForm.HumanSceneFukiIndex[u] = 13;
						}
						else if (j == 2)
						{
							GameForm.HumanSceneFukiIndex[u] = 30;
						}
						else if (j == 3)
						{
							GameForm.HumanSceneFukiIndex[u] = 32;
						}
						GameForm.HumanSceneFukiMode[u] = 0;
						GameForm.HumanSceneFukiTime[u] = 30;
						GameForm.SceneStringMode = 1;
						GameForm.SceneStringTime = 30;
						GameForm.HumanIndex = GameForm.HumanSceneHuman[u];
					}
					if (GameForm.SceneMode == 2)
					{
						// On a visitor's first step in mode 1 it looks for a free SceneSpot (value
						// -1). The loop keeps the last free one found, so the highest free index
						// of 0..4 wins. Spot e sends the visitor to ((90 + 24e)*10, 1400); e = 3
						// gives X 1620. SceneSpot is not reset here, so free spots must already
						// hold -1 when the scene starts.
						if (GameForm.HumanSceneMode[u] == 1 && GameForm.HumanSceneTime[u] == 1)
						{
							int e =  - 1;
							for (j = 0; j < 5; j++)
							{
								if (GameForm.SceneSpot[j] ==  - 1)
								{
									e = j;
								}
							}
							// With all five spots taken e stays -1, and the visitor gets
							// HumanSceneSpot -1 and a random point to wander to.
							if (e >= 0 && e <= 4)
							{
								GameForm.SceneSpot[e] = u;
								GameForm.HumanSceneSpot[u] = e;
								GameForm.HumanScenePX[u] = (90 + 24 * e) * 10;
								GameForm.HumanScenePY[u] = 1400;
							}
							else
							{
								GameForm.HumanSceneSpot[u] =  - 1;
								GameForm.HumanScenePX[u] = (50 + GameForm.Rndm(120)) * 10;
								GameForm.HumanScenePY[u] = (148 + GameForm.Rndm(11)) * 10;
							}
						}
						if (GameForm.HumanSceneMode[u] == 2)
						{
							// Ten steps after arriving, a visitor at a spot speaks only if no slot
							// has a bubble running. The loop stops at the first running bubble, so
							// k is 0 or 1. Within this scene a new bubble never starts while
							// another is showing.
							if (GameForm.HumanSceneTime[u] == 10 && GameForm.HumanSceneSpot[u] >= 0)
							{
								int k = 0;
								for (j = 0; j < GameForm.HumanSceneMax; j++)
								{
									if (GameForm.HumanSceneFukiTime[j] > 0)
									{
										k++;
										break;
									}
								}
								if (k == 0)
								{
									GameForm.HumanSceneFukiIndex[u] = 57 + GameForm.Rndm(3);
									GameForm.HumanSceneFukiMode[u] = 0;
									GameForm.HumanSceneFukiTime[u] = 30;
								}
							}
							// At 30 steps a spot holder frees its spot for the next visitor and
							// heads to (2500, 1580) in mode 10, which has no handler here, so it
							// just walks off. A wanderer returns to mode 0 and on the next step
							// starts over, picking a spot or a new random point.
							if (GameForm.HumanSceneTime[u] == 30)
							{
								if (GameForm.HumanSceneSpot[u] >= 0)
								{
									GameForm.SceneSpot[GameForm.HumanSceneSpot[u]] =  - 1;
									GameForm.HumanSceneSpot[u] =  - 1;
									GameForm.HumanScenePX[u] = 2500;
									GameForm.HumanScenePY[u] = 1580;
									GameForm.HumanSceneMode[u] = 10;
									GameForm.HumanSceneTime[u] = 0;
								}
								else
								{
									GameForm.HumanSceneMode[u] = 0;
									GameForm.HumanSceneTime[u] = 0;
								}
							}
						}
					}
					if (GameForm.SceneMode == 3)
					{
						// Slot 1 is the one who walks in. In mode 1 it heads left to (1100, 1260)
						// with direction 4 and speaks bubble 23 at step 30 if it is still on the
						// way. Arriving switches it to mode 2.
						if (u == 1)
						{
							if (GameForm.HumanSceneMode[u] == 1)
							{
								GameForm.HumanSceneDirecAnime[u] = 4;
								GameForm.HumanScenePX[u] = 1100;
								GameForm.HumanScenePY[u] = 1260;
								if (GameForm.HumanSceneTime[u] == 30)
								{
									GameForm.HumanSceneFukiIndex[u] = 23;
									GameForm.HumanSceneFukiMode[u] = 0;
									GameForm.HumanSceneFukiTime[u] = 30;
								}
							}
							if (GameForm.HumanSceneMode[u] == 2)
							{
								GameForm.HumanSceneAnime[u] = 6;
								// Ten steps into mode 2, slot 0 gets bubble 69. At step 25 slot 1
								// moves to mode 3 and heads to (740, 1260).
								if (GameForm.HumanSceneTime[u] == 10)
								{
									GameForm.HumanSceneFukiIndex[0] = 69;
									GameForm.HumanSceneFukiMode[u] = 0;
									GameForm.HumanSceneFukiTime[0] = 30;
								}
								if (GameForm.HumanSceneTime[u] == 25)
								{
									GameForm.HumanSceneMode[u] = 3;
									GameForm.HumanScenePX[u] = 740;
									GameForm.HumanScenePY[u] = 1260;
								}
							}
							if (GameForm.HumanSceneMode[u] == 3)
							{
								GameForm.HumanSceneSpeed[u] = 4;
								GameForm.HumanSceneDirecAnime[u] = 1;
							}
						}
						if (u == 0)
						{
							if (GameForm.HumanSceneMode[u] == 1)
							{
								GameForm.HumanSceneAnime[u] = 3;
							}
							if (GameForm.HumanSceneMode[u] == 2)
							{
								GameForm.HumanSceneAnime[u] = 3;
								// Slot 0 waits in mode 2 until slot 1 reaches mode 3. Because slot
								// 0 is handled first in the loop, it follows one step later and
								// also heads to (740, 1260), at speed 3 against slot 1's 4.
								if (GameForm.HumanSceneMode[1] == 3)
								{
									GameForm.HumanSceneMode[u] = 3;
									GameForm.HumanScenePX[u] = 740;
									GameForm.HumanScenePY[u] = 1260;
								}
							}
							if (GameForm.HumanSceneMode[u] == 3)
							{
								GameForm.HumanSceneSpeed[u] = 3;
								GameForm.HumanSceneDirecAnime[u] = 1;
							}
						}
					}
					if (GameForm.SceneMode == 4)
					{
						// Direction 4 and speed 6 are set on every step because the movement code
						// resets HumanSceneSpeed to 8 and HumanSceneDirecAnime to 0 after each
						// move. With these values the move code forces a step of exactly -20 in X.
						GameForm.HumanSceneDirecAnime[u] = 4;
						GameForm.HumanSceneSpeed[u] = 6;
						// Each graduate speaks when crossing X/10 = 180, walking left.
						if (GameForm.HumanSceneMode[u] == 1 && GameForm.HumanSceneX[u] / 10 <= 180)
						{
							GameForm.HumanSceneMode[u] = 2;
							j = GameForm.Rndm(4);
							if (j == 0)
							{
								GameForm.HumanSceneFukiIndex[u] = 11;
							}
							else if (j == 1)
							{
								GameForm.HumanSceneFukiIndex[u] = 26;
							}
							else if (j == 2)
							{
								GameForm.HumanSceneFukiIndex[u] = 99;
							}
							else if (j == 3)
							{
								GameForm.HumanSceneFukiIndex[u] = 100;
							}
							GameForm.HumanSceneFukiMode[u] = 0;
							GameForm.HumanSceneFukiTime[u] = 60;
							GameForm.SceneStringMode = 2;
							GameForm.SceneStringTime = 44;
							GameForm.HumanIndex = GameForm.HumanSceneHuman[u];
						}
					}
					if (GameForm.SceneMode == 5)
					{
						// In scenes 5, 7 and 12 the cast stands still, so these poses are never
						// replaced by walk frames: Syurui-0 humans get pose 6 and the others pose
						// 3.
						if (GameForm.HumanSyurui[GameForm.HumanSceneHuman[u]] == 0)
						{
							GameForm.HumanSceneAnime[u] = 6;
						}
						else
						{
							GameForm.HumanSceneAnime[u] = 3;
						}
					}
					if (GameForm.SceneMode == 6)
					{
						if (GameForm.HumanSyurui[GameForm.HumanSceneHuman[u]] == 0)
						{
							// Scene 6 animates Syurui-0 humans by HumanSceneWalk / 5 % 4, giving
							// poses 6, 30, 6 and 31 for five steps each. Walk 12 gives phase 2
							// (pose 6), and Walk 17 gives phase 3 (pose 31). Once SceneTimeNow
							// reaches SceneTimeMax, the slot enters mode 2 at the next phase-0
							// step, so the stop always lands on pose 6.
							GameForm.HumanSceneWalk[u]++;
							if (GameForm.SceneTimeNow >= GameForm.SceneTimeMax && GameForm.HumanSceneWalk[u] / 5 % 4 == 0 && GameForm.HumanSceneMode[u] == 1)
							{
								GameForm.HumanSceneMode[u] = 2;
							}
							if (GameForm.HumanSceneMode[u] == 1)
							{
								if (GameForm.HumanSceneWalk[u] / 5 % 4 == 0)
								{
									GameForm.HumanSceneAnime[u] = 6;
								}
								else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 1)
								{
									GameForm.HumanSceneAnime[u] = 30;
								}
								else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 2)
								{
									GameForm.HumanSceneAnime[u] = 6;
								}
								else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 3)
								{
									GameForm.HumanSceneAnime[u] = 31;
								}
							}
							else if (GameForm.HumanSceneMode[u] == 2)
							{
								GameForm.HumanSceneAnime[u] = 6;
							}
						}
						else
						{
							GameForm.HumanSceneAnime[u] = 3;
						}
					}
					if (GameForm.SceneMode == 7)
					{
						if (GameForm.HumanSyurui[GameForm.HumanSceneHuman[u]] == 0)
						{
							GameForm.HumanSceneAnime[u] = 6;
						}
						else
						{
							GameForm.HumanSceneAnime[u] = 3;
						}
					}
					if (GameForm.SceneMode == 8)
					{
						// Speed 6 is restored on each step before the move, since the movement
						// code leaves 8 behind. Direction 4 gives the walker degree 225, and
						// direction 3 gives 315.
						GameForm.HumanSceneSpeed[u] = 6;
						GameForm.HumanSceneDirecAnime[u] = 4;
					}
					if (GameForm.SceneMode == 9)
					{
						GameForm.HumanSceneSpeed[u] = 6;
						GameForm.HumanSceneDirecAnime[u] = 3;
					}
					if (GameForm.SceneMode == 10)
					{
						// Mode 10 pupils speak once, when X/10 reaches 60. Pupils with HumanKigae
						// above 0 draw from six bubbles, and the others draw from seven, the extra
						// one being 59. The bubble lasts 50 steps.
						if (GameForm.HumanSceneMode[u] == 1 && GameForm.HumanSceneX[u] / 10 >= 60)
						{
							GameForm.HumanSceneMode[u] = 2;
							if (GameForm.HumanKigae[GameForm.HumanSceneHuman[u]] > 0)
							{
								j = GameForm.Rndm(6);
								if (j == 0)
								{
									GameForm.HumanSceneFukiIndex[u] = 24;
								}
								else if (j == 1)
								{
									GameForm.HumanSceneFukiIndex[u] = 40;
								}
								else if (j == 2)
								{
									GameForm.HumanSceneFukiIndex[u] = 57;
								}
								else if (j == 3)
								{
									GameForm.HumanSceneFukiIndex[u] = 58;
								}
								else if (j == 4)
								{
									GameForm.HumanSceneFukiIndex[u] = 82;
								}
								else if (j == 5)
								{
									GameForm.HumanSceneFukiIndex[u] = 103;
								}
							}
							else
							{
								j = GameForm.Rndm(7);
								if (j == 0)
								{
									GameForm.HumanSceneFukiIndex[u] = 24;
								}
								else if (j == 1)
								{
									GameForm.HumanSceneFukiIndex[u] = 40;
								}
								else if (j == 2)
								{
									GameForm.HumanSceneFukiIndex[u] = 57;
								}
								else if (j == 3)
								{
									GameForm.HumanSceneFukiIndex[u] = 58;
								}
								else if (j == 4)
								{
									GameForm.HumanSceneFukiIndex[u] = 59;
								}
								else if (j == 5)
								{
									GameForm.HumanSceneFukiIndex[u] = 82;
								}
								else if (j == 6)
								{
									GameForm.HumanSceneFukiIndex[u] = 103;
								}
							}
							GameForm.HumanSceneFukiMode[u] = 0;
							GameForm.HumanSceneFukiTime[u] = 50;
						}
						// Score gain when a pupil reaches X/10 130. Only subjects 0-2 with
						// a positive increase count. If none qualify, g stays 0 and no bubble is
						// shown.
						if (GameForm.HumanSceneMode[u] == 2 && GameForm.HumanSceneX[u] / 10 >= 130)
						{
							GameForm.HumanSceneMode[u] = 3;
							int f = 0;
							int g = 0;
							GameForm.TListMax = 0;
							for (j = 0; j < 3; j++)
							{
								// TList is rebuilt here from the subject indices 0..2 whose
								// ZyugyoKamokuUp is positive, replacing the humans it held.
								if (GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][j] > 0)
								{
									GameForm.TList[GameForm.TListMax++] = j;
								}
							}
							if (GameForm.TListMax > 0)
							{
								// With HumanKigae 0, the gain is Rndm(up) for a random listed
								// subject, dropped to 0 when Rndm(4) gives 0 or 1. A HumanFireNow
								// above 0 doubles it with a floor of 5 and calls CallHumanFireUse
								// with 3. Example: up 4 and a roll of 3 give 3, or 6 with fire.
								if (GameForm.HumanKigae[GameForm.HumanSceneHuman[u]] == 0)
								{
									f = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
									g = GameForm.Rndm(GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][f]);
									if (GameForm.Rndm(4) <= 1)
									{
										g = 0;
									}
									if (GameForm.HumanFireNow[GameForm.HumanSceneHuman[u]] > 0)
									{
										g *= 2;
										if (g < 5)
										{
											g = 5;
										}
										GameForm.CallHumanFireUse(GameForm.HumanSceneHuman[u], 3);
									}
								}
								else
								{
									// With HumanKigae above 0, the gain is larger and never 0. It
									// is Rndm(up*2) + 1 + Rndm(2), doubled on a 1-in-4 roll, at
									// least 2, and doubled again with fire, with a floor of 7.
									// Example: up 3 with rolls 4 and 1 gives 6, doubled to 12, and
									// 24 with fire.
									f = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
									g = GameForm.Rndm(GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][f] * 2) + 1 + GameForm.Rndm(2);
									if (GameForm.Rndm(4) == 0)
									{
										g *= 2;
									}
									if (g < 2)
									{
										g = 2;
									}
									if (GameForm.HumanFireNow[GameForm.HumanSceneHuman[u]] > 0)
									{
										g *= 2;
										if (g < 7)
										{
											g = 7;
										}
										GameForm.CallHumanFireUse(GameForm.HumanSceneHuman[u], 3);
									}
								}
							}
							// A zero gain clears the slot's bubble. Otherwise bubble mode 2 shows
							// subject f with plus g for 30 steps, g is added to ZyugyoUpKenkyu[f],
							// and ZyugyoUpTime[f] = 1 starts that subject's ten-step flash,
							// counted below the slot loop.
							if (g == 0)
							{
								GameForm.HumanSceneFukiMode[u] = 0;
								GameForm.HumanSceneFukiTime[u] = 0;
								GameForm.HumanSceneFukiPlus[u] = 0;
							}
							else
							{
								GameForm.HumanSceneFukiMode[u] = 2;
								GameForm.HumanSceneFukiTime[u] = 30;
								GameForm.HumanSceneFukiIndex[u] = f;
								GameForm.HumanSceneFukiPlus[u] = g;
								GameForm.ZyugyoUpKenkyu[f] += g;
								GameForm.ZyugyoUpTime[f] = 1;
							}
						}
						// While ZyugyoAction is 1, every slot cycles poses 3, 28, 3 and 29 every
						// five steps. c = 1 keeps the walk code from overwriting the pose while
						// the slot still moves.
						if (GameForm.ZyugyoAction[GameForm.ZyugyoIndex] == 1)
						{
							GameForm.HumanSceneWalk[u] += 1;
							if (GameForm.HumanSceneWalk[u] / 5 % 4 == 0)
							{
								GameForm.HumanSceneAnime[u] = 3;
							}
							else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 1)
							{
								GameForm.HumanSceneAnime[u] = 28;
							}
							else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 2)
							{
								GameForm.HumanSceneAnime[u] = 3;
							}
							else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 3)
							{
								GameForm.HumanSceneAnime[u] = 29;
							}
							c = 1;
						}
					}
					if (GameForm.SceneMode == 11)
					{
						// Exam-result slots run five modes in order: walk at speed 6 to X/10 80,
						// stand for 10 steps, walk at speed 5 to X/10 145, stand while the result
						// shows, then leave at speed 6. The blocks are tested top to bottom, so a
						// slot switched into a mode runs that mode's block in the same step.
						if (GameForm.HumanSceneMode[u] == 1)
						{
							GameForm.HumanSceneSpeed[u] = 6;
							if (GameForm.HumanSceneX[u] / 10 >= 80)
							{
								GameForm.HumanSceneMode[u] = 2;
								GameForm.HumanSceneTime[u] = 0;
							}
						}
						if (GameForm.HumanSceneMode[u] == 2)
						{
							GameForm.HumanSceneSpeed[u] = 0;
							GameForm.HumanSceneAnime[u] = 3;
							// On the tenth step of standing, the caption switches to mode 3 for 62
							// steps and HumanIndex is set to this pupil.
							if (GameForm.HumanSceneTime[u] >= 10)
							{
								GameForm.HumanSceneMode[u] = 3;
								GameForm.HumanSceneTime[u] = 0;
								GameForm.SceneStringMode = 3;
								GameForm.SceneStringTime = 62;
								GameForm.HumanIndex = GameForm.HumanSceneHuman[u];
							}
						}
						if (GameForm.HumanSceneMode[u] == 3)
						{
							GameForm.HumanSceneSpeed[u] = 5;
							if (GameForm.HumanSceneX[u] / 10 >= 145)
							{
								GameForm.HumanSceneMode[u] = 4;
								GameForm.HumanSceneTime[u] = 0;
							}
						}
						if (GameForm.HumanSceneMode[u] == 4)
						{
							GameForm.HumanSceneSpeed[u] = 0;
							GameForm.HumanSceneAnime[u] = 3;
							if (GameForm.HumanSceneTime[u] == 10)
							{
								// The result bubble and the SceneGokaku flag appear at 10
								// frames into mode 4. Passing also increments DreamTempOB for the
								// pupil's dream; this happens once, because the timer equals
								// 10 on only one frame.
								if (GameForm.HumanGokakuDream[GameForm.HumanSceneHuman[u]] == 1)
								{
									GameForm.HumanSceneFukiIndex[u] = 86;
									GameForm.SceneGokaku = 1;
									GameForm.DreamTempOB[GameForm.HumanDream[GameForm.HumanSceneHuman[u]]]++;
								}
								else
								{
									GameForm.HumanSceneFukiIndex[u] = 87;
									GameForm.SceneGokaku =  - 1;
								}
								GameForm.HumanSceneFukiMode[u] = 0;
								GameForm.HumanSceneFukiTime[u] = 30;
								GameForm.SceneStringMode = 4;
								GameForm.SceneStringTime = 30;
								GameForm.HumanIndex = GameForm.HumanSceneHuman[u];
							}
							// At step 32 the pupil leaves. HumanSceneWalk is set to 4, and because
							// the mode 5 block runs in this same step, a pupil who passed reaches
							// Walk 5, phase 1, pose 28 at once.
							if (GameForm.HumanSceneTime[u] == 32)
							{
								GameForm.HumanSceneMode[u] = 5;
								GameForm.HumanSceneTime[u] = 0;
								GameForm.HumanSceneWalk[u] = 4;
							}
						}
						if (GameForm.HumanSceneMode[u] == 5)
						{
							GameForm.HumanSceneSpeed[u] = 6;
							// Only pupils who passed cycle poses 3, 28, 3 and 29 on the way out,
							// and the others keep the normal walk frames. SceneGokaku is cleared
							// 23 steps after leaving starts.
							if (GameForm.HumanGokakuDream[GameForm.HumanSceneHuman[u]] == 1)
							{
								GameForm.HumanSceneWalk[u] += 1;
								if (GameForm.HumanSceneWalk[u] / 5 % 4 == 0)
								{
									GameForm.HumanSceneAnime[u] = 3;
								}
								else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 1)
								{
									GameForm.HumanSceneAnime[u] = 28;
								}
								else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 2)
								{
									GameForm.HumanSceneAnime[u] = 3;
								}
								else if (GameForm.HumanSceneWalk[u] / 5 % 4 == 3)
								{
									GameForm.HumanSceneAnime[u] = 29;
								}
								c = 1;
							}
							if (GameForm.HumanSceneTime[u] == 23)
							{
								GameForm.SceneGokaku = 0;
							}
						}
					}
					if (GameForm.SceneMode == 12)
					{
						if (GameForm.HumanSyurui[GameForm.HumanSceneHuman[u]] == 0)
						{
							GameForm.HumanSceneAnime[u] = 6;
						}
						else
						{
							GameForm.HumanSceneAnime[u] = 3;
						}
					}
					// Only positive bubble timers count down. A timer of -1, as set by the lesson
					// and task steps, keeps its bubble up. Reaching 0 clears the bubble mode and
					// the plus value.
					if (GameForm.HumanSceneFukiTime[u] > 0)
					{
						GameForm.HumanSceneFukiTime[u]--;
						if (GameForm.HumanSceneFukiTime[u] == 0)
						{
							GameForm.HumanSceneFukiMode[u] = 0;
							GameForm.HumanSceneFukiPlus[u] = 0;
						}
					}
					int h = 0;
					// A slot within 30 of its target snaps onto it, and the scene code below picks
					// the next leg. Otherwise a slot with positive speed takes one step.
					if (GameForm.Distan(GameForm.HumanSceneX[u], GameForm.HumanSceneY[u], GameForm.HumanScenePX[u], GameForm.HumanScenePY[u]) <= 30)
					{
						GameForm.HumanSceneX[u] = GameForm.HumanScenePX[u];
						GameForm.HumanSceneY[u] = GameForm.HumanScenePY[u];
						if (GameForm.SceneMode == 2)
						{
							if (GameForm.HumanSceneMode[u] == 1)
							{
								GameForm.HumanSceneMode[u] = 2;
								GameForm.HumanSceneTime[u] = 0;
								// On arrival the pose faces the last heading: (360 - degree + 90)
								// % 360 / 90 * 3 maps 45 to 0, 315 to 3, 225 to 6 and 135 to 9.
								GameForm.HumanSceneAnime[u] = (360 - GameForm.HumanSceneDegree[u] + 90) % 360 / 90 * 3;
							}
						}
						if (GameForm.SceneMode == 3)
						{
							if (GameForm.HumanSceneMode[u] == 1)
							{
								GameForm.HumanSceneMode[u] = 2;
								GameForm.HumanSceneTime[u] = 0;
							}
							if (GameForm.HumanSceneMode[u] == 3)
							{
								// Mode 3 slots that finish the walk to 740 jump to X -200, with
								// the target moved too, so they count as off screen and the scene
								// can end.
								GameForm.HumanSceneX[u] =  - 200;
								GameForm.HumanScenePX[u] = GameForm.HumanSceneX[u];
							}
						}
						if (GameForm.SceneMode == 8)
						{
							if (GameForm.HumanSceneMode[u] == 1)
							{
								GameForm.HumanSceneFukiIndex[u] = 132;
								GameForm.HumanSceneFukiMode[u] = 0;
								GameForm.HumanSceneFukiTime[u] = 50;
								GameForm.HumanSceneMode[u] = 2;
								GameForm.HumanScenePX[u] = 1120;
								GameForm.HumanScenePY[u] = 1390;
							}
							else if (GameForm.HumanSceneMode[u] == 2)
							{
								GameForm.HumanSceneMode[u] = 3;
								GameForm.HumanScenePX[u] =  - 200;
								GameForm.HumanScenePY[u] = 1390;
							}
						}
						if (GameForm.SceneMode == 9)
						{
							if (GameForm.HumanSceneMode[u] == 1)
							{
								GameForm.HumanSceneFukiIndex[u] = 134;
								GameForm.HumanSceneFukiMode[u] = 0;
								GameForm.HumanSceneFukiTime[u] = 50;
								GameForm.HumanSceneMode[u] = 2;
								GameForm.HumanScenePX[u] = 1120;
								GameForm.HumanScenePY[u] = 1390;
							}
							else if (GameForm.HumanSceneMode[u] == 2)
							{
								GameForm.HumanSceneMode[u] = 3;
								GameForm.HumanScenePX[u] = 1540;
								GameForm.HumanScenePY[u] = 1340;
							}
							else if (GameForm.HumanSceneMode[u] == 3)
							{
								GameForm.HumanSceneMode[u] = 4;
								GameForm.HumanScenePX[u] = 2400;
								GameForm.HumanScenePY[u] = 1340;
							}
						}
					}
					else if (GameForm.HumanSceneSpeed[u] > 0)
					{
						h = 1;
						if (h == 1)
						{
							// (a + 360) % 360 brings a heading in -360..359 into 0..359. (degree +
							// 90 + 360) * 2 / 3 % 240 then picks a table entry, so degree 0 reads
							// entry 60 and degree 180 reads entry 180. The table value times speed
							// / 100 gives the X and Y step.
							int a = GameForm.Atan2(GameForm.HumanSceneX[u], GameForm.HumanSceneY[u], GameForm.HumanScenePX[u], GameForm.HumanScenePY[u]);
							GameForm.HumanSceneDegree[u] = a;
							GameForm.HumanSceneDegree[u] = (GameForm.HumanSceneDegree[u] + 360) % 360;
							int i2 = GameForm.sintbl[(GameForm.HumanSceneDegree[u] + 90 + 360) * 2 / 3 % 240] * GameForm.HumanSceneSpeed[u] / 100;
							int n1 = GameForm.costbl[(GameForm.HumanSceneDegree[u] + 90 + 360) * 2 / 3 % 240] * GameForm.HumanSceneSpeed[u] / 100;
							if (GameForm.SceneMode == 4 && GameForm.HumanSceneDirecAnime[u] == 4 && GameForm.HumanSceneSpeed[u] == 6)
							{
								i2 =  - 20;
							}
							// Horizontal steps are snapped to multiples of 10 in bands: 10..14 to
							// 10, 15..24 to 20, and the same for negatives. Steps outside these
							// bands, and all Y steps, keep their computed value.
							if (i2 >= 10 && i2 < 15)
							{
								i2 = 10;
							}
							if (i2 >= 15 && i2 < 25)
							{
								i2 = 20;
							}
							if (i2 >  - 15 && i2 <=  - 10)
							{
								i2 =  - 10;
							}
							if (i2 >  - 25 && i2 <=  - 15)
							{
								i2 =  - 20;
							}
							GameForm.HumanSceneX[u] += i2;
							GameForm.HumanSceneY[u] += n1;
							// After every move, speed becomes 8 and HumanSceneDirecAnime becomes
							// 0. A scene that wants another speed or facing must set them again on
							// each step, before this code runs.
							GameForm.HumanSceneSpeed[u] = 8;
							// HumanSceneDirecAnime only changes the facing used for the pose,
							// after the step is already taken: 1 gives 135, 2 gives 45, 3 gives
							// 315 and 4 gives 225.
							if (GameForm.HumanSceneDirecAnime[u] == 1)
							{
								GameForm.HumanSceneDegree[u] = 135;
							}
							else if (GameForm.HumanSceneDirecAnime[u] == 2)
							{
								GameForm.HumanSceneDegree[u] = 45;
							}
							else if (GameForm.HumanSceneDirecAnime[u] == 3)
							{
								GameForm.HumanSceneDegree[u] = 315;
							}
							else if (GameForm.HumanSceneDirecAnime[u] == 4)
							{
								GameForm.HumanSceneDegree[u] = 225;
							}
							if (c == 0)
							{
								// Example: a slot at phase 8 moves to 9, reads WalkAnime[2] and,
								// facing 225, adds 6.
								GameForm.HumanSceneWalk[u]++;
								// The walk phase wraps at 16, and WalkAnime is indexed
								// by phase/4. WalkAnime therefore needs at least 16/4
								// entries.
								if (GameForm.HumanSceneWalk[u] >= 16)
								{
									GameForm.HumanSceneWalk[u] = 0;
								}
								GameForm.HumanSceneAnime[u] = GameForm.WalkAnime[GameForm.HumanSceneWalk[u] / 4] + (360 - GameForm.HumanSceneDegree[u] + 90) % 360 / 90 * 3;
							}
							GameForm.HumanSceneDirecAnime[u] = 0;
						}
					}
				}
				int s = 0;
				for (u = 0; u < GameForm.HumanSceneMax; u++)
				{
					// s counts slots still on screen (X/10 within 0..220). Walk-through
					// scenes end when s is 0, but not before frame 75, so pupils who start
					// off-screen have time to enter.
					if (GameForm.HumanSceneX[u] / 10 >= 0 && GameForm.HumanSceneX[u] / 10 <= 220)
					{
						s++;
					}
				}
				// A flash started at 1 counts up on each step and is cleared on passing 10, so it
				// runs for ten steps. The loop bound is ZyugyoUpKenkyu's length, so ZyugyoUpTime
				// needs at least that many entries.
				for (u = 0; u < GameForm.ZyugyoUpKenkyu.Length; u++)
				{
					if (GameForm.ZyugyoUpTime[u] > 0)
					{
						GameForm.ZyugyoUpTime[u]++;
						if (GameForm.ZyugyoUpTime[u] > 10)
						{
							GameForm.ZyugyoUpTime[u] = 0;
						}
					}
				}
				// SceneMode 0 closes at once. When both a lesson index and an event index are set,
				// the event name wins because its caption is assigned second.
				if (GameForm.SceneMode == 0)
				{
					GameForm.FormUnload = 1;
					GameForm.SceneStringTime = - 1;
					GameForm.SceneStringMode = 0;
					if (GameForm.ZyugyoIndex >= 0)
					{
						GameForm.SceneStringMemo = form.MyFormBase.LT("<0>が終了しました", GameForm.ZyugyoName[GameForm.ZyugyoIndex]);
					}
					if (GameForm.GyouziIndex >= 0)
					{
						GameForm.SceneStringMemo = form.MyFormBase.LT("<0>が終了しました", GameForm.GyouziName[GameForm.GyouziIndex]);
					}
				}
				// Walk-through scenes (1, 2, 3, 4, 8, 9, 10 and 11) close once no slot is on
				// screen and FormTime is at least 75. Timed scenes close on SceneTimeNow instead.
				if (GameForm.SceneMode == 1 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
					GameForm.SceneStringTime = - 1;
					GameForm.SceneStringMode = 0;
					GameForm.SceneStringMemo = form.MyFormBase.LT("入学式が無事に終了しました");
				}
				if (GameForm.SceneMode == 2 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
					GameForm.SceneStringTime = - 1;
					GameForm.SceneStringMode = 0;
					GameForm.SceneStringMemo = form.MyFormBase.LT("社会科見学が\n終了しました");
				}
				if (GameForm.SceneMode == 3 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
					GameForm.SceneStringTime = - 1;
					GameForm.SceneStringMode = 0;
					GameForm.SceneStringMemo = form.MyFormBase.LT("家庭訪問が\n終了しました");
				}
				if (GameForm.SceneMode == 4 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
					GameForm.SceneStringTime = - 1;
					GameForm.SceneStringMode = 0;
					GameForm.SceneStringMemo = form.MyFormBase.LT("卒業式が無事に終了しました");
				}
				// Scenes 5 and 6 close 30 steps after SceneTimeMax, and scenes 7 and 12 close 20
				// steps after it. With SceneTimeMax 100, scene 6 closes at SceneTimeNow 130. A
				// SceneTimeMax of 0 keeps them open here.
				if (GameForm.SceneMode == 5 || GameForm.SceneMode == 6)
				{
					if (GameForm.SceneTimeMax > 0 && GameForm.SceneTimeNow >= GameForm.SceneTimeMax + 30 && GameForm.FormUnload == 0)
					{
						GameForm.FormUnload = 1;
					}
				}
				if (GameForm.SceneMode == 7 && GameForm.SceneTimeMax > 0 && GameForm.SceneTimeNow >= GameForm.SceneTimeMax + 20)
				{
					GameForm.FormUnload = 1;
				}
				if (GameForm.SceneMode == 8 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
				}
				if (GameForm.SceneMode == 9 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
				}
				if (GameForm.SceneMode == 10 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
				}
				if (GameForm.SceneMode == 11 && s == 0 && GameForm.FormTime >= 75)
				{
					GameForm.FormUnload = 1;
					GameForm.SceneGokaku = 0;
					GameForm.SceneStringTime = - 1;
					GameForm.SceneStringMode = 0;
					GameForm.SceneStringMemo = form.MyFormBase.LT("就職進学試験の\n報告が完了しました");
					textYValue = - 6;
				}
				if (GameForm.SceneMode == 12 && GameForm.SceneTimeMax > 0 && GameForm.SceneTimeNow >= GameForm.SceneTimeMax + 20)
				{
					GameForm.FormUnload = 1;
					GameForm.SceneGokaku = 0;
					GameForm.SceneStringTime = - 1;
					GameForm.SceneStringMode = 0;
					GameForm.SceneStringMemo = form.MyFormBase.LT("完了しました");
				}
				if (GameForm.SceneTimeMax > 0)
				{
					if (GameForm.ZyugyoIndex >= 0)
					{
						// Lesson effects touch only slots 1..4, the people cast after slot 0. A
						// slot is handled only when its human index is not negative, so unused
						// slots among 1..4 must hold a negative index to be skipped.
						for (u = 0; u < 4; u++)
						{
							if (GameForm.HumanSceneHuman[1 + u] >= 0)
							{
								for (c = 0; c < 5; c++)
								{
									// The slot's per-subject flash counters advance here, and a
									// gain applied below starts them at 1.
									if (GameForm.HumanSceneUpTime[1 + u][c] > 0)
									{
										GameForm.HumanSceneUpTime[1 + u][c]++;
									}
								}
								// Slot 1 + u reacts when the integer percentage
								// SceneTimeNow*100/SceneTimeMax equals 20, 45, 70 or 95. With
								// SceneTimeMax 60 these fall on steps 12, 27, 42 and 57. A slot
								// reacts once, because its bubble timer is then set to -1 and no
								// longer equals 0. If no step gives that exact percentage, the
								// slot gets no gain.
								if (GameForm.SceneTimeNow * 100 / GameForm.SceneTimeMax == 20 + u * 25 && GameForm.HumanSceneFukiTime[1 + u] == 0)
								{
									int x = 0;
									int p = 0;
									for (c = 0; c < 5; c++)
									{
										if (GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][c] != 0)
										{
											int w = 0;
											if (GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][c] > 0)
											{
												int y;
												// y is the room left below ZyugyoKamokuMax for this
												// subject: 100 when the max is 0, and 0 when the
												// current value already meets it. Example: max 80
												// and current 50 give 30.
												if (GameForm.ZyugyoKamokuMax[GameForm.ZyugyoIndex][c] == 0)
												{
													y = 100;
												}
												else if (GameForm.ZyugyoKamokuMax[GameForm.ZyugyoIndex][c] - GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + u]]][c] <= 0)
												{
													y = 0;
												}
												else
												{
													y = GameForm.ZyugyoKamokuMax[GameForm.ZyugyoIndex][c] - GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + u]]][c];
												}
												// With HumanFireNow above 0 the gain is boosted, and
												// p = 1 marks it. The gain is up*170/100 + fire/2 -
												// 2 + Rndm(2), or 3 + fire/2 - 2 + Rndm(2) when the
												// room is under 10, plus 3 on a 1-in-6 roll.
												// Example: up 4 and fire 6 give 6 + 3 - 2 = 7, or 8.
												if (GameForm.HumanFireNow[GameForm.HumanSceneHuman[1 + u]] > 0)
												{
													if (y >= 10)
													{
														p = 1;
														w = GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][c] * 170 / 100 + GameForm.HumanFireNow[GameForm.HumanSceneHuman[1 + u]] / 2 - 2 + GameForm.Rndm(2);
														if (GameForm.Rndm(6) == 0)
														{
															w += 3;
														}
													}
													else
													{
														p = 1;
														w = 3 + GameForm.HumanFireNow[GameForm.HumanSceneHuman[1 + u]] / 2 - 2 + GameForm.Rndm(2);
														if (GameForm.Rndm(6) == 0)
														{
															w += 3;
														}
													}
												}
												else if (y >= 10)
												{
													w = GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][c] - 1 + GameForm.Rndm(2);
													if (GameForm.Rndm(8) == 0)
													{
														w += 2;
													}
												}
												else
												{
													w = GameForm.Rndm(GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][c] / 2 + 1);
												}
											}
											// The gain is clamped so the subject stays in 1..100:
											// current 98 with w 5 gives w 2. A subject with a
											// negative up reaches this clamp with w 0.
											if (GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + u]]][c] + w > 100)
											{
												w = 100 - GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + u]]][c];
											}
											if (GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + u]]][c] + w < 1)
											{
												w = GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + u]]][c] - 1;
											}
											// x keeps the largest gain across subjects, starting
											// at 0, and picks the reaction bubble below. The gain
											// is also stored in HumanPlusPara and starts the
											// subject's flash.
											if (x <= w)
											{
												x = w;
											}
											GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + u]]][c] += (short)w;
											GameForm.HumanPlusPara[GameForm.HumanSceneHuman[1 + u]][c] = (sbyte)w;
											GameForm.HumanSceneUpTime[1 + u][c] = 1;
										}
									}
									i = GameForm.Rndm(100);
									// The reaction is chosen in order. First comes a fire boost
									// (bubble 91, then CallHumanFireUse with the current fire
									// value). Next is a rare new fire on a 1-in-18 roll when x is
									// at least 4 and EventCall[24] is positive. Then come bands of
									// x at 7, 5, 3 and 1, each with a coin flip between two
									// bubbles. Last is a no-gain bubble with sound 12.
									if (p == 1)
									{
										GameForm.HumanSceneFukiIndex[1 + u] = 91;
										GameForm.SoundPlay(1, 9);
										GameForm.CallHumanFireUse(GameForm.HumanSceneHuman[1 + u], GameForm.HumanFireNow[GameForm.HumanSceneHuman[1 + u]]);
									}
									else if (x >= 4 && GameForm.Rndm(18) == 0 && GameForm.EventCall[24] > 0)
									{
										GameForm.CallHumanFireOn(GameForm.HumanSceneHuman[1 + u], 6, 3);
										GameForm.HumanSceneFukiIndex[1 + u] = 139;
										GameForm.SoundPlay(1, 9);
									}
									else if (x >= 7)
									{
										if (i < 50)
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 102;
										}
										else
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 68;
										}
										GameForm.SoundPlay(1, 0);
									}
									else if (x >= 5)
									{
										if (i < 50)
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 49;
										}
										else
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 58;
										}
										GameForm.SoundPlay(1, 0);
									}
									else if (x >= 3)
									{
										if (i < 50)
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 104;
										}
										else
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 57;
										}
										GameForm.SoundPlay(1, 0);
									}
									else if (x >= 1)
									{
										if (i < 50)
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 24;
										}
										else
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 33;
										}
										GameForm.SoundPlay(1, 0);
									}
									else if (x <= 0)
									{
										if (i < 33)
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 85;
										}
										else if (i < 66)
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 59;
										}
										else
										{
											GameForm.HumanSceneFukiIndex[1 + u] = 106;
										}
										GameForm.SoundPlay(1, 12);
									}
									// A timer of -1 keeps the bubble up for the rest of the scene.
									// Odd u (slots 2 and 4) lift their bubble by 15.
									GameForm.HumanSceneFukiTime[1 + u] =  - 1;
									GameForm.HumanSceneFukiY[1 + u] =  - 15 * (u % 2);
								}
							}
						}
					}
					else if (GameForm.KadaiIndex >= 0)
					{
						// The task scene uses slot 1 only and scripts it by SceneTimeNow. It shows
						// an opening bubble at 21, split 40/40/20 over three choices, and a
						// reaction at 71. It calls CallHumanFireUse with 100 at 101, and holds a
						// final bubble with timer -1 at SceneTimeMax + 20.
						u = 1;
						if (GameForm.SceneTimeNow == 21)
						{
							i = GameForm.Rndm(100);
							if (i < 40)
							{
								GameForm.HumanSceneFukiIndex[u] = 48;
							}
							else if (i < 80)
							{
								GameForm.HumanSceneFukiIndex[u] = 47;
							}
							else
							{
								GameForm.HumanSceneFukiIndex[u] = 96;
							}
							GameForm.HumanSceneFukiMode[u] = 0;
							GameForm.HumanSceneFukiTime[u] = 30;
						}
						if (GameForm.SceneTimeNow == 71)
						{
							// With fire active the reaction is always bubble 91. Otherwise it
							// depends on q, whose percent comes from HumanIndex, not from the
							// slot's human.
							if (GameForm.HumanFireNow[GameForm.HumanSceneHuman[u]] > 0)
							{
								GameForm.HumanSceneFukiIndex[u] = 91;
								GameForm.HumanSceneFukiMode[u] = 0;
								GameForm.HumanSceneFukiTime[u] = 30;
								GameForm.SoundPlay(1, 3);
							}
							else
							{
								// q is the task success percent shifted by -10..+19 of
								// noise. The bands at 80/50/30/10 choose progressively
								// worse reactions.
								int q = GameForm.CallHuamnKadaiPer(GameForm.HumanIndex, GameForm.KadaiIndex) - 10 + GameForm.Rndm(20);
								// Example: a success percent of 75 with a roll of 17 gives q 82
								// and the top band. With a roll of 2 it gives 67 and the 50 band.
								if (q >= 80)
								{
									i = GameForm.Rndm(100);
									if (i < 50)
									{
										GameForm.HumanSceneFukiIndex[u] = 49;
									}
									else
									{
										GameForm.HumanSceneFukiIndex[u] = 112;
									}
								}
								else if (q >= 50)
								{
									i = GameForm.Rndm(100);
									if (i < 33)
									{
										GameForm.HumanSceneFukiIndex[u] = 108;
									}
									else if (i < 66)
									{
										GameForm.HumanSceneFukiIndex[u] = 42;
									}
									else
									{
										GameForm.HumanSceneFukiIndex[u] = 97;
									}
								}
								else if (q >= 30)
								{
									GameForm.HumanSceneFukiIndex[u] = 106;
								}
								else if (q >= 10)
								{
									i = GameForm.Rndm(100);
									if (i < 85)
									{
										GameForm.HumanSceneFukiIndex[u] = 107;
									}
									else
									{
										GameForm.HumanSceneFukiIndex[u] = 99;
									}
								}
								else
								{
									i = GameForm.Rndm(100);
									if (i < 85)
									{
										GameForm.HumanSceneFukiIndex[u] = 37;
									}
									else
									{
										GameForm.HumanSceneFukiIndex[u] = 125;
									}
								}
								GameForm.HumanSceneFukiMode[u] = 0;
								GameForm.HumanSceneFukiTime[u] = 30;
								GameForm.SoundPlay(1, 3);
							}
						}
						if (GameForm.SceneTimeNow == 101)
						{
							GameForm.CallHumanFireUse(GameForm.HumanSceneHuman[u], 100);
						}
						if (GameForm.SceneTimeNow == GameForm.SceneTimeMax + 20)
						{
							GameForm.HumanSceneFukiIndex[u] = 40;
							GameForm.HumanSceneFukiMode[u] = 0;
							GameForm.HumanSceneFukiTime[u] =  - 1;
						}
					}
				}
			}
		}
	}
}
