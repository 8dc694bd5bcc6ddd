/*
 * Handles one frame of key input for the in-game menu and its forms, steering everything through
 * static GameForm fields: ModeMenu marks the menu list as open, ModeForm picks the active form,
 * and MainMode 99 adds a debug pointer. Each form branch moves cursor fields such as StatusX,
 * StatusY, FormX, FormY and FormPageNow, and on confirm fills GameForm.List or SeitoList and
 * switches ModeForm to the next form. Forms return to one another through ModeFormBack,
 * FormZyuminBack and SaveForm/LoadForm pairs. ModeForm 14 (dialogue) and 25 (event text) apply
 * deferred money, research points and follow-up actions when their last page closes. Every return
 * is true except after a confirmed caption 150, which passes on RemoveAllForms' result.
 */
namespace form
{
	using java.lang;
	using bririlin.common.cfg;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using canvas = bririlin.gtd.Canvas;

    public partial class SubForm : MyFormBase, JRunnable
    {
		/// <summary>
		/// The menu list and each form branch return early, so at most one form's handling runs in
		/// a frame. The MainMode 99 block does not return, and neither does form 15 when no
		/// confirming key is pressed; those fall through to the later checks.
		/// </summary>
		public bool Update1()
		{
			// DrawAllForms is requested for the open menu list, building form 1 and map-scroll
			// form 16 before any input of this frame is read.
			if (GameForm.ModeMenu == 1)
			{
				formMan_.DrawAllForms();
			}
			if (GameForm.ModeForm == 1)
			{
				formMan_.DrawAllForms();
			}
			if (GameForm.ModeForm == 16)
			{
				formMan_.DrawAllForms();
			}
			// Menu list input runs only while no form is open. A confirm below sets ModeForm with
			// ModeMenu still 1, so the chosen form takes over, and a form that cancels by setting
			// ModeForm back to 0 without touching ModeMenu lands back in this list.
			if (GameForm.ModeMenu == 1 && GameForm.ModeForm == 0)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					GameForm.MenuSubY--;
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					GameForm.MenuSubY++;
				}
				if (apdat_.IsPushSoftLabel(11))
				{
					Canvas.OpenBrowser(GameDefines.URL_SITE);
				}
				// KEY_BASE3 closes the menu list, clears KeyPress and calls cmIcon_.Shuffle, as
				// entry 0 does when it opens form 1.
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
				{
					GameForm.ModeMenu = 0;
					GameForm.KeyPress = 0;
					apdat_.cmIcon_.Shuffle();
				}
				// StatusY is preloaded from MenuZenkaiY. Forms 19, 17, 8 and 6 store their
				// confirmed row there under indices 1, 2, 3 and 5, so reopening a submenu puts the
				// cursor on the row last confirmed. Entry 0 overwrites StatusY with 0 right after.
				// MenuNew for the entry is cleared.
				if (canvas_.CheckKeyRepeat(canvas.KEY_BASE2) || canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.MenuSubTime = 0;
					GameForm.StatusY = GameForm.MenuZenkaiY[GameForm.MenuSubY];
					GameForm.MenuNew[GameForm.MenuSubY] = 0;
					// Entry 0 opens building form 1 directly in its item grid (FormY 1) on the
					// first tab and page, and closes the menu list as well, so KEY_BASE3 in form 1
					// leaves to form 0 instead of this list.
					if (GameForm.MenuSubY == 0)
					{
						GameForm.ModeMenu = 0;
						apdat_.cmIcon_.Shuffle();
						GameForm.FormX = 0;
						GameForm.FormY = 1;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.MenuTime[1] = 0;
						GameForm.FormPageNow = 0;
						GameForm.KentikuHanten = -1;
						GameForm.ModeForm = 1;
					}
					if (GameForm.MenuSubY == 1)
					{
						GameForm.ModeForm = 19;
					}
					if (GameForm.MenuSubY == 2)
					{
						GameForm.ModeForm = 17;
					}
					if (GameForm.MenuSubY == 3)
					{
						GameForm.ModeForm = 8;
					}
					if (GameForm.MenuSubY == 4)
					{
						// RefreshMode is cleared before the map-scroll form 16 opens. Entries 1 to
						// 5 leave ModeMenu at 1.
						GameForm.RefreshMode = 0;
						GameForm.ModeForm = 16;
					}
					if (GameForm.MenuSubY == 5)
					{
						GameForm.ModeForm = 6;
					}
				}
				// The cursor wraps over the six entries 0 to 5: Up from 0 stores -1, which becomes
				// 5 here, and Down from 5 stores 6, which becomes 0.
				if (GameForm.MenuSubY < 0)
				{
					GameForm.MenuSubY = 5;
				}
				if (GameForm.MenuSubY > 5)
				{
					GameForm.MenuSubY = 0;
				}
				// Returning here keeps the generic close and the form handlers below from acting
				// on the same keys in this frame.
				return true;
			}
			if (GameForm.ModeForm > 0)
			{
				// The forms listed here handle KEY_BASE3 themselves. Every other form above 0
				// closes on that key with this shared reset.
				if (GameForm.ModeForm == 0 || GameForm.ModeForm == 1 || GameForm.ModeForm == 6 || GameForm.ModeForm == 8 || GameForm.ModeForm == 9 || GameForm.ModeForm == 10 || GameForm.ModeForm == 11 || GameForm.ModeForm == 12 || GameForm.ModeForm == 14 || GameForm.ModeForm == 15 || GameForm.ModeForm == 16 || GameForm.ModeForm == 17 || GameForm.ModeForm == 18 || GameForm.ModeForm == 19 || GameForm.ModeForm == 22 || GameForm.ModeForm == 25 || GameForm.ModeForm == 26 || GameForm.ModeForm == 27 || GameForm.ModeForm == 28 || GameForm.ModeForm == 30 || GameForm.ModeForm == 32 || GameForm.ModeForm == 33 || GameForm.ModeForm == 34 || GameForm.ModeForm == 35 || GameForm.ModeForm == 37 || GameForm.ModeForm == 38 || GameForm.ModeForm == 39 || GameForm.ModeForm == 41 || GameForm.ModeForm == 45 || GameForm.ModeForm == 46 || GameForm.ModeForm == 47 || GameForm.ModeForm == 48 || GameForm.ModeForm == 49 || GameForm.ModeForm == 50 || GameForm.ModeForm == 80 || GameForm.ModeForm == 99 || GameForm.ModeForm == 100)
				{
				}
				else if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
				{
					// ModeMenu is cleared too, so this close ends on form 0 with the menu list
					// shut; the early return stops the form's own branch from also reading
					// KEY_BASE3.
					GameForm.ModeForm = 0;
					GameForm.ModeMenu = 0;
					GameForm.KeyTime = -999;
					return true;
				}
			}
			// MainMode 99 moves DebugHumanPataX and DebugHumanPataY with the arrows (Up lowers Y)
			// until KEY_BASE3 sets MainMode to 0. This block does not return, so the form branches
			// below still see the same keys.
			if (GameForm.MainMode == 99)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.DebugHumanPataX++;
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.DebugHumanPataX--;
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					GameForm.DebugHumanPataY--;
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					GameForm.DebugHumanPataY++;
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
				{
					GameForm.MainMode = 0;
				}
			}
			// FormY 0 is the tab row, FormX 0 to 2 wrapping. FormY 1 is a grid of two columns
			// (StatusX) by three visible rows (StatusY) over GameForm.List. Any tab change resets
			// FormPageNow to 0.
			if (GameForm.ModeForm == 1)
			{
				formMan_.DrawAllForms();
				if (GameForm.FormY == 0)
				{
					if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
					{
						GameForm.FormX++;
						if (GameForm.FormX > 2)
						{
							GameForm.FormX = 0;
						}
						GameForm.FormPageNow = 0;
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
					{
						GameForm.FormX--;
						if (GameForm.FormX < 0)
						{
							GameForm.FormX = 2;
						}
						GameForm.FormPageNow = 0;
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
					{
						GameForm.ModeForm = 0;
						GameForm.KeyTime = -999;
					}
					// KEY_BASE2 or Down enters the grid at its top-left cell.
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
					{
						GameForm.FormY = 1;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
					}
				}
				else if (GameForm.FormY == 1)
				{
					// Stepping right past column 1 or left past column 0 moves to the neighbouring
					// tab, wrapping 2 to 0 and 0 to 2, restarts at row 0 of page 0 and calls
					// SoftKeyChange.
					if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > 1)
						{
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 0;
							GameForm.FormX++;
							if (GameForm.FormX > 2)
							{
								GameForm.FormX = 0;
							}
							GameForm.SoftKeyChange();
						}
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = 1;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 0;
							GameForm.FormX--;
							if (GameForm.FormX < 0)
							{
								GameForm.FormX = 2;
							}
							GameForm.SoftKeyChange();
						}
					}
					// Up on the top row and Down on the bottom row scroll instead of moving:
					// FormPageNow changes by one within 0 to FormPageMax, and each step shifts the
					// view by one row of two items.
					if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							if (GameForm.FormPageNow > 0)
							{
								GameForm.FormPageNow--;
							}
						}
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 2)
						{
							GameForm.StatusY = 2;
							if (GameForm.FormPageNow < GameForm.FormPageMax)
							{
								GameForm.FormPageNow++;
							}
						}
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
					{
						GameForm.ModeForm = 0;
						GameForm.KeyTime = -999;
					}
					// Column FormX 0 ignores KEY_BASE1. On the other columns it opens the item,
					// or, for KentikuPoint 11, only explains the four-teacher limit.
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE1) && GameForm.FormX > 0 && GameForm.ListMax > GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX)
					{
						// The item index is FormPageNow * 2 + StatusY * 2 + StatusX, e.g. page 1,
						// row 2, column 1 gives 2 + 4 + 1 = 7. The ListMax test before it skips
						// empty cells at the end of the list. Print is given the item's point and
						// index.
						GameForm.KentikuIndex = GameForm.List[GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX];
						GameForm.Print(GameForm.KentikuPoint[GameForm.KentikuIndex] + " " + GameForm.KentikuIndex);
						if (GameForm.KentikuPoint[GameForm.KentikuIndex] == 11)
						{
							GameForm.AddKaiwa(MyFormBase.LT("ひとつの職員室に教員を4人まで所属させることが出来ます。"), GameForm.ModeForm);
						}
						else
						{
							GameForm.ModeForm = 47;
						}
					}
					// KEY_BASE2 on a filled cell, on any tab unlike KEY_BASE1, starts placing the
					// item: MessageTime is cleared, PointerMode 1 gets PointerIndex from the
					// item's KentikuPoint, MapDrawFlag is reset, SetCursorCamera runs, and form
					// and menu list both close.
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) && GameForm.ListMax > GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX)
					{
						var i = 0;
						while (i < GameForm.MessageTime.Length)
						{
							GameForm.MessageTime[i] = 0;
							i++;
						}
						GameForm.KentikuStep = 0;
						GameForm.PointerMode = 1;
						GameForm.PointerIndex = GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX]];
						GameForm.MapDrawFlag = 0;
						GameForm.SetCursorCamera();
						GameForm.ModeForm = 0;
						GameForm.ModeMenu = 0;
						GameForm.KeyPress = 0;
						// save_.ints[4] and save_.ints[5] are one-shot flags kept in the save
						// data, each set when its hint is first shown. The first hint goes with
						// PointerIndex 1 or 51 to 60. The second is shown when the first is not,
						// for any PointerIndex except 2, while ints[5] is still 0. ModeForm,
						// already 0, is passed on to AddKaiwa.
						if (apdat_.save_.ints[4] == 0 && (GameForm.PointerIndex == 1 || (GameForm.PointerIndex >= 51 && GameForm.PointerIndex <= 60)))
						{
							apdat_.save_.ints[4] = 1;
							GameForm.AddKaiwa(MyFormBase.LT("これから通路を敷きます!!|敷き始めたい場所をタッチで決めると、そのままドラッグで通路を伸ばせます。"), GameForm.ModeForm);
						}
						else if (apdat_.save_.ints[5] == 0)
						{
							if (GameForm.PointerIndex != 2)
							{
								apdat_.save_.ints[5] = 1;
								GameForm.AddKaiwa(MyFormBase.LT("画面をスクロールしながら建てる場所を選びます。建物をタッチしながら動かせば細かい調整もできます。"), GameForm.ModeForm);
							}
						}
					}
				}
				return true;
			}
			// Rows: 0 save, 1 settings (form 9), 2 help pages (form 7), 3 high score, 4 caption
			// 153, 5 caption 150. Config.DEBUG widens the cursor to row 6, which no confirm branch
			// below handles.
			if (GameForm.ModeForm == 6)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					GameForm.StatusY--;
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					GameForm.StatusY++;
				}
				if (Config.DEBUG)
				{
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 6;
					}
					if (GameForm.StatusY > 6)
					{
						GameForm.StatusY = 0;
					}
				}
				else
				{
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 5;
					}
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE1))
				{
					Canvas.OpenBrowser(GameDefines.URL_SITE);
				}
				// Cancelling leaves ModeMenu unchanged, so the menu list comes back; Left works as
				// cancel here and Right as confirm.
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					// The confirmed row is stored in MenuZenkaiY[5], the slot the menu list reads
					// when entry 5 is opened again.
					GameForm.MenuZenkaiY[5] = GameForm.StatusY;
					if (GameForm.StatusY == 0)
					{
						// The caption and the closing of the menu list follow only if SaveGame
						// does not throw. On an exception the form stays at 6 and the error is
						// logged only under Config.PRINT. ModeFormBack 0 makes caption 51, being
						// below 150, close to form 0 with either KEY_BASE2 or KEY_BASE3.
						try
						{
	                        apdat_.SaveGame();
                            if (Config.PRINT)
                            {
                                Log.Info("セーブ完了", null);
                            }
	                        GameForm.ModeFormBack = 0;
	                        GameForm.ModeForm = 15;
	                        GameForm.ModeCaption = 51;
	                        GameForm.ModeMenu = 0;
                        }
                        catch (System.Exception e)
						{
                            if (Config.PRINT)
                            {
                                Log.Info(e);
                            }
                        }
					}
					else if (GameForm.StatusY == 1)
					{
						// select_ restarts form 9 at its first entry; StatusY is cleared because
						// form 9 moves select_, not StatusY.
						select_ = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 9;
						GameForm.ModeMenu = 0;
					}
					else if (GameForm.StatusY == 2)
					{
						// Event_init(18), event image 18 and HelpX 0 start form 7 on its title
						// page. Form 7 has no close key of its own; the generic KEY_BASE3 reset
						// above closes it.
						GameForm.Event_init(18);
						GameForm.imgEvent[0] = apdat_.resEvent_.img[18];
						GameForm.HelpX = 0;
						GameForm.ModeForm = 7;
						GameForm.ModeMenu = 0;
					}
					else if (GameForm.StatusY == 3)
					{
						// Under Config.TRIAL_VERSION the menu list is reopened and only a notice
						// is queued; otherwise HiScoreSave runs before form 91 opens with event
						// image 14 and StatusX 0.
						if (Config.TRIAL_VERSION)
						{
							GameForm.ModeMenu = 1;
							GameForm.AddKaiwa(MyFormBase.LT("ハイスコア機能は正式版でご利用いただけます!!"), GameForm.ModeForm);
						}
						else
						{
							GameForm.HiScoreSave();
							GameForm.imgEvent[2] = apdat_.resEvent_.img[14];
							GameForm.ModeForm = 91;
							GameForm.StatusX = 0;
							GameForm.ModeMenu = 0;
						}
					}
					else if (GameForm.StatusY == 4)
					{
						// Both captions are 150 or above, so they act only on "yes" confirmed with
						// KEY_BASE2. Caption 153 starts on "yes" (YesNoX 0) while caption 150
						// starts on "no" (YesNoX 1), so quitting needs a move to "yes" first.
						// ModeFormBack keeps form 6 as the target of "no".
						GameForm.YesNoX = 0;
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 153;
					}
					else if (GameForm.StatusY == 5)
					{
						GameForm.YesNoX = 1;
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 150;
					}
				}
				return true;
			}
			if (GameForm.ModeForm == 7)
			{
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2))
				{
					Canvas.OpenBrowser(cfg.MyConfig.GetHowtoURL());
				}
				// Left and right turn through the pages HelpTexts fills (0 is the title page),
				// wrapping at either end.
				if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					// pages is the count divided by 7 rounded up, e.g. 15 texts give (15 + 6) / 7
					// = 3 pages with HelpX 0 to 2; Left from 0 gives (0 + 3 - 1) % 3 = 2. Adding
					// pages before subtracting one keeps the remainder from going negative.
					int pages = (HelpTexts().Length + 6) / 7;
					if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
					{
						GameForm.HelpX = (GameForm.HelpX + pages - 1) % pages;
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
					{
						GameForm.HelpX = (GameForm.HelpX + 1) % pages;
					}
				}
				return true;
			}
			// Rows: 0 the pupil list from CallSchoolHumanList(0), 1 the HumanSyurui 1 people, 2
			// the building kinds. Each opens form 12 on a different FormPageNow (0, 5 or 3), which
			// decides how form 12 confirms and cancels.
			if (GameForm.ModeForm == 8)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 2;
					}
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 2)
					{
						GameForm.StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.MenuZenkaiY[3] = GameForm.StatusY;
					if (GameForm.StatusY == 0)
					{
						// The same CallList goes into List, which form 12 shows, and SeitoList,
						// which form 10 cycles through, so a row in form 12 is also a valid
						// StatusX in form 10. An empty list queues a dialogue with 0 as its form
						// argument instead.
						GameForm.CallList = GameForm.CallSchoolHumanList(0);
						GameForm.ListMax = 0;
						var i = 0;
						while (i < GameForm.CallListMax)
						{
							GameForm.List[GameForm.ListMax++] = GameForm.CallList[i];
							i++;
						}
						GameForm.SeitoListMax = 0;
						i = 0;
						while (i < GameForm.CallListMax)
						{
							GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.CallList[i];
							i++;
						}
						if (GameForm.ListMax == 0)
						{
							GameForm.AddKaiwa(MyFormBase.LT("生徒が一人もいません…|このままではわが校の先行きは大変暗いです。/急いで教室を建て魅力的な学校にしましょう!!"), 0);
						}
						else
						{
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 0;
							GameForm.ModeForm = 12;
						}
					}
					else if (GameForm.StatusY == 1)
					{
						GameForm.ListMax = 0;
						var i = 0;
						while (i < GameForm.HumanMax)
						{
							if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] == 1)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
							i++;
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusY = 0;
						// FormPageNow 5 makes form 12's confirm rebuild SeitoList with the same
						// HumanSyurui 1 filter before opening form 10 on page 1.
						GameForm.FormPageNow = 5;
						GameForm.ModeFormBack = 0;
						GameForm.ModeForm = 12;
					}
					else if (GameForm.StatusY == 2)
					{
						// CheckSchool runs before the scan. A building kind is listed when the
						// KentikuPointMax entry for its KentikuPoint is positive and its
						// KentikuMode is 1, 2, 3 or 6; form 12 rebuilds the list with the same
						// filter when it backs out of page 4.
						GameForm.CheckSchool();
						GameForm.ListMax = 0;
						var i = 0;
						while (i < GameForm.KentikuMax)
						{
							if (GameForm.KentikuPointMax[GameForm.KentikuPoint[i]] > 0)
							{
								if (GameForm.KentikuMode[i] == 1 || GameForm.KentikuMode[i] == 2 || GameForm.KentikuMode[i] == 3 || GameForm.KentikuMode[i] == 6)
								{
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
							i++;
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 3;
						GameForm.ModeForm = 12;
					}
					// The menu list closes after any confirm, so cancelling the opened form 12
					// ends on form 0.
					GameForm.ModeMenu = 0;
				}
				return true;
			}
			// select_ picks an entry of CONFIG_NAMES, and each entry is read and written through
			// GetTouchValue and SetTouchValue under its CONFIG_VALUES key. frame_ counts 0 to 19
			// and ModeFormZenkai is held at -1 each frame.
			if (GameForm.ModeForm == 9)
			{
				frame_ = ((frame_ + 1) % 20);
				GameForm.ModeFormZenkai = -1;
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					select_ = ((select_ - 1 + CONFIG_NAMES.Length) % CONFIG_NAMES.Length);
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					select_ = ((select_ + 1) % CONFIG_NAMES.Length);
				}
				// The stored value is turned into a display index: entries flagged in
				// CONFIG_VALUE_REVERSE swap 0 and 1, and the orientation entry shows 0 for a
				// stored -1 and 1 for anything else.
				var touchvalue = GetTouchValue(CONFIG_VALUES[select_], 0);
				if (CONFIG_VALUE_REVERSE[select_])
				{
					touchvalue = ((touchvalue + 1) % 2);
				}
				if (select_ == CONFIG_ORIENTATION)
				{
					if (touchvalue == -1)
					{
						touchvalue = 0;
					}
					else
					{
						touchvalue = 1;
					}
				}
				// touchvalue2 keeps the display index from before the arrows, so only an actual
				// change is written back below.
				var touchvalue2 = touchvalue;
				// The speed entry can be changed only when sysSave_.ints[11] is non-zero.
				// Every other entry is always editable.
				if (select_ != CONFIG_SPEED || apdat_.sysSave_.ints[11] != 0)
				{
					if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
					{
						// Left and right cycle the display index modulo CONFIG_VALUE_MAX[select_],
						// e.g. with a maximum of 3, Left from 0 gives 2.
						touchvalue = ((touchvalue - 1 + CONFIG_VALUE_MAX[select_]) % CONFIG_VALUE_MAX[select_]);
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
					{
						touchvalue = ((touchvalue + 1) % CONFIG_VALUE_MAX[select_]);
					}
				}
				if (touchvalue2 != touchvalue)
				{
					// The display mapping is undone before writing: a reversed entry swaps 0 and 1
					// again, and orientation 0 stores -1 while 1 stores app_.GetOrientation().
					// Example: a reversed entry stored as 1 shows 0; Right with a maximum of 2
					// makes 1, which is stored as 0.
					if (CONFIG_VALUE_REVERSE[select_])
					{
						touchvalue = ((touchvalue + 1) % 2);
					}
					if (select_ == CONFIG_ORIENTATION)
					{
						if (touchvalue == 0)
						{
							touchvalue = -1;
						}
						else
						{
							touchvalue = app_.GetOrientation();
						}
					}
					SetTouchValue(CONFIG_VALUES[select_], touchvalue);
				}
				// KEY_BASE3 saves the system settings and closes the form even when SaveSystem
				// throws; the exception is only logged under Config.PRINT.
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
				{
					try
					{
						apdat_.SaveSystem();
					}
					catch (System.Exception e)
					{
                        if (Config.PRINT)
                        {
                            Log.Info(e);
                        }
                    }
					GameForm.ModeForm = 0;
					return true;
				}
				return true;
			}
			// FormPageNow 0 splits by FormX: 0 a profile with career change and class jump, 1 the
			// entry fee and possible donation for an arriving pupil, 2 choosing who goes to the
			// sister school, 3 choosing the event chair, 4 choosing who takes on KadaiIndex.
			// FormPageNow 1 is the HumanSyurui 1 page with level-up and dismissal. StatusX indexes
			// SeitoList on every page.
			if (GameForm.ModeForm == 10)
			{
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.FormX == 0)
					{
						// Left and right cycle StatusX over SeitoList with wrap-around; FormTime2
						// restarts only when there is more than one entry to switch between.
						if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
						{
							if (GameForm.SeitoListMax > 1)
							{
								GameForm.FormTime2 = 0;
							}
							GameForm.StatusX += 1;
							if (GameForm.StatusX > GameForm.SeitoListMax - 1)
							{
								GameForm.StatusX = 0;
							}
						}
						if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
						{
							if (GameForm.SeitoListMax > 1)
							{
								GameForm.FormTime2 = 0;
							}
							GameForm.StatusX -= 1;
							if (GameForm.StatusX < 0)
							{
								GameForm.StatusX = GameForm.SeitoListMax - 1;
							}
						}
						if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
						{
							// After a switch, HumanIndex and ZyuminIndex follow the new entry and
							// FriendList is rebuilt from the enabled people, other than
							// HumanIndex, whose HumanFriend[HumanIndex][i] is positive. Only a
							// left or right press recomputes these in this handler.
							GameForm.HumanIndex = GameForm.SeitoList[GameForm.StatusX];
							GameForm.ZyuminIndex = GameForm.HumanZyumin[GameForm.HumanIndex];
							GameForm.FriendListMax = 0;
							var i = 0;
							while (i < GameForm.HumanMax)
							{
								if (GameForm.HumanIndex != i)
								{
									if (GameForm.HumanEnabled[i] > 0)
									{
										if (GameForm.HumanFriend[GameForm.HumanIndex][i] > 0)
										{
											GameForm.FriendList[GameForm.FriendListMax] = i;
											GameForm.FriendListMax += 1;
										}
									}
								}
								i++;
							}
						}
						// FormY 0 has one row, so Down goes straight to FormY 1; FormY 2 and above
						// page through the friend list in rows of six.
						if (GameForm.FormY == 0)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
							{
								GameForm.StatusY -= 1;
								if (GameForm.StatusY < 0)
								{
									GameForm.StatusY = 0;
								}
							}
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.StatusY += 1;
								if (GameForm.StatusY > 0)
								{
									GameForm.StatusY = 0;
									GameForm.FormY = 1;
								}
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
							{
								GameForm.FormY = 0;
								GameForm.StatusY = 0;
							}
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.FormY = 2;
							}
						}
						else if (GameForm.FormY >= 2)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
							{
								GameForm.FormY -= 1;
							}
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.FormY += 1;
							}
							// The lowest row is 2 + (FriendListMax - 1) / 6, e.g. 13 friends give
							// 2 + 12 / 6 = 4. With no friends, C# division truncates -1 / 6 to 0,
							// so the limit is row 2.
							if (GameForm.FormY > 2 + (GameForm.FriendListMax - 1) / 6)
							{
								GameForm.FormY = 2 + (GameForm.FriendListMax - 1) / 6;
							}
						}
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE1))
						{
							// KEY_BASE1 follows this person: the Hosoku fields hold a move from
							// the current pointer to the centre of the person's object (position
							// plus half its width and height), PointerMode 2 tracks PointerHuman,
							// EventCall[54] counts the uses and the form closes.
							GameForm.HosokuTime = 1;
							GameForm.HosokuSX = GameForm.PointerX;
							GameForm.HosokuSY = GameForm.PointerY;
							GameForm.HosokuGX = GameForm.ObjecX[GameForm.HumanObjec[GameForm.HumanIndex]] * 1 + GameForm.ObjecWX[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
							GameForm.HosokuGY = GameForm.ObjecY[GameForm.HumanObjec[GameForm.HumanIndex]] * 1 + GameForm.ObjecWY[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
							GameForm.PointerHuman = GameForm.HumanIndex;
							GameForm.PointerMode = 2;
							GameForm.PointerTime = 0;
							GameForm.ModeForm = 0;
							GameForm.EventCall[54] += 1;
							GameForm.AddTargetBox(MyFormBase.LT("<0>を追跡開始", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])));
							GameForm.SoftKeyChange();
						}
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
						{
							// KEY_BASE3 goes back to FormZyuminBack. For form 11 StatusY becomes
							// the building slot holding HumanIndex (the last match wins); for 12
							// the pupil lists are rebuilt as form 8 builds them before LoadForm
							// restores the saved state; for 44 only LoadForm runs.
							GameForm.ModeForm = GameForm.FormZyuminBack;
							if (GameForm.ModeForm == 11)
							{
								GameForm.ListMax = 0;
								var i = 0;
								while (i < GameForm.BillInMax[GameForm.BillIndex])
								{
									if (GameForm.BillHuman[GameForm.BillIndex][i] >= 0)
									{
										if (GameForm.BillHuman[GameForm.BillIndex][i] == GameForm.HumanIndex)
										{
											GameForm.StatusY = i;
										}
									}
									i++;
								}
								GameForm.FormY = 0;
							}
							else if (GameForm.ModeForm == 12)
							{
								GameForm.CallList = GameForm.CallSchoolHumanList(0);
								GameForm.ListMax = 0;
								var i = 0;
								while (i < GameForm.CallListMax)
								{
									GameForm.List[GameForm.ListMax++] = GameForm.CallList[i];
									i++;
								}
								GameForm.SeitoListMax = 0;
								i = 0;
								while (i < GameForm.CallListMax)
								{
									GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.CallList[i];
									i++;
								}
								GameForm.LoadForm(GameForm.ModeForm);
							}
							else if (GameForm.ModeForm == 44)
							{
								GameForm.LoadForm(GameForm.ModeForm);
							}
						}
						// Under Config.DEBUG_CMD, holding KEY_CROSS picks a random StatusX and,
						// through the next condition, also confirms on each frame it is held.
						if (Config.DEBUG_CMD)
						{
							if (canvas_.CheckKeyState(canvas.KEY_CROSS))
							{
								GameForm.StatusX = GameForm.Rndm(GameForm.SeitoListMax);
							}
						}
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS)))
						{
							// A person whose HumanGokakuDream is non-zero only gets a message.
							// Otherwise List is filled with the dreams that have a non-zero
							// DreamPoint, DreamEnabled of at least 2 and DreamSyurui of at most 1,
							// and the cursor is put on the current HumanDream; the form is saved
							// so form 49 can come back.
							if (GameForm.FormY == 0)
							{
								if (GameForm.HumanGokakuDream[GameForm.HumanIndex] != 0)
								{
									GameForm.AddKaiwa(MyFormBase.LT("<0>の進路は既に<1>に確定しています。", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]) + "\x0009" + GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]]), GameForm.ModeForm);
								}
								else
								{
									GameForm.ModeFormBack = GameForm.ModeForm;
									GameForm.SaveForm(GameForm.ModeForm);
									GameForm.ListMax = 0;
									var i = 0;
									while (i < GameForm.DreamMax)
									{
										if (GameForm.DreamPoint[i] != 0)
										{
											if (GameForm.DreamEnabled[i] >= 2 && GameForm.DreamSyurui[i] <= 1)
											{
												GameForm.List[GameForm.ListMax++] = i;
											}
										}
										i++;
									}
									GameForm.FormY = 0;
									GameForm.StatusY = 0;
									i = 0;
									while (i < GameForm.ListMax)
									{
										if (GameForm.HumanDream[GameForm.HumanIndex] == GameForm.List[i])
										{
											GameForm.StatusY = i;
										}
										i++;
									}
									// Positions past 5 are scrolled so StatusY stays within 0 to
									// 5: position 8 gives FormY 3 and StatusY 5, still pointing at
									// FormY + StatusY = 8.
									if (GameForm.StatusY > 5)
									{
										GameForm.FormY = GameForm.StatusY - 5;
										GameForm.StatusY = 5;
									}
									// HelpTalk[12] makes the hint one-shot; the hint path passes
									// 49 to AddKaiwa, and the other path sets ModeForm 49
									// directly.
									if (GameForm.HelpTalk[12] == 0)
									{
										GameForm.HelpTalk[12] = 1;
										GameForm.AddKaiwa(MyFormBase.LT("この画面では生徒の進路を変更できます。/最初のうちは発見されている進路は少ないかもしれませんが、成長していくと新しい進路を発見していきます!!/種類が増えてきたら生徒が向いてると思う進路に変更してみると良いでしょう。"), 49);
									}
									else
									{
										GameForm.ModeForm = 49;
									}
								}
							}
							else if (GameForm.FormY == 1)
							{
								// FormY 1 moves the view to the person's classroom. A HumanClass
								// that is a multiple of 10 does nothing. Otherwise the first
								// enabled building whose BillClass matches is captured and i
								// records the find; with none, a message is queued instead.
								if (GameForm.HumanClass[GameForm.HumanIndex] % 10 != 0)
								{
									var i = 0;
									var j = 0;
									while (j < GameForm.BillMax)
									{
										if (GameForm.BillEnabled[j] > 0)
										{
											if (GameForm.BillClass[j] == GameForm.HumanClass[GameForm.HumanIndex])
											{
												GameForm.PointerBill = j;
												GameForm.BillIndex = GameForm.PointerBill;
												GameForm.HosokuTime = 1;
												GameForm.HosokuSX = GameForm.PointerX;
												GameForm.HosokuSY = GameForm.PointerY;
												// The target comes from map cell (x, y) and its
												// height: x * 30 - y * 30 + 30 across and x * 15 + y
												// * 15 + 17 - height / 20 * 15 down, with the height
												// divided first. For x 4, y 2 and height 40: 120 -
												// 60 + 30 = 90 and 60 + 30 + 17 - 30 = 77.
												GameForm.HosokuGX = GameForm.BillPointX[GameForm.PointerBill] * 30 - GameForm.BillPointY[GameForm.PointerBill] * 30 + 30;
												GameForm.HosokuGY = GameForm.BillPointX[GameForm.PointerBill] * 15 + GameForm.BillPointY[GameForm.PointerBill] * 15 + 17 - GameForm.MapTakasa[GameForm.BillPointX[GameForm.PointerBill]][GameForm.BillPointY[GameForm.PointerBill]] / 20 * 15;
												GameForm.ModeForm = 0;
												GameForm.ModeMenu = 0;
												GameForm.PointerTime = 40;
												GameForm.KeyTime = -999;
												GameForm.AddMessage(0, 0, MyFormBase.LT("<0>を捕捉", GameForm.BillName[GameForm.PointerBill]));
												i = 1;
												break;
											}
										}
										j++;
									}
									if (i == 0)
									{
										GameForm.AddKaiwa(MyFormBase.LT("<0>がありません!!急いで教室を建てましょう!!", GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex])), GameForm.ModeForm);
									}
								}
							}
						}
					}
					else if (GameForm.FormX == 1)
					{
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS)))
						{
							// FormX 1 has no cursor; KEY_BASE2 admits the pupil. SchoolData[0]
							// counts admissions made here, SchoolData[1] counts them since the
							// last donation, and SchoolGessya() times 3 is credited at once with
							// Calcu mode 0.
							GameForm.SchoolData[0]++;
							GameForm.SchoolData[1]++;
							var entryFee = GameForm.SchoolGessya() * 3;
							GameForm.Calcu(entryFee, 0);
							GameForm.ModeForm = 0;
							GameForm.ZyuminIndex = GameForm.HumanZyumin[GameForm.HumanIndex];
							string format_ = "";
							// Rndm(100) picks the greeting by the ranges below 25, below 50, below
							// 75, below 97 and the rest.
							var i = GameForm.Rndm(100);
							if (i < 25)
							{
								format_ += MyFormBase.LT("憧れの<0>に入学できるなんて夢のようです。|今後はよろしくお願いします。", GameForm.SchoolName);
							}
							else if (i < 50)
							{
								format_ += MyFormBase.LT("初めての転校で緊張していますが、今後はよろしくお願いします。");
							}
							else if (i < 75)
							{
								format_ += MyFormBase.LT("昨日は緊張してなかなか眠れませんでした。今後はよろしくお願いします。");
							}
							else if (i < 97)
							{
								format_ += MyFormBase.LT("実家の引っ越しで<0>の近所にやって来ました。今後はよろしくお願いします。", GameForm.SchoolName);
							}
							else
							{
								format_ += MyFormBase.LT("緊張のあまり昨日は一睡もできないと思いきや、熟睡をして参りました。今後はよろしくお願いします。");
							}
							// j decides the donation. It is set on the second admission, may be
							// set on later admissions that are multiples of 3 or whose parents'
							// DreamNenpo reaches 1000 or 2000, and is forced once SchoolData[1]
							// reaches 4 or Shikin falls below 100000. Because a donation resets
							// SchoolData[1], the fourth admission after a donation always brings
							// another.
							var j = 0;
							if (GameForm.SchoolData[0] == 2)
							{
								j = 1;
							}
							if (GameForm.SchoolData[0] > 2)
							{
								if (GameForm.SchoolData[0] % 3 == 0)
								{
									if (GameForm.Rndm(5) <= 1)
									{
										j = 1;
									}
								}
							}
							if (GameForm.SchoolData[0] > 2)
							{
								if (GameForm.DreamNenpo[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]] >= 2000)
								{
									if (GameForm.Rndm(4) <= 2)
									{
										j = 1;
									}
								}
								else if (GameForm.DreamNenpo[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]] >= 1000)
								{
									if (GameForm.Rndm(4) <= 1)
									{
										j = 1;
									}
								}
							}
							if (GameForm.SchoolData[1] >= 4 || GameForm.Shikin < 100000)
							{
								j = 1;
							}
							if (j == 1)
							{
								GameForm.SchoolData[1] = 0;
								// The donation is DreamNenpo / 50 in units of 10000, e.g. 1500
								// gives 30, paying 300000. It is not credited now: KaiwaNextShikin
								// with mode 6 is paid when the dialogue closes, while the message
								// already shows entry fee plus donation.
								var donation = GameForm.DreamNenpo[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]] / 50;
								format_ += MyFormBase.LT("/ところで実家の職業が<0>なのですが、両親がぜひ学園に寄付をしたいと言ってました。/こちらの封筒に<1>が入ってますので、学園の発展に役立てて下さい。", GameForm.DreamName[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]] + "\x0009" + MyFormBase.YEN("万円", donation));
								GameForm.KaiwaNextShikin = donation * 10000;
								GameForm.KaiwaNextShikinMode = 6;
								GameForm.AddMessage(0, 0, MyFormBase.LT("転校入学金と寄付金 <0> 入金", MyFormBase.YEN(entryFee + donation * 10000)));
							}
							else
							{
								GameForm.AddMessage(0, 0, MyFormBase.LT("転校入学金 <0> 入金", MyFormBase.YEN(entryFee)));
							}
							GameForm.AddKaiwa(format_, 0, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
							// Action 5 runs when this dialogue closes and raises the one-shot
							// HelpTalk[2] event.
							GameForm.KaiwaNextAction = 5;
							// A pending SoundNextBGM becomes SoundBGM and is cleared, so it starts
							// only once.
							if (GameForm.SoundNextBGM > 0)
							{
								GameForm.SoundBGM = GameForm.SoundNextBGM;
								GameForm.SoundNextBGM = 0;
								GameForm.SoundPlay(0, GameForm.SoundBGM);
							}
						}
					}
					else if (GameForm.FormX == 3 || GameForm.FormX == 2)
					{
						// FormX 2 and 3 share the cursor and friend-list handling of FormX 0,
						// except that FormY 0 only reacts to Down.
						if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
						{
							if (GameForm.SeitoListMax > 1)
							{
								GameForm.FormTime2 = 0;
							}
							GameForm.StatusX += 1;
							if (GameForm.StatusX > GameForm.SeitoListMax - 1)
							{
								GameForm.StatusX = 0;
							}
						}
						if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
						{
							if (GameForm.SeitoListMax > 1)
							{
								GameForm.FormTime2 = 0;
							}
							GameForm.StatusX -= 1;
							if (GameForm.StatusX < 0)
							{
								GameForm.StatusX = GameForm.SeitoListMax - 1;
							}
						}
						if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
						{
							GameForm.HumanIndex = GameForm.SeitoList[GameForm.StatusX];
							GameForm.ZyuminIndex = GameForm.HumanZyumin[GameForm.HumanIndex];
							GameForm.FriendListMax = 0;
							var i = 0;
							while (i < GameForm.HumanMax)
							{
								if (GameForm.HumanIndex != i)
								{
									if (GameForm.HumanEnabled[i] > 0)
									{
										if (GameForm.HumanFriend[GameForm.HumanIndex][i] > 0)
										{
											GameForm.FriendList[GameForm.FriendListMax] = i;
											GameForm.FriendListMax += 1;
										}
									}
								}
								i++;
							}
						}
						if (GameForm.FormY == 0)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 1;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
							{
								GameForm.FormY = 0;
								GameForm.StatusY = 0;
							}
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.FormY = 2;
							}
						}
						else if (GameForm.FormY >= 2)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
							{
								GameForm.FormY -= 1;
							}
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.FormY += 1;
							}
							if (GameForm.FormY > 2 + (GameForm.FriendListMax - 1) / 6)
							{
								GameForm.FormY = 2 + (GameForm.FriendListMax - 1) / 6;
							}
						}
						// KEY_BASE3 on FormX 3 goes back to form 45 and restores its saved state.
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE3) && GameForm.FormX == 2)
						{
							// Nobody is sent: the sister school's invitation is declined.
							GameForm.ModeForm = 0;
						}
						else if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
						{
							GameForm.ModeForm = 45;
							GameForm.LoadForm(GameForm.ModeForm);
						}
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS)))
						{
							// Confirming refuses someone abroad (HumanSisterDay positive) or not
							// attending (HumanStatus 0 or below). For FormX 2 the person's reply
							// is queued with action 3; for FormX 3 the person becomes chair of
							// ZyugyoIndex at once.
							if (GameForm.HumanSisterDay[GameForm.HumanIndex] > 0)
							{
								GameForm.AddKaiwa(MyFormBase.LT("<0>は現在留学中です。", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])), GameForm.ModeForm);
							}
							else if (GameForm.HumanStatus[GameForm.HumanIndex] <= 0)
							{
								GameForm.AddKaiwa(MyFormBase.LT("<0>は現在登校していません。", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])), GameForm.ModeForm);
							}
							else if (GameForm.FormX == 2)
							{
								GameForm.AddKaiwa(MyFormBase.LT("<0>への留学ですか!?|<1>だと聞いています。ぜひ行ってみたいです!!", GameForm.SisterName[GameForm.SisterIndex] + "\x0009" + GameForm.SisterMemo[GameForm.SisterIndex]), 0, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
								// Action 3 then asks whether to send them (yes/no 202, CallGoSister).
								GameForm.KaiwaNextAction = 3;
							}
							else
							{
								// The chair takes the event's ZyugyoKigae as HumanKigae,
								// ZyugyoHiyou is charged with Calcu mode 6, ZyugyoZikkoIndex and
								// ZyugyoZikkoHuman record the choice, and ZyugyoKaisai counts the
								// holdings; a count of 1 picks the first-time line.
								GameForm.HumanKigae[GameForm.HumanIndex] = GameForm.ZyugyoKigae[GameForm.ZyugyoIndex];
								GameForm.Calcu(-GameForm.ZyugyoHiyou[GameForm.ZyugyoIndex], 6);
								GameForm.ZyugyoZikkoIndex = GameForm.ZyugyoIndex;
								GameForm.ZyugyoZikkoHuman = GameForm.HumanIndex;
								GameForm.ZyugyoKaisai[GameForm.ZyugyoIndex]++;
								string format_;
								if (GameForm.ZyugyoKaisai[GameForm.ZyugyoIndex] == 1)
								{
									format_ = MyFormBase.LT("初の<0>の開催ですね。必ずや行事を成功に導いて見せます。", GameForm.ZyugyoName[GameForm.ZyugyoIndex]);
								}
								else
								{
									format_ = MyFormBase.LT("かしこまりました。|必ずや<0>を成功に導いて見せます。", GameForm.ZyugyoName[GameForm.ZyugyoIndex]);
								}
								format_ += MyFormBase.LT("/着替えもこのように完了しましたので、この姿の生徒が何人まで増えるかご期待下さい。");
								GameForm.AddKaiwa(format_, 0, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
							}
						}
					}
					else if (GameForm.FormX == 4)
					{
						if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
						{
							if (GameForm.SeitoListMax > 1)
							{
								GameForm.FormTime2 = 0;
							}
							GameForm.StatusX += 1;
							if (GameForm.StatusX > GameForm.SeitoListMax - 1)
							{
								GameForm.StatusX = 0;
							}
						}
						if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
						{
							if (GameForm.SeitoListMax > 1)
							{
								GameForm.FormTime2 = 0;
							}
							GameForm.StatusX -= 1;
							if (GameForm.StatusX < 0)
							{
								GameForm.StatusX = GameForm.SeitoListMax - 1;
							}
						}
						if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
						{
							GameForm.HumanIndex = GameForm.SeitoList[GameForm.StatusX];
							GameForm.ZyuminIndex = GameForm.HumanZyumin[GameForm.HumanIndex];
							GameForm.FriendListMax = 0;
							var i = 0;
							while (i < GameForm.HumanMax)
							{
								if (GameForm.HumanIndex != i)
								{
									if (GameForm.HumanEnabled[i] > 0)
									{
										if (GameForm.HumanFriend[GameForm.HumanIndex][i] > 0)
										{
											GameForm.FriendList[GameForm.FriendListMax] = i;
											GameForm.FriendListMax += 1;
										}
									}
								}
								i++;
							}
						}
						if (GameForm.FormY == 0)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 1;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
							{
								GameForm.FormY = 0;
								GameForm.StatusY = 0;
							}
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.FormY = 2;
							}
						}
						else if (GameForm.FormY >= 2)
						{
							if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
							{
								GameForm.FormY -= 1;
							}
							if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
							{
								GameForm.FormY += 1;
							}
							if (GameForm.FormY > 2 + (GameForm.FriendListMax - 1) / 6)
							{
								GameForm.FormY = 2 + (GameForm.FriendListMax - 1) / 6;
							}
						}
						// KEY_BASE3 goes back to form 39, the list built from KadaiEnabled
						// entries, and restores its saved state.
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
						{
							GameForm.ModeForm = 39;
							GameForm.LoadForm(GameForm.ModeForm);
						}
						if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS)))
						{
							// The cost is KadaiUpGessya[k][0] scaled by 100 + (level - 1) * 50
							// percent, so level 1 pays the base and level 3 double, e.g. 200000
							// becomes 400000. Without enough Shikin only a message appears;
							// otherwise EventCall[52] is reset, the cost is paid and StartScene(2)
							// runs for KadaiIndex.
							if (GameForm.Shikin < GameForm.KadaiUpGessya[GameForm.KadaiIndex][0] * (100 + (GameForm.KadaiLevelNow[GameForm.KadaiIndex] - 1) * 50) / 100)
							{
								GameForm.AddKaiwa(MyFormBase.LT("お金が足りません…"), GameForm.ModeForm);
							}
							else
							{
								GameForm.EventCall[52] = 0;
								GameForm.Calcu(-(GameForm.KadaiUpGessya[GameForm.KadaiIndex][0] * (100 + (GameForm.KadaiLevelNow[GameForm.KadaiIndex] - 1) * 50) / 100), 0);
								GameForm.StartScene(2, GameForm.KadaiIndex);
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					// StatusY flips between 0 (level up) and 1 (dismiss) with either Up or Down.
					// Left and right work only with two or more entries and, unlike page 0,
					// neither reset FormTime2 nor reload HumanIndex here.
					if (canvas_.CheckKeyRepeat(canvas.KEY_UP) || canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
					{
						GameForm.StatusY += 1;
						GameForm.StatusY = GameForm.StatusY % 2;
					}
					if (GameForm.SeitoListMax >= 2)
					{
						if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
						{
							GameForm.StatusX += 1;
							if (GameForm.StatusX > GameForm.SeitoListMax - 1)
							{
								GameForm.StatusX = 0;
							}
						}
						if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
						{
							GameForm.StatusX -= 1;
							if (GameForm.StatusX < 0)
							{
								GameForm.StatusX = GameForm.SeitoListMax - 1;
							}
						}
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE1))
					{
						GameForm.HosokuTime = 1;
						GameForm.HosokuSX = GameForm.PointerX;
						GameForm.HosokuSY = GameForm.PointerY;
						GameForm.HosokuGX = GameForm.ObjecX[GameForm.HumanObjec[GameForm.HumanIndex]] * 1 + GameForm.ObjecWX[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
						GameForm.HosokuGY = GameForm.ObjecY[GameForm.HumanObjec[GameForm.HumanIndex]] * 1 + GameForm.ObjecWY[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
						GameForm.PointerHuman = GameForm.HumanIndex;
						GameForm.PointerMode = 2;
						GameForm.PointerTime = 0;
						GameForm.ModeForm = 0;
						GameForm.EventCall[54] += 1;
						GameForm.AddTargetBox(MyFormBase.LT("<0>を追跡開始", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])));
						GameForm.SoftKeyChange();
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
					{
						// Unlike page 0, KEY_BASE3 here restores the saved state of FormZyuminBack
						// with LoadForm for every return form.
						GameForm.ModeForm = GameForm.FormZyuminBack;
						GameForm.LoadForm(GameForm.ModeForm);
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE2))
					{
						if (GameForm.StatusY == 0)
						{
							// i ends as the last of the three research kinds whose requirement for
							// the current level exceeds KenkyuPoint, or -1 if all are met. The
							// requirement row is the level minus 1; at level 5 or more the check
							// is skipped and the maximum message is queued.
							var i = -1;
							if (GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] < 5)
							{
								var j = 0;
								while (j < 3)
								{
									if (GameForm.SenseiLevelUpKenkyu[GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] - 1][j] > GameForm.KenkyuPoint[j])
									{
										i = j;
									}
									j++;
								}
							}
							if (i >= 0)
							{
								GameForm.AddKaiwa(MyFormBase.LT("<0>のﾚﾍﾞﾙｱｯﾌﾟには<1>ﾎﾟｲﾝﾄが足りません。", GameForm.Seibetu(GameForm.ZyuminIndex, GameForm.ZyuminName[GameForm.ZyuminIndex]) + "\x0009" + MyFormBase.LT(GameForm.KenkyuString[i])), GameForm.ModeForm);
							}
							else if (GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] >= 5)
							{
								GameForm.AddKaiwa(MyFormBase.LT("おかげさまで私の指導力は既に最大に達しています。他の方々をﾚﾍﾞﾙｱｯﾌﾟしてあげてください。"), GameForm.ModeForm, 1, 14, 4, GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
							}
							else
							{
								GameForm.EventCall[58] = 0;
								// SenseiUpMax is read for the current level before it rises; then
								// the three research costs are paid, the level goes up,
								// SenseiUpPoint is cleared and EventActionMode 6 makes the event
								// text open form 50 when it closes.
								GameForm.SenseiUpMax = GameForm.ZyuminKamokuMax[GameForm.ZyuminIndex][GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] - 1];
								i = 0;
								while (i < 3)
								{
									GameForm.KenkyuPoint[i] -= GameForm.SenseiLevelUpKenkyu[GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] - 1][i];
									i++;
								}
								GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0]++;
								i = 0;
								while (i < 5)
								{
									GameForm.SenseiUpPoint[i] = 0;
									i++;
								}
								GameForm.SoundPlay(1, 6);
								GameForm.EventStringCenter = -1;
								GameForm.EventActionMode = 6;
								// The salary rises 15% and is floored to a multiple of 1000, e.g.
								// 250000 becomes 287500 and then 287000.
								var raise = 15;
								GameForm.ZyuminKyuyo[GameForm.ZyuminIndex] = GameForm.ZyuminKyuyo[GameForm.ZyuminIndex] * (100 + raise) / 100;
								GameForm.ZyuminKyuyo[GameForm.ZyuminIndex] = GameForm.ZyuminKyuyo[GameForm.ZyuminIndex] / 1000 * 1000;
								var format_ = MyFormBase.LT("<0>の|指導力が Lv.<1>になりました!!", GameForm.Seibetu(GameForm.ZyuminIndex, GameForm.ZyuminName[GameForm.ZyuminIndex]) + "\x0009" + GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0]);
								format_ += MyFormBase.LT("/給料が <0>%ｱｯﾌﾟして、|教育ﾎﾟｲﾝﾄを<1>入手しました!!", raise + "\x0009" + GameForm.SenseiUpMax);
								GameForm.AddKaiwa(format_, 0, 0, 14, 3);
								GameForm.EventGChange(4, 0);
								GameForm.ModeForm = 25;
							}
						}
						else if (GameForm.StatusY == 1)
						{
							// Dismissal asks caption 201 with "no" preselected; on "yes" one
							// salary is charged with Calcu mode 5 and the person is removed.
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 201;
							GameForm.YesNoX = 1;
						}
					}
				}
				return true;
			}
			if (GameForm.ModeForm == 11)
			{
				// KentikuMode 5 and 6 react only to KEY_BASE3. KentikuPoint 11 has four BillHuman
				// slots in rows 0 to 3 plus an extra row 4; any other building pages through its
				// specialty list. Each close resets PointerHuman to -1.
				if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 5)
				{
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
					{
						GameForm.PointerHuman = -1;
						GameForm.ModeForm = 0;
					}
					return true;
				}
				if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 6)
				{
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
					{
						GameForm.PointerHuman = -1;
						GameForm.ModeForm = 0;
					}
					return true;
				}
				if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 11)
				{
					if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
					{
						GameForm.StatusY -= 1;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 4;
						}
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
					{
						GameForm.StatusY += 1;
						if (GameForm.StatusY > 4)
						{
							GameForm.StatusY = 0;
						}
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
					{
						GameForm.PointerHuman = -1;
						GameForm.ModeForm = 0;
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE2))
					{
						// Row 4, or a slot holding a negative BillHuman, starts a search for new
						// hires.
						if (GameForm.StatusY == 4 || GameForm.BillHuman[GameForm.BillIndex][GameForm.StatusY] < 0)
						{
							// Each of 4 + Rndm(5) rounds picks one random person with
							// ZyuminEnabled 2, ZyuminSyurui 1 and ZyuminRank no higher than
							// SchoolStar; the available copy marks picks with -1 so nobody is
							// drawn twice. A round with an empty pool adds nothing, so ListMax can
							// fall below the round count.
							var candidateCount = 4 + GameForm.Rndm(5);
							var available = new int[GameForm.ZyuminMax];
							var i = 0;
							while (i < GameForm.ZyuminMax)
							{
								available[i] = GameForm.ZyuminEnabled[i];
								i++;
							}
							GameForm.ListMax = 0;
							var j = 0;
							while (j < candidateCount)
							{
								GameForm.TListMax = 0;
								i = 0;
								while (i < GameForm.ZyuminMax)
								{
									if (GameForm.ZyuminEnabled[i] == 2)
									{
										if (available[i] == 2)
										{
											if (GameForm.ZyuminSyurui[i] == 1)
											{
												if (GameForm.ZyuminRank[i] <= GameForm.SchoolStar)
												{
													GameForm.TList[GameForm.TListMax++] = i;
												}
											}
										}
									}
									i++;
								}
								if (GameForm.TListMax > 0)
								{
									GameForm.List[GameForm.ListMax] = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
									available[GameForm.List[GameForm.ListMax]] = -1;
									GameForm.ListMax++;
								}
								j++;
							}
							// Everyone with ZyuminRank 6 who passes the other two filters is then
							// added, whatever SchoolStar is.
							i = 0;
							while (i < GameForm.ZyuminMax)
							{
								if (GameForm.ZyuminEnabled[i] == 2)
								{
									if (GameForm.ZyuminSyurui[i] == 1)
									{
										if (GameForm.ZyuminRank[i] == 6)
										{
											GameForm.List[GameForm.ListMax++] = i;
										}
									}
								}
								i++;
							}
							// A hire needs a free object slot, the first ObjecEnabled entry equal
							// to 0; with none, or with no candidates, only a message is queued.
							// Otherwise form 11 is saved, 28 is passed to AddKaiwa and the cursors
							// are reset.
							GameForm.ObjecIndex = -1;
							i = 0;
							while (i < GameForm.ObjecEnabled.Length)
							{
								if (GameForm.ObjecEnabled[i] == 0)
								{
									GameForm.ObjecIndex = i;
									break;
								}
								i++;
							}
							if (GameForm.ObjecIndex == -1)
							{
								GameForm.AddKaiwa(MyFormBase.LT("新しい教員の候補を探したのですが、システムのオブジェクト数が限界なために雇用できませんでした。/あまり使われない施設や森林などを撤去すると再び雇用できるようになります。"), GameForm.ModeForm);
							}
							else if (GameForm.ListMax == 0)
							{
								GameForm.AddKaiwa(MyFormBase.LT("新しい教員の候補を探したのですが、残念ながら見つかりませんでした…"), GameForm.ModeForm);
							}
							else
							{
								GameForm.SaveForm(GameForm.ModeForm);
								string format_ = MyFormBase.LT("新しい教員の候補者を探したところ、<0>名の応募がありました!!", GameForm.ListMax);
								GameForm.AddKaiwa(format_, 28);
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.FormTime = 0;
								GameForm.FormY = 0;
								GameForm.FormPageNow = 0;
							}
						}
						else
						{
							// An occupied slot opens its person on form 10 page 1: SeitoList gets
							// the building's non-negative slots in order and StatusX the position
							// of the chosen one, e.g. slots 5, -1, 9 with row 2 chosen give
							// SeitoList 5, 9 and StatusX 1. SaveForm and FormZyuminBack 11 let
							// KEY_BASE3 come back here.
							GameForm.SaveForm(GameForm.ModeForm);
							GameForm.SeitoListMax = 0;
							var i = 0;
							while (i < GameForm.BillInMax[GameForm.BillIndex])
							{
								if (GameForm.BillHuman[GameForm.BillIndex][i] >= 0)
								{
									if (GameForm.BillHuman[GameForm.BillIndex][i] == GameForm.BillHuman[GameForm.BillIndex][GameForm.StatusY])
									{
										GameForm.StatusX = GameForm.SeitoListMax;
									}
									GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.BillHuman[GameForm.BillIndex][i];
								}
								i++;
							}
							GameForm.StatusY = 0;
							GameForm.FormTime = 0;
							GameForm.FormTime2 = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormZyuminBack = GameForm.ModeForm;
							GameForm.FormPageNow = 1;
							GameForm.ModeForm = 10;
						}
					}
				}
				else
				{
					if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
					{
						GameForm.FormY -= 1;
						if (GameForm.FormY < 0)
						{
							GameForm.FormY = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
					{
						GameForm.FormY += 1;
						// The last specialty row is 1 + (SenmonListMax - 1) / 6.
						if (GameForm.FormY > 1 + (GameForm.SenmonListMax - 1) / 6)
						{
							GameForm.FormY = 1 + (GameForm.SenmonListMax - 1) / 6;
						}
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE1))
					{
						GameForm.CallKentikuSetumei(1);
					}
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
					{
						GameForm.PointerHuman = -1;
						GameForm.ModeForm = 0;
					}
				}
				return true;
			}
			// StatusY is the row in a window of rows 0 to 5 and FormY the first list index shown,
			// so the selection is FormY + StatusY. FormX switches between two columns only on page
			// 0.
			if (GameForm.ModeForm == 12)
			{
				if (GameForm.FormPageNow == 0)
				{
					if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
					{
						GameForm.FormX += 1;
						if (GameForm.FormX > 1)
						{
							GameForm.FormX = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
					{
						GameForm.FormX -= 1;
						if (GameForm.FormX < 0)
						{
							GameForm.FormX = 1;
						}
					}
				}
				// Moving past the top wraps to the last window (FormY = ListMax - 6, at least 0,
				// StatusY 5) and past the bottom wraps to the top. With ListMax 10 the last window
				// starts at 4; Down on row 5 there makes FormY 5, which exceeds 4 and resets both
				// to 0.
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					GameForm.StatusY -= 1;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY -= 1;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					GameForm.StatusY += 1;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 5 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// KEY_BASE3 depends on the page: page 4 rebuilds the building-kind list and
				// restores the page 3 state with LoadForm, page 6 returns to form 10, and the
				// other pages close to form 0.
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3))
				{
					if (GameForm.FormPageNow == 0)
					{
						GameForm.PointerHuman = -1;
						GameForm.ModeForm = 0;
					}
					else if (GameForm.FormPageNow == 4)
					{
						GameForm.CheckSchool();
						GameForm.ListMax = 0;
						var i = 0;
						while (i < GameForm.KentikuMax)
						{
							if (GameForm.KentikuPointMax[GameForm.KentikuPoint[i]] > 0)
							{
								if (GameForm.KentikuMode[i] == 1 || GameForm.KentikuMode[i] == 2 || GameForm.KentikuMode[i] == 3 || GameForm.KentikuMode[i] == 6)
								{
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
							i++;
						}
						GameForm.ModeForm = 12;
						GameForm.LoadForm(GameForm.ModeForm);
					}
					else if (GameForm.FormPageNow == 5)
					{
						GameForm.ModeForm = 0;
					}
					else if (GameForm.FormPageNow == 6)
					{
						GameForm.ModeForm = 10;
						GameForm.LoadForm(GameForm.ModeForm);
					}
					else
					{
						GameForm.ModeForm = 0;
					}
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2))
				{
					// The bound check skips rows past the end of short lists, since StatusY can
					// reach 5 with fewer than six entries.
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
					{
						if (GameForm.FormPageNow == 0)
						{
							if (GameForm.FormX == 0)
							{
								// Column 0 opens the profile, form 10 page 0, at this row.
								// SaveForm lets form 10's KEY_BASE3 restore this list, and the row
								// works as StatusX because SeitoList was filled with the same
								// entries as List.
								GameForm.SaveForm(GameForm.ModeForm);
								GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
								GameForm.StatusY = 0;
								GameForm.FormTime = 0;
								GameForm.FormTime2 = 0;
								GameForm.FormX = 0;
								GameForm.FormY = 0;
								GameForm.FormZyuminBack = GameForm.ModeForm;
								GameForm.FormPageNow = 0;
								GameForm.ModeForm = 10;
							}
							else
							{
								// Column 1 goes straight to the career choice, with the same dream
								// filter and scroll as form 10 but an introductory dialogue that
								// passes 49 every time.
								GameForm.HumanIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
								if (GameForm.HumanGokakuDream[GameForm.HumanIndex] != 0)
								{
									GameForm.AddKaiwa(MyFormBase.LT("<0>の進路は既に<1>に確定しています。", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]) + "\x0009" + GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]]), GameForm.ModeForm);
								}
								else
								{
									GameForm.ModeFormBack = GameForm.ModeForm;
									GameForm.SaveForm(GameForm.ModeForm);
									GameForm.ListMax = 0;
									var i = 0;
									while (i < GameForm.DreamMax)
									{
										if (GameForm.DreamPoint[i] != 0)
										{
											if (GameForm.DreamEnabled[i] >= 2 && GameForm.DreamSyurui[i] <= 1)
											{
												GameForm.List[GameForm.ListMax++] = i;
											}
										}
										i++;
									}
									GameForm.FormY = 0;
									GameForm.StatusY = 0;
									i = 0;
									while (i < GameForm.ListMax)
									{
										if (GameForm.HumanDream[GameForm.HumanIndex] == GameForm.List[i])
										{
											GameForm.StatusY = i;
										}
										i++;
									}
									if (GameForm.StatusY > 5)
									{
										GameForm.FormY = GameForm.StatusY - 5;
										GameForm.StatusY = 5;
									}
									GameForm.AddKaiwa(MyFormBase.LT("<0>へ進路指導を行います。", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])), 49);
								}
							}
						}
						else if (GameForm.FormPageNow == 3)
						{
							// Page 3 saves this state, then lists on page 4 the buildings whose
							// BillKentiku is the chosen kind; page 4's confirm moves the view
							// there with the same target formula as form 10.
							GameForm.SaveForm(GameForm.ModeForm);
							GameForm.KentikuIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
							GameForm.ListMax = 0;
							var i = 0;
							while (i < GameForm.BillMax)
							{
								if (GameForm.BillKentiku[i] == GameForm.KentikuIndex)
								{
									GameForm.List[GameForm.ListMax++] = i;
								}
								i++;
							}
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 4;
							GameForm.ModeForm = 12;
						}
						else if (GameForm.FormPageNow == 4)
						{
							GameForm.PointerBill = GameForm.List[GameForm.FormY + GameForm.StatusY];
							GameForm.BillIndex = GameForm.PointerBill;
							GameForm.HosokuTime = 1;
							GameForm.HosokuSX = GameForm.PointerX;
							GameForm.HosokuSY = GameForm.PointerY;
							GameForm.HosokuGX = GameForm.BillPointX[GameForm.PointerBill] * 30 - GameForm.BillPointY[GameForm.PointerBill] * 30 + 30;
							GameForm.HosokuGY = GameForm.BillPointX[GameForm.PointerBill] * 15 + GameForm.BillPointY[GameForm.PointerBill] * 15 + 17 - GameForm.MapTakasa[GameForm.BillPointX[GameForm.PointerBill]][GameForm.BillPointY[GameForm.PointerBill]] / 20 * 15;
							GameForm.ModeForm = 0;
							GameForm.ModeMenu = 0;
							GameForm.PointerTime = 40;
							GameForm.KeyTime = -999;
							GameForm.AddMessage(0, 0, MyFormBase.LT("<0>を捕捉", GameForm.BillName[GameForm.PointerBill]));
						}
						else if (GameForm.FormPageNow == 5)
						{
							// SeitoList is rebuilt with the HumanSyurui 1 filter that built List,
							// so the row is a valid StatusX for form 10 page 1.
							GameForm.SaveForm(GameForm.ModeForm);
							GameForm.SeitoListMax = 0;
							var i = 0;
							while (i < GameForm.HumanMax)
							{
								if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] == 1)
								{
									GameForm.SeitoList[GameForm.SeitoListMax++] = i;
								}
								i++;
							}
							GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
							GameForm.StatusY = 0;
							GameForm.FormTime = 0;
							GameForm.FormTime2 = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormZyuminBack = GameForm.ModeForm;
							GameForm.FormPageNow = 1;
							GameForm.ModeForm = 10;
						}
					}
				}
				return true;
			}
			// StatusX holds three tabs, 0 to 2, and only tab 2 scrolls FormY; a tab change resets
			// FormY. There is no close key here: the generic KEY_BASE3 reset closes this form.
			if (GameForm.ModeForm == 13)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.StatusX++;
					GameForm.FormY = 0;
					if (GameForm.StatusX > 2)
					{
						GameForm.StatusX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.StatusX--;
					GameForm.FormY = 0;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 2;
					}
				}
				if (GameForm.StatusX == 20)
				{
					if (canvas_.CheckKeyPulse(canvas.KEY_BASE2))
					{
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.SaveForm(GameForm.ModeForm);
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 1;
						GameForm.ModeForm = 41;
					}
				}
				if (GameForm.StatusX == 2)
				{
					if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
					{
						GameForm.FormY -= 1;
						if (GameForm.FormY < 0)
						{
							GameForm.FormY = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
					{
						// FormY stops at ListMax - 6 so the last six entries fill the view, and at
						// 0 when fewer than six exist.
						GameForm.FormY += 1;
						if (GameForm.FormY > GameForm.ListMax - 6)
						{
							GameForm.FormY = GameForm.ListMax - 6;
						}
						if (GameForm.FormY < 0)
						{
							GameForm.FormY = 0;
						}
					}
				}
				return true;
			}
			if (GameForm.ModeForm == 14)
			{
				// Each page shows four lines from KaiwaLine[KaiwaPage * 4], and KaiwaTime counts
				// the characters revealed so far. The first KEY_BASE2 reveals the whole page; the
				// next moves on.
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS)))
				{
					if (StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) > GameForm.KaiwaTime)
					{
						GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
					}
					else
					{
						GameForm.KaiwaTime = 0;
						// The last page is (KaiwaMax - 1) / 4, e.g. 9 lines give pages 0 to 2.
						if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 4)
						{
							GameForm.KaiwaPage++;
						}
						else
						{
							GameForm.KaiwaPage = 0;
							// Closing the last page restores KaiwaMoforiForm, pays the deferred
							// KaiwaNextShikin with its mode and adds KaiwaNextKenkyu to one
							// research kind, capped at 999; both are cleared so each applies once.
							GameForm.ModeForm = GameForm.KaiwaMoforiForm;
							GameForm.FormTime = 0;
							if (GameForm.KaiwaNextShikin != 0)
							{
								GameForm.Calcu(GameForm.KaiwaNextShikin, GameForm.KaiwaNextShikinMode);
							}
							GameForm.KaiwaNextShikin = 0;
							if (GameForm.KaiwaNextKenkyu != 0)
							{
								GameForm.KenkyuPoint[GameForm.KaiwaNextKenkyuMode] += GameForm.KaiwaNextKenkyu;
								if (GameForm.KenkyuPoint[GameForm.KaiwaNextKenkyuMode] > 999)
								{
									GameForm.KenkyuPoint[GameForm.KaiwaNextKenkyuMode] = 999;
								}
							}
							GameForm.KaiwaNextKenkyu = 0;
							if (GameForm.KaiwaNextAction > 0)
							{
								// The action is copied and cleared before dispatch, so it runs
								// only once. Actions that set ModeForm override the
								// KaiwaMoforiForm restored above.
								var action = GameForm.KaiwaNextAction;
								GameForm.KaiwaNextAction = 0;
								if (action == 1)
								{
									GameForm.StartScene(0, GameForm.ZyugyoIndex);
								}
								if (action == 2)
								{
									GameForm.StartScene(1, GameForm.GyouziIndex);
								}
								if (action == 3)
								{
									// Action 3 asks caption 202 with "yes" preselected and form 10
									// as the target of "no"; "yes" calls CallGoSister.
									GameForm.ModeFormBack = 10;
									GameForm.ModeForm = 15;
									GameForm.ModeCaption = 202;
									GameForm.YesNoX = 0;
								}
								if (action == 4)
								{
									GameForm.CallSikenNext();
								}
								if (action == 5)
								{
									if (GameForm.HelpTalk[2] == 0)
									{
										GameForm.HelpTalk[2] = 1;
										GameForm.AddEvent(6, 2, 0);
									}
								}
								// 6 opens the student page to choose the event's committee chair (FormX 3), 12 to
								// choose who studies at the sister school SisterIndex (FormX 2).
								if (action == 6 || action == 12)
								{
									// Both actions list every enabled person with HumanSyurui 0
									// and open form 10 at StatusX 0; HumanIndex is not set here.
									GameForm.SeitoListMax = 0;
									var i = 0;
									while (i < GameForm.HumanMax)
									{
										if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] == 0)
										{
											GameForm.SeitoList[GameForm.SeitoListMax++] = i;
										}
										i++;
									}
									GameForm.FormX = action == 6 ? 3 : 2;
									GameForm.FormY = 0;
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.FormPageNow = 0;
									GameForm.ModeForm = 10;
								}
								if (action == 7)
								{
									// Action 7 lists the events with ZyugyoEnabled 2, ZyugyoSyurui
									// equal to 1 + GakuenSeason and ZyugyoRank no higher than
									// SchoolStar, and opens form 45 on them.
									GameForm.ListMax = 0;
									var i = 0;
									while (i < GameForm.ZyugyoMax)
									{
										if (GameForm.ZyugyoEnabled[i] == 2)
										{
											if (GameForm.ZyugyoSyurui[i] == 1 + GameForm.GakuenSeason)
											{
												if (GameForm.ZyugyoRank[i] <= GameForm.SchoolStar)
												{
													GameForm.List[GameForm.ListMax++] = i;
												}
											}
										}
										i++;
									}
									GameForm.FormX = 0;
									GameForm.FormY = 0;
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.ModeForm = 45;
								}
								if (action == 8)
								{
									// Action 8 starts again the event recorded in
									// ZyugyoZikkoIndex.
									GameForm.ZyugyoIndex = GameForm.ZyugyoZikkoIndex;
									GameForm.StartScene(0, GameForm.ZyugyoIndex);
								}
								if (action == 9)
								{
									// Action 9 applies a fixed CallNinkiUp preset chosen by the
									// ZyugyoPoint of ZyugyoIndex, 40 to 59; other points and a
									// negative index apply none.
									if (GameForm.ZyugyoIndex >= 0)
									{
										if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 40)
										{
											GameForm.CallNinkiUp(6, 6, 120, 120, 3, 3, 120, 120, 3, 3, 120, 120, 0, 0, 120, 120);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 41)
										{
											GameForm.CallNinkiUp(2, 2, 120, 120, 10, 10, 120, 120, 0, 0, 120, 120, 3, 4, 120, 120);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 42)
										{
											GameForm.CallNinkiUp(4, 4, 130, 130, 0, 0, 130, 130, 10, 10, 130, 130, 0, 0, 130, 130);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 43)
										{
											GameForm.CallNinkiUp(10, 17, 80, 180, 4, 12, 80, 180, 2, 0, 80, 180, 0, 0, 80, 180);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 44)
										{
											GameForm.CallNinkiUp(0, 0, 200, 200, 10, 10, 200, 200, -4, -3, 0, 0, 12, 12, 200, 200);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 45)
										{
											GameForm.CallNinkiUp(5, 5, 280, 280, 8, 8, 280, 280, 6, 6, 280, 280, 0, 0, 280, 280);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 46)
										{
											GameForm.CallNinkiUp(3, 3, 280, 280, 12, 6, 280, 280, 6, 2, 280, 280, 12, 3, 280, 280);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 47)
										{
											GameForm.CallNinkiUp(2, 2, 280, 280, -2, -2, 280, 280, 12, 12, 280, 280, -2, -3, 0, 0);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 48)
										{
											GameForm.CallNinkiUp(12, 11, 500, 500, 11, 12, 500, 500, 10, 10, 500, 500, 0, 0, 500, 500);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 49)
										{
											GameForm.CallNinkiUp(10, 10, 0, 0, 3, 3, 0, 0, 16, 16, 0, 0, 0, 0, 0, 0);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 50)
										{
											GameForm.CallNinkiUp(5, 5, 0, 0, 5, 5, 0, 0, 0, 0, 0, 0, 3, 3, 0, 0);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 51)
										{
											GameForm.CallNinkiUp(2, 2, 120, 120, 6, 9, 120, 120, 0, 0, 120, 120, 8, 12, 120, 120);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 52)
										{
											GameForm.CallNinkiUp(0, 0, 180, 180, 6, 9, 180, 180, 9, 9, 180, 180, -4, -6, 0, 0);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 53)
										{
											GameForm.CallNinkiUp(6, 6, 180, 180, 12, 12, 180, 180, 0, 0, 180, 180, 3, 3, 180, 180);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 54)
										{
											GameForm.CallNinkiUp(6, 6, 250, 250, 2, 2, 250, 250, 12, 12, 250, 250, 3, 3, 250, 250);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 55)
										{
											GameForm.CallNinkiUp(6, 6, 350, 350, 10, 10, 350, 350, 6, 6, 350, 350, 2, 2, 350, 350);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 56)
										{
											GameForm.CallNinkiUp(10, 10, 450, 450, 16, 16, 450, 450, 0, 0, 450, 450, 2, 2, 450, 450);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 57)
										{
											GameForm.CallNinkiUp(16, 16, 450, 450, 16, 16, 450, 450, -3, -3, 0, 0, -6, -6, 0, 0);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 58)
										{
											GameForm.CallNinkiUp(12, 12, 0, 0, 11, 11, 0, 0, 10, 10, 0, 0, 0, 0, 0, 0);
										}
										else if (GameForm.ZyugyoPoint[GameForm.ZyugyoIndex] == 59)
										{
											GameForm.CallNinkiUp(11, 13, 0, 0, 13, 11, 0, 0, 16, 16, 0, 0, 0, 0, 0, 0);
										}
									}
									// NinkiHenka is read as four rows by two columns: i % 4 picks
									// the row and i / 4 the column, covering [0][0] to [3][1].
									// Form 25 opens only if some entry is non-zero, with the
									// message chosen by the sign of the sum, e.g. -3 and +2 give
									// -1 and the falling message; a zero sum counts as rising.
									var changed = 0;
									var total = 0;
									var i = 0;
									while (i < 8)
									{
										if (GameForm.NinkiHenka[i % 4][i / 4] != 0)
										{
											total += GameForm.NinkiHenka[i % 4][i / 4];
											changed = 1;
										}
										i++;
									}
									if (changed == 1)
									{
										if (total < 0)
										{
											GameForm.SoundPlay(1, 2);
											GameForm.EventGraphic = 1;
											GameForm.AddKaiwa(MyFormBase.LT("行事の効果により|学園の入学希望者が|減少傾向にあります…"), 0, 0, 14, 3);
										}
										else
										{
											GameForm.SoundPlay(1, 6);
											GameForm.EventGraphic = 0;
											GameForm.AddKaiwa(MyFormBase.LT("行事の効果により|学園の入学希望者が|増えているようです!!"), 0, 0, 14, 3);
										}
										GameForm.EventStringCenter = 1;
										GameForm.EventGChange(4, GameForm.EventGraphic);
										GameForm.EventModoriForm = 0;
										GameForm.ModeForm = 25;
									}
								}
								if (action == 10)
								{
									GameForm.AddKaiwa(MyFormBase.LT("新しい進路が発見されました!!/発見された進路は学校全体で共有され、他の生徒が目指すことも出来ます。/生徒達は希望進路に沿って能力や学力を高めていきます。目指す進路によっては何かイベントが起きることも…/3年生の卒業前に就職進学試験が行われるので、はたして夢を叶えられるか…たまにサポートしてあげましょう!!"), 0);
								}
								if (action == 11)
								{
									// Action 11 opens an empty event text with EventYesNo 0, which
									// enables the yes/no toggle on form 25, and EventActionMode 7,
									// which acts on that choice when the text closes.
									GameForm.AddKaiwa("", 0, 0, 14, 3);
									GameForm.EventGraphMode = 1;
									GameForm.EventFuki = 140;
									GameForm.EventYesNo = 0;
									GameForm.EventGraphic = 11;
									GameForm.EventActionMode = 7;
									GameForm.EventGChange(4, GameForm.EventGraphic);
									GameForm.ModeForm = 25;
								}
								if (action == 999)
								{
									var url_ = TitleForm.CM_URL_KAIROCLUB2;
									Canvas.OpenBrowser(url_);
								}
							}
							// A pending KaiwaAdMob is handled only once the dialogue leaves form 0
							// active. The day is TimeDay / 48 + 1, e.g. 100 gives 3; even days
							// call TapjoyForm.ShowMovieAd, odd days switch to form 80 and start a
							// JThread running this object.
							if (GameForm.KaiwaAdMob == 1)
							{
								if (GameForm.ModeForm == 0)
								{
									GameForm.KaiwaAdMob = 0;
									var day = GameForm.TimeDay / 48 + 1;
									if (day % 2 == 0)
									{
										system.form.TapjoyForm.ShowMovieAd();
									}
									else
									{
										GameForm.ModeForm = 80;
										th_ = new JThread(this);
										th_.Start();
									}
								}
							}
							// KaiwaNextNews and KeyTime are reset on each close of the last page,
							// whatever the action.
							GameForm.KaiwaNextNews = -1;
							GameForm.KeyTime = -999;
						}
					}
				}
				return true;
			}
			// gotoTitle_ forces form 0 for the checks below; every form handled above has already
			// returned.
			if (gotoTitle_)
			{
				GameForm.ModeForm = 0;
			}
			// YesNoX 0 is "yes", and either arrow flips it. Without a confirming key this branch
			// falls through to the final return.
			if (GameForm.ModeForm == 15)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.YesNoX++;
					if (GameForm.YesNoX > 1)
					{
						GameForm.YesNoX = 0;
					}
				}
				// && binds tighter than ||, so KEY_BASE3 only takes this branch while
				// ModeCaption is below 150. KEY_BASE2 always takes it. Captions from 150 up
				// cannot be dismissed with KEY_BASE3.
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3) && GameForm.ModeCaption < 150 || (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS))))
				{
					// Captions of 150 and above act only on "yes" (YesNoX 0) confirmed with key
					// KEY_BASE2. Any other way in falls to the else branch, which goes back to
					// ModeFormBack. The state check is safe here because the outer test already
					// saw a pulse of the same key on this frame.
					if (GameForm.ModeCaption >= 150 && (canvas_.CheckKeyState(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS))) && GameForm.YesNoX == 0)
					{
						if (GameForm.ModeCaption == 150)
						{
							// Caption 150 hands back RemoveAllForms' result, the only return here
							// that may not be true.
							return formMan_.RemoveAllForms();
						}
						if (GameForm.ModeCaption == 153)
						{
							// Caption 153 stops each BGM sound whose GetState() is 2, clears the
							// form and menu, resets the game with Backtitle and NewGamePara, calls
							// Pop and switches to the title form.
							for (var i = 0; i < main.AppData.BGM.Length; i++)
							{
								if (apdat_.resSound_.sound[main.AppData.BGM[i]].GetState() == 2)
								{
									apdat_.resSound_.sound[main.AppData.BGM[i]].Stop();
								}
							}
							GameForm.ModeForm = 0;
							GameForm.ModeMenu = 0;
							GameForm.Backtitle();
							GameForm.NewGamePara();
							Pop();
							formMan_.ChangeCurrentForm(apdat_.frmTitle_, false);
							return true;
						}
						if (GameForm.ModeCaption == 154)
						{
							GameForm.AddKaiwa(MyFormBase.LT("了解しました。|今回は行事の開催を見送り、次回は盛大に行いましょう!!"), 0);
						}
						else if (GameForm.ModeCaption == 155)
						{
							GameForm.CallEndPointUp();
						}
						else if (GameForm.ModeCaption == 200)
						{
							// The farewell is queued before DelHuman because it reads the person's
							// class, name, face and body through HumanIndex.
							GameForm.AddKaiwa(MyFormBase.LT("わたしの青春は終わりました。|次の学校では素行良く頑張ります。さようなら…"), 0, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
							GameForm.DelHuman(GameForm.HumanIndex);
						}
						else if (GameForm.ModeCaption == 201)
						{
							// Caption 201 charges one salary with Calcu mode 5 and queues the
							// farewell before DelHuman, which needs HumanIndex still valid.
							GameForm.Calcu(-GameForm.ZyuminKyuyo[GameForm.HumanZyumin[GameForm.HumanIndex]], 5);
							GameForm.AddKaiwa(MyFormBase.LT("残念ですが、わかりました。|また機会があったら<0>に来たいと思います。/生徒の皆にはよろしくお伝えください…", GameForm.SchoolName), 0, 1, 14, 4, GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
							GameForm.DelHuman(GameForm.HumanIndex);
						}
						else if (GameForm.ModeCaption == 202)
						{
							GameForm.CallGoSister();
						}
					}
					else
					{
						GameForm.ModeForm = GameForm.ModeFormBack;
						GameForm.KeyTime = -999;
					}
					// KeyNext107 is set on every confirm or cancel of a caption.
					GameForm.KeyNext107 = 1;
					return true;
				}
			}
			if (GameForm.ModeForm == 16)
			{
				// The pointer moves while arrows are held, every frame rather than on repeat: 30
				// per frame straight, or 20 across and 10 up or down diagonally, the 2:1 ratio of
				// the tile formula used elsewhere here. KEY_BASE2 or KEY_BASE3 leaves to form 0.
				var step = 30;
				var diagonalStep = 20;
				if (canvas_.CheckKeyState(canvas.KEY_UP) && canvas_.CheckKeyState(canvas.KEY_RIGHT))
				{
					GameForm.PointerX += diagonalStep / 1;
					GameForm.PointerY -= diagonalStep / 2;
				}
				else if (canvas_.CheckKeyState(canvas.KEY_DOWN) && canvas_.CheckKeyState(canvas.KEY_RIGHT))
				{
					GameForm.PointerX += diagonalStep / 1;
					GameForm.PointerY += diagonalStep / 2;
				}
				else if (canvas_.CheckKeyState(canvas.KEY_DOWN) && canvas_.CheckKeyState(canvas.KEY_LEFT))
				{
					GameForm.PointerX -= diagonalStep / 1;
					GameForm.PointerY += diagonalStep / 2;
				}
				else if (canvas_.CheckKeyState(canvas.KEY_UP) && canvas_.CheckKeyState(canvas.KEY_LEFT))
				{
					GameForm.PointerX -= diagonalStep / 1;
					GameForm.PointerY -= diagonalStep / 2;
				}
				else if (canvas_.CheckKeyState(canvas.KEY_UP))
				{
					GameForm.PointerY -= step;
				}
				else if (canvas_.CheckKeyState(canvas.KEY_DOWN))
				{
					GameForm.PointerY += step;
				}
				else if (canvas_.CheckKeyState(canvas.KEY_RIGHT))
				{
					GameForm.PointerX += step;
				}
				else if (canvas_.CheckKeyState(canvas.KEY_LEFT))
				{
					GameForm.PointerX -= step;
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3) || canvas_.CheckKeyPulse(canvas.KEY_BASE2))
				{
					GameForm.MapDrawFlag = 0;
					GameForm.KeyTime = -999;
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
				}
				// The bounds follow the map size: X from -((MapMaxY - 2) * 30 - 30) to (MapMaxX -
				// 2) * 30 + 28, Y from 0 to 30 * (MapMaxX + MapMaxY - 2) / 2 - 3. For a 20 by 20
				// map that is -510 to 568 across and 0 to 567 down.
				if (GameForm.PointerX < -((GameForm.MapMaxY - 2) * 30 - 30))
				{
					GameForm.PointerX = -((GameForm.MapMaxY - 2) * 30 - 30);
				}
				if (GameForm.PointerX > (GameForm.MapMaxX - 2) * 30 + 30 - 2)
				{
					GameForm.PointerX = (GameForm.MapMaxX - 2) * 30 + 30 - 2;
				}
				if (GameForm.PointerY > 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3)
				{
					GameForm.PointerY = 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3;
				}
				if (GameForm.PointerY < 0)
				{
					GameForm.PointerY = 0;
				}
				// After CameraControl the camera is held to the same bounds minus half of
				// GameWidth or GameHeight, so the pointer limits sit at the middle of the screen.
				GameForm.CameraControl();
				if (GameForm.CameraX < -((GameForm.MapMaxY - 2) * 30 - 30) - GameForm.GameWidth / 2)
				{
					GameForm.CameraX = -((GameForm.MapMaxY - 2) * 30 - 30) - GameForm.GameWidth / 2;
				}
				if (GameForm.CameraX > (GameForm.MapMaxX - 2) * 30 + 30 - 2 - GameForm.GameWidth / 2)
				{
					GameForm.CameraX = (GameForm.MapMaxX - 2) * 30 + 30 - 2 - GameForm.GameWidth / 2;
				}
				if (GameForm.CameraY > 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3 - GameForm.GameHeight / 2)
				{
					GameForm.CameraY = 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3 - GameForm.GameHeight / 2;
				}
				if (GameForm.CameraY < 0 - GameForm.GameHeight / 2)
				{
					GameForm.CameraY = 0 - GameForm.GameHeight / 2;
				}
				return true;
			}
			// Rows: 0 opens form 13, 1 form 23, 2 the list of SenmonEnabled 1 entries on form 42,
			// or a message if there are none. Cancelling returns to the menu list as in form 6.
			if (GameForm.ModeForm == 17)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					GameForm.StatusY -= 1;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 2;
					}
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					GameForm.StatusY += 1;
					if (GameForm.StatusY > 2)
					{
						GameForm.StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.MenuZenkaiY[2] = GameForm.StatusY;
					if (GameForm.StatusY == 0)
					{
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.ModeForm = 13;
					}
					else if (GameForm.StatusY == 1)
					{
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.ModeForm = 23;
					}
					else if (GameForm.StatusY == 2)
					{
						GameForm.ListMax = 0;
						var i = 0;
						while (i < GameForm.SenmonMax)
						{
							if (GameForm.SenmonEnabled[i] == 1)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
							i++;
						}
						if (GameForm.ListMax == 0)
						{
							GameForm.AddKaiwa(MyFormBase.LT("見れる辞典がありません…"), 0);
						}
						else
						{
							GameForm.FormTime = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.ModeForm = 42;
						}
					}
					GameForm.ModeMenu = 0;
				}
				return true;
			}
			// Rows: 0 lists KadaiEnabled 2 entries on form 39 with the one-shot HelpTalk[13] hint,
			// 1 starts research, 2 calls CommonClass.
			if (GameForm.ModeForm == 19)
			{
				if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
				{
					GameForm.StatusY -= 1;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 2;
					}
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 2)
					{
						GameForm.StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE3) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.MenuZenkaiY[1] = GameForm.StatusY;
					if (GameForm.StatusY == 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.ListMax = 0;
						var i = 0;
						while (i < GameForm.KadaiMax)
						{
							if (GameForm.KadaiEnabled[i] == 2)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
							i++;
						}
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 39;
						if (GameForm.HelpTalk[13] == 0)
						{
							GameForm.HelpTalk[13] = 1;
							GameForm.AddKaiwa(MyFormBase.LT("この画面では学科ごとに用意された課題に挑戦します。/挑戦に成功すると私達がもらえる毎月の授業料がアップしていきます。/教育レベルは学校全体で共有されて学力の向上に役立ちます。"), GameForm.ModeForm);
						}
					}
					else if (GameForm.StatusY == 1)
					{
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						var i = 0;
						while (i < GameForm.KentikuMax)
						{
							if (GameForm.KentikuEnabled[i] == 2)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
							i++;
						}
						// No KentikuEnabled 2 entries gives a message. Research in progress
						// (KenkyuNow positive) reports its percentage when KenkyuMode is 0, e.g.
						// 30 of 120 gives 25, and otherwise does nothing; only idle research opens
						// form 31.
						if (GameForm.ListMax == 0)
						{
							GameForm.AddKaiwa(MyFormBase.LT("残念ながら現在新しく研究できる施設はないようです。"), 0);
						}
						else if (GameForm.KenkyuNow > 0)
						{
							if (GameForm.KenkyuMode == 0)
							{
								GameForm.AddKaiwa(MyFormBase.LT("現在『<0>』の研究を<1>%まで進めています。", GameForm.KentikuName[GameForm.KenkyuIndex] + "\x0009" + (GameForm.KenkyuNow * 100 / GameForm.KenkyuMax)), 0);
							}
						}
						else
						{
							GameForm.ModeForm = 31;
						}
					}
					else if (GameForm.StatusY == 2)
					{
						GameForm.CommonClass();
					}
					GameForm.ModeMenu = 0;
				}
				return true;
			}
			if (GameForm.ModeForm == 22)
			{
				// StatusX holds tabs 0 to 6, and the list scrolls on tabs 1 to 6. KEY_BASE1,
				// KEY_BASE2 and KEY_BASE3 all move on through CallSikenNext, as dialogue action 4
				// does.
				if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > 6)
					{
						GameForm.StatusX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 6;
					}
				}
				if (GameForm.StatusX >= 1 && GameForm.StatusX < 7)
				{
					if (canvas_.CheckKeyRepeat(canvas.KEY_UP))
					{
						GameForm.FormY -= 1;
						if (GameForm.FormY < 0)
						{
							GameForm.FormY = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(canvas.KEY_DOWN))
					{
						GameForm.FormY += 1;
						if (GameForm.FormY > GameForm.ListMax - 6)
						{
							GameForm.FormY = GameForm.ListMax - 6;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE1) || canvas_.CheckKeyPulse(canvas.KEY_BASE3) || canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS)))
				{
					GameForm.CallSikenNext();
				}
				return true;
			}
			if (GameForm.ModeForm == 23)
			{
				// Only the three tabs switch here; KEY_BASE3 is left to the generic close.
				if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT))
				{
					GameForm.StatusX += 1;
					if (GameForm.StatusX > 2)
					{
						GameForm.StatusX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					GameForm.StatusX -= 1;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 2;
					}
				}
				return true;
			}
			if (GameForm.ModeForm == 25)
			{
				// Event text shows three lines per page, the last page being (KaiwaMax - 1) / 3.
				// The yes/no choice flips only on that page and only while EventYesNo is 0 or
				// above; -1 means no choice is offered.
				if (canvas_.CheckKeyRepeat(canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(canvas.KEY_LEFT))
				{
					if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3)
					{
						if (GameForm.EventYesNo >= 0)
						{
							GameForm.EventYesNo += 1;
							GameForm.EventYesNo = GameForm.EventYesNo % 2;
						}
					}
				}
				if (canvas_.CheckKeyPulse(canvas.KEY_BASE2) || (Config.DEBUG_CMD && canvas_.CheckKeyState(canvas.KEY_CROSS)))
				{
					// KEY_BASE2 does nothing until EventTextTime reaches 17. Reaching the page
					// held in EventNextLoad swaps in EventNextGraph.
					if (GameForm.EventTextTime >= 17)
					{
						if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 3)
						{
							GameForm.EventTextTime = 0;
							GameForm.KaiwaPage++;
							if (GameForm.EventNextLoad == GameForm.KaiwaPage)
							{
								GameForm.EventGraphic = GameForm.EventNextGraph;
								GameForm.EventGChange(4, GameForm.EventGraphic);
							}
						}
						else
						{
							// Closing clears the event display fields, pays EventNextShikin once,
							// then acts on EventActionMode: 0 returns to EventModoriForm and
							// starts a pending BGM, 2 opens form 10 FormX 1 for HumanIndex, 3
							// reports a Kadai result, 6 opens form 50 and the others queue
							// follow-up text.
							GameForm.EventGraphMode = 0;
							GameForm.EventFuki = 0;
							GameForm.EventStringCenter = 0;
							GameForm.EventNextLoad = 0;
							GameForm.KaiwaPage = 0;
							if (GameForm.EventNextShikin != 0)
							{
								GameForm.Calcu(GameForm.EventNextShikin, GameForm.EventNextShikinMode);
							}
							GameForm.EventNextShikin = 0;
							GameForm.EventObjecMode = 0;
							GameForm.EventCaption = string.Empty;
							GameForm.EventChinpan = 0;
							if (GameForm.EventActionMode == 0)
							{
								GameForm.ModeForm = GameForm.EventModoriForm;
								GameForm.EventModoriForm = 0;
								if (GameForm.SoundNextBGM > 0)
								{
									GameForm.SoundBGM = GameForm.SoundNextBGM;
									GameForm.SoundNextBGM = 0;
									GameForm.SoundPlay(0, GameForm.SoundBGM);
								}
								GameForm.EventActionMode = 0;
							}
							else if (GameForm.EventActionMode == 1)
							{
								if (GameForm.EventSuccess == 1)
								{
									GameForm.AddKaiwa(MyFormBase.LT("その後ノラ犬は無事に保護されて行きました。被害がなくて良かったですね。"), 0);
								}
								else
								{
									GameForm.AddKaiwa(MyFormBase.LT("その後ノラ犬は無事に保護されて行きました。次回は被害を防ぎたいですね。"), 0);
								}
								GameForm.SoundPlay(0, -1);
							}
							else if (GameForm.EventActionMode == 2)
							{
								GameForm.StatusX = 0;
								GameForm.FormPageNow = 0;
								GameForm.FormX = 1;
								GameForm.FormY = 0;
								GameForm.SeitoListMax = 0;
								// SeitoList holds only HumanIndex, so left and right stay on that
								// person.
								GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.HumanIndex;
								GameForm.ModeForm = 10;
							}
							else if (GameForm.EventActionMode == 3)
							{
								if (GameForm.KadaiSuccessOK == 1)
								{
									var format_ = "";
									// Level 5 or more means every Kadai level is done; the closing
									// line differs for ZyuminSeibetu 1 when Rndm(20) returns 0.
									if (GameForm.KadaiLevelNow[GameForm.KadaiIndex] >= 5)
									{
										format_ += MyFormBase.LT("ついに『<0>』の全課題がクリアできましたね!!", GameForm.KadaiName[GameForm.KadaiIndex][(0)]);
										if (GameForm.ZyuminSeibetu[GameForm.HumanZyumin[GameForm.HumanIndex]] == 1 && GameForm.Rndm(20) == 0)
										{
											format_ += MyFormBase.LT("/記念すべき最後の課題を私の手で成功することが出来て本当に嬉しいざます。");
										}
										else
										{
											format_ += MyFormBase.LT("/記念すべき最後の課題を私の手で成功することが出来て本当に嬉しいです。");
										}
										format_ += MyFormBase.LT("/他学科の課題の挑戦もお任せ下さい!!");
									}
									else
									{
										var j = GameForm.Rndm(100);
										if (j < 33)
										{
											format_ = MyFormBase.LT("わたしの手にかかれば赤子の手をひねるようなもんです。/これからも課題の挑戦はお任せ下さい!!");
										}
										else if (j < 66)
										{
											format_ = MyFormBase.LT("いやー、日ごろの勉学の成果が十分に発揮されました。/これからも課題の挑戦はお任せ下さい!!");
										}
										else
										{
											format_ = MyFormBase.LT("無事に成功して学園全体の学力がアップしてよかったです。/これからも課題の挑戦はお任せ下さい!!");
										}
									}
									GameForm.AddKaiwa(format_, 0, 1, 14, 4, GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]), GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
								}
								else
								{
									var format_ = "";
									var j = GameForm.Rndm(100);
									if (j < 33)
									{
										format_ = MyFormBase.LT("すみません、勉強はしていったのですが…惜しくも不合格でした。/");
									}
									else if (j < 66)
									{
										format_ = MyFormBase.LT("おかしいですね、自己採点ではギリギリで合格の可能性があったのですが…/");
									}
									else
									{
										format_ = MyFormBase.LT("失敗しちゃいました…昨日は試験に備えて徹夜で睡眠を取ったのですが…/");
									}
									// A failure still earns points for research kind
									// KadaiSippaiIndex, based on EventMonthCall[8]: 4 or more
									// gives 0, 3 gives 12 + Rndm(6), 2 gives 11 + Rndm(5), lower
									// 10 + Rndm(6). When Rndm(4) is 0 and EventMonthCall[9] is
									// still 0, the amount doubles and that flag is set, even for
									// an amount of 0.
									var points = -1;
									if (GameForm.EventMonthCall[8] >= 4)
									{
										points = 0;
									}
									else if (GameForm.EventMonthCall[8] == 3)
									{
										points = 12 + GameForm.Rndm(6);
									}
									else if (GameForm.EventMonthCall[8] == 2)
									{
										points = 11 + GameForm.Rndm(5);
									}
									else
									{
										points = 10 + GameForm.Rndm(6);
									}
									if (GameForm.Rndm(4) == 0)
									{
										if (GameForm.EventMonthCall[9] == 0)
										{
											GameForm.EventMonthCall[9] = 1;
											points *= 2;
										}
									}
									// A kind holding 40 points or fewer gets 5 more, e.g. 14
									// doubled to 28 becomes 33. The points are added through
									// KaiwaNextKenkyu when the dialogue closes, capped at 999.
									if (points > 0)
									{
										if (GameForm.KenkyuPoint[GameForm.KadaiSippaiIndex[GameForm.KadaiIndex]] <= 40)
										{
											points += 5;
										}
										format_ += MyFormBase.LT("しかし<0>の研究ポイントを|<1>手に入れました!!", MyFormBase.LT(GameForm.KenkyuString[GameForm.KadaiSippaiIndex[GameForm.KadaiIndex]]) + "\x0009" + points);
										GameForm.KaiwaNextKenkyu = points;
										GameForm.KaiwaNextKenkyuMode = GameForm.KadaiSippaiIndex[GameForm.KadaiIndex];
									}
									format_ += MyFormBase.LT("また機会があったら挑戦させて下さい。");
									GameForm.AddKaiwa(format_, 0, 1, 14, 4, GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]), GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
								}
							}
							else if (GameForm.EventActionMode == 4)
							{
								if (GameForm.HelpTalk[6] == 0)
								{
									GameForm.HelpTalk[6] = 1;
									GameForm.AddKaiwa(MyFormBase.LT("おつかれさまでした。|無事に一学期が終了しました。/このあと生徒と教員は夏休みに入り、休みが明けると二学期に突入します。/二学期は学校生活に慣れてきた生徒たちが最も成長しやすい時期です。"), 0);
								}
							}
							else if (GameForm.EventActionMode == 5)
							{
								var format_ = "";
								// The message is chosen by SchoolStar 2 to 5; any other value
								// queues an empty text.
								if (GameForm.SchoolStar == 2)
								{
									format_ = MyFormBase.LT("学校の規模が拡大しました!!/学校の規模が拡大すると生徒が増えたり、建てられる施設などが一気に増えます。/なお次の規模には学園内に『人気スポット』の建設が不可欠ようです。/人気スポットは、いくつかの施設が密集した場所に与えられる名称です。/メニューの中にある人気スポット辞典を見ながら建設に挑戦してみましょう!!");
								}
								else if (GameForm.SchoolStar == 3)
								{
									format_ = MyFormBase.LT("学校の規模が有望学園になりました!!/実に順調な運営ができており、夢のマンモス校まであと一歩です。/次の規模にはかなりの生徒数と学力水準、人気スポットも多く必要なようです。");
								}
								else if (GameForm.SchoolStar == 4)
								{
									format_ = MyFormBase.LT("おめでとうございます!!ついにマンモス校になりました!!/ここまで長い道のりでしたが生徒達も立派に育っており、私としてもサポートをした甲斐がありました。/更に新しい施設や職業も発見されると思うので、この後も楽しみですね!!");
								}
								else if (GameForm.SchoolStar == 5)
								{
									format_ = MyFormBase.LT("なんと、世界でも数少ない伝統と格式のある名門学園になることが出来ました…/ここまで学校が発展するとは正直なところ驚きを隠せません。本当におめでとうございます。/このあとも充実した運営で更なる優秀な生徒を輩出する名門校に君臨し続けましょう!!");
								}
								GameForm.AddKaiwa(format_, 0);
							}
							else if (GameForm.EventActionMode == 6)
							{
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.ModeForm = 50;
							}
							else if (GameForm.EventActionMode == 7)
							{
								// "Yes" sends HumanIndex on offer OfferIndex: OfferYasumi goes
								// into SisterGoDayMax and HumanData[HumanIndex][1] and, negated,
								// into EventCall[57]; the index, the person and a Rndm(100) roll
								// are cast to sbyte and short. BackToHome runs, and action 2
								// starts event GyouziPointIndex[13] after the reply.
								if (GameForm.EventYesNo == 0)
								{
									GameForm.SisterGoDayNow = 1;
									GameForm.SisterGoDayMax = GameForm.OfferYasumi[GameForm.OfferIndex];
									GameForm.EventCall[57] = -GameForm.OfferYasumi[GameForm.OfferIndex];
									GameForm.SisterGoIndex = (sbyte) GameForm.OfferIndex;
									GameForm.SisterGoHuman = (short) GameForm.HumanIndex;
									GameForm.SisterGoRndm100 = (sbyte) GameForm.Rndm(100);
									GameForm.HumanData[GameForm.HumanIndex][1] = GameForm.OfferYasumi[GameForm.OfferIndex];
									string format_ = "";
									var j = GameForm.Rndm(100);
									if (j < 50)
									{
										format_ = MyFormBase.LT("やったぁ!!|みんなに私の腕前を見せるべく頑張ってきます!!");
									}
									else
									{
										format_ = MyFormBase.LT("楽しい青春の思い出になるように頑張って来ます!!");
									}
									GameForm.AddKaiwa(format_, 0, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
									GameForm.BackToHome(GameForm.HumanIndex);
									GameForm.GyouziIndex = GameForm.GyouziPointIndex[13];
									GameForm.KaiwaNextAction = 2;
								}
								else
								{
									// "No" leaves EventCall[57] at Rndm(8).
									GameForm.EventCall[57] = GameForm.Rndm(8);
									var format_ = MyFormBase.LT("そうですね、本業の学力向上を優先するために今回はお断りしましょう。");
									GameForm.AddKaiwa(format_, 0);
								}
							}
							// The mode and choice are reset for the next event. If any NinkiHenka
							// entry is non-zero, form 26 opens with HenkaBackForm keeping whatever
							// form the action chose.
							GameForm.EventActionMode = 0;
							GameForm.EventYesNo = -1;
							var changed = 0;
							var i = 0;
							while (i < 8)
							{
								if (GameForm.NinkiHenka[i % 4][i / 4] != 0)
								{
									changed = 1;
								}
								i++;
							}
							if (changed == 1)
							{
								GameForm.FormTime = 0;
								GameForm.HenkaBackForm = GameForm.ModeForm;
								GameForm.ModeForm = 26;
							}
						}
						// KeyTime is reset on each KEY_BASE2 press, including presses ignored
						// because EventTextTime is below 17.
						GameForm.KeyTime = -999;
					}
				}
				return true;
			}
			// Forms with no branch here, and form 15 without a confirming key, end here.
			return true;
		}
    }
}
