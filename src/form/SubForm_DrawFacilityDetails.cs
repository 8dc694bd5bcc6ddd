/*
 * Draws the body of one submenu window chosen by GameForm.ModeForm: 47 shows details of the
 * selected facility, 48 shows the two-page clear-point breakdown, 49 shows the career-change list
 * for a student, and 50 shows the teacher point allocation screen. Nearly all data comes from
 * static GameForm arrays indexed by KentikuIndex, HumanIndex or ZyuminIndex, and each branch draws
 * a window and box, registers touch regions through GameView.AddTouch, then draws text and
 * sprites. ModeForm is not changed inside the method, so at most one branch runs per call. The
 * method writes back GameForm.FormUnload, GameForm.FormTime2 and this form's scrollValue_ and
 * select_ fields.
 */
using bririlin.unity.surface;
using bririlin.unity.ui;
using GameView = surface.GameView;
namespace form
{
public partial class SubForm : MyFormBase, java.lang.JRunnable {
		/// <summary>
		/// Clips set for sprite previews are reset before each branch ends, either with
		/// SetClip(0,0,216,216) or ClearClip, so later drawing in the same call is not confined to
		/// a preview box.
		/// </summary>
		private void _draw2_3(Graphics g)
		{
			int ii, jj;
			int dd;
			Font fo = g.GetFont(null);
			if(GameForm.ModeForm==47){
				// 校舎の詳細(サブメニュー)
				GameForm.DrawWindow(g, 220, 170, 11, LT("施設の詳細"));


				dd = 0;
				
				// 校舎の情報
				g.DrawString(LT("校内 <0>個",GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.KentikuIndex]]), 208, 70, 4);

				// Branch order matters: KentikuMode 5 and 6 are tested before the type check for
				// 11, so a record with mode 5 or 6 never reaches the staff summary even if its
				// type is 11.
				if(GameForm.KentikuMode[GameForm.KentikuIndex]==5){
					GameForm.DrawBox(g, 17,85,219,195);
					GameView.AddTouch(g, 12, 219, 86, 3, 108, 0x100000, TouchOption.Create(1,1,0));

					g.SetColor(60,100,200);
					g.DrawString(GameForm.KentikuName[GameForm.KentikuIndex], 32, 70);

					// KentikuGraph selects the picture source: a value of 0 or more indexes
					// imgBill, -12 uses the imgSeason sheet, -13 uses imgBill[13], and any other
					// negative value draws no picture.
					if(GameForm.KentikuGraph[GameForm.KentikuIndex]>=0){
						// The clip confines the building sprite and its overlays to the preview
						// area so large sprites do not spill over the text on the right.
						g.SetClip(24,93,80,64);
						{
							g.SetColor(225,230,255);
							// anime shifts the sprite 15 px right when KentikuKatati is 1 and 15
							// px left when it is 2; any other value leaves it at 0.
							int anime=0;
							if(GameForm.KentikuKatati[GameForm.KentikuIndex]==1){
								anime=15; //右にパタパタ
							}else if(GameForm.KentikuKatati[GameForm.KentikuIndex]==2){
								anime=-15; //左にパタパタ
							}
							
							// The sprite is centred on x 120 and its bottom sits on y 157; for
							// example HX 48, HY 40, ZX 0, ZY 0 and anime 0 give x 96 and y 117, so
							// the bottom edge lands at 157.
							g.DrawImage(
								GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
								120-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime,
								157-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex],
								0,0,
								GameForm.KentikuHX[GameForm.KentikuIndex],
								GameForm.KentikuHY[GameForm.KentikuIndex]);
							
							// Every KenPlus entry whose KenPlusPoint equals this facility's type
							// draws an extra slice of the same sheet, taken from (CX,CY) with size
							// (WX,WY) and offset by (KenPlusX,KenPlusY) from the base sprite;
							// drawing after the base puts these parts on top.
							for(ii=0;ii<GameForm.KenPlusMax;ii++){
								if(GameForm.KenPlusPoint[ii]==GameForm.KentikuPoint[GameForm.KentikuIndex]){
									g.DrawImage(
										GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
										120-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime + GameForm.KenPlusX[ii],
										157-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex] + GameForm.KenPlusY[ii],
										GameForm.KenPlusCX[ii],
										GameForm.KenPlusCY[ii],
										GameForm.KenPlusWX[ii],
										GameForm.KenPlusWY[ii]);
								}
							}
						}
						// The clip is reset to the full 216x216 area here.
						g.SetClip(0,0,216,216);
					}else if(GameForm.KentikuGraph[GameForm.KentikuIndex]==-12){
						//四季に合わせて変化する施設
						g.DrawImage(GameForm.imgSeason,
							120-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex],
							144-GameForm.KentikuHY[GameForm.KentikuIndex],
							GameForm.KentikuShort[GameForm.KentikuIndex][0],
							GameForm.KentikuShort[GameForm.KentikuIndex][1],
							GameForm.KentikuHX[GameForm.KentikuIndex],
							GameForm.KentikuHY[GameForm.KentikuIndex]);
					}else if(GameForm.KentikuGraph[GameForm.KentikuIndex]==-13){
						//四季に合わせて変化する施設
						g.DrawImage(GameForm.imgBill[13],
							120-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex],
							144-GameForm.KentikuHY[GameForm.KentikuIndex],
							GameForm.KentikuShort[GameForm.KentikuIndex][0],
							GameForm.KentikuShort[GameForm.KentikuIndex][1],
							GameForm.KentikuHX[GameForm.KentikuIndex],
							GameForm.KentikuHY[GameForm.KentikuIndex]);
					}


					g.SetColor(30,30,30);
					g.DrawString(LT("近くを通る人にリラックス"), 120, 158, 2);
					g.DrawString(LT("効果をもたらす可能性がある"), 120, 174, 2);
				}else if(GameForm.KentikuMode[GameForm.KentikuIndex]==6){
					// This branch indexes imgBill with KentikuGraph without the sign check used
					// elsewhere, so a mode-6 record needs a graph index of 0 or more, and it draws
					// without a clip.
					GameForm.DrawBox(g, 17,85,219,195);
					GameView.AddTouch(g, 12, 219, 86, 3, 108, 0x100000, TouchOption.Create(1,1,0));

					g.SetColor(60,100,200);
					g.DrawString(LT("校門"), 120, 70, 2);

					{
						g.SetColor(225,230,255);
						int anime=0;
						if(GameForm.KentikuKatati[GameForm.KentikuIndex]==1){
							anime=15; //右にパタパタ
						}else if(GameForm.KentikuKatati[GameForm.KentikuIndex]==2){
							anime=-15; //左にパタパタ
						}
						
						g.DrawImage(
							GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
							120-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime,
							157-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex],
							0,0,
							GameForm.KentikuHX[GameForm.KentikuIndex],
							GameForm.KentikuHY[GameForm.KentikuIndex]);
						
						for(ii=0;ii<GameForm.KenPlusMax;ii++){
							if(GameForm.KenPlusPoint[ii]==GameForm.KentikuPoint[GameForm.KentikuIndex]){
								g.DrawImage(
									GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
									120-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime + GameForm.KenPlusX[ii],
									157-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex] + GameForm.KenPlusY[ii],
									GameForm.KenPlusCX[ii],
									GameForm.KenPlusCY[ii],
									GameForm.KenPlusWX[ii],
									GameForm.KenPlusWY[ii]);
							}
						}
					}

					g.SetColor(30,30,30);
					g.DrawString(LT("人々が登下校に使います"), 120, 170, 2);

					g.SetColor(60,100,200);

				}else if(GameForm.KentikuPoint[GameForm.KentikuIndex]==11){
					GameForm.DrawBox(g, 17,85,219,195);
					GameView.AddTouch(g, 12, 219, 86, 3, 108, 0x100000, TouchOption.Create(1,1,0));

					g.SetColor(60,100,200);
					g.DrawString(GameForm.SchoolName+" "+GameForm.KentikuName[GameForm.KentikuIndex], 32, 70);

					{
						g.SetClip(24,93,80,94);
						g.SetColor(225,230,255);
						int anime=0;
						if(GameForm.KentikuKatati[GameForm.KentikuIndex]==1){
							anime=15; //右にパタパタ
						}else if(GameForm.KentikuKatati[GameForm.KentikuIndex]==2){
							anime=-15; //左にパタパタ
						}
						
						g.DrawImage(
							GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
							64-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime,
							187-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex],
							0,0,
							GameForm.KentikuHX[GameForm.KentikuIndex],
							GameForm.KentikuHY[GameForm.KentikuIndex]);
						
						for(ii=0;ii<GameForm.KenPlusMax;ii++){
							if(GameForm.KenPlusPoint[ii]==GameForm.KentikuPoint[GameForm.KentikuIndex]){
								g.DrawImage(
									GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
									64-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime + GameForm.KenPlusX[ii],
									187-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex] + GameForm.KenPlusY[ii],
									GameForm.KenPlusCX[ii],
									GameForm.KenPlusCY[ii],
									GameForm.KenPlusWX[ii],
									GameForm.KenPlusWY[ii]);
							}
						}
					}

					// ClearClip removes the preview clip before the staff text is drawn.
					g.ClearClip();
					g.SetColor(60,100,200);
					g.DrawString(LT("職員数"), 110, 94);
					g.DrawString(LT("給料合計"), 110, 115);
					if(dd==0){
						g.DrawString(LT("決定キーで教員一覧を表示"), 120, 198, 2);
					}
					g.SetColor(30,30,30);
					// The two values are passed to LT as one tab-joined string, matching the <0>
					// and <1> placeholders.
					g.DrawString(LT("<0> /<1>人",GameForm.SchoolHumanMax[1]+"\t"+GameForm.SchoolTeacherMax), 212, 94, 4);

					// jj adds ZyuminKyuyo for every enabled human with HumanSyurui 1; two such
					// people with salaries 20 and 25 give 45, which YEN then formats.
					jj=0;
					for(ii=0;ii<GameForm.HumanMax;ii++){
						if(GameForm.HumanEnabled[ii]>0 && GameForm.HumanSyurui[ii]==1){
							jj += GameForm.ZyuminKyuyo[GameForm.HumanZyumin[ii]];
						}
					}

					g.DrawString(YEN(jj), 212, 136, 4);

				}else{
					GameForm.DrawBox(g, 17,85,219,195);
					GameView.AddTouch(g, 12, 219, 86, 3, 108, 0x100000, TouchOption.Create(1,1,0));

					g.SetColor(60,100,200);
					// A KentikuSeichoMax first entry of 1 or more marks a facility that grows
					// produce; those titles omit the level, while the rest append "Lv." and
					// KentikuLevel.
					if(GameForm.KentikuSeichoMax[GameForm.KentikuIndex][0]>=1){
						g.DrawString(GameForm.KentikuName[GameForm.KentikuIndex], 32, 70);
					}else{
						g.DrawString(GameForm.KentikuName[GameForm.KentikuIndex]+" "+LT("Lv.")+GameForm.KentikuLevel[GameForm.KentikuIndex], 32, 70);
					}

					if(GameForm.KentikuGraph[GameForm.KentikuIndex]>=0){
					
						g.SetClip(25,95,79,62);
						{
							g.SetColor(225,230,255);
							int anime=0;
							if(GameForm.KentikuKatati[GameForm.KentikuIndex]==1){
								anime=15; //右にパタパタ
							}else if(GameForm.KentikuKatati[GameForm.KentikuIndex]==2){
								anime=-15; //左にパタパタ
							}

							g.DrawImage(
								GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
								64-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime,
								157-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex],
								0,0,
								GameForm.KentikuHX[GameForm.KentikuIndex],
								GameForm.KentikuHY[GameForm.KentikuIndex]);
							
							for(ii=0;ii<GameForm.KenPlusMax;ii++){
								if(GameForm.KenPlusPoint[ii]==GameForm.KentikuPoint[GameForm.KentikuIndex]){
									g.DrawImage(
										GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]],
										64-GameForm.KentikuHX[GameForm.KentikuIndex]/2 + GameForm.KentikuZX[GameForm.KentikuIndex]+anime + GameForm.KenPlusX[ii],
										157-GameForm.KentikuHY[GameForm.KentikuIndex] + GameForm.KentikuZY[GameForm.KentikuIndex] + GameForm.KenPlusY[ii],
										GameForm.KenPlusCX[ii],
										GameForm.KenPlusCY[ii],
										GameForm.KenPlusWX[ii],
										GameForm.KenPlusWY[ii]);
								}
							}
						}
						g.SetClip(0,0,216,216);
					}else if(GameForm.KentikuGraph[GameForm.KentikuIndex]==-12){
						//四季に合わせて変化する施設
						g.DrawImage(GameForm.imgSeason,
							30,
							144-GameForm.KentikuHY[GameForm.KentikuIndex],
							GameForm.KentikuShort[GameForm.KentikuIndex][0],
							GameForm.KentikuShort[GameForm.KentikuIndex][1],
							GameForm.KentikuHX[GameForm.KentikuIndex],
							GameForm.KentikuHY[GameForm.KentikuIndex]);
					}else if(GameForm.KentikuGraph[GameForm.KentikuIndex]==-13){
						//四季に合わせて変化する施設
						g.DrawImage(GameForm.imgBill[13],
							30,
							144-GameForm.KentikuHY[GameForm.KentikuIndex],
							GameForm.KentikuShort[GameForm.KentikuIndex][0],
							GameForm.KentikuShort[GameForm.KentikuIndex][1],
							GameForm.KentikuHX[GameForm.KentikuIndex],
							GameForm.KentikuHY[GameForm.KentikuIndex]);
					}


					// Growing facilities show only upkeep plus a hint chosen by type; types 35 to
					// 39 get two lines, type 10 one line, and any other type gets no hint.
					if(GameForm.KentikuSeichoMax[GameForm.KentikuIndex][0]>=1){

						g.SetColor(60,100,200);
						g.DrawString(LT("維持費"), 116, 98);
						g.SetColor(30,30,30);
						g.DrawString(YEN(GameForm.KentikuIzihi[GameForm.KentikuIndex]), 212, 98, 4);

						if(dd==0){
							g.SetColor(60,100,200);
							if(GameForm.KentikuPoint[GameForm.KentikuIndex]==10){
								g.DrawString(LT("周囲の環境によって何かが育つ"), 120, 198, 2);
							}else if(GameForm.KentikuPoint[GameForm.KentikuIndex]==35){
								g.DrawString(LT("成長すると 卵 が収穫されます"), 120, 174, 2);
								g.DrawString(LT("価格は環境によって変化します"), 120, 198, 2);
							}else if(GameForm.KentikuPoint[GameForm.KentikuIndex]==36){
								g.DrawString(LT("成長すると ぬいぐるみ を収穫"), 120, 174, 2);
								g.DrawString(LT("価格は環境によって変化します"), 120, 198, 2);
							}else if(GameForm.KentikuPoint[GameForm.KentikuIndex]==37){
								g.DrawString(LT("成長すると お肉 を収穫"), 120, 174, 2);
								g.DrawString(LT("価格は環境によって変化します"), 120, 198, 2);
							}else if(GameForm.KentikuPoint[GameForm.KentikuIndex]==38){
								g.DrawString(LT("成長すると ミルク を収穫"), 120, 174, 2);
								g.DrawString(LT("価格は環境によって変化します"), 120, 198, 2);
							}else if(GameForm.KentikuPoint[GameForm.KentikuIndex]==39){
								g.DrawString(LT("成長すると ｱﾋﾙ人形 を収穫"), 120, 174, 2);
								g.DrawString(LT("価格は環境によって変化します"), 120, 198, 2);
							}
						}

					}else{
						// Non-growing facilities show upkeep, an aura bar, research bonuses,
						// personality pips, a figure and level progress.
						g.SetColor(60,100,200);
						g.DrawString(LT("維持費"), 112, 112);
						g.SetColor(30,30,30);
						g.DrawString(YEN(GameForm.KentikuIzihi[GameForm.KentikuIndex]), 212, 112, 4);

						g.SetColor(60,100,200);
						g.DrawString(LT("ｵｰﾗ発生度"), 112, 130);
						g.SetColor(30,30,30);
						// CallBillFirePer(1, index) is evaluated here and again for the bar below,
						// so the text and the bar use separate calls.
						g.DrawString(GameForm.CallBillFirePer(1,GameForm.KentikuIndex)+"%", 208, 130, 4);
						// The empty track is 94 px wide from source row 115, and a 1 px cap is
						// drawn at x 206 to close its right end.
						g.DrawImage(GameForm.imgMain,112,147,0,115,94,5);
						g.DrawImage(GameForm.imgMain,206,147,0,115,1,5);
						g.SetColor(248,204,183);
						g.FillRect(108,159,1,30);
						// The fill width is per*94/50 with integer division, so 50 fills the whole
						// track, 25 gives 47 px and 13 gives 24 px; nothing is drawn for 0 or
						// less.
						if(GameForm.CallBillFirePer(1,GameForm.KentikuIndex)>0){
							g.DrawImage(GameForm.imgMain,112,147,0,120,
								GameForm.CallBillFirePer(1,GameForm.KentikuIndex)*94/50
								,5);
						}


						// Three icons from row 16 of imgDataIcon are spaced 21 px apart, and each
						// bonus number appears under its icon only when SubKentikuKenkyu is
						// non-zero.
						for(ii=0;ii<3;ii++){
							g.DrawImage(GameForm.imgDataIcon,44+21*ii,158,16*ii,16,16,16);
							if(GameForm.SubKentikuKenkyu(1,GameForm.KentikuIndex,ii)!=0){
								GameForm.DrawYen(g, 44+21*ii, 179, GameForm.SubKentikuKenkyu(1,GameForm.KentikuIndex,ii), 2,0);
							}
						}

						// Four icons from row 0 are spaced 19 px apart; CallSeikakuPower turns
						// each SubKentikuSeikaku value into a signed pip count drawn in a column
						// beside the icon.
						for(ii=0;ii<4;ii++){
							g.DrawImage(GameForm.imgDataIcon,114+19*ii,158,16*ii,0,16,16);
							int seikaku=GameForm.CallSeikakuPower(GameForm.SubKentikuSeikaku(1,GameForm.KentikuIndex,ii));
						
							// Positive counts stack pips from source y 66 and negative counts from
							// y 76, each pip 7 px higher than the last; the first pip is 9 px tall
							// and the rest 8, so -2 draws two y-76 pips at y 180 and 173.
							if(seikaku>=0){
								for(jj=0;jj<seikaku;jj++){
									if(jj>0){
										g.DrawImage(GameForm.imgMain, 114+19*ii+10, 180-jj*7, 223,66,8,8);
									}else{
										g.DrawImage(GameForm.imgMain, 114+19*ii+10, 180-jj*7, 223,66,8,9);
									}
								}
							}else{
								for(jj=0;jj<-seikaku;jj++){
									if(jj>0){
										g.DrawImage(GameForm.imgMain, 114+19*ii+10, 180-jj*7, 223,76,8,8);
									}else{
										g.DrawImage(GameForm.imgMain, 114+19*ii+10, 180-jj*7, 223,76,8,9);
									}
								}
							}
						}

						g.DrawImage(GameForm.imgYorokobi,25,161,155,62,14,28);

						GameForm.DrawHuman(g,195,160,0, GameForm.SeifukuKigae[0][0], 6);

						if(dd==0){
							// Level 5 is treated as the top level; below it the remaining users
							// are shown only when the first threshold is positive.
							if(GameForm.KentikuLevel[GameForm.KentikuIndex]>=5){
								g.SetColor(60,100,200);
								g.DrawString(LT("最高Lvに達しています"),120,198, 2);
							}else{
								g.SetColor(30,30,30);
								if(GameForm.KentikuLvUpRaikyaku[GameForm.KentikuIndex][0]>0){
									// The remaining count is the threshold at index level-1 minus
									// KentikuRaikyaku, so level 2 with threshold 300 and 120 users
									// shows 180; the level must be at least 1 for the index to be
									// valid.
									g.DrawString(LT("次のLvまで利用者 あと <0>人",GameForm.KentikuLvUpRaikyaku[GameForm.KentikuIndex][GameForm.KentikuLevel[GameForm.KentikuIndex]-1]-GameForm.KentikuRaikyaku[GameForm.KentikuIndex]), 120, 198, 2);
								}
							}
						}
					}
				}
			}
			if(GameForm.ModeForm==48){ //クリアポイント計算
				int ww;
				// 校舎の詳細(サブメニュー)
				GameForm.DrawWindow(g, 220, 170, 11, LT("ｸﾘｱﾎﾟｲﾝﾄの計算"));
				GameForm.DrawBox(g, 17,85,219,194);
				GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x100000, TouchOption.Create(1,1,0));

				ww=0;

				// The clip height grows 3 px per FormTime tick to reveal the rows top-down; at 20
				// ticks 60 px are visible, and from 45 ticks it stays at 135 and FormUnload is set
				// to 1.
				ww = GameForm.FormTime*3;
				if(ww>=135){
					ww=135;
					GameForm.FormUnload=1;
				}

				// FormX 0 selects the first page of the breakdown and any other value selects the
				// second.
				if(GameForm.FormX==0){

					g.SetColor(60,100,200);
					g.DrawString(LT("ﾎﾟｲﾝﾄ計算 その1"), 120, 70, 2);

					{
						g.SetClip(0,92,240,ww);
						g.SetColor(60,100,200);
						g.DrawString(LT("最終資金 <0>",YEN(GameForm.Shikin)),28,94);
						g.DrawString(LT("課題ﾚﾍﾞﾙ"),28,126);
						g.DrawString(LT("入学希望者"),28,142);
						g.DrawString(LT("発見施設"),28,158);
						g.DrawString(LT("発見職業"),28,174);
						g.DrawString(LT("小計"),28,198);

						g.SetColor(30,30,30);
						// The funds row shows only "=" because the final funds amount is already
						// printed in its label line above.
						g.DrawString("=",146, 110, 4);
						g.DrawString(LT("計 <0>",GameForm.ClearMax[1])+" =",146, 126, 4);
						g.DrawString(GameForm.ClearMax[2]+" =",146, 142, 4);
						g.DrawString(LT("<0>個",GameForm.ClearMax[3])+" =",146, 158, 4);
						g.DrawString(LT("<0>種",GameForm.ClearMax[4])+" =",146, 174, 4);

						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[0],true)+"P", 212, 110, 4);
						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[1],true)+"P", 212, 126, 4);
						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[2],true)+"P", 212, 142, 4);
						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[3],true)+"P", 212, 158, 4);
						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[4],true)+"P", 212, 174, 4);

						// The subtotal adds ClearPoint[0] to ClearPoint[4]; the second page shows
						// ClearPointTotal instead of summing here.
						g.DrawString(YEN(GameForm.ClearPoint[0]+GameForm.ClearPoint[1]+GameForm.ClearPoint[2]+GameForm.ClearPoint[3]+GameForm.ClearPoint[4])+"P",128, 198, 4);
						g.SetColor(159,189,255);
						// The highlighted "next" button is drawn and registered as a touch area
						// with the same rectangle, so the visible button and its hit box match.
						g.FillRect(166,197,46,14);
						GameView.AddTouch(g, 3, 166,197,46,14, 0x20000);

						// KeyAnimeT/6%2 moves the arrow 1 px back and forth, changing every 6
						// ticks.
						g.DrawImage(GameForm.imgMain,210+GameForm.KeyAnimeT/6%2,199,66,0,16,10);
						g.SetColor(30,30,30);
						g.DrawString(LT("次へ >>"),168,198);
						g.ClearClip();
					}
				}else{
					g.SetColor(60,100,200);
					g.DrawString(LT("ﾎﾟｲﾝﾄ計算 その2"), 120, 70, 2);

					{
						g.SetClip(0,92,240,ww);
						g.SetColor(60,100,200);
						g.DrawString(LT("年収 500万以上の卒業生"),28,94);
						g.DrawString(LT("年収1000万以上の卒業生"),28,126);
						g.DrawString(LT("最終平均学力"),28,158);
						g.DrawString(LT("人気ｽﾎﾟｯﾄ"),28,174);
						g.DrawString(LT("合計"),28,198);

						g.SetColor(30,30,30);
						// On this page each pair of rows shares a value: the 5M and 10M earner
						// labels sit at y 94 and 126, while their counts and points sit one line
						// lower at 110 and 142.
						g.DrawString(LT("<0>人",GameForm.ClearMax[5])+" =",146, 110, 4);
						g.DrawString(LT("<0>人",GameForm.ClearMax[6])+" =",146, 142, 4);
						g.DrawString(LT("<0>点",GameForm.ClearMax[7])+" =",146, 158, 4);
						g.DrawString(LT("<0>個",GameForm.ClearMax[8])+" =",146, 174, 4);

						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[5],true)+"P", 212, 110, 4);
						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[6],true)+"P", 212, 142, 4);
						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[7],true)+"P", 212, 158, 4);
						g.DrawString(" "+GameForm.Unit(GameForm.ClearPoint[8],true)+"P", 212, 174, 4);

						g.DrawString(YEN(GameForm.ClearPointTotal)+"P",128, 198, 4);

						g.SetColor(159,189,255);
						g.FillRect(136,197,76,14);
						GameView.AddTouch(g, 3, 136,197,76,14, 0x20000);

						g.DrawImage(GameForm.imgMain,210+GameForm.KeyAnimeT/6%2,199,66,0,16,10);
						g.SetColor(30,30,30);
						g.DrawString(LT("おつかれさま"),138,198);


						g.ClearClip();
					}
				}
			}
			// The title depends on the student's current dream: a DreamPoint of 0 gives the "first
			// change" title, and any other value names the dream being changed from.
			if(GameForm.ModeForm==49){ //転職希望画面

				if(GameForm.DreamPoint[GameForm.HumanDream[GameForm.HumanIndex]]==0){

					// サブメニュー
					GameForm.DrawWindow(g, 220, 170, 11, LT("<0> 初の進路変更",GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
				}else{

					// サブメニュー
					GameForm.DrawWindow(g, 220, 170, 11, 
						LT("<0> <1>から変更",
							GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]+"\t"+
							GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]]));
				}

				GameForm.DrawBox(g, 17,85,219,194);

				// select_ is kept equal to StatusY plus scrollValue_ and is resynced whenever the
				// cursor or scroll position changed elsewhere; FormY 3 and StatusY 2 give
				// scrollValue_ 3 and select_ 5.
				if(GameForm.StatusY != (select_-scrollValue_) ||
					GameForm.FormY != scrollValue_){
					scrollValue_=GameForm.FormY;
					select_=GameForm.StatusY + scrollValue_;
				}
				GameView.AddTouch(g, 12, 219, 86, 3, 107, 1<<18, TouchOption.Create(GameForm.ListMax,6,0x20000 ).Flag(4) );
							
				g.SetColor(159,189,255);
				// The cursor bar follows StatusY in 16 px steps, starting at y 93 for the top row.
				g.FillRect(24,106+16*GameForm.StatusY-13,189,14);
			
				g.SetColor(60,100,200);
				g.DrawString(LT("進路"), 28, 70);
				g.DrawString(LT("年収"), 114, 70);
				g.DrawString(LT("予想合格率"), 212, 70 ,4);

				// dreamcount tallies enabled humans of HumanSyurui 0 by their HumanDream, so every
				// such dream index must be below DreamMax.
				int[] dreamcount=new int[GameForm.DreamMax];
			
				for(ii=0;ii<GameForm.HumanMax;ii++){
					if(GameForm.HumanEnabled[ii]>0 && GameForm.HumanSyurui[ii]==0){
						dreamcount[GameForm.HumanDream[ii]]++;
					}
				}
			
				// Only six rows are drawn, starting at list position FormY, and rows past ListMax
				// are skipped, which handles short lists.
				for(ii=0;ii<6;ii++){
					g.SetColor(30,30,30);
					if(GameForm.FormY+ii<GameForm.ListMax){
						// With fewer than six entries each row uses a touch option of 20 instead
						// of 16, giving the row a different touch behaviour when the
						// list cannot scroll.
						if(GameForm.ListMax<6){
							// The touch value combines 0x20000 with the absolute list position
							// scrollValue_+ii, so a tapped row reports its list index rather than
							// its screen row.
							GameView.AddTouch(g, 11, 24,106+16*ii-13-1,189,16, 0x20000| ( scrollValue_+ii),
								TouchOption.Create(20).Margin(20,20,0,0));
						}else{
							GameView.AddTouch(g, 11, 24,106+16*ii-13-1,189,16, 0x20000| ( scrollValue_+ii),
								TouchOption.Create(16).Margin(20,20,0,0));
						}
						g.SetColor(60,100,200);
						g.DrawString(YEN("万",GameForm.DreamNenpo[GameForm.List[GameForm.FormY+ii]]), 138, 106+16*ii-12, 4);

						// The row for the student's current dream is drawn in blue.
						if(GameForm.List[GameForm.FormY+ii]==GameForm.HumanDream[GameForm.HumanIndex]){
							g.SetColor(30,30,255);
						}else{
							g.SetColor(30,30,30);
						}
						g.DrawString(GameForm.DreamName[GameForm.List[GameForm.FormY+ii]], 28, 106+16*ii-12);

						// jj is the predicted pass rate for that dream; the 33 px bar fill is
						// jj*33/100, so 60 gives 19 px.
						jj=(GameForm.CallHuamnDreamPer(GameForm.HumanIndex,GameForm.List[GameForm.FormY+ii],0));
						g.DrawImage(GameForm.imgMain,151,106+16*ii-8,0,115,33,5);
						g.DrawImage(GameForm.imgMain,184,106+16*ii-8,0,115,1,5);
						g.DrawImage(GameForm.imgMain,151,106+16*ii-8,0,120,jj*33/100,5);

						// Rates of 80 or more use style 0, rates under 30 are passed negated with
						// style 3, and the rest use style 1.
						if(jj>=80){
							GameForm.DrawYen(g,211,106+16*ii-3-8,jj,0,1,0);
						}else if(jj<30){
							GameForm.DrawYen(g,211,106+16*ii-3-8,-(jj),0,1,3);
						}else{
							GameForm.DrawYen(g,211,106+16*ii-3-8,(jj),0,1,1);
						}
					}
				}

				// The footer is shown only when the cursor row holds a list entry; it gives the
				// number of current students aiming for that dream and its graduate count from
				// DreamOB.
				if(GameForm.FormY+GameForm.StatusY<GameForm.ListMax){
					g.SetColor(30,30,30);
					g.DrawString(LT("<0>人",dreamcount[GameForm.List[GameForm.FormY+GameForm.StatusY]]), 120, 198, 4);

					g.SetColor(30,30,30);
					g.DrawString(LT("<0>人",GameForm.DreamOB[GameForm.List[GameForm.FormY+GameForm.StatusY]]), 212, 198, 4);
					g.SetColor(60,100,200);
					g.DrawString(LT("学内志望"), 28, 198);
					g.DrawString(LT("卒業生"), 132, 198);
				}
			}
			if(GameForm.ModeForm==50){ //先生のランク上げ
				
				// サブメニュー
				GameForm.DrawWindow(g, 220, 170, 11, LT("ﾎﾟｲﾝﾄの割り振り"));

				GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x100000, TouchOption.Create(1,1,0));

				GameForm.DrawBox(g, 17,85,219,195);
				g.SetColor(60,100,200);
				g.DrawString(LT("どの科目を強化しますか"), 120, 70, 2);


				// After EventGChange with slot 1 and the home graph for the zyumin's dream,
				// imgEvent[1] is drawn centred on x 70 with its bottom edge at y 150 inside the
				// clip.
				GameForm.EventGChange(1,GameForm.DreamHomeGraph[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]]);
				g.SetClip(0,93,240,147);
				g.DrawImage(GameForm.imgEvent[1],64-GameForm.imgEvent[1].GetWidth()/2+6,150-GameForm.imgEvent[1].GetHeight(),0,0,GameForm.imgEvent[1].GetWidth(),GameForm.imgEvent[1].GetHeight());
				g.ClearClip();
				
				// FormTime2 counts up once per call and wraps to 0 after passing 80, giving an
				// 81-call cycle.
				GameForm.FormTime2++;
				if(GameForm.FormTime2>80){
					GameForm.FormTime2=0;
				}
				
				// ii is clamped to 20, so the figure moves from (62,122) to (52,127) during the
				// first 20 calls of each cycle and then holds still until the wrap.
				ii=GameForm.FormTime2;
				if(ii>20){
					ii=20;
				}
				
				GameForm.DrawHuman(g,		
					56-ii/2+6,122+ii/4,
                    GameForm.HumanFace[GameForm.HumanIndex],
					GameForm.HumanBody(GameForm.HumanIndex),
					6+GameForm.WalkAnime[GameForm.KeyAnimeT/6%4],
                    GameForm.HumanFireNow[GameForm.HumanIndex]);
				
				
				// StatusY values 0 to 4 highlight a subject row; any higher value highlights the
				// decide button and shows its moving arrow.
				if(GameForm.StatusY<=4){
					g.SetColor(159,189,255);
					g.FillRect(167,91+21*GameForm.StatusY-1,30,14);
				}else{
					g.SetColor(159,189,255);
					g.FillRect(94,197,52,14);
					g.DrawImage(GameForm.imgMain,143+GameForm.KeyAnimeT/6%3,201,66,0,16,10);
				}
				GameView.AddTouch(g, 3, 94 ,199,52,14,0x20005);
				
				
				// Each of the five subject rows is 21 px below the last and registers a value box
				// (0x20001) plus left and right arrows carrying 0x20000 with the row number; the
				// arrows sway with KeyAnimeT/4%3.
				for(ii=0;ii<5;ii++){
					GameView.AddTouch(g, 3, 167,91+21*ii-1,30,14,0x20001);
					GameView.AddTouch(g, 28, 160-GameForm.KeyAnimeT/4%3, 91+21*ii+1,0,8  
						, 0x20000|ii, TouchOption.Create().ExtendValues(0x10000+16).Margin(45,25,15,15));
					GameView.AddTouch(g, 27, 200+GameForm.KeyAnimeT/4%3,91+21*ii+1,0,8  
					                  , 0x20000|ii, TouchOption.Create().ExtendValues(0x10000+18).Margin(25,45,15,15));
					g.DrawImage(GameForm.imgDataIcon,126,91+21*ii,23*ii,33,23,12);
					
					// The shown value is the current subject score plus the added points; style 1
					// is used while nothing is added and style 0 once points are added.
					if(GameForm.SenseiUpPoint[ii]==0){
						GameForm.DrawYen(g,190,91+21*ii+1,GameForm.CallKamokuNow(GameForm.ZyuminIndex,ii)+GameForm.SenseiUpPoint[ii],0,1,1);
					}else{
						GameForm.DrawYen(g,190,91+21*ii+1,GameForm.CallKamokuNow(GameForm.ZyuminIndex,ii)+GameForm.SenseiUpPoint[ii],0,1,0);
					}
				}
				g.SetColor(60,100,200);
				g.DrawString(LT("残りﾎﾟｲﾝﾄ"), 32, 166);
				// SenseiUpMax is shown as the points still left to assign.
				GameForm.DrawYen(g,110,168,GameForm.SenseiUpMax,0,1,1);
				g.SetColor(30,30,30);
				
				g.DrawString(LT("決定"), 120, 198, 2);
			}
		}
		
		
    }
}
