/*
 * Menu drawing, lifecycle hooks, a background interstitial-ad run and the per-frame Update of
 * SubForm, which branches on type_ to drive dialogs, test screens, the main, system and save
 * menus, the save step, the default game loop and timed waits. Forms talk through shared state: a
 * parent pushes a dialog, keeps it in dialog_ and reads its result_ on a later frame, while cursor
 * positions live in static GameForm fields such as StatusY, FormY and FormX. DrawMenu paints a
 * menu and registers its touch areas, and Update acts on the [type, index] pair returned by
 * FrameMenu.
 */
using bririlin.unity.util;

namespace form
{
	using System;
	using main;
	using bririlin.unity.ad;
	using bririlin.unity.ui;
	using java.util;

	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Draws T_Menu as a vertical list at tx,ty in screen coordinates, 73 or 80 pixels wide
		/// depending on Jp(). MenuSubTime rises by one per call up to 3 and scales the frame and
		/// row images by MenuSubTime/3, so the box grows in over the first three calls. The
		/// caller's origin and linear-filter setting are saved first and restored at the end.
		/// </summary>
		public void DrawMenu(Graphics g, string[] T_Menu, int tx, int ty, int TStatusY)
		{
			int loop;

			// A percentage applied to the 20-pixel row height, giving rows of 20*130/100 = 26
			// pixels.
			int temp_width = 130;
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			g.SetOrigin(0, 0);
			bool be = canvas_.IsLinearFilterEnable();
			canvas_.SetLinearFilterEnable(false);
			// select_ follows the highlighted row, so a tap on it opens it (the menus do not scroll).
			select_ = TStatusY;
			scrollValue_ = 0;
			GameForm.MenuSubTime++;
			if (GameForm.MenuSubTime > 3) {
				GameForm.MenuSubTime = 3;
			}
			//メニューの部分を表示
			int temphei = (0 + 3) + T_Menu.Length * 20 * temp_width / 100;
			g.SetColor(83, 54, 13);
			g.DrawRect(tx - 1, ty - 1, ((Jp() ? 73 : 80) + 2) * GameForm.MenuSubTime / 3, temphei * GameForm.MenuSubTime / 3 - 1);
			g.SetColor(157, 101, 24);
			g.DrawRect(tx - 1 + 1, ty - 1 + 1, (Jp() ? 73 : 80) * GameForm.MenuSubTime / 3, (temphei - 2) * GameForm.MenuSubTime / 3 - 1);
			loop = 0;
			while (loop < T_Menu.Length) {
				// Every row gets the normal row image from source y 10; the highlighted row is
				// overdrawn afterwards with the source at y 30.
				g.DrawScaledImage(GameForm.imgMain, tx, ty + 20 * temp_width / 100 * loop, (Jp() ? 73 : 80) * GameForm.MenuSubTime / 3, 20 * temp_width / 100 * GameForm.MenuSubTime / 3, 0, 10, 73 * GameForm.MenuSubTime / 3, 20 * GameForm.MenuSubTime / 3);

				// Touch areas use the full row size, not the grow-in scale, and carry id 9 with
				// the value (1<<17)|row.
				surface.GameView.AddTouch(g, 9, tx, ty + 20 * temp_width / 100 * loop, Jp() ? 73 : 80, 20 * temp_width / 100, (1 << 17) | loop);
				loop += 1;
			}
			g.DrawScaledImage(GameForm.imgMain, tx, ty + 20 * temp_width / 100 * TStatusY, (Jp() ? 73 : 80) * GameForm.MenuSubTime / 3, 20 * temp_width / 100 * GameForm.MenuSubTime / 3, 0, 30, 73 * GameForm.MenuSubTime / 3, 20 * GameForm.MenuSubTime / 3);
			g.SetColor(23, 40, 91);
			loop = 0;
			while (loop < T_Menu.Length) {
				if (TStatusY == loop) {
					g.SetColor(242, 241, 239);
				} else {
					g.SetColor(60, 40, 10);
				}
				// The text baseline works out to ty + 26*row + 8; the selected row uses the light
				// color.
				g.DrawString(LF("11,-3,+1"), T_Menu[loop], tx + 10, ty + 1 + 20 * temp_width / 100 * loop + 12 + 4 - 12 + 3);
				loop += 1;
			}
			// Filtering is restored before the cursor is drawn, so the cursor uses the caller's
			// setting.
			canvas_.SetLinearFilterEnable(be);
			// The cursor sits right of the selected row; KeyAnimeT/6%2 shifts it by one pixel
			// every six ticks so it bobs.
			g.DrawImage(GameForm.imgMain, tx - 52 + 120 - 73 + (Jp() ? 73 : 80) + GameForm.KeyAnimeT / 6 % 2 + 1, ty + 1 + TStatusY * (20 * temp_width / 100) + 4, 66, 0, 16, 10);
			g.SetOrigin(ox, oy);
		}

		/// <summary>
		/// Reports success after the base cleanup, ignoring the base result.
		/// </summary>
		public override bool Finish()
		{
			base.Finish();
			return true;
		}

		public override bool Resume()
		{
			if (bririlin.common.cfg.Config.PRINT) {
				Log.Info("レジュームされました", null);
			}
			return base.Resume();
		}

		/// <summary>
		/// Thread body: when ModeForm is 80 it loads and shows an interstitial in the
		/// language-specific unit, marks the showing in system save data and sets ModeForm back to
		/// 0. th_ is cleared on exit, even when an exception leaves the method.
		/// </summary>
		public void Run()
		{
			try {
				if (GameForm.ModeForm == 80) {
					interstitial_ = new InterstitialAd();
					interstitial_.SetAdUnitId(IsJapanese_LanguageCode() ? cfg.MyConfig.INTERSTITIAL_EXAM_UNIT_ID_JA : cfg.MyConfig.INTERSTITIAL_EXAM_UNIT_ID_EN);
					interstitial_.Load();
					if (interstitial_ != null) {
						try {
							interstitial_.Show();
							apdat_.sysSave_.ints[AppData.SYSSAVEI_INTERSTITIAL] = 1;
							apdat_.SaveSystem();
						} catch(Exception th) {
							if (bririlin.common.cfg.Config.PRINT) {
								Log.Info(th);
							}
							try {
								apdat_.ResourceReDownload();
							} catch(Exception e) {
								if (bririlin.common.cfg.Config.PRINT) {
									Log.Info(e);
								}
							}
						} finally {
							// The ad is disposed and cleared on every path through the inner try.
							if (interstitial_ != null) {
								interstitial_.Dispose();
							}
							interstitial_ = null;
						}
					}
					GameForm.ModeForm = 0;
				}
			} finally {
				th_ = null;
			}
		}

		/// <summary>
		/// Shows the ad only once loaded; interstitial_ must be non-null here, and Run clears it
		/// after use.
		/// </summary>
		public void DisplayInterstitial()
		{
			if (interstitial_.IsLoaded()) {
				interstitial_.Show();
			}
		}

		private bool _update(int frameCount)
		{
			return true;
		}

		/// <summary>
		/// One frame of this form: pending cm_ and cm2_ requests, the wait_ delay and shared ticks
		/// come first, then a branch on type_. Branches that change the form stack return the
		/// result of Push, Pop or the Remove calls; cm2_ ends the frame early.
		/// </summary>
		public override bool Update()
		{
			base.Update();

			if (cm_) {
				string url;

				url = CM_URL_APART_JA;
				Canvas.OpenBrowser(url);
				cm_ = false;
			}
			if (cm2_) {
				apdat_.cmIcon_.Send();
				apdat_.cmIcon_.Shuffle();
				cm2_ = false;
				return true;
			}

			if (bririlin.common.cfg.Config.DEBUG) {
				if (canvas_.CheckKeyState(32)) {
					TDialogSkip = 1;
				}
			}
			untilActiveHide_ = false;

			// wait_ redraws every form and holds off the rest: with wait_ = 3, two frames return
			// here and the third reaches 0 and carries on.
			if (this.wait_ > 0) {
				formMan_.DrawAllForms();
				wait_--;
				if (wait_ > 0) {
					return true;
				}
			}
			// The modulo keeps the counter from overflowing: at int.MaxValue - 1 the next value is
			// 0.
			loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
			apdat_.resCom_.seb[1].Frame();
			apdat_.resCom_.seb[2].Frame();
			if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU) {
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_RIGHT)) {
					select_ = (select_ + 1) % selectButtons_.Length;
				} else if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_LEFT)) {
					// Left and right wrap: with two buttons, left from 0 gives (0-1+2)%2 = 1.
					select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
				} else if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_FIRE)) {
					// Fire returns the highlighted index in result_; soft label 3 closes without
					// setting it.
					result_ = select_;
					if (type_ == TYPE_NO_MYMENU && result_ == 0) {
						Canvas.OpenBrowser(GameDefines.URL_SITE);
					}
					return Pop();
				} else if (apdat_.IsPushSoftLabel(3)) {
					return Pop();
				}
			} else if (type_ == TYPE_TEST) {
				// StatusY is the cursor in a six-row window (0 to 5) and FormY the window's offset
				// into ListMax rows; moving past a window edge scrolls, past a list end wraps.
				// With ListMax = 10 the largest FormY is 4.
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP)) {
					GameForm.StatusY--;
					if (GameForm.StatusY < 0) {
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0) {
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if (GameForm.FormY < 0) {
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN)) {
					GameForm.StatusY++;
					if (GameForm.StatusY > 5) {
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 5 - 1) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// FormX cycles 0 to 2 either way, and each change returns to page 0.
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_RIGHT)) {
					GameForm.FormX++;
					if (GameForm.FormX > 2) {
						GameForm.FormX = 0;
					}
					GameForm.FormPageNow = 0;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_LEFT)) {
					GameForm.FormX--;
					if (GameForm.FormX < 0) {
						GameForm.FormX = 2;
					}
					GameForm.FormPageNow = 0;
				}
			} else if (type_ == TYPE_TEST2) {
				// Two pages chosen by FormY: page 0 has rows 0 to 2, page 1 rows 0 to 3. Down from
				// page 0 row 2 enters page 1 row 0, up from page 1 row 0 returns to page 0 row 2;
				// the other ends clamp.
				if (GameForm.FormY == 0) {
					if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP)) {
						GameForm.StatusY--;
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN)) {
						GameForm.StatusY++;
						if (GameForm.StatusY > 2) {
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
					}
					// Rows 1 and 2 of page 0 step SetSeifukuIndex[0] and [1]; no bounds are
					// applied here.
					if (GameForm.StatusY == 1) {
						if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_RIGHT)) {
							GameForm.SetSeifukuIndex[0]++;
						}
						if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_LEFT)) {
							GameForm.SetSeifukuIndex[0]--;
						}
					}
					if (GameForm.StatusY == 2) {
						if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_RIGHT)) {
							GameForm.SetSeifukuIndex[1]++;
						}
						if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_LEFT)) {
							GameForm.SetSeifukuIndex[1]--;
						}
					}
				} else if (GameForm.FormY == 1) {
					if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP)) {
						GameForm.StatusY--;
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 2;
							GameForm.FormY--;
						}
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN)) {
						GameForm.StatusY++;
						if (GameForm.StatusY > 3) {
							GameForm.StatusY = 3;
						}
					}
				}

				// Back or fire pops, but the result is not returned and the soft labels below are
				// still set this frame.
				if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_BACK_PAGE)) {
					Pop();
				}

				if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_FIRE)) {
					Pop();
				}
				SetSoftLabel(LT("ｿﾌﾄ1"), LT("ｿﾌﾄ2"), null, null);
				canvas_.UpdateSoftLabel();
			} else if (type_ == TYPE_MAIN_MENU) {
				int rcode;
				// A dialog's answer arrives on a later frame; -1 closes every menu form.
				if (this.dialog_ != null) {
					rcode = this.dialog_.result_;
					this.dialog_ = null;
					if (rcode == -1) {
						return apdat_.RemoveAllMenuForms();
					}
				}
				int[] result = FrameMenu();
				if (result != null) {
					int type = result[0];
					int index = result[1];
					// Only type 0 opens the system menu, placed right of this menu and 19 pixels
					// lower per selected row; every other type, 6 included, ends up closing all
					// menu forms.
					if (type == 6) {
						// 何もしない
					} else if (type == 0) {
						return Push(new SubForm(TYPE_SYSTEM_MENU, x_ + 64, y_ + 19 * select_ + 1));
					}
					return apdat_.RemoveAllMenuForms();
				} else if (apdat_.IsPushSoftLabel(7)) {
					return Push(new SubForm(TYPE_SAVE));
				}
			} else if (type_ == TYPE_SYSTEM_MENU) {
				if (dialog_ != null) {
					// Result 0 is the first button: for dialog 99 it opens the site and stays, for
					// any other dialog it removes every form.
					if (dialog_.result_ == 0) {
						if (dialog_.dialogId_ == 99) {
							dialog_ = null;
							Canvas.OpenBrowser(GameDefines.URL_SITE);
						} else {
							return formMan_.RemoveAllForms();
						}
					}
					this.dialog_ = null;
				}

				int[] result = FrameMenu();
				if (result != null) {
					int type = result[0];
					int index = result[1];
					// Types 1 to 3 push their form and still fall through to RemoveAllMenuForms,
					// whose result is returned.
					if (type == 1) {
						Push(new SubForm(TYPE_SAVE));
					} else if (type == 2) {
						Push(new SubForm(TYPE_CONFIG));
					} else if (type == 3) {
						Push(new SubForm(TYPE_MANUAL));
					} else if (type == 5) {
						// When the SDK must handle quitting, its quit call runs and Update returns
						// false with no confirmation.
						if (GameDefines.B_NeedCallSDKQuit) {
							TalkingDataGA.DoSDKCallQuit();
							return false;
						}
						dialog_ = MakeDialog(LT("ゲームを終了します"), BUTTONSTR_HAI_IIE, 1);
						return Push(dialog_);
					}
					return apdat_.RemoveAllMenuForms();
				} else if (apdat_.IsPushSoftLabel(11)) {
					// The id 99 lets the answer be told apart above; when APPLI_TYPE is 0 an extra
					// line goes into the text.
					dialog_ = MakeDialog(LT("<0>カイロパークへ接続します", (bririlin.common.cfg.Config.APPLI_TYPE == 0) ? LT("ゲームを終了して\n") : string.Empty), BUTTONSTR_HAI_IIE);
					dialog_.dialogId_ = 99;
					return Push(dialog_);
				}
			} else if (type_ == TYPE_SAVE_MENU) {
				// Redraws all forms every frame before input, and returns true unless it pops or
				// pushes.
				formMan_.DrawAllForms();
				if (dialog_ != null) {
					// A yes pops with result_ still 1 or 2, set before the dialog was pushed; any
					// other answer only clears the dialog.
					if (dialog_.result_ == 0) {
						return Pop();
					}
					dialog_ = null;
				}

				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP)) {
					GameForm.StatusY--;
					if (GameForm.StatusY < 0) {
						GameForm.StatusY = 2;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN)) {
					GameForm.StatusY++;
					if (GameForm.StatusY > 2) {
						GameForm.StatusY = 0;
					}
				}
				// Back leaves with -1; fire on row 0 leaves with 0 at once, while rows 1 and 2
				// first ask for confirmation.
				if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_BACK_PAGE)) {
					result_ = -1;
					return Pop();
				} else if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_FIRE)) {
					if (GameForm.StatusY == 0) {
						result_ = 0;
						return Pop();
					} else
						if (GameForm.StatusY == 1) {
							result_ = 1;
							dialog_ = MakeDialog(LT("今のセーブデータに\n上書きされます"), LT(BUTTONSTR_HAI_IIE), 1);
							return Push(dialog_);
						} else
							if (GameForm.StatusY == 2) {
								result_ = 2;
								dialog_ = MakeDialog(LT("今のセーブデータは\n消えてしまいます"), LT(BUTTONSTR_HAI_IIE), 1);
								return Push(dialog_);
							}
				}
				return true;
			} else if (!(type_ == TYPE_TALK || type_ == TYPE_CONFIG || type_ == TYPE_MANUAL)) {
				// Talk, config and manual forms skip this block and get only the shared steps
				// above.
				if (type_ == TYPE_SAVE) {
					// The save runs one frame after the form opens (state 0 to 1); state 2 shows
					// the outcome in text_ until soft label 3 or fire closes the form.
					if (saveState_ == 0) {
						saveState_ = 1;
					} else if (saveState_ == 1) {
						try {
							apdat_.SaveGame();
							text_ = LT("ゲームセーブ完了");
						} catch(Exception e) {
							if (bririlin.common.cfg.Config.PRINT) {
								Log.Info(e);
							}
							text_ = LT("セーブに失敗しました");
						}
						saveState_ = 2;
					} else if (saveState_ == 2 && apdat_.IsPushSoftLabel(3, Canvas.KEY_BIT_FIRE)) {
						return Pop();
					}
				} else if (type_ == TYPE_DEFAULT) {
					// On MainMode 5 the title tune starts only when sound[1] is not in state 2;
					// otherwise the game BGM is requested every frame except in the telop mode.
					if (GameForm.MainMode == 5) {
						if (apdat_.resSound_.sound[1].GetState() != 2) {
							apdat_.PlayBgm(GameForm.BGM_9_TITLE);	// タイトル
						}
					} else if (GameForm.ModeForm != GameForm.MOD_33_CS_PLAYTELOP) {
						apdat_.PlayBgm(GameForm.SoundBGM);
					}
					// Counts held arrow keys; with more than one held outside battle mode, the key
					// buffer is cleared.
					int fre = 0;
					// 実機で矢印キー効かない問題
					if (canvas_.CheckKeyState(Canvas.KEY_BIT_UP)) {
						fre++;
					}
					if (canvas_.CheckKeyState(Canvas.KEY_BIT_DOWN)) {
						fre++;
					}
					if (canvas_.CheckKeyState(Canvas.KEY_BIT_LEFT)) {
						fre++;
					}
					if (canvas_.CheckKeyState(Canvas.KEY_BIT_RIGHT)) {
						fre++;
					}
					if (fre > 1 && GameForm.ModeForm != GameForm.MOD_16_BATTLE) {
						canvas_.ClearKeyBuffer();
					}
					// Update1 and Update2 are the two halves of one update: a mode that Update1
					// opened waits for the next frame rather than taking the same key press.
					int modeBefore = GameForm.ModeForm;
					Update1();
					if (GameForm.ModeForm == modeBefore) {
						Update2();
					}
					GameForm.SoftKeyChange();
					SetSoftLabel(GameForm.SoftLabelTemp1, GameForm.SoftLabelTemp2, null, null);
					canvas_.UpdateSoftLabel();
					// In DEBUG builds key 16 runs MainProcess 20 times this frame, or 400 with key
					// 32 as well, and resets ModeFormZenkai to -1.
					int zenkaiFrame = 1;
					if (bririlin.common.cfg.Config.DEBUG && canvas_.CheckKeyState(16)) {
						GameForm.ModeFormZenkai = -1;
						zenkaiFrame = 20;
						if (canvas_.CheckKeyState(32)) {
							zenkaiFrame = 400;
						}
					}
					for (int loop = 0; loop < zenkaiFrame; ++loop) {
						MainProcess();
					}
					//描画の処理が多いので時々だけ描画
					if (ZenkaiForm != GameForm.ModeForm) {
						// Redraws only on a frame where ModeForm differs from the last one seen.
						formMan_.DrawAllForms();
						ZenkaiForm = GameForm.ModeForm;
					}
					// Back at the default mode with no sub-menu, the soft labels are blanked and
					// this form pops, though Update still returns true.
					if (GameForm.ModeForm == GameForm.MOD_0_DEFAULT
					    && GameForm.ModeMenu == GameForm.SMOD_0_NONE) {
						GameForm.SoftLabelTemp1 = " ";
						GameForm.SoftLabelTemp2 = " ";
						Pop();
					}
				} else if (type_ == TYPE_WAIT) {
					// value1_ counts frames: starting at 3, the form pops on the third frame.
					value1_--;
					if (value1_ <= 0) {
						return Pop();
					}
				}
			}
			return true;
		}
	}
}
