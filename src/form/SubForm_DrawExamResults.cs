/*
 * Draws the frame for whichever of four sub-forms ModeForm selects: a seven-page exam result view,
 * a three-page income and expense table, an event dialogue with paged text and an optional yes/no
 * choice, and an applicant-change view. StatusX picks the page inside a form and FormY the first
 * visible row of the student list. Exam totals, ranks and sort order are rebuilt from the resident
 * score tables on every call. Event text timing lives in EventTextTime, which this method advances
 * once per frame.
 */
using java.lang;
using java.util;
using bririlin.unity.ui;
using bririlin.unity.surface;
using main;
using surface;
using static form.GameForm;

namespace form
{
	/// <summary>
	/// フォーム(GameFormよりちょい後ろ。DrawFormの最後でしか描画しない)
	/// </summary>
	public partial class SubForm : MyFormBase, JRunnable
	{




		//----------------------------------------------------------------------------


		// スクロール値

		// 選択値

		private void _draw2(Graphics g)
		{
			// The font is only used by the event dialogue, where line widths set a shared left
			// edge.
			var font = g.GetFont (null);
			if (ModeForm == 22) {
				DrawWindow (g, 220, 170, 11, LT("試験結果") + " " + (StatusX + 1) + "/7");

				// Left and right arrow touch areas for paging; KeyAnimeT/4%3 moves them by 0 to 2
				// pixels as an animation.
				GameView.AddTouch (g, 1, 30 - KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb [0], 3, 16);
				GameView.AddTouch (g, 1, 206 + KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb [0], 1, 18);
				DrawBox (g, 17, 85, 219, 195);
				// Row 0 of each wariTotal entry is the five-subject total and rows 1 to 5 are
				// single subjects, so a 90,80,70,60,50 student gets {350,90,80,70,60,50}.
				// studentWariTotal sums the same columns over all listed students. List is
				// refilled from zero each frame with only enabled students of kind 0.
				int[] juni = new int[HumanMax];
				int[][] wariTotal = JTool.MakeArray<int[][]> (HumanMax, 6);
				int[] studentWariTotal = new int[6];
				ListMax = 0;
				for (var i = 0; i < HumanMax; i++) {
					if(HumanEnabled [i] > 0 && HumanSyurui [i] == 0) {
						for(var j = 0; j < 5; j++){
							wariTotal[i][0] += ZyuminTestTen[HumanZyumin[i]][j];
							wariTotal[i][j+1] += ZyuminTestTen[HumanZyumin[i]][j];
							studentWariTotal[0] += ZyuminTestTen[HumanZyumin[i]][j];
							studentWariTotal[j+1] += ZyuminTestTen[HumanZyumin[i]][j];
						}
						List[ListMax++] =  i;
					}
				}
				if (StatusX == 0) {
					// 科目一覧
					GameView.AddTouch(g, 12, 219, 86, 3, 107, 1<<20, TouchOption.Create(1, 1, 0));
					g.SetColor (60, 100, 200);
					g.DrawString (LT("← →で詳細　決定で閉じる"), 120, 198, Graphics.HCENTER);
					g.SetColor (60, 100, 200);
					g.DrawString (LT("試験の結果"), 38, 70);
					g.DrawString (LT("前回比"), 202, 70, Graphics.HRIGHT);
					for (var i = 0; i < 5; i++) {
						g.SetColor (60, 100, 200);
						g.DrawString (LT(KamokuName [i]), 38, 111 + 18 * i - 12);
						g.SetColor (30, 30, 30);
						// Column 0 is the latest score and column 1 the previous one; a latest
						// score of 0 is shown as "--".
						var score = SchoolKamokuTest[i][0];
						if (score == 0) {
							g.DrawString (LT("--点"), 104, 111 + 18 * i - 12, Graphics.HRIGHT);
						} else {
							g.DrawString (LT("<0>点", score), 104, 111 + 18 * i - 12, Graphics.HRIGHT);
						}
						// Grey bar track 51 pixels wide plus a 1 pixel end cap. The fill width is
						// score*52/101, so 100 points gives 51 pixels and 50 points gives 25.
						g.DrawImage (imgMain, 110, 111 + 18 * i - 9, 131, 107, 51, 8);
						g.DrawImage (imgMain, 161, 111 + 18 * i - 9, 131, 107, 1, 8);
						g.DrawImage (imgMain, 110, 111 + 18 * i - 9, 131, 115, score * 52 / 101, 7);
						// The change from last time is shown only when both scores are non-zero:
						// blue with "+" for a gain, red for a loss, dark for no change.
						if (SchoolKamokuTest[i][1] > 0 && SchoolKamokuTest[i][0] > 0) {
							var mark = SchoolKamokuTest[i][0] - SchoolKamokuTest[i][1];
							if(mark > 0){
								g.SetColor (30, 30, 255);
								g.DrawString ("+" + LT("<0>点", mark), 202, 111 + 18 * i - 12, Graphics.HRIGHT);
							}else if(mark < 0){
								g.SetColor (255, 30, 30);
								g.DrawString (LT("<0>点", mark), 202, 111 + 18 * i - 12, Graphics.HRIGHT);
							}else{
								g.SetColor (30, 30, 30);
								g.DrawString (LT("<0>点", mark), 202, 111 + 18 * i - 12, Graphics.HRIGHT);
							}
						} else {
							g.SetColor (30, 30, 30);
							g.DrawString (LT("--点"), 202, 111 + 18 * i - 12, Graphics.HRIGHT);
						}
					}
				}
				else if(StatusX>=1 && StatusX < 7) {
					// Keeps select_ and scrollValue_ in step with the scroll position FormY and
					// cursor row StatusY, and rebuilds them when either one changed.
					if (StatusY != (select_ - scrollValue_) || FormY != scrollValue_) {
						scrollValue_ = FormY;
						select_ = StatusY + scrollValue_;
					}
					// 生徒リスト
					GameView.AddTouch(g, 12, 219, 86, 3, 107, 1<<18, TouchOption.Create(ListMax,6,1<<17));

					// 要素の入れ替えを何回か繰り返します
					for (var i = 0; i < ListMax; i++) {
						// Insertion sort of List in descending order on column StatusX-1. The
						// strict ">" stops at equal values, so tied students keep their ascending
						// index order.
						for (var j = i; j > 0; j--) {
							if (wariTotal [List [j]] [StatusX - 1] > wariTotal [List [j - 1]] [StatusX - 1]) {
								var w = List [j - 1];
								List [j - 1] = List [j];
								List [j] = w;
							} else {
								break;
							}
						}
					}

					// Standard competition ranking: a tie copies the rank above it, and the next
					// score takes its position index. Totals 400,400,350 give juni 0,0,2, shown as
					// 1位,1位,3位. juni[0] stays 0 from array creation.
					for (int i = 1; i < ListMax; i++) {
						if (wariTotal [List [i]] [StatusX - 1] == wariTotal [List [i - 1]] [StatusX - 1]) {
							juni [i] = juni [i - 1];
						} else {
							juni [i] = i;
						}
					}

					// 項目
					g.SetColor (60, 100, 200);
					g.DrawString (LT ("生徒平均"), 176, 198, Graphics.HRIGHT);
					// Page 1 shows the 500-point total. Later pages show one subject, and that
					// subject is KamokuName[StatusX-2] because column 0 holds the total.
					if(StatusX - 1 == 0){
						g.DrawString (LT ("総合成績 500点満点"), 120, 70, Graphics.HCENTER);
						g.SetColor (30, 30, 30);
						// The student average is integer-divided, so 1001 points over 3 students
						// shows 333.
						g.DrawString (LT("<0>点", studentWariTotal [0] / ListMax), 212, 198, Graphics.HRIGHT);
					} else {
						g.DrawString (LT("<0> 100点満点", LT(KamokuName [StatusX - 1 - 1])), 120, 70, Graphics.HCENTER);
						g.SetColor (30, 30, 30);
						g.DrawString (LT("<0>点", studentWariTotal [StatusX - 1] / ListMax), 212, 198, Graphics.HRIGHT);
					}
					for (var i = 0; i < 6; i++) {
						if ((FormY + i) < ListMax){
							// 順位
							g.SetColor(60, 100, 200);
							g.DrawString (LT("<0>位", juni [FormY + i] + 1), 28, 106 + 16 * i - 12);
							// Previous rank 0 means there is no earlier result. Otherwise a larger
							// old number means the student moved up, a smaller one means they
							// fell, and equal means no change; each case draws its own icon.
							if (ZyuminZenkaiZyuni [HumanZyumin[List[FormY+i]]] [StatusX - 1] == 0) {
								g.DrawImage (imgMain, 55, 106 + 16 * i - 12 + 1, 73, 167, 11, 12);
							} else if (ZyuminZenkaiZyuni [HumanZyumin[List[FormY+i]]] [StatusX - 1] > (juni [FormY + i] + 1)) {
								g.DrawImage (imgMain, 55, 106 + 16 * i - 12 + 2, 59, 213, 10, 10);
							} else if (ZyuminZenkaiZyuni [HumanZyumin[List[FormY+i]]] [StatusX - 1] < (juni [FormY + i] + 1)) {
								g.DrawImage (imgMain, 55, 106 + 16 * i - 12 + 2, 69, 213, 10, 10);
							} else {
								g.DrawImage (imgMain, 55, 106 + 16 * i - 12 + 2, 79, 213, 10, 10);
							}
							// 生徒顔
							g.SetClip (69, 94 + 16 * i - 13 + 12 - 4, 16, 18);
							DrawHuman (g, 69, 94 + 16 * i - 13 + 12 - 4, HumanFace [List[FormY + i]], HumanBody(List[FormY + i]), 3);
							g.ClearClip ();
							// 生徒名
							g.SetColor (30, 30, 30);
							g.DrawString (ZyuminName [HumanZyumin[List[FormY+i]]], 89, 106 + 16 * i - 12);
							// The class badge is picked from a vertical strip of 11-pixel cells,
							// indexed by HumanClass/10.
							g.DrawImage (imgMain , 156, 106 + 16 * i - 12 + 1, 43, 157 + 11 * (HumanClass [List[FormY + i]] / 10), 18, 11);
							g.DrawString (LT("<0>点", wariTotal [List[FormY + i]] [StatusX - 1]), 212, 106 + 16 * i - 12, Graphics.HRIGHT);
						}
					}
				}
			}

			if (ModeForm == 23)
			{
				// The last index of SyusiList is 2-StatusX, so the weekly page reads slot 2, the
				// monthly page slot 1 and the yearly page slot 0.
				if (StatusX == 0) {
					DrawWindow (g, 218, 180, 11, " " + LT ("運営予算(週間)") + " " + (StatusX + 1) + "/3");
				} else if (StatusX == 1) {
					DrawWindow (g, 218, 180, 11, " " + LT ("運営予算(月間)") + " " + (StatusX + 1) + "/3");
				} else if (StatusX == 2) {
					DrawWindow (g, 218, 180, 11, " " + LT ("運営予算(年間)") + " " + (StatusX + 1) + "/3");
				}
				g.DrawImage (imgMain, (30 - KeyAnimeT / 4 % 3), 45, 20, 0, 4, 8);
				g.DrawImage (imgMain, (206 + KeyAnimeT / 4 % 3), 45, 16, 0, 4, 8);
				GameView.AddTouch (g, 1, 30 - KeyAnimeT / 4 % 3, 48, apdat_.resCom_.seb [0], 3, 16);
				GameView.AddTouch (g, 1, 206 + KeyAnimeT / 4 % 3, 48, apdat_.resCom_.seb [0], 1, 18);
				DrawBox (g, 18, 79, 222, 201);
				g.SetColor (60, 100, 200);
				g.DrawString (LT ("収入"), 112, 64);
				g.DrawString (LT ("支出"), 175, 64);
				g.DrawString (LT ("合計"), 52, 203);
				for (var i = 0; i < 7; i++) {
					g.SetColor (248, 234, 218);
					g.FillRect (26, 90 + 15 * i + 11, 185, 1);
					g.SetColor (30, 30, 230);
					// Amounts are integer-divided into units of 10,000 yen, so 1,234,567 shows as
					// 123万.
					g.DrawString (YEN ("万", (SyusiList [i] [0] [2 - StatusX] / 10000)), 148, 101 + 15 * i - 12, Graphics.HRIGHT);
					g.SetColor (230, 30, 30);
					g.DrawString (YEN ("万", (SyusiList [i] [1] [2 - StatusX] / 10000)), 211, 101 + 15 * i - 12, Graphics.HRIGHT);
				}
				g.SetColor (60, 100, 200);
				g.DrawString (LT ("学費"), 28, 89);
				g.DrawString (LT ("飼育"), 28, 104);
				g.DrawString (LT ("報奨金"), 28, 119);
				g.DrawString (LT ("建築費"), 28, 134);
				g.DrawString (LT ("維持費"), 28, 149);
				g.DrawString (LT ("人件費"), 28, 164);
				g.DrawString (LT ("その他"), 28, 179);
				var total = 0;
				// The totals add raw yen before dividing, so they can exceed the sum of the shown
				// rows. Two rows of 15,000 each show 1万 apiece but a total of 3万.
				for (var i = 0; i < SyusiList.Length; i++) {
					total += SyusiList [i] [0] [2 - StatusX];
				}
				g.SetColor (30, 30, 230);
				g.DrawString (YEN ("万", (total / 10000)), 148, 203, Graphics.HRIGHT);
				total = 0;
				for (var i = 0; i < SyusiList.Length; i++) {
					total += SyusiList [i] [1] [2 - StatusX];
				}
				g.SetColor (230, 30, 30);
				g.DrawString (YEN ("万", (total / 10000)), 211, 203, Graphics.HRIGHT);
			}

			if (ModeForm == 25) {
				string caption = EventCaption;
				// An empty event caption falls back to a generic title.
				if (caption.Equals (string.Empty)) {
					caption = LT ("イベント");
				}
				DrawWindow (g, 214, 176, 11, caption);
				DrawBox (g, 20, 66, 220, 212);
				DrawEvent (g, 30, 72, EventGraphic);
				if (EventObjecMode == 1) {
					DrawHuman (g, 146, 105, HumanFace [HumanIndex], HumanBody (HumanIndex), 6);
					g.SetClip (112, 104, 16, 20);
					DrawHuman (g, 112, 104, 3, 2, 3);
				}
				// With at most two text pages and a pending yes/no choice, the timer jumps ahead
				// by 50 this frame, enough to skip the text reveal.
				if ((KaiwaMax - 1) / 3 <= 1 && EventYesNo >= 0) {
					EventTextTime = EventTextTime + 49;
				}
				EventTextTime++;
				// Clip height for the text area grows 2 pixels per frame and snaps to 60 once it
				// reaches 55, so the lines are uncovered from the top over about 28 frames.
				var tekeCheck1 = EventTextTime * 2;
				if (tekeCheck1 >= 55) {
					tekeCheck1 = 60;
				}
				if (EventGraphMode == 1) {
					DrawHuman (g, 112, 100, HumanFace [HumanIndex], HumanBody (HumanIndex), 6);
					DrawFuki (g, 120, 80, EventFuki, false);
					// 素案：「○○」に出演
					g.SetColor (60, 100, 200);
					g.DrawString (LT ("<0>に出演", OfferName [OfferIndex]), 120, 160, Graphics.HCENTER);
					// 報酬
					g.SetColor (60, 100, 200);
					g.DrawString (LT ("報酬"), 32, 176);
					// 期間
					g.DrawString (LT ("期間"), 146, 176);
					g.SetColor (30, 30, 30);
					g.DrawString (YEN (OfferHousyu[OfferIndex]), 128, 176, Graphics.HRIGHT);
					g.DrawString (LT("<0>週間", OfferYasumi[OfferIndex]), 208, 176, Graphics.HRIGHT);
				}
				g.SetClip (20, 158, 200, tekeCheck1);
				var tekeCheck2 = 0;
				// Vertical offset that centres short pages. It is 16 pixels when only the first
				// line of a page has text and 8 when the third line is empty. There is no offset
				// on the final page of a yes/no event.
				if (KaiwaPage >= (KaiwaMax - 1) / 3 && EventYesNo >= 0) {
				} else if (KaiwaLine [KaiwaPage * 3 + 1] == string.Empty && KaiwaLine [KaiwaPage * 3 + 2] == string.Empty) {
					tekeCheck2 = 16;
				} else if (KaiwaLine [KaiwaPage * 3 + 2] == string.Empty) {
					tekeCheck2 = 8;
				}

				// In mode 0 all three lines share one left edge, set so the widest line is centred
				// on x=120; otherwise each line is centred on its own. Each line is drawn twice,
				// first as a light copy one pixel lower and then in the main colour.
				if (EventStringCenter == 0) {
					var tekeCheck3 = 0;
					for (var i = 0; i < 3; i++) {
						if (tekeCheck3 < font.StringWidth(KaiwaLine [KaiwaPage * 3 + i])) {
							tekeCheck3 = font.StringWidth(KaiwaLine [KaiwaPage * 3 + i]);
						}
					}
					for (var i = 0; i < 3; i++) {
						g.SetColor (220, 240, 255);
						g.DrawString (KaiwaLine [KaiwaPage * 3 + i], (120 - tekeCheck3 / 2), 108 + 16 * (4 + i) + tekeCheck2 + 1 - 12);
						g.SetColor (30, 70, 170);
						g.DrawString (KaiwaLine [KaiwaPage * 3 + i], (120 - tekeCheck3 / 2), 108 + 16 * (4 + i) + tekeCheck2 - 12);
					}
				} else {
					for (var i = 0; i < 3; i++) {
						g.SetColor (220, 240, 255);
						g.DrawString (KaiwaLine [KaiwaPage * 3 + i], 120, 108 + 16 * (4 + i) + tekeCheck2 + 1 - 12, Graphics.HCENTER);
						g.SetColor (30, 70, 170);
						g.DrawString (KaiwaLine [KaiwaPage * 3 + i], 120, 108 + 16 * (4 + i) + tekeCheck2 - 12, Graphics.HCENTER);
					}
				}
				if (KaiwaPage >= (KaiwaMax - 1) / 3 && EventYesNo >= 0) {
					g.SetColor (159, 189, 255);
					// The highlight box is at x=70 for choice 0 and x=130 for choice 1. These
					// match the two touch areas, and the cursor beside it bobs every 6 ticks.
					g.FillRect ((70 + 60*EventYesNo), 191, 40, 14);
					GameView.AddTouch(g, 3, 70, 191, 40, 14, 917504);
					GameView.AddTouch(g, 3, 130, 191, 40, 14, 917505);
					g.DrawImage (imgMain, (108 + 60*EventYesNo - 1 + KeyAnimeT/6%2), (194), 66, 0, 16, 10);
					g.SetColor (30, 30, 30);
					if(Jp()){
						g.DrawString (" はい  　 いいえ", (120), 192, Graphics.HCENTER);
					}else{
						// Outside Japanese the two labels are centred at 90 and 150, the midpoints
						// of the 40-pixel boxes.
						g.DrawString (LT("はい"), 90, 192, Graphics.HCENTER);
						g.DrawString (LT("いいえ"), 150, 192, Graphics.HCENTER);
					}
				} else {
					// The page-end marker appears once the text has had 17 frames and blinks on a
					// 12-tick cycle.
					if (EventTextTime >= 17 && KeyAnimeT/6%2==0) {
						g.DrawImage (imgMain, 208, 213, 60, 0, 6, 3);
					}
					GameView.AddTouch(2);
				}
				g.ClearClip ();
			}
			if (ModeForm == 26) {
				DrawWindow (g, 220, 170, 11, LT("入学希望者の変化"));
				// The applicant-change form does no drawing here beyond its window and DrawNinki.
				DrawNinki (g, 1);
				GameView.AddTouch(2);
			}
		}
	}
}
