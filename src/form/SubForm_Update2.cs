/*
 * Handles one frame of key input for the form modes 26 to 99, chosen by the shared static
 * GameForm.ModeForm. Each mode block reads canvas_ pulses, repeats or held keys and moves cursors
 * (StatusX, StatusY, FormY) through lists that other code fills into GameForm.List or similar
 * arrays. It then switches ModeForm, often with SaveForm to remember the cursor or LoadForm to
 * restore it. KEY_BASE2 acts as confirm and KEY_BASE3 as cancel in most modes, and many outcomes
 * queue dialog through AddKaiwa and hand off to mode 25 after EventGChange. Every path returns
 * true except the two keyboard pushes, which return Push's result, and the rejected-word paths in
 * mode 33, which return false.
 */
using System;
using bririlin.gtd;
using canvas = bririlin.gtd.Canvas;
using StringEx = java.lang.StringEx;
using system.form;
using bririlin.common.cfg;
using bririlin.common.factory;

namespace form
{
	public partial class SubForm :MyFormBase ,java.lang.JRunnable 
	{
		/// <summary>
		/// The modes are tested as a chain of separate ifs, not else-ifs. A block that changes
		/// ModeForm still returns at its end, so the new mode's handler runs on the next call
		/// rather than in this one. A mode with no block, or an empty one, passes through the
		/// remaining tests to the final return true.
		/// </summary>
		public bool Update2()
		{
			// Shared loop counter, reused by most of the mode blocks below; no value is carried
			// from one block to another through it.
			int i;
			// Mode 26 commits pending NinkiHenka deltas into SchoolNinki when the form is
			// dismissed.
			if ( GameForm.ModeForm == 26 )
			{
				// In DEBUG_CMD builds, simply holding KEY_CROSS (a state check, not a pulse) also
				// counts as confirm, so a held key can dismiss on the first frame it is allowed.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) || ( Config.DEBUG_CMD && canvas_.CheckKeyState( canvas.KEY_CROSS ) ) )
				{
					// FormUnload must be 1 before the confirm takes effect. It is reset to 0 at
					// once, so the deltas are applied a single time even if confirm is seen on
					// several frames.
					if ( GameForm.FormUnload == 1 )
					{
						GameForm.FormUnload = 0;
						// Walks the 4x2 grids as eight flat cells: i % 4 picks the first index and
						// i / 4 the second, so i = 5 reaches [1][1] and i = 7 reaches [3][1].
						for ( i = 0 ; i < 8 ; i+=1 )
						{
							// The sum is cast to short, so a total beyond the short range wraps.
							// The delta is zeroed right after, which keeps a second pass from
							// adding it again.
							GameForm.SchoolNinki[i % 4][i / 4] = ( (short)( GameForm.SchoolNinki[i % 4][i / 4] + GameForm.NinkiHenka[i % 4][i / 4] ) );
							GameForm.NinkiHenka[i % 4][i / 4] = 0;
						}
						// Returns to whatever mode was stored in HenkaBackForm before this form
						// opened.
						GameForm.ModeForm = GameForm.HenkaBackForm;
					}
				}
				return true;
			}
			// Mode 27 closes an event form. Pages 0 and 1 only close it, while page 2 acts on
			// FormX.
			if ( GameForm.ModeForm == 27 )
			{
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) && GameForm.FormUnload == 1 )
				{
					GameForm.FormUnload = 0;
					// ModeForm is cleared before the page test, so pages 0 and 1 end here with
					// mode 0. Page 2 may override it below.
					GameForm.ModeForm = 0;
					if ( GameForm.FormPageNow == 0 )
					{
					}
					else
					if ( GameForm.FormPageNow == 1 )
					{
					}
					else
					if ( GameForm.FormPageNow == 2 )
					{
						// FormX 0 starts the pointer hint. It runs from the current pointer
						// position to the centre of the object that holds the human at
						// EventAnimaIndex.
						if ( GameForm.FormX == 0 )
						{
							GameForm.HumanIndex = GameForm.EventAnimaIndex;
							GameForm.HosokuTime = 1;
							GameForm.HosokuSX = GameForm.PointerX;
							GameForm.HosokuSY = GameForm.PointerY;
							// The goal is the object's left edge plus half its width. With ObjecX
							// 100 and ObjecWX 40 it is 120; the Y goal uses ObjecY and ObjecWY the
							// same way.
							GameForm.HosokuGX = GameForm.ObjecX[GameForm.HumanObjec[GameForm.HumanIndex]] + GameForm.ObjecWX[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
							GameForm.HosokuGY = GameForm.ObjecY[GameForm.HumanObjec[GameForm.HumanIndex]] + GameForm.ObjecWY[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
							// PointerMode 2 with PointerTime reset starts the pointer display at
							// its first frame, and the human it follows is the same event human.
							GameForm.PointerHuman = GameForm.EventAnimaIndex;
							GameForm.PointerMode = 2;
							GameForm.PointerTime = 0;
							GameForm.ModeForm = 0;
							GameForm.AddTargetBox( LT( "ノラ犬が校内に侵入中" ), -1, 0, 0 );
						}
						else
						if ( GameForm.FormX == 1 )
						{
							// FormX 1 resolves the event outcome from EventSuccess. Both branches
							// queue a dialog for EventTargetHuman and move to mode 25; they differ
							// in sound, graphic variant (0 or 1) and side effects.
							if ( GameForm.EventSuccess == 1 )
							{
								GameForm.SoundPlay( 1, 6 );
								GameForm.AddKaiwa( LT( "<0>の|人気が急上昇しました!!", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.EventTargetHuman], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.EventTargetHuman]] ) ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 0 );
								GameForm.ModeForm = 25;
							}
							else
							{
								// On failure, HumanData[..][1] is set to 2 and BackToHome runs
								// before the dialog is queued, so the human's state has already
								// changed when the message shows.
								GameForm.HumanData[GameForm.EventTargetHuman][1] = 2;
								GameForm.BackToHome( GameForm.EventTargetHuman );
								GameForm.SoundPlay( 1, 2 );
								GameForm.AddKaiwa( LT( "<0>は|軽傷を負い 2週間の入院を|余儀なくされました…", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.EventTargetHuman], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.EventTargetHuman]] ) ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 1 );
								GameForm.ModeForm = 25;
							}
							// Set after either outcome, so EventActionMode is 1 whenever FormX 1
							// was handled.
							GameForm.EventActionMode = 1;
						}
					}
				}
				return true;
			}
			// Mode 28 picks a candidate with left and right, and confirm hires into the current
			// BillIndex.
			if ( GameForm.ModeForm == 28 )
			{
				// StatusX wraps over 0..ListMax-1. With ListMax 3, right from 2 goes to 0, and
				// left from 0 goes to 2.
				if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.StatusX+=1;
					if ( GameForm.StatusX > GameForm.ListMax - 1 )
					{
						GameForm.StatusX = 0;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
				{
					GameForm.StatusX-=1;
					if ( GameForm.StatusX < 0 )
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				// On cancel, page 0 returns to mode 11. Other pages rebuild List from enabled
				// humans whose HumanSyurui is 1 and open mode 12 instead.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					if ( GameForm.FormPageNow == 0 )
					{
						GameForm.ModeForm = 11;
						GameForm.LoadForm( GameForm.ModeForm );
					}
					else
					{
						GameForm.ListMax = 0;
						for ( i = 0 ; i < GameForm.HumanMax ; i+=1 )
						{
							if ( GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] == 1 )
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						// A trailing -1 is appended and counted in ListMax. With two matching
						// humans, List holds {a, b, -1} and ListMax is 3.
						GameForm.List[GameForm.ListMax++] = -1;
						GameForm.ModeForm = 12;
						GameForm.LoadForm( GameForm.ModeForm );
					}
				}
				// A hire needs at least one slot in BillHuman[BillIndex] that holds -1. j only
				// records whether one exists; the slot itself is chosen by AddHuman.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					int j = 0;
					for ( i = 0 ; i < GameForm.BillInMax[GameForm.BillIndex] ; i+=1 )
					{
						if ( GameForm.BillHuman[GameForm.BillIndex][i] == -1 )
						{
							j = 1;
						}
					}
					if ( j == 0 )
					{
						GameForm.AddKaiwa( LT( "職員室に空きがありません。|新しい職員を雇うには、今いる人を解雇しましょう。" ), GameForm.ModeForm );
					}
					else
					{
						// j is reused here. It now holds Rndm(6), and the checks on j below pick a
						// greeting for values 0 to 5.
						j = GameForm.Rndm( 6 );
						String str = string.Empty;
						// ZyuminPoint values 154 to 157 each have fixed text, and those checks
						// come first, so the random greeting is used only for other candidates.
						if (GameForm.ZyuminPoint[GameForm.ZyuminIndex] == 154 )
						{
							str = LT( "グワァンバリグワグワ、グォロシグワグワシマス!!|(がんばりますので、よろしくお願いします!!)" );
						}
						else
						if (GameForm.ZyuminPoint[GameForm.ZyuminIndex] == 155 )
						{
							str = LT( "どうも御無沙汰しております、私の力で<0>が世界的な名門学院になるといいですね。", GameForm.SchoolName );
						}
						else
						if (GameForm.ZyuminPoint[GameForm.ZyuminIndex] == 156 )
						{
							str = LT( "わたしが来たからにはバナナ農園の開発に力を入れて頂きたい。/え、そんなものは無いって…？/…/続編に期待ですね。" );
						}
						else
						if (GameForm.ZyuminPoint[GameForm.ZyuminIndex] == 157 )
						{
							str = LT( "やあ、今回も発見してくれてありがとう。/わたしが就任した暁には生徒達の学力が大幅ｱｯﾌﾟの可能性があるかもしれません。/今後もカイロパークをよろしくお願いします。" );
						}
						else
						if ( j == 0 )
						{
							str = LT( "ありがとうございます!!|<0>を立派な学校にするよう頑張ります。", GameForm.SchoolName );
						}
						else
						if ( j == 1 )
						{
							str = LT( "どうも、わたしの経験を生かして<0>の生徒を立派に成長させて見せます。", GameForm.SchoolName );
						}
						else
						if ( j == 2 )
						{
							str = LT( "これからよろしくお願いします。/<0>にはどんな生徒さんがいるか、今から楽しみです。", GameForm.SchoolName );
						}
						else
						if ( j == 3 )
						{
							str = LT( "ありがとうございます。精いっぱい働きますので、よろしくお願いします。" );
						}
						else
						if ( j == 4 )
						{
							str = LT( "わたしが来たからには学力の水準が20%くらいアップすること間違いないかもしれません!!" );
						}
						else
						if ( j == 5 )
						{
							str = LT( "よろしくお願いします。生徒に愛されるような教師になるよう頑張ります!!" );
						}
						// The dialog is shown with the candidate's name, face and body, taken from
						// ZyuminIndex before AddHuman is called.
						GameForm.AddKaiwa( str, 0, 1, 14, 4, GameForm.ZyuminName[GameForm.ZyuminIndex], GameForm.ZyuminFace[GameForm.ZyuminIndex], GameForm.ZyuminBody[GameForm.ZyuminIndex]);
						// AddHuman receives the candidate's ZyuminPoint and ZyuminSyurui plus the
						// target BillIndex. ModeForm is not changed here, so the hiring list stays
						// open.
						GameForm.AddHuman(GameForm.ZyuminPoint[GameForm.ZyuminIndex], GameForm.ZyuminSyurui[GameForm.ZyuminIndex], GameForm.BillIndex, 0 );
					}
				}
				return true;
			}
			// Mode 29 has no handling here; control passes through the remaining tests to the
			// final return true.
			if ( GameForm.ModeForm == 29 )
			{
			}
			// Mode 30 is a grid of five rows per column over List. StatusX selects the column and
			// StatusY (0..4) the row.
			if ( GameForm.ModeForm == 30 )
			{
				// The last column is (ListMax - 1) / 5. With ListMax 12 the columns are 0..2, and
				// right from column 2 wraps to 0.
				if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.StatusX+=1;
					if ( GameForm.StatusX > ( GameForm.ListMax - 1 ) / 5 )
					{
						GameForm.StatusX = 0;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
				{
					GameForm.StatusX-=1;
					if ( GameForm.StatusX < 0 )
					{
						GameForm.StatusX = ( GameForm.ListMax - 1 ) / 5;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 4;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 4 )
					{
						GameForm.StatusY = 0;
					}
				}
				// Cancel goes to mode 44 and restores its saved cursor through LoadForm.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					GameForm.ModeForm = 44;
					GameForm.LoadForm( GameForm.ModeForm );
				}
				// SaveForm runs before any check, so the cursor is remembered even when the choice
				// is refused below.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					GameForm.SaveForm( GameForm.ModeForm );
					// The flat index is StatusX * 5 + StatusY. The last column may be short: with
					// ListMax 12, column 2 row 3 gives 13, which fails this test and does nothing.
					if ( GameForm.StatusX * 5 + GameForm.StatusY < GameForm.ListMax )
					{
						GameForm.ZyugyoIndex = GameForm.List[GameForm.StatusX * 5 + GameForm.StatusY];

						// Each entry draws on one KenkyuPoint pool, picked through
						// ZyugyoKenkyuIndex. If its cost is higher than that pool, a message is
						// queued and no points are spent.
						if ( GameForm.ZyugyoKenkyuPoint[GameForm.ZyugyoIndex] > GameForm.KenkyuPoint[GameForm.ZyugyoKenkyuIndex[GameForm.ZyugyoIndex]] )
						{
							GameForm.AddKaiwa( LT( "<0>ﾎﾟｲﾝﾄが足りません…", LT( GameForm.KenkyuString[GameForm.ZyugyoKenkyuIndex[GameForm.ZyugyoIndex]] ) ), GameForm.ModeForm );
						}
						else
						{
							// ZyugyoZenkaiKamoku becomes the average per occupant of the five
							// CallKamokuNow values summed. Two occupants whose sums are 200 and
							// 260 give 460 / 2 = 230. HumanIndex is left pointing at the last
							// occupant scanned.
							GameForm.ZyugyoZenkaiKamoku = 0;
							int j = 0;
							for ( i = 0 ; i < GameForm.BillInMax[GameForm.BillIndex] ; i+=1 )
							{
								if ( GameForm.BillHuman[GameForm.BillIndex][i] >= 0 )
								{
									GameForm.HumanIndex = GameForm.BillHuman[GameForm.BillIndex][i];
									int k;
									for ( k = 0 ; k < 5 ; k+=1 )
									{
										GameForm.ZyugyoZenkaiKamoku += GameForm.CallKamokuNow(GameForm.HumanZyumin[GameForm.HumanIndex], k );
									}
									j+=1;
								}
							}
							// j counts occupants (BillHuman >= 0). With none, the average is set
							// to 0 rather than dividing by zero.
							if ( j > 0 )
							{
								GameForm.ZyugyoZenkaiKamoku = GameForm.ZyugyoZenkaiKamoku / j;
							}
							else
							{
								GameForm.ZyugyoZenkaiKamoku = 0;
							}
							GameForm.SaveForm( GameForm.ModeForm );
							// The cost is taken from the same pool that was checked above, with
							// the result cast to short.
							GameForm.KenkyuPoint[GameForm.ZyugyoKenkyuIndex[GameForm.ZyugyoIndex]] = ( (short)( GameForm.KenkyuPoint[GameForm.ZyugyoKenkyuIndex[GameForm.ZyugyoIndex]] - GameForm.ZyugyoKenkyuPoint[GameForm.ZyugyoIndex] ) );

							//授業
							GameForm.EventCall[53] = 0;
							// EventCall[53] is cleared just before StartScene(0, ZyugyoIndex), so
							// the scene starts with that flag at 0.
							GameForm.StartScene( 0, GameForm.ZyugyoIndex );
						}
					}
				}
				return true;
			}
			// Mode 31 is a scrolling list with six visible rows: StatusY 0..5 is the row and FormY
			// the top offset, so the item is List[FormY + StatusY].
			if ( GameForm.ModeForm == 31 )
			{
				// Up from row 0 scrolls FormY. Going past the top wraps to the end: StatusY 5 and
				// FormY = ListMax - 6, clamped to 0. With ListMax 10, FormY becomes 4 and the
				// cursor lands on item 9.
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 0;
						GameForm.FormY-=1;
						if ( GameForm.FormY < 0 )
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if ( GameForm.FormY < 0 )
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				// Down from row 5 scrolls FormY. Once FormY would pass ListMax - 6, the cursor
				// wraps to row 0 at the top.
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 5 )
					{
						GameForm.StatusY = 5;
						GameForm.FormY+=1;
						if ( GameForm.FormY > GameForm.ListMax - 5 - 1 )
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					GameForm.ModeForm = 0;
				}
				// The bound check is needed because a list shorter than six rows still lets
				// StatusY reach 5 after a wrap. With ListMax 4, FormY 0 plus row 5 is refused.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) && GameForm.FormY + GameForm.StatusY < GameForm.ListMax )
				{
					GameForm.KentikuIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
					// Starting at -1, j keeps the last of the three pools whose KenkyuCost for
					// KentikuIndex exceeds KenkyuPoint. If pools 0 and 2 both fall short, the
					// message names pool 2.
					int j = -1;
					int l;
					for ( l = 0 ; l < 3 ; l+=1 )
					{
						if ( GameForm.KenkyuCost( GameForm.KentikuIndex, l ) > GameForm.KenkyuPoint[l] )
						{
							j = l;
						}
					}
					if ( j >= 0 && j <= 3 )
					{
						GameForm.AddKaiwa( LT( "<0>の研究をするには、<1>ﾎﾟｲﾝﾄが足りません。", GameForm.KentikuName[GameForm.KentikuIndex] + "\t" + LT( GameForm.KenkyuString[j] ) ), GameForm.ModeForm );
					}
					else
					if ( j == 4 )
					{
						GameForm.AddKaiwa( LT( "<0>の研究をするには、資金が足りません。", GameForm.KentikuName[GameForm.KentikuIndex] ), GameForm.ModeForm );
					}
					else
					{
						// When every pool is sufficient, mode 32 opens on page 0 with YesNoX 0
						// preselected. Nothing has been spent yet at this point.
						GameForm.FormPageNow = 0;
						GameForm.YesNoX = 0;
						GameForm.ModeForm = 32;
					}
				}
				return true;
			}
			// Mode 32 confirms the choice from mode 31. On page 0 it is a two-way choice; on any
			// other page, confirm or cancel just closes it.
			if ( GameForm.ModeForm == 32 )
			{
				if ( GameForm.FormPageNow == 0 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) || canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
					{
						// Adding 1 then taking % 2 toggles between 0 and 1, so left and right have
						// the same effect.
						GameForm.YesNoX+=1;
						GameForm.YesNoX = GameForm.YesNoX % 2;
					}
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
					{
						GameForm.ModeForm = 31;
					}
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
					{
						if ( GameForm.YesNoX == 0 )
						{
							// Each of the three pools is charged its own KenkyuCost for
							// KentikuIndex, with the result cast to short.
							for ( i = 0 ; i < 3 ; i+=1 )
							{
								GameForm.KenkyuPoint[i] = ( (short)( GameForm.KenkyuPoint[i] - GameForm.KenkyuCost( GameForm.KentikuIndex, i ) ) );
							}
							GameForm.AddMessage( 0, 0, LT( "『<0>』の研究を開始", GameForm.KentikuName[GameForm.KentikuIndex] ) );

							// Starts the run: KenkyuIndex records the entry, KenkyuNow starts at 1
							// and KenkyuMax is fixed at 1600, and the form closes to mode 0.
							GameForm.ModeForm = 0;
							GameForm.KenkyuMode = 0;
							GameForm.KenkyuIndex = GameForm.KentikuIndex;
							GameForm.KenkyuNow = 1;
							GameForm.KenkyuMax = 1600;
						}
						else
						{
							GameForm.ModeForm = 31;
						}
					}
				}
				else
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) || canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					// On pages other than 0, closing adds 1 to SchoolKenMax, whichever key is
					// used.
					GameForm.SchoolKenMax+=1;
					GameForm.ModeForm = 0;
				}
				return true;
			}
			// Mode 33 is the new-game setup. Page 0 edits entry 0 of the Zyumin arrays and starts
			// the game, page 1 picks a map, and page 4 edits SchoolName and the Seifuku choices.
			if ( GameForm.ModeForm == 33 )
			{
				// keyboard_ is set only when a KeyboardForm is pushed below. Its result is read on
				// the first frame back, and keyboard_ is then cleared so the text is taken once.
				if ( keyboard_ != null )
				{
					String str2 = keyboard_.resultText_;
					if ( str2 != null && StringEx.Length( str2 ) > 0 )
					{
						// inputID_ matches the ID passed to MakeKeyboardForm: 3 for ZyuminName[0]
						// on page 0 and 1 for SchoolName on page 4. A null or empty result leaves
						// the stored name as it was.
						switch ( keyboard_.inputID_ )
						{
							case 3: // .点击确定按钮后，输入名字，不能包含非法字符
                                    StreamingData sd1 = StreamingData.GetInstance();
                                    if (sd1.CheckIfHaveBanWord(str2))
                                    {
                                        Push(MakeDialog("不可使用禁用词，请重试"));
                                        // The keyboard is dropped before returning, so the name
                                        // is not stored and the result is not read again.
                                        keyboard_ = null;
                                        return false;
                                    }
								    // Stored in entry 0 of ZyuminName, the entry that page 0 also
								    // edits for face, body and ZyuminSeibetu.
								    GameForm.ZyuminName[0] = str2;
								    break;
							case 1: // 点击确定按钮后，输入名字，不为空
                                    // 修改名字
                                    StreamingData sd2 = StreamingData.GetInstance();
                                    // Case 1 rejects text the same way as case 3, dropping
                                    // keyboard_ and returning false before SchoolName is touched.
                                    if (sd2.CheckIfHaveBanWord(str2))
                                    {
                                        Push(MakeDialog("不可使用禁用词，请重试"));
                                        keyboard_ = null;
                                        return false;
                                    }

                                    GameForm.SchoolName = str2;
								break;
						}
					}
					keyboard_ = null;
				}
				// Page 0 has four rows (0..3), wrapped after both keys are read, so up from 0
				// lands on 3.
				if ( GameForm.FormPageNow == 0 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
					{
						GameForm.StatusY-=1;
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
					{
						GameForm.StatusY+=1;
					}
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 3;
					}
					if ( GameForm.StatusY > 3 )
					{
						GameForm.StatusY = 0;
					}
					// Row 1 cycles SetFaceIndex over 0..20; right or confirm both advance it.
					if ( GameForm.StatusY == 1 )
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) || canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
						{
							GameForm.SetFaceIndex+=1;
							if ( GameForm.SetFaceIndex > 20 )
							{
								GameForm.SetFaceIndex = 0;
							}
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.SetFaceIndex-=1;
							if ( GameForm.SetFaceIndex < 0 )
							{
								GameForm.SetFaceIndex = 20;
							}
						}
						// The face id is ZyuminSeibetu[0] * 21 + SetFaceIndex, so each
						// ZyuminSeibetu value owns a block of 21 ids. Value 1 with index 4 gives
						// 25.
						GameForm.ZyuminFace[0] = (sbyte)( GameForm.ZyuminSeibetu[0] * 21 + GameForm.SetFaceIndex );
					}
					if ( GameForm.StatusY == 2 )
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) || canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) || canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
						{
							// Row 2 toggles ZyuminSeibetu[0] between 0 and 1 and takes the body
							// from SeifukuKigae for the new value.
							GameForm.ZyuminSeibetu[0]+=1;
							GameForm.ZyuminSeibetu[0] = (sbyte)( GameForm.ZyuminSeibetu[0] % 2 );
							if ( GameForm.ZyuminSeibetu[0] == 0 )
							{
								GameForm.ZyuminBody[0] = GameForm.SeifukuKigae[0][0];
							}
							else
							{
								GameForm.ZyuminBody[0] = GameForm.SeifukuKigae[1][0];
							}
						}
						// The face is recomputed after the toggle so it moves into the 21-id block
						// of the new ZyuminSeibetu value.
						GameForm.ZyuminFace[0] = (sbyte)( GameForm.ZyuminSeibetu[0] * 21 + GameForm.SetFaceIndex );
					}
					// Cancel does not leave the mode; it jumps to page 4, row 3.
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
					{
						GameForm.StatusY = 3;
						GameForm.FormPageNow = 4;
					}
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
					{
						if ( GameForm.StatusY == 0 )
						{
							// PanelMode is 3 while the keyboard form is built and reset to 0
							// straight after. The form is created with ID 3, the current name and
							// a limit of 10.
							GameForm.PanelMode = 3;
							keyboard_ = KeyboardForm.MakeKeyboardForm( 3, LT( "名前" ), GameForm.ZyuminName[0], 10 );
							GameForm.PanelMode = 0;
							return Push( keyboard_ );
						}
						else
						if ( GameForm.StatusY == 3 )
						{
							// 新学校确认
							main.AppData.currentSaveSlot_ = TitleForm.selectSave_;

							// sound[1] is stopped here only if it is still playing, before NewGame
							// runs.
							if (apdat_.resSound_.sound[1].GetState() == Sound.STATE_PLAY) apdat_.resSound_.sound[1].Stop();

							apdat_.NewGame(string.Empty);
							// sysSave_.ints[13] is set from Jp(): 0 when it returns true and 1
							// otherwise.
							apdat_.sysSave_.ints[13] = Jp() ? 0 : 1;
							// The product of width and height is compared with 409920. An 800x480
							// screen gives 384000 and keeps save_.ints[3], while 720x1280 gives
							// 921600 and forces it to 0.
							if ( app_.GetWidth() * app_.GetHeight() <= 409920 )
							{
							}
							else
							{
								apdat_.save_.ints[3] = 0; // 高画质模式关闭
							}
							// The filter is enabled from the final value of ints[3], so it
							// reflects the override above.
							canvas_.SetLinearFilterEnable(apdat_.save_.ints[3] == 1);
							// StartNewSchool runs before the form switch, so the game form opens
							// on the new school's state.
							GameForm.StartNewSchool();
							formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
						}
					}
					return true;
				}
				else
				if ( GameForm.FormPageNow == 1 )
				{
					// Page 1 scrolls like mode 31 but with five rows (0..4), so the wrap-around
					// offset is ListMax - 5.
					if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
					{
						GameForm.StatusY-=1;
						if ( GameForm.StatusY < 0 )
						{
							GameForm.StatusY = 0;
							GameForm.FormY-=1;
							if ( GameForm.FormY < 0 )
							{
								GameForm.StatusY = 4;
								GameForm.FormY = GameForm.ListMax - 4 - 1;
								if ( GameForm.FormY < 0 )
								{
									GameForm.FormY = 0;
								}
							}
						}
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
					{
						GameForm.StatusY+=1;
						if ( GameForm.StatusY > 4 )
						{
							GameForm.StatusY = 4;
							GameForm.FormY+=1;
							if ( GameForm.FormY > GameForm.ListMax - 4 - 1 )
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
					{
						GameForm.ModeForm = 0;
						GameForm.StatusY = 0;
					}
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
					{
						// Item 0 can always be chosen. For any later item, the entry before it in
						// List must have a nonzero MapFieldClear, or a message naming the
						// preceding map is shown instead.
						if ( GameForm.FormY + GameForm.StatusY > 0 )
						{
							if ( GameForm.MapFieldClear[GameForm.List[GameForm.FormY + GameForm.StatusY - 1]] == 0 )
							{
								GameForm.AddKaiwa( LT( "このマップはひとつ前の<0>をエンディングまで遊ぶと追加されますよ!!/がんばって下さいね。", GameForm.MapFieldName[GameForm.FormY + GameForm.StatusY - 1] ), GameForm.ModeForm );
							}
							else
							{
								// The page-1 cursor is saved, MapFieldIndex takes the chosen List
								// entry, and the form moves to page 4 at row 0.
								GameForm.SaveForm( GameForm.ModeForm );
								GameForm.MapFieldIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
								GameForm.StatusY = 0;
								GameForm.FormPageNow = 4;
							}
						}
						else
						{
							GameForm.SaveForm( GameForm.ModeForm );
							GameForm.MapFieldIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 4;
						}
					}
					return true;
				}
				else
				if ( GameForm.FormPageNow == 4 )
				{
					// On page 4, rows 1 and 2 edit SetSeifukuIndex[0] and [1] (StatusY - 1), each
					// picking from its own SeifukuEnabled row.
					if ( GameForm.StatusY >= 1 && GameForm.StatusY <= 2 )
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							GameForm.SetSeifukuIndex[GameForm.StatusY - 1]+=1;
							GameForm.TListMax = 0;
							// TList is rebuilt on each press from the entries whose SeifukuEnabled
							// value is 1. With entries 0, 2 and 5 enabled, TList is {0, 2, 5} and
							// TListMax is 3.
							for ( i = 0 ; i < GameForm.SeifukuEnabled[0].Length ; i+=1 )
							{
								if ( GameForm.SeifukuEnabled[GameForm.StatusY - 1][i] == 1 )
								{
									GameForm.TList[GameForm.TListMax++] = i;
								}
							}
							// The index wraps within TListMax. Stepping from 2 to 3 wraps to 0, so
							// SeifukuKigae takes SeifukuGraph at TList[0], which is entry 0.
							if ( GameForm.SetSeifukuIndex[GameForm.StatusY - 1] > GameForm.TListMax - 1 )
							{
								GameForm.SetSeifukuIndex[GameForm.StatusY - 1] = 0;
							}
							GameForm.SeifukuKigae[GameForm.StatusY - 1][0] = GameForm.SeifukuGraph[GameForm.StatusY - 1][GameForm.TList[GameForm.SetSeifukuIndex[GameForm.StatusY - 1]]];
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.SetSeifukuIndex[GameForm.StatusY - 1]-=1;
							GameForm.TListMax = 0;
							for ( i = 0 ; i < GameForm.SeifukuEnabled[0].Length ; i+=1 )
							{
								if ( GameForm.SeifukuEnabled[GameForm.StatusY - 1][i] == 1 )
								{
									GameForm.TList[GameForm.TListMax++] = i;
								}
							}
							if ( GameForm.SetSeifukuIndex[GameForm.StatusY - 1] < 0 )
							{
								GameForm.SetSeifukuIndex[GameForm.StatusY - 1] = GameForm.TListMax - 1;
							}
							GameForm.SeifukuKigae[GameForm.StatusY - 1][0] = GameForm.SeifukuGraph[GameForm.StatusY - 1][GameForm.TList[GameForm.SetSeifukuIndex[GameForm.StatusY - 1]]];
						}
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
					{
						GameForm.StatusY-=1;
						if ( GameForm.StatusY < 0 )
						{
							GameForm.StatusY = 3;
						}
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
					{
						GameForm.StatusY+=1;
						if ( GameForm.StatusY > 3 )
						{
							GameForm.StatusY = 0;
						}
					}
					// Cancel goes back to page 1, and LoadForm restores the map cursor saved when
					// page 4 was entered.
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
					{
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 1;
						GameForm.LoadForm( GameForm.ModeForm );
					}
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
					{
						if ( GameForm.StatusY == 0 )
						{
							GameForm.PanelMode = 1;
							// Opens the keyboard with ID 1, the current SchoolName and a limit of
							// 16. The text is applied at the top of this mode on the next frame.
							keyboard_ = KeyboardForm.MakeKeyboardForm( 1, LT( "学校名" ), GameForm.SchoolName, 16 );
							GameForm.PanelMode = 0;
							return Push( keyboard_ );
						}
						else
						if ( GameForm.StatusY == 3 )
						{
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 0;
							// Row 3 returns to page 0 and copies the Seifuku choice for the
							// current ZyuminSeibetu value into ZyuminBody[0], so edits made on
							// page 4 show on page 0.
							if ( GameForm.ZyuminSeibetu[0] == 0 )
							{
								GameForm.ZyuminBody[0] = GameForm.SeifukuKigae[0][0];
							}
							else
							{
								GameForm.ZyuminBody[0] = GameForm.SeifukuKigae[1][0];
							}
						}
					}
					return true;
				}
				return true;
			}
			// Mode 34 runs when a scene form finishes. Confirm either sets SceneTimeNow while the
			// form is still loaded, or finishes according to SceneMode once FormUnload is 1.
			if ( GameForm.ModeForm == 34 )
			{
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) || ( Config.DEBUG_CMD && canvas_.CheckKeyState( canvas.KEY_CROSS ) ) )
				{
					// While FormUnload is 0, a non-negative ChosenIndex makes confirm set
					// SceneTimeNow to 1 instead of finishing.
					if ( GameForm.FormUnload == 0 && GameForm.ChosenIndex >= 0 )
					{
						if ( GameForm.ChosenIndex >= 0 )
						{
							GameForm.SceneTimeNow = 1;
						}
					}
					else
					if ( GameForm.FormUnload == 1 )
					{
						GameForm.FormUnload = 0;
						// SceneMode 8 and 9 call SoundPlay(0, -1) before the branches below; mode
						// 9 calls it again nowhere else here.
						if ( GameForm.SceneMode == 8 || GameForm.SceneMode == 9 )
						{
							GameForm.SoundPlay( 0, -1 );
						}
						GameForm.Print( "SceneMode " + GameForm.SceneMode );
						// SceneMode 11 resets every cursor and page field and then opens mode 37.
						if ( GameForm.SceneMode == 11 )
						{
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 0;
							GameForm.ModeForm = 37;
						}
						else
						if ( GameForm.SceneMode == 7 )
						{
							GameForm.SoundPlay( 0, -1 );
							// For SceneMode 7, KadaiSuccessOK chooses between the success and
							// failure dialogs. Both set EventActionMode 3 and go to mode 25, with
							// graphic variant 0 or 1.
							if ( GameForm.KadaiSuccessOK == 1 )
							{
								String s = string.Empty;
								s = s + LT( "おめでとう!!|『<0>』の試験に|成功しました!!", GameForm.KadaiName[GameForm.KadaiIndex][GameForm.KadaiLevelNow[GameForm.KadaiIndex]] );
								// The message uses the level before it is raised. A current level
								// of 5 or more gets the top-level text; otherwise it quotes level
								// + 1, which is the value after the increment below.
								if (GameForm.KadaiLevelNow[GameForm.KadaiIndex] >= 5 )
								{
									s = s + LT( "/<0>の教育レベルが|最高になりました!!", GameForm.KadaiName[GameForm.KadaiIndex][0] );
								}
								else
								{
									s = s + LT( "/<0>の教育レベルが|Lv.<1>になりました!!", GameForm.KadaiName[GameForm.KadaiIndex][0] + "\t" + (GameForm.KadaiLevelNow[GameForm.KadaiIndex] + 1 ) );
								}
								GameForm.AddKaiwa( s, 0, 0, 14, 3 );
								// m and n are the product of SchoolGessya() and SchoolHumanMax[0]
								// before and after the level increment, so the order of these
								// lines matters. At 5000 x 30 before and 5500 x 30 after, the
								// message reports 15000.
								int m = GameForm.SchoolGessya() * GameForm.SchoolHumanMax[0];
								GameForm.KadaiLevelNow[GameForm.KadaiIndex] = ( (short)( GameForm.KadaiLevelNow[GameForm.KadaiIndex] + 1 ) );

								int n = GameForm.SchoolGessya() * GameForm.SchoolHumanMax[0];

								GameForm.AddMessage( 0, 0, LT( "毎月の合計授業料が <0>ｱｯﾌﾟ!!", MyFormBase.YEN( n - m ) ) );
								GameForm.EventActionMode = 3;
								GameForm.SoundPlay( 1, 6 );
								GameForm.EventGChange( 4, 0 );
								GameForm.ModeForm = 25;
							}
							else
							{
								String s = LT( "不合格でした…|『<0>』の試験に|挑戦に失敗しました", GameForm.KadaiName[GameForm.KadaiIndex][GameForm.KadaiLevelNow[GameForm.KadaiIndex]] );
								GameForm.AddKaiwa( s, 0, 0, 14, 3 );
								GameForm.EventActionMode = 3;
								GameForm.SoundPlay( 1, 2 );
								GameForm.EventGChange( 4, 1 );
								GameForm.ModeForm = 25;
							}
						}
						else
						{
							GameForm.ModeForm = 0;
							GameForm.EventStringCenter = 0;
							// SceneMode 1 picks a message by year number TimeDay / 48 + 1. TimeDay
							// 100 gives 100 / 48 = 2, so year 3. ListMax is quoted as the count in
							// each message.
							if ( GameForm.SceneMode == 1 )
							{
								GameForm.SoundPlay( 0, -1 );
								if ( GameForm.TimeDay / 48 + 1 == 1 )
								{
									GameForm.AddKaiwa( LT( "<0>に<1>人の生徒が入学してきました!!/このあと生徒達は教室で勉強したり、施設を利用して成長していきます。/ゲームで困ったことがあれば、いつでもメニューから「ｼｽﾃﾑ」の「遊び方」を開いてくださいね。/まずは新しい施設を作って、|学園の設備を充実させていきましょう!!", GameForm.SchoolName + "\t" + GameForm.ListMax ), 0 );
								}
								else
								if ( GameForm.TimeDay / 48 + 1 == 2 )
								{
									GameForm.AddKaiwa( LT( "<0>に<1>人の生徒が入学してきました!!/この前まで一年生だった生徒達は二年生に進級してクラスの場所が移動します。/新しい生徒達が増えて学園にも活気が出そうですね。", GameForm.SchoolName + "\t" + GameForm.ListMax ), 0 );
								}
								else
								if ( GameForm.TimeDay / 48 + 1 == 3 )
								{
									GameForm.AddKaiwa( LT( "<0>に<1>人の生徒が入学してきました!!/そして今年からはいよいよ卒業生が誕生します。無事に希望の進路に進むことは出来るでしょうか…", GameForm.SchoolName + "\t" + GameForm.ListMax ), 0 );
								}
								else
								{
									GameForm.AddKaiwa( LT( "<0>に<1>人の生徒が入学してきました!!/新入生を育てながら3年生を立派な進路に導けるよう頑張って行きましょう!!", GameForm.SchoolName + "\t" + GameForm.ListMax ), 0 );
								}
							}
							// SceneMode 4 handles each human in List: the five CallKamoku values
							// are cut to 85% and then the human is deleted.
							if ( GameForm.SceneMode == 4 )
							{
								GameForm.SoundPlay( 0, -1 );
								for ( i = 0 ; i < GameForm.ListMax ; i+=1 )
								{
									int j;
									for ( j = 0 ; j < 5 ; j+=1 )
									{
										// Integer math truncates: 40 becomes 34, and 5 becomes 4,
										// which the floor below raises back to 5.
										GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.List[i]]][j] = ( (short)( GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.List[i]]][j] * 85 / 100 ) );
										if ( GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.List[i]]][j] < 5 )
										{
											GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[GameForm.List[i]]][j] = 5;
										}
									}
									GameForm.DelHuman( GameForm.List[i] );
								}
								String s = LT( "立派に成長した顔が実に頼もしいですね…/きっと社会に出てからも様々な活躍をしてくれるに違いありません。" );
								// If SchoolZenkaiGokakuPer is at least 50 and the KentikuBillMax
								// entry behind KentikuPointIndex[8] is under 50, that entry rises
								// by 2, capped at 50, so 49 becomes 51 and then 50.
								if ( GameForm.SchoolZenkaiGokakuPer >= 50 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[8]] < 50 )
								{
									GameForm.KentikuBillMax[GameForm.KentikuPointIndex[8]] = ( (sbyte)( GameForm.KentikuBillMax[GameForm.KentikuPointIndex[8]] + 2 ) );
									if (GameForm.KentikuBillMax[GameForm.KentikuPointIndex[8]] > 50 )
									{
										GameForm.KentikuBillMax[GameForm.KentikuPointIndex[8]] = 50;
									}
									s = s + LT( "/また卒業生達が充実した学園生活のお礼として桜の木を送ってくれました!!" );
									GameForm.AddMessage( 0, 0, LT( "<0> の最大数UP", GameForm.KentikuName[GameForm.KentikuPointIndex[8]] ) );
								}
								s = s + LT( "/さて、わたしたちはあまり感動しているヒマはなく…/来月の新入生を迎え入れる準備を始めましょう!!" );
								GameForm.AddKaiwa( s, 0 );
							}
							// SceneMode 9 records OfferIndex in HumanData[..][3] and sets the
							// payout from OfferHousyu according to SisterGoRndm100.
							if ( GameForm.SceneMode == 9 )
							{
								GameForm.HumanData[GameForm.HumanIndex][3] = ( (short)GameForm.OfferIndex );
								String s = string.Empty;
								int j = GameForm.Rndm( 100 );
								int hosyu = GameForm.OfferHousyu[GameForm.OfferIndex];
								// Halving applies only when SisterGoRndm100 is under 8 and Shikin
								// is at least 600000. With less money, values 0 to 7 fall through
								// to the doubling branch, as do 8 to 22. A payout of 30000 becomes
								// 15000 or 60000.
								if ( GameForm.SisterGoRndm100 < 8 && GameForm.Shikin >= 600000L )//長女の話になり 失敗する機率
								{
									if ( GameForm.SisterGoRndm100 < 4 )
									{
										s = s + LT( "どうもお久しぶりです、|<0>に出演してきたのですが…/うっかり宿泊ホテルで寝過して半分しか出演できませんでした…/出演の報酬も半額になってしまいましたが、学園の運営に役立ててください。", GameForm.OfferName[GameForm.OfferIndex] );
									}
									else
									{
										s = s + LT( "どうもお久しぶりです、|<0>に出演してきたのですが…/どうも出番を間違えたようで半分しか出演できませんでした。/出演の報酬も半額になってしまいましたが、学園の運営に役立ててください。", GameForm.OfferName[GameForm.OfferIndex] );
									}
									hosyu = hosyu / 2;
								}
								else
								if ( GameForm.SisterGoRndm100 < 23 )//長女の話になり 大成功の機率
								{
									s = s + LT( "どうもお久しぶりです、|無事に<0>に出演してきました!!大変楽しい思い出になりました。/また現地でも大変評判が高くて特別に出演の報酬を二倍に増やしてもらいました。学園の運営に役立ててください。", GameForm.OfferName[GameForm.OfferIndex] );
									hosyu = hosyu * 2;
								}
								else
								{
									s = s + LT( "どうもお久しぶりです、|無事に<0>に出演してきました!!大変楽しい思い出になりました。/また出演の報酬を受け取ってきましたので、学園の運営に役立ててください。", GameForm.OfferName[GameForm.OfferIndex] );
								}

								GameForm.AddKaiwa( s + LT( "/今後はまた<0>に通って勉学にはげみますので、よろしく。", GameForm.SchoolName ), 0, 1, 14, 4, GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]] ), GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody( GameForm.HumanIndex ) );
								GameForm.AddMessage( 0, 0, LT( "<0>の報酬 <1>入金", GameForm.OfferName[GameForm.OfferIndex] + "\t" + MyFormBase.YEN( hosyu ) ) );
								// The payout is not added to Shikin here. It is left in
								// KaiwaNextShikin with mode 6 for whatever processes the dialog.
								GameForm.KaiwaNextShikin = hosyu;
								GameForm.KaiwaNextShikinMode = 6;
							}
							// ZyugyoSyurui 1 or 2 adds ZyugyoUpKenkyu to each pool, capped at 999,
							// so 990 + 20 gives 999. The entry and human are then restored from
							// the Zikko fields.
							if ( GameForm.ZyugyoIndex >= 0 && ( GameForm.ZyugyoSyurui[GameForm.ZyugyoIndex] == 1 || GameForm.ZyugyoSyurui[GameForm.ZyugyoIndex] == 2 ) )
							{
								for ( i = 0 ; i < 3 ; i+=1 )
								{
									GameForm.KenkyuPoint[i] = ( (short)( GameForm.KenkyuPoint[i] + GameForm.ZyugyoUpKenkyu[i] ) );
									if (GameForm.KenkyuPoint[i] > 999 )
									{
										GameForm.KenkyuPoint[i] = 999;
									}
								}
								GameForm.ZyugyoIndex = GameForm.ZyugyoZikkoIndex;
								GameForm.HumanIndex = GameForm.ZyugyoZikkoHuman;
								GameForm.SoundPlay( 0, -1 );
								GameForm.SoundPlay( 1, 0 );
								String s = LT( "いやー、大変思い出に残る<0>でした。/今後も充実した学園生活を過ごしていきたいと思います。", GameForm.ZyugyoName[GameForm.ZyugyoIndex] );
								GameForm.AddKaiwa( s, 0, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody( GameForm.HumanIndex ) );
								// HumanKigae is reset to 0 for every enabled human whose
								// HumanSyurui is 0.
								for ( i = 0 ; i < GameForm.HumanMax ; i+=1 )
								{
									if ( GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] == 0 )
									{
										GameForm.HumanKigae[i] = 0;
									}
								}
								// ZyugyoZikkoIndex is cleared once used, and KaiwaNextAction 9 is
								// queued after the dialog.
								GameForm.ZyugyoZikkoIndex = -1;
								GameForm.KaiwaNextAction = 9;
							}
							else
							{
								// Other entries clear ZyugyoIndex and GyouziIndex and reopen mode
								// 30 with its saved cursor.
								if ( GameForm.ZyugyoIndex >= 0 )
								{
									GameForm.EventStringCenter = 0;
									GameForm.ZyugyoIndex = -1;
									GameForm.GyouziIndex = -1;
									GameForm.ModeForm = 30;
									GameForm.LoadForm( GameForm.ModeForm );
								}
							}
						}
					}
				}
				return true;
			}
			// Mode 35 pages through KaiwaMax items six at a time. The pages are 0..(KaiwaMax - 1)
			// / 6, so KaiwaMax 13 gives pages 0..2.
			if ( GameForm.ModeForm == 35 )
			{
				int j = 0;
				// Right wraps the page quietly. Because confirm sits in the else-branch, pressing
				// right and confirm on the same frame only pages.
				if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.KaiwaPage+=1;
					if ( GameForm.KaiwaPage > ( GameForm.KaiwaMax - 1 ) / 6 )
					{
						GameForm.KaiwaPage = 0;
					}
				}
				else
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) || ( Config.DEBUG_CMD && canvas_.CheckKeyState( canvas.KEY_CROSS ) ) )
				{
					// Confirm also pages forward, but wrapping past the last page sets j to 1,
					// which closes the form below.
					GameForm.KaiwaPage+=1;
					if ( GameForm.KaiwaPage > ( GameForm.KaiwaMax - 1 ) / 6 )
					{
						GameForm.KaiwaPage = 0;
						j = 1;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
				{
					GameForm.KaiwaPage-=1;
					if ( GameForm.KaiwaPage < 0 )
					{
						GameForm.KaiwaPage = ( GameForm.KaiwaMax - 1 ) / 6;
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) || j == 1 )
				{
					// A positive NewsNextMode keeps ModeForm unchanged; only 0 closes to mode 0.
					if ( GameForm.NewsNextMode > 0 )
					{
						if ( GameForm.NewsNextMode == 1 )
						{
						}
						else
						if ( GameForm.NewsNextMode == 2 )
						{
						}
						else
						if ( GameForm.NewsNextMode == 3 )
						{
						}
					}
					else
					{
						GameForm.ModeForm = 0;
					}
					GameForm.NewsMode = 0;
					GameForm.NewsNextMode = 0;
					// A pending NexsNextShikin is passed to Calcu with its mode before both fields
					// are cleared.
					if ( GameForm.NexsNextShikin != 0 )
					{
						GameForm.Calcu( GameForm.NexsNextShikin, GameForm.NexsNextShikinMode );
					}
					GameForm.NexsNextShikin = 0;
					GameForm.NexsNextShikinMode = 0;
					GameForm.KaiwaPage = 0;
					GameForm.KeyTime = -999;
					int k = 0;
					int j2 = 0;
					// NinkiHenka is only read here, not applied. k flags any nonzero cell and j2
					// sums them over the same eight cells used in mode 26.
					for ( i = 0 ; i < 8 ; i+=1 )
					{
						if ( GameForm.NinkiHenka[i % 4][i / 4] != 0 )
						{
							j2 += GameForm.NinkiHenka[i % 4][i / 4];
							k = 1;
						}
					}
					if ( k == 1 )
					{
						// The sign of the sum picks the message. Deltas -10 and +5 give -5, the
						// negative one. Nonzero deltas that cancel to 0 count as an increase, and
						// 66 or more, such as 40 + 30, gets the stronger wording.
						if ( j2 < 0 )
						{
							GameForm.SoundPlay( 1, 2 );
							GameForm.EventGraphic = 1;
							GameForm.AddKaiwa( LT( "記事の影響により|学園の入学希望者が|減少傾向にあります…" ), 0, 0, 14, 3 );
						}
						else
						{
							GameForm.SoundPlay( 1, 6 );
							GameForm.EventGraphic = 0;
							if ( j2 >= 66 )
							{
								GameForm.AddKaiwa( LT( "記事の影響により|学園の入学希望者が|大幅に増加してます!!" ), 0, 0, 14, 3 );
							}
							else
							{
								GameForm.AddKaiwa( LT( "記事の影響により|学園の入学希望者が|増えているようです!!" ), 0, 0, 14, 3 );
							}
						}
						// The event form in mode 25 gets centred text, graphic variant 0 or 1 and
						// EventModoriForm 0.
						GameForm.EventStringCenter = 1;
						GameForm.EventGChange( 4, GameForm.EventGraphic );
						GameForm.EventModoriForm = 0;
						GameForm.ModeForm = 25;
					}
				}
				return true;
			}
			// Mode 36 has no handling here; control passes through to the remaining tests.
			if ( GameForm.ModeForm == 36 )
			{
			}
			// Mode 37 shows a six-row list like mode 31. It closes on KEY_BASE1 or KEY_BASE3, not
			// on KEY_BASE2.
			if ( GameForm.ModeForm == 37 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 0;
						GameForm.FormY-=1;
						if ( GameForm.FormY < 0 )
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if ( GameForm.FormY < 0 )
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 5 )
					{
						GameForm.StatusY = 5;
						GameForm.FormY+=1;
						if ( GameForm.FormY > GameForm.ListMax - 5 - 1 )
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE1 ) || canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) || ( Config.DEBUG_CMD && canvas_.CheckKeyState( canvas.KEY_CROSS ) ) )
				{
					// Humans whose HumanGokakuDream is -1 get HumanDream set to
					// DreamPointIndex[1]. This happens before the sum below, so their DreamNenpo
					// comes from that entry.
					for ( i = 0 ; i < GameForm.ListMax ; i+=1 )
					{
						if ( GameForm.HumanGokakuDream[GameForm.List[i]] == -1 )
						{
							GameForm.HumanDream[GameForm.List[i]] = ( (sbyte)GameForm.DreamPointIndex[1] );
						}
					}
					int j = 0;
					int l = 3;
					// The sum covers enabled humans with HumanSyurui 0 whose HumanClass / 10 is 2,
					// so class 21 counts and class 12 does not.
					for ( i = 0 ; i < GameForm.HumanMax ; i+=1 )
					{
						if ( GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] == 0 && GameForm.HumanClass[i] / 10 == 2 )
						{
							GameForm.Print( GameForm.ZyuminName[GameForm.HumanZyumin[i]] + " " + GameForm.DreamNenpo[GameForm.HumanDream[i]] );
							j += GameForm.DreamNenpo[GameForm.HumanDream[i]];
						}
					}
					String s = LT( "就職進学率は <0>%でした!!|合計年収は<1>に達し、|<2>%の<3>を寄付金として手に入れました!!", GameForm.SchoolZenkaiGokakuPer + "\t" + MyFormBase.YEN( "万", j) +
						"\t" + l + "\t" + MyFormBase.YEN( "万円", j * l / 100) );
					// l is fixed at 3 percent, and the division truncates before scaling. A sum of
					// 1250 gives 1250 * 3 / 100 = 37, then 370000. The amount is left in
					// KaiwaNextShikin with mode 2.
					GameForm.KaiwaNextShikin = j * l / 100 * 10000;
					GameForm.KaiwaNextShikinMode = 2;
					// The message tier comes from SchoolZenkaiGokakuPer at thresholds 100, 80, 50
					// and 20, checked from the highest down.
					if ( GameForm.SchoolZenkaiGokakuPer >= 100 )
					{
						s = s + LT( "/見事全員が夢を実現できましたね!!/来年以降も高い就職進学率を実現できるよう頑張りましょう。" );
					}
					else
					if ( GameForm.SchoolZenkaiGokakuPer >= 80 )
					{
						s = s + LT( "/かなりの生徒が夢を実現したようですね!!/来年以降も高い就職進学率を実現できるよう頑張りましょう。" );
					}
					else
					if ( GameForm.SchoolZenkaiGokakuPer >= 50 )
					{
						s = s + LT( "/まあまあな結果でした。/来年以降は高くなるよう気を引き締めて運営をしていきましょう。" );
					}
					else
					if ( GameForm.SchoolZenkaiGokakuPer >= 20 )
					{
						s = s + LT( "/ちょっと微妙なところでした…/来年以降はもっと高くなるように頑張っていきましょう。" );
					}
					else
					{
						s = s + LT( "/悲惨な結果になってしまいました…/まあ…来年以降は頑張りましょう…" );
					}
					s = s + LT( "/なお試験に不合格だった生徒は卒業後はフリーターになります。/しかしやがて夢をかなえる日が来るかもしれませんので、陰ながら応援していましょう。" );
                    s = s + LT("/あ、あと机を整理してたらこんなパンフレットが見つかりました…");
					// KaiwaAdMob is set before AddKaiwa, so the flag is already set when the
					// dialog is queued.
					GameForm.KaiwaAdMob = 1;
					GameForm.AddKaiwa( s, 0 );
				}
				return true;
			}
			// Mode 38 scrolls six rows over TParaHumanListMax, the same way mode 31 does over
			// ListMax.
			if ( GameForm.ModeForm == 38 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 0;
						GameForm.FormY-=1;
						if ( GameForm.FormY < 0 )
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.TParaHumanListMax - 5 - 1;
							if ( GameForm.FormY < 0 )
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 5 )
					{
						GameForm.StatusY = 5;
						GameForm.FormY+=1;
						if ( GameForm.FormY > GameForm.TParaHumanListMax - 5 - 1 )
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// Any confirm or cancel clears the list count and returns to mode 44. The Zyugyo
				// and Gyouzi indices are cleared after LoadForm has run.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) || canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					GameForm.TParaHumanListMax = 0;
					GameForm.ModeForm = 44;
					GameForm.LoadForm( GameForm.ModeForm );
					GameForm.ZyugyoIndex = -1;
					GameForm.GyouziIndex = -1;
				}
				return true;
			}
			// Mode 39 is a five-row list of Kadai entries. FormPageNow 0 chooses an entry to
			// attempt, and other pages charge a fee and start the scene directly.
			if ( GameForm.ModeForm == 39 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 0;
						GameForm.FormY-=1;
						if ( GameForm.FormY < 0 )
						{
							GameForm.StatusY = 4;
							GameForm.FormY = GameForm.ListMax - 4 - 1;
							if ( GameForm.FormY < 0 )
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 4 )
					{
						GameForm.StatusY = 4;
						GameForm.FormY+=1;
						if ( GameForm.FormY > GameForm.ListMax - 4 - 1 )
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// Cancel leads to mode 0 from page 0 and to mode 10, with its saved cursor, from
				// other pages.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					if ( GameForm.FormPageNow == 0 )
					{
						GameForm.ModeForm = 0;
					}
					else
					{
						GameForm.ModeForm = 10;
						GameForm.LoadForm( GameForm.ModeForm );
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) && GameForm.FormY + GameForm.StatusY < GameForm.ListMax )
				{
					if ( GameForm.FormPageNow == 0 )
					{
						GameForm.KadaiIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];

						// The checks run in a fixed order: EventMonthCall[7] of 2 or more, level
						// already 5, SchoolHumanMax[1] zero, then SchoolHumanMax[0] zero. The
						// first that applies shows its message.
						if ( GameForm.EventMonthCall[7] >= 2 )
						{
							GameForm.AddKaiwa( LT( "既に今月は2回課題の挑戦に成功しています。/あまり急激な教育ﾚﾍﾞﾙの成長は生徒がついてこれない場合があるので、来月挑戦しましょう!!" ), GameForm.ModeForm );
						}
						else
						if ( GameForm.KadaiLevelNow[GameForm.KadaiIndex] >= 5 )
						{
							GameForm.AddKaiwa( LT( "<0>の課題は既に極めています!!", GameForm.KadaiName[GameForm.KadaiIndex][0] ), GameForm.ModeForm );
						}
						else
						if ( GameForm.SchoolHumanMax[1] == 0 )
						{
							GameForm.AddKaiwa( LT( "なんと教員がおらず挑戦できません!!|急いで雇い入れましょう。" ), GameForm.ModeForm );
						}
						else
						if ( GameForm.SchoolHumanMax[0] == 0 )
						{
							// This message returns to mode 0 rather than to mode 39, unlike the
							// other refusals.
							GameForm.AddKaiwa( LT( "生徒が一人もいません…|このままではわが校の先行きは大変暗いです。/急いで教室を建て魅力的な学校にしましょう!!" ), 0 );
						}
						else
						{
							GameForm.SaveForm( GameForm.ModeForm );
							// The CallSchoolHumanList(0) result is copied into SeitoList for mode
							// 10. FormX 4 and FormZyuminBack 39 record how mode 10 was entered.
							GameForm.CallList = GameForm.CallSchoolHumanList( 0 );
							GameForm.SeitoListMax = 0;
							for ( i = 0 ; i < GameForm.CallListMax ; i+=1 )
							{
								GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.CallList[i];
							}
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormTime = 0;
							GameForm.FormTime2 = 0;
							GameForm.FormX = 4;
							GameForm.FormY = 0;
							GameForm.FormZyuminBack = GameForm.ModeForm;
							GameForm.FormPageNow = 0;
							GameForm.ModeForm = 10;
							// HelpTalk[14] makes the extra hint a one-time message.
							if ( GameForm.HelpTalk[14] == 0 )
							{
								GameForm.HelpTalk[14] = 1;
								GameForm.AddKaiwa( LT( "次の画面では実際に挑戦をする生徒を選びます。/生徒の能力や成績によって成功率は大きく変わります。/また挑戦費用もかかるので資金面には十分にご注意ください。" ), GameForm.ModeForm );
							}
						}
					}
					else
					{
						GameForm.KadaiIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
						if ( GameForm.KadaiLevelNow[GameForm.KadaiIndex] >= 5 )
						{
							GameForm.AddKaiwa( LT( "<0>は既に極めています。", GameForm.KadaiName[GameForm.KadaiIndex][0] ), GameForm.ModeForm );
						}
						else
						{
							// The fee is KadaiUpGessya[..][0] * (100 + (level - 1) * 50) / 100. A
							// base of 20000 at level 2 costs 30000, and at level 0 costs 10000.
							// Calcu receives it as a negative amount before StartScene(2, ...).
							GameForm.Calcu( -GameForm.KadaiUpGessya[GameForm.KadaiIndex][0] * ( 100 + (GameForm.KadaiLevelNow[GameForm.KadaiIndex] - 1 ) * 50 ) / 100, 0 );
							GameForm.StartScene( 2, GameForm.KadaiIndex );
						}
					}
				}
				return true;
			}
			// Mode 41 shows the ranking. Right steps StatusX down and left steps it up, both
			// wrapping over SchoolSeiseki.Length.
			if ( GameForm.ModeForm == 41 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.StatusX-=1;
					if ( GameForm.StatusX < 0 )
					{
						GameForm.StatusX = GameForm.SchoolSeiseki.Length - 1;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
				{
					GameForm.StatusX+=1;
					if ( GameForm.StatusX > GameForm.SchoolSeiseki.Length - 1 )
					{
						GameForm.StatusX = 0;
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) || canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) || ( Config.DEBUG_CMD && canvas_.CheckKeyState( canvas.KEY_CROSS ) ) )
				{
					// When ModeFormBack is 13, closing just returns there and no reward is
					// computed.
					if ( GameForm.ModeFormBack == 13 )
					{
						GameForm.ModeForm = GameForm.ModeFormBack;
						GameForm.LoadForm( GameForm.ModeForm );
					}
					else
					{
						int j = 0;
						// Milestones are checked from 150 down to 1, and each can be claimed once
						// through EventCall[2..7]. A school first ranked 5th claims only the 150
						// milestone now and the next one the next time this runs.
						if ( GameForm.SchoolRank[0] > 0 )
						{
							if ( GameForm.SchoolRank[0] <= 150 && GameForm.EventCall[2] == 0 )
							{
								j = 2;
							}
							else
							if ( GameForm.SchoolRank[0] <= 100 && GameForm.EventCall[3] == 0 )
							{
								j = 3;
							}
							else
							if ( GameForm.SchoolRank[0] <= 50 && GameForm.EventCall[4] == 0 )
							{
								j = 4;
							}
							else
							if ( GameForm.SchoolRank[0] <= 30 && GameForm.EventCall[5] == 0 )
							{
								j = 5;
							}
							else
							if ( GameForm.SchoolRank[0] <= 10 && GameForm.EventCall[6] == 0 )
							{
								j = 6;
							}
							else
							if ( GameForm.SchoolRank[0] <= 1 && GameForm.EventCall[7] == 0 )
							{
								j = 7;
							}
						}
						// The base reward k is SchoolSeiseki[0] / 10, scaled by 10000 when paid. A
						// score of 456 gives 45 and 450000.
						int k = GameForm.SchoolSeiseki[0] / 10;
						int n = 0;
						if ( j > 0 )
						{
							GameForm.EventCall[j] = 1;
							String s = string.Empty;
							if ( j == 2 )
							{
								s = s + LT( "初めて全国ランキングの|150位以内に入りました!!" );
								n = 30;
							}
							else
							if ( j == 3 )
							{
								s = s + LT( "初めて全国ランキングの|100位以内に入りました!!" );
								n = 50;
							}
							else
							if ( j == 4 )
							{
								s = s + LT( "初めて全国ランキングの|50位以内に入りました!!" );
								n = 80;
							}
							else
							if ( j == 5 )
							{
								s = s + LT( "初めて全国ランキングの|30位以内に入りました!!" );
								n = 100;
							}
							else
							if ( j == 6 )
							{
								s = s + LT( "初めて全国ランキングの|10位以内に入りました!!" );
								n = 200;
							}
							else
							if ( j == 7 )
							{
								s = s + LT( "ついに初の全国ランキング|1位を獲得しました!!" );
								n = 300;
							}
							s = s + LT( "/特別報奨金として|<0>を入手!!", MyFormBase.YEN( n * 10000 ) );
							GameForm.AddKaiwa( s, 0, 0, 14, 3 );
							// On a milestone, both amounts go to EventNextShikin as (k + n) *
							// 10000 with mode 2, and the event form in mode 25 shows it.
							GameForm.EventNextShikin = k * 10000 + n * 10000;
							GameForm.EventNextShikinMode = 2;
							GameForm.SoundPlay( 1, 6 );
							GameForm.EventGChange( 4, 0 );
							GameForm.ModeForm = 25;
						}
						else
						{
							GameForm.Print( GameForm.SchoolRank[1] - GameForm.SchoolRank[0] + " GameForm.SchoolRank" + GameForm.SchoolRank[0] + " " + GameForm.SchoolRank[1] + " GameForm.SchoolSeiseki" + GameForm.SchoolSeiseki[0] + " " + GameForm.SchoolSeiseki[1] );
							String s = string.Empty;
							// Without a milestone, the comment depends on SchoolRank[1] being 0,
							// then on rank 200 with a score of 0, then on the sign of the previous
							// rank minus the current one. A smaller rank number counts as a gain.
							if ( GameForm.SchoolRank[1] == 0 )
							{
								s = s + LT( "この点数を基準にして次回はどこまで伸びるか楽しみですね!!" );
							}
							else
							if ( GameForm.SchoolRank[0] == 200 && GameForm.SchoolSeiseki[0] == 0 )
							{
								s = s + LT( "参加できた生徒がおらず、順位が測定不能でした…/早く転校生が来てくれると良いのですが…" );
							}
							else
							if ( GameForm.SchoolRank[1] - GameForm.SchoolRank[0] >= 0 )
							{
								s = s + LT( "前回から順調に順位が伸びてますね。このままどこまで行くか楽しみです。" );
							}
							else
							{
								s = s + LT( "惜しくも順位が下がってしまいましたが、今後の伸びに期待しましょう。" );
							}
							GameForm.AddKaiwa( s, 0 );
							GameForm.KaiwaNextShikin = k * 10000;
							GameForm.KaiwaNextShikinMode = 2;
						}//试验好成绩奖励金
						// The payment message quotes k only, on both paths, even when a milestone
						// bonus was added.
						GameForm.AddMessage( 0, 0, LT( "試験の報奨金 <0>入金", MyFormBase.YEN( k * 10000 ) ) );
					}
				}
				return true;
			}
			// Mode 42 wraps StatusX over ListMax and resets FormTime whenever StatusX changes.
			if ( GameForm.ModeForm == 42 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.StatusX+=1;
					if ( GameForm.StatusX > GameForm.ListMax - 1 )
					{
						GameForm.StatusX = 0;
					}
					GameForm.FormTime = 0;
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
				{
					GameForm.StatusX-=1;
					if ( GameForm.StatusX < 0 )
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
					GameForm.FormTime = 0;
				}
				return true;
			}
			// Mode 44: StatusX wraps over TClassListMax, StatusY over rows 0..4, and KEY_BASE1
			// toggles FormX between 0 and 1.
			if ( GameForm.ModeForm == 44 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.StatusX+=1;
					if ( GameForm.StatusX > GameForm.TClassListMax - 1 )
					{
						GameForm.StatusX = 0;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
				{
					GameForm.StatusX-=1;
					if ( GameForm.StatusX < 0 )
					{
						GameForm.StatusX = GameForm.TClassListMax - 1;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 4;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 4 )
					{
						GameForm.StatusY = 0;
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE1 ) )
				{
					GameForm.FormX+=1;
					GameForm.FormX = GameForm.FormX % 2;
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					GameForm.PointerHuman = -1;
					GameForm.ModeForm = 0;
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					// Rows 0 to 3 are the BillHuman slots. An occupied slot opens mode 10 over all
					// occupants, with StatusX already pointing at the chosen one.
					if ( GameForm.StatusY <= 3 )
					{
						if (GameForm.BillHuman[GameForm.BillIndex][GameForm.StatusY] >= 0 )
						{
							GameForm.SaveForm( GameForm.ModeForm );
							GameForm.SeitoListMax = 0;
							// Empty slots are skipped, so positions close up. Slots {7, -1, 3, 9}
							// with row 2 selected give SeitoList {7, 3, 9} and StatusX 1.
							for ( i = 0 ; i < GameForm.BillInMax[GameForm.BillIndex] ; i+=1 )
							{
								if ( GameForm.BillHuman[GameForm.BillIndex][i] >= 0 )
								{
									if (GameForm.BillHuman[GameForm.BillIndex][i] == GameForm.BillHuman[GameForm.BillIndex][GameForm.StatusY])
									{
										GameForm.StatusX = GameForm.SeitoListMax;
									}
									GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.BillHuman[GameForm.BillIndex][i];
								}
							}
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
							GameForm.AddKaiwa( LT( "現在この席は空いていますが、学園への入学希望者が増えると転校生がやって来るかもしれません。" ), GameForm.ModeForm );
						}
					}
					else
					if ( GameForm.StatusY == 4 )
					{
						// For row 4, j3 counts occupants whose HumanStatus is in 10..59, and j
						// flags any occupant outside that range.
						int j = 0;
						int j3 = 0;
						for ( i = 0 ; i < GameForm.BillInMax[GameForm.BillIndex] ; i+=1 )
						{
							if ( GameForm.BillHuman[GameForm.BillIndex][i] >= 0 )
							{
								if (GameForm.HumanStatus[GameForm.BillHuman[GameForm.BillIndex][i]] >= 10 && GameForm.HumanStatus[GameForm.BillHuman[GameForm.BillIndex][i]] < 60 )
								{
									j3+=1;
								}
								else
								{
									j = 1;
								}
							}
						}
						// List is rebuilt before the checks below, with Zyugyo entries whose
						// enabled value is 2, ZyugyoSyurui is 0 and ZyugyoRank is at most
						// SchoolStar. Mode 30 reads this List.
						GameForm.ListMax = 0;
						for ( i = 0 ; i < GameForm.ZyugyoMax ; i+=1 )
						{
							if ( GameForm.ZyugyoEnabled[i] == 2 && GameForm.ZyugyoSyurui[i] == 0 && GameForm.ZyugyoRank[i] <= GameForm.SchoolStar )
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						// Refusals are checked in order: SchoolHumanMax[1] zero, GakuenSeason of
						// 10 or more, GakuenMode of 4 or more, then no occupants or none in range.
						// Mode 30 opens only if none apply.
						if ( GameForm.SchoolHumanMax[1] == 0 )
						{
							GameForm.AddKaiwa( LT( "なんと教員がいません!!|急いで雇い入れましょう。" ), GameForm.ModeForm );
						}
						else
						if ( GameForm.GakuenSeason >= 10 )
						{
							GameForm.AddKaiwa( LT( "本日は学校がお休みです。" ), GameForm.ModeForm );
						}
						else
						if ( GameForm.GakuenMode >= 4 )
						{
							GameForm.AddKaiwa( LT( "みんな下校してしまいました。" ), GameForm.ModeForm );
						}
						else
						if ( j3 == 0 && j == 0 )
						{
							GameForm.AddKaiwa( LT( "この教室に所属している生徒はいません。" ), GameForm.ModeForm );
						}
						else
						if ( j3 == 0 && j == 1 )
						{
							GameForm.AddKaiwa( LT( "現在参加できる生徒はいません。" ), GameForm.ModeForm );
						}
						else
						{

							GameForm.SaveForm( GameForm.ModeForm );
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 30;
						}
					}
					else
					if ( GameForm.StatusY == 5 )
					{
						GameForm.SaveForm( GameForm.ModeForm );
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.ListMax = 0;
						// Row 5 lists Kadai entries whose enabled value is 2 and opens mode 39 on
						// page 0.
						for ( i = 0 ; i < GameForm.KadaiMax ; i+=1 )
						{
							if ( GameForm.KadaiEnabled[i] == 2 )
							{
								// StatusY is set from the raw index i, and the > 4 check then
								// moves the excess into FormY. With every entry enabled and
								// BillKadai 7, this gives FormY 3 and StatusY 4, which points at
								// item 7.
								if (GameForm.BillKadai[GameForm.BillIndex] == i )
								{
									GameForm.StatusY = i;
								}
								if ( GameForm.StatusY > 4 )
								{
									GameForm.FormY = GameForm.StatusY - 4;
									GameForm.StatusY = 4;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 39;
					}
				}
				return true;
			}
			// Mode 45 uses the same five-row grid as mode 30.
			if ( GameForm.ModeForm == 45 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.StatusX+=1;
					if ( GameForm.StatusX > ( GameForm.ListMax - 1 ) / 5 )
					{
						GameForm.StatusX = 0;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
				{
					GameForm.StatusX-=1;
					if ( GameForm.StatusX < 0 )
					{
						GameForm.StatusX = ( GameForm.ListMax - 1 ) / 5;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 4;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 4 )
					{
						GameForm.StatusY = 0;
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					// Cancel opens the yes/no form, mode 15, with caption 154 and YesNoX 0, and
					// records 45 in ModeFormBack as the mode to return to.
					GameForm.ModeFormBack = 45;
					GameForm.ModeForm = 15;
					GameForm.ModeCaption = 154;
					GameForm.YesNoX = 0;
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) && GameForm.StatusX * 5 + GameForm.StatusY < GameForm.ListMax )
				{
					GameForm.ZyugyoIndex = GameForm.List[GameForm.StatusX * 5 + GameForm.StatusY];
					// Only ZyugyoHiyou against Shikin is checked; no money is taken here. After
					// the dialog, KaiwaNextAction 6 carries the flow on.
					if (GameForm.ZyugyoHiyou[GameForm.ZyugyoIndex] > GameForm.Shikin )
					{
						GameForm.AddKaiwa( LT( "お金が足りません…" ), GameForm.ModeForm );
					}
					else
					{
						GameForm.SaveForm( GameForm.ModeForm );
						String s = LT( "それではさっそく<0>の開催準備にとりかかりましょう。", GameForm.ZyugyoName[GameForm.ZyugyoIndex] );
						// HelpTalk[9] adds the longer hint the first time only and a short prompt
						// after that.
						if ( GameForm.HelpTalk[9] == 0 )
						{
							GameForm.HelpTalk[9] = 1;
							s = s + LT( "/この後は<0>の実行委員長を選びます。/委員長は一ヶ月かけて生徒達の参加意欲を高める役割があり、行事の成功は委員長の腕にかかっています。", GameForm.ZyugyoName[GameForm.ZyugyoIndex] );
						}
						else
						{
							s = s + LT( "/<0>の実行委員長には誰を選びますか。", GameForm.ZyugyoName[GameForm.ZyugyoIndex] );
						}
						GameForm.AddKaiwa( s, 0 );
						GameForm.KaiwaNextAction = 6;
					}
				}
				return true;
			}
			// Mode 46 closes to mode 0 on confirm once FormUnload is 1.
			if ( GameForm.ModeForm == 46 )
			{
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) || ( Config.DEBUG_CMD && canvas_.CheckKeyState( canvas.KEY_CROSS ) ) )
				{
					if ( GameForm.FormUnload == 1 )
					{
						GameForm.FormUnload = 0;
						GameForm.ModeForm = 0;
					}
				}
				return true;
			}
			if ( GameForm.ModeForm == 47 )
			{
				// KEY_BASE1 calls CallKentikuSetumei(0) except when KentikuMode is 5 or 6 or
				// KentikuPoint is 11.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE1 ) && GameForm.KentikuMode[GameForm.KentikuIndex] != 5 && GameForm.KentikuMode[GameForm.KentikuIndex] != 6 && GameForm.KentikuPoint[GameForm.KentikuIndex] != 11 )
				{
					GameForm.CallKentikuSetumei( 0 );
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) || canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					GameForm.ModeForm = 1;
				}
				return true;
			}
			// Mode 48 takes two confirms: the first moves FormX from 0 to 1, and the second
			// records the result. Each needs FormUnload 1 and resets FormTime.
			if ( GameForm.ModeForm == 48 )
			{
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					if ( GameForm.FormX == 0 && GameForm.FormUnload == 1 )
					{
						GameForm.FormUnload = 0;
						GameForm.FormTime = 0;
						GameForm.FormX = 1;
					}
					else
					if ( GameForm.FormX == 1 && GameForm.FormUnload == 1 )
					{
						GameForm.FormUnload = 0;
						GameForm.FormTime = 0;
						GameForm.FormX = 0;
						GameForm.GameClear = 1;
						int j = 0;
						// The record is replaced only when ClearPointTotal is strictly higher, so
						// a tie keeps the stored name and score.
						if ( (int)GameForm.KirokuSuzi[0] < GameForm.ClearPointTotal )
						{
							GameForm.KirokuName[0] = GameForm.SchoolName;
							GameForm.KirokuSuzi[0] = GameForm.ClearPointTotal;
							GameForm.KirokuTouroku[0] = 0;
							j = 1;
						}
						// A nonzero MapFieldClear is what mode 33 page 1 checks before offering
						// the next map. The value is cast to short.
						if (GameForm.MapFieldClear[GameForm.MapFieldIndex] < GameForm.ClearPointTotal )
						{
							GameForm.MapFieldClear[GameForm.MapFieldIndex] = (short)GameForm.ClearPointTotal;
						}
						// SaveSystem runs before the dialog, so the record is stored even if the
						// game is left during the message.
						apdat_.SaveSystem();
						String s = string.Empty;
						if ( j == 1 )
						{
							s = s + LT( "おめでとうございます!!|クリアポイントのハイスコアが更新されました。" );
						}
						else
						{
							s = s + LT( "残念ながら今回のゲームではクリアポイントのハイスコア更新はありませんでした。" );
						}
						s = s + LT( "/この後もまだまだゲームを遊べます。しかしハイスコアの最高資産は更新されません。/次回ニューゲームでは他マップも共通で施設のレベルが引き継がれていてハイスコアの更新がしやすくなっています!!/ではこの後も引き続きよろしくお願いします。" );
						GameForm.AddKaiwa( s, 0 );
					}
				}
				return true;
			}
			// Mode 49 lists Dream entries for HumanIndex in six rows, scrolled like mode 31.
			if ( GameForm.ModeForm == 49 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 0;
						GameForm.FormY-=1;
						if ( GameForm.FormY < 0 )
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if ( GameForm.FormY < 0 )
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 5 )
					{
						GameForm.StatusY = 5;
						GameForm.FormY+=1;
						if ( GameForm.FormY > GameForm.ListMax - 5 - 1 )
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					GameForm.ModeForm = GameForm.ModeFormBack;
					GameForm.LoadForm( GameForm.ModeForm );
					// Returning to mode 12 rebuilds both List and SeitoList from the
					// current student list. The same rebuild follows both confirm paths.
					if ( GameForm.ModeFormBack == 12 )
					{
						GameForm.CallList = GameForm.CallSchoolHumanList( 0 );
						GameForm.ListMax = 0;
						for ( i = 0 ; i < GameForm.CallListMax ; i+=1 )
						{
							GameForm.List[GameForm.ListMax++] = GameForm.CallList[i];
						}
						GameForm.SeitoListMax = 0;
						for ( i = 0 ; i < GameForm.CallListMax ; i+=1 )
						{
							GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.CallList[i];
						}
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) && GameForm.FormY + GameForm.StatusY < GameForm.ListMax )
				{
					GameForm.DreamIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
					// Picking the dream the human already has only confirms it and returns to
					// ModeFormBack.
					if (GameForm.HumanDream[GameForm.HumanIndex] == GameForm.DreamIndex )
					{
						String s = LT( "了解しました。引き続き<0>を目指して頑張って参ります。/応援よろしくね。", GameForm.DreamName[GameForm.DreamIndex] );
						GameForm.AddKaiwa( s, GameForm.ModeFormBack, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody( GameForm.HumanIndex ) );

						GameForm.LoadForm( GameForm.ModeFormBack );
						if ( GameForm.ModeFormBack == 12 )
						{
							GameForm.CallList = GameForm.CallSchoolHumanList( 0 );
							GameForm.ListMax = 0;
							for ( i = 0 ; i < GameForm.CallListMax ; i+=1 )
							{
								GameForm.List[GameForm.ListMax++] = GameForm.CallList[i];
							}
							GameForm.SeitoListMax = 0;
							for ( i = 0 ; i < GameForm.CallListMax ; i+=1 )
							{
								GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.CallList[i];
							}
						}
					}
					else
					if ( GameForm.CallHuamnDreamPer( GameForm.HumanIndex, GameForm.DreamIndex, 0 ) < 30 )
					{
						GameForm.AddKaiwa( LT( "<0>は予想合格率が低すぎるので目指す自信がありません…|他の進路にしましょう。", GameForm.DreamName[GameForm.DreamIndex] ), GameForm.ModeForm, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody( GameForm.HumanIndex ) );
					}
					else
					{
						// The new dream is stored before the dialog. Wording depends on DreamPoint
						// being 1 and on whether DreamOB is 0.
						GameForm.HumanDream[GameForm.HumanIndex] = ( (sbyte)GameForm.DreamIndex );
						String s;
                        if (GameForm.DreamPoint[GameForm.DreamIndex] == 1)
						{
							s = LT( "えっ、<0>を目指すんですか…/わかりました。絶対合格に決まってますが、機会があったら新しい進路の発掘をして見せます。", GameForm.DreamName[GameForm.DreamIndex] );
						}
						else
						{
							s = LT( "なるほど、<0>という進路も面白そうですね。", GameForm.DreamName[GameForm.DreamIndex] );
							if (GameForm.DreamOB[GameForm.DreamIndex] == 0 )
							{
								s = s + LT( "/わが校で初の合格者になれるよう、" );
							}
							else
							{
								s = s + "/";
							}
							s = s + LT( "今後は<0>を目指して頑張って行きます。/応援よろしく。", GameForm.DreamName[GameForm.DreamIndex] );
						}
						GameForm.AddKaiwa( s, GameForm.ModeFormBack, 1, 14, 4, GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]) + " " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody( GameForm.HumanIndex ) );
						
						GameForm.LoadForm( GameForm.ModeFormBack );
						if ( GameForm.ModeFormBack == 12 )
						{
							GameForm.CallList = GameForm.CallSchoolHumanList( 0 );
							GameForm.ListMax = 0;
							for ( i = 0 ; i < GameForm.CallListMax ; i+=1 )
							{
								GameForm.List[GameForm.ListMax++] = GameForm.CallList[i];
							}
							GameForm.SeitoListMax = 0;
							for ( i = 0 ; i < GameForm.CallListMax ; i+=1 )
							{
								GameForm.SeitoList[GameForm.SeitoListMax++] = GameForm.CallList[i];
							}
						}
					}
				}
				return true;
			}
			// Mode 50 moves points between the SenseiUpMax pool and SenseiUpPoint for rows 0..4.
			// Row 5 is the finish row.
			if ( GameForm.ModeForm == 50 )
			{
				if ( GameForm.StatusY <= 4 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
					{
						// Right moves up to 2 points, fewer if the pool is smaller, and the total
						// CallKamokuNow plus SenseiUpPoint may not pass 100. At 95 + 4 only 1
						// moves, and with an empty pool j is 0.
						int j = 2;
						if ( GameForm.SenseiUpMax - j < 0 )
						{
							j = GameForm.SenseiUpMax;
						}
						if ( GameForm.CallKamokuNow( GameForm.ZyuminIndex, GameForm.StatusY ) + GameForm.SenseiUpPoint[GameForm.StatusY] + j > 100 )
						{
							j = 100 - ( GameForm.CallKamokuNow( GameForm.ZyuminIndex, GameForm.StatusY ) + GameForm.SenseiUpPoint[GameForm.StatusY] );
						}
						GameForm.SenseiUpMax -= j;
						GameForm.SenseiUpPoint[GameForm.StatusY] += j;
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
					{
						// Left returns up to 2 points, limited so the allocation and the total
						// stay at 0 or above.
						int j = 2;
						if ( GameForm.SenseiUpPoint[GameForm.StatusY] - j < 0 )
						{
							j = GameForm.SenseiUpPoint[GameForm.StatusY];
						}
						if ( GameForm.CallKamokuNow( GameForm.ZyuminIndex, GameForm.StatusY ) + GameForm.SenseiUpPoint[GameForm.StatusY] - j < 0 )
						{
							j = GameForm.CallKamokuNow( GameForm.ZyuminIndex, GameForm.StatusY ) + GameForm.SenseiUpPoint[GameForm.StatusY];
						}
						GameForm.SenseiUpPoint[GameForm.StatusY] -= j;
						GameForm.SenseiUpMax += j;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.StatusY-=1;
					if ( GameForm.StatusY < 0 )
					{
						GameForm.StatusY = 5;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					if ( GameForm.StatusY > 5 )
					{
						GameForm.StatusY = 0;
					}
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
				{
					// Confirm on rows 0..4 only jumps to row 5. On row 5, an empty pool calls
					// CallEndPointUp. Otherwise the yes/no form (mode 15, caption 155) opens with
					// YesNoX 1 preselected and records 50 as the mode to return to.
					if ( GameForm.StatusY == 5 )
					{
						if ( GameForm.SenseiUpMax == 0 )
						{
							GameForm.CallEndPointUp();
						}
						else
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 155;
							GameForm.YesNoX = 1;
						}
					}
					else
					{
						GameForm.StatusY = 5;
					}
				}
				return true;
			}
			// Mode 91 holds two 0/1 toggles, StatusY for up and down and StatusX for left and
			// right. Cancel sets StatusY to 1 as it closes to mode 0.
			if ( GameForm.ModeForm == 91 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) || canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.StatusY+=1;
					GameForm.StatusY = GameForm.StatusY % 2;
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) || canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
				{
					GameForm.StatusX+=1;
					GameForm.StatusX = GameForm.StatusX % 2;
				}
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					GameForm.ModeForm = 0;
					GameForm.StatusY = 1;
				}
				return true;
			}
			// Mode 98 has rows 0..4 that cycle DebugFaceIndex over DDFaceMax, DebugBodyIndex over
			// DDBodyMax, DebugHumanDirec over 0..3, and two 0/1 toggles. The block has no return,
			// so the final return true ends the call.
			if ( GameForm.ModeForm == 98 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.DebugStatusY-=1;
					if ( GameForm.DebugStatusY < 0 )
					{
						GameForm.DebugStatusY = 4;
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.DebugStatusY+=1;
					if ( GameForm.DebugStatusY > 4 )
					{
						GameForm.DebugStatusY = 0;
					}
				}
				if ( GameForm.DebugStatusY == 0 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
					{
						GameForm.DebugFaceIndex+=1;
						if ( GameForm.DebugFaceIndex >= GameForm.DDFaceMax )
						{
							GameForm.DebugFaceIndex = 0;
						}
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
					{
						GameForm.DebugFaceIndex-=1;
						if ( GameForm.DebugFaceIndex < 0 )
						{
							GameForm.DebugFaceIndex = GameForm.DDFaceMax - 1;
						}
					}
				}
				if ( GameForm.DebugStatusY == 1 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
					{
						GameForm.DebugBodyIndex+=1;
						if ( GameForm.DebugBodyIndex >= GameForm.DDBodyMax )
						{
							GameForm.DebugBodyIndex = 0;
						}
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
					{
						GameForm.DebugBodyIndex-=1;
						if ( GameForm.DebugBodyIndex < 0 )
						{
							GameForm.DebugBodyIndex = GameForm.DDBodyMax - 1;
						}
					}
				}
				if ( GameForm.DebugStatusY == 2 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
					{
						GameForm.DebugHumanDirec+=1;
						if ( GameForm.DebugHumanDirec >= 4 )
						{
							GameForm.DebugHumanDirec = 0;
						}
					}
					if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
					{
						GameForm.DebugHumanDirec-=1;
						if ( GameForm.DebugHumanDirec < 0 )
						{
							GameForm.DebugHumanDirec = 3;
						}
					}
				}
				if ( GameForm.DebugStatusY == 3 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) || canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
					{
						GameForm.DebugVisNumber+=1;
						if ( GameForm.DebugVisNumber >= 2 )
						{
							GameForm.DebugVisNumber = 0;
						}
					}
				}
				if ( GameForm.DebugStatusY == 4 )
				{
					if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) || canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
					{
						GameForm.DebugHumanAlpha+=1;
						if ( GameForm.DebugHumanAlpha >= 2 )
						{
							GameForm.DebugHumanAlpha = 0;
						}
					}
				}
			}
			// Mode 99 has two pages (DebugFormY 0..1) of twelve rows (DebugStatusY 0..11). Up past
			// row 0 lands on row 11 of the previous page, which stays 0 at the top. Down past row
			// 11 moves to row 0 of the next page, which stays 1 at the end.
			if ( GameForm.ModeForm == 99 )
			{
				if ( canvas_.CheckKeyRepeat( canvas.KEY_UP ) )
				{
					GameForm.DebugStatusY-=1;
					if ( GameForm.DebugStatusY < 0 )
					{
						GameForm.DebugStatusY = 11;
						GameForm.DebugFormY-=1;
						if ( GameForm.DebugFormY < 0 )
						{
							GameForm.DebugStatusY = 11;
							GameForm.DebugFormY = 0;
						}
					}
				}
				if ( canvas_.CheckKeyRepeat( canvas.KEY_DOWN ) )
				{
					GameForm.DebugStatusY+=1;
					if ( GameForm.DebugStatusY > 11 )
					{
						GameForm.DebugStatusY = 0;
						GameForm.DebugFormY+=1;
						if ( GameForm.DebugFormY > 1 )
						{
							GameForm.DebugFormY = 1;
						}
					}
				}
				if ( GameForm.DebugFormY == 0 )
				{
					// Rows 1 to 3 toggle DM_On[0..2]. Rows 4 and 5 step DM_On[4] over 0..DDBGM and
					// DM_On[5] over 0..DDSE, wrapping at each end.
					if ( GameForm.DebugStatusY >= 1 && GameForm.DebugStatusY <= 3 )
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) || canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.DM_On[GameForm.DebugStatusY - 1]+=1;
							if ( GameForm.DM_On[GameForm.DebugStatusY - 1] > 1 )
							{
								GameForm.DM_On[GameForm.DebugStatusY - 1] = 0;
							}
						}
					}
					if ( GameForm.DebugStatusY == 4 )
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							GameForm.DM_On[GameForm.DebugStatusY]+=1;
							if ( GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDBGM )
							{
								GameForm.DM_On[GameForm.DebugStatusY] = 0;
							}
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.DM_On[GameForm.DebugStatusY]-=1;
							if ( GameForm.DM_On[GameForm.DebugStatusY] < 0 )
							{
								GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDBGM;
							}
						}
					}
					if ( GameForm.DebugStatusY == 5 )//音声
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							GameForm.DM_On[GameForm.DebugStatusY]+=1;
							if ( GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDSE )
							{
								GameForm.DM_On[GameForm.DebugStatusY] = 0;
							}
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.DM_On[GameForm.DebugStatusY]-=1;
							if ( GameForm.DM_On[GameForm.DebugStatusY] < 0 )
							{
								GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDSE;
							}
						}
					}
					// Rows 6, 7 and 8 step selectors over 7, 18 and 2 values respectively, and
					// confirm acts on the current value.
					if ( GameForm.DebugStatusY == 6 )//増額テスト
					{
						int j = 7;
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							GameForm.DebugZougakuX+=1;
							if ( GameForm.DebugZougakuX > j - 1 )
							{
								GameForm.DebugZougakuX = 0;
							}
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.DebugZougakuX-=1;
							if ( GameForm.DebugZougakuX < 0 )
							{
								GameForm.DebugZougakuX = j - 1;
							}
						}
					}
					if ( GameForm.DebugStatusY == 7 )
					{
						int j = 18;
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							GameForm.DebugEventX+=1;
							if ( GameForm.DebugEventX > j - 1 )
							{
								GameForm.DebugEventX = 0;
							}
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.DebugEventX-=1;
							if ( GameForm.DebugEventX < 0 )
							{
								GameForm.DebugEventX = j - 1;
							}
						}
					}
					if ( GameForm.DebugStatusY == 8 )
					{
						int j = 2;
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							GameForm.DebugEventStartX+=1;
							if ( GameForm.DebugEventStartX > j - 1 )
							{
								GameForm.DebugEventStartX = 0;
							}
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.DebugEventStartX-=1;
							if ( GameForm.DebugEventStartX < 0 )
							{
								GameForm.DebugEventStartX = j - 1;
							}
						}
					}
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
					{
						if ( GameForm.DebugStatusY == 0 )
						{
						}
						if ( GameForm.DebugStatusY == 4 )
						{
						}
						if ( GameForm.DebugStatusY == 5 )
						{
						}
						// DebugZougakuX picks one of five changes: add 10000000 to Shikin, set the
						// three pools to 999, enable Kentiku entries with SchoolClassMax, set
						// Shikin to 0, or set HumanFireNow to Rndm(10) + 1.
						if ( GameForm.DebugStatusY == 6 )
						{
							if ( GameForm.DebugZougakuX == 0 )
							{
								GameForm.Shikin += 10000000L;
							}
							else
							if ( GameForm.DebugZougakuX == 1 )
							{
								for ( i = 0 ; i < 3 ; i+=1 )
								{
									GameForm.KenkyuPoint[i] = 999;
								}
							}
							else
							if ( GameForm.DebugZougakuX == 2 )
							{
								for ( i = 0 ; i < GameForm.KentikuMax ; i+=1 )
								{
									GameForm.KentikuEnabled[i] = 3;
									// Negative KentikuBillMax entries keep their value; only
									// non-negative ones become 99.
									if (GameForm.KentikuBillMax[i] >= 0 )
									{
										GameForm.KentikuBillMax[i] = 99;
									}
								}
								GameForm.SchoolClassMax[0] = (sbyte)GameForm.SchoolGakunenMax;
								GameForm.SchoolClassMax[1] = (sbyte)GameForm.SchoolGakunenMax;
								GameForm.SchoolClassMax[2] = (sbyte)GameForm.SchoolGakunenMax;
							}
							else
							if ( GameForm.DebugZougakuX == 3 )
							{
								GameForm.Shikin = 0L;
							}
							else
							if ( GameForm.DebugZougakuX == 4 )
							{
								for ( i = 0 ; i < GameForm.HumanMax ; i+=1 )
								{
									if ( GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] <= 1 )
									{
										GameForm.HumanFireNow[i] = ( (sbyte)( GameForm.Rndm( 10 ) + 1 ) );
									}
								}
							}
						}
						// Each DebugEventX value queues a test dialog, calls EventGChange(4,
						// DebugEventX) and opens mode 25.
						if ( GameForm.DebugStatusY == 7 )
						{
							if ( GameForm.DebugEventX == 0 )
							{
								GameForm.SoundPlay( 1, 6 );
								GameForm.EventChinpan = 1;
								GameForm.AddKaiwa( LT( "喜びイベントの表示テストなのです!!|ここは３行目のはず/２ページ目" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 0 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 1 )
							{
								GameForm.SoundPlay( 1, 2 );
								GameForm.AddKaiwa( LT( "悲しみイベントの表示テストです…/２ページ目" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 1 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 2 )
							{
								GameForm.AddKaiwa( LT( "教室の表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 2 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 3 )
							{
								GameForm.AddKaiwa( LT( "校門前の表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 3 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 4 )
							{
								GameForm.AddKaiwa( LT( "朝礼台の表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 4 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 5 )
							{
								GameForm.AddKaiwa( LT( "夏休み表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 5 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 6 )
							{
								GameForm.AddKaiwa( LT( "冬休み表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 6 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 7 )
							{
								GameForm.AddKaiwa( LT( "event07表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 7 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 8 )
							{
								GameForm.AddKaiwa( LT( "event08表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 8 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 9 )
							{
								GameForm.AddKaiwa( LT( "event09表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 9 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 10 )
							{
								GameForm.AddKaiwa( LT( "event10表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 10 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 11 )
							{
								GameForm.AddKaiwa( LT( "event11表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 11 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 12 )
							{
								GameForm.AddKaiwa( LT( "event12表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 12 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 13 )
							{
								GameForm.AddKaiwa( LT( "event13表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 13 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 14 )
							{
								GameForm.AddKaiwa( LT( "event14表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 14 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 15 )
							{
								GameForm.AddKaiwa( LT( "event15表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 15 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 16 )
							{
								GameForm.AddKaiwa( LT( "event16表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 16 );
								GameForm.ModeForm = 25;
							}
							else
							if ( GameForm.DebugEventX == 17 )
							{
								GameForm.AddKaiwa( LT( "event17表示テストです" ), 0, 0, 14, 3 );
								GameForm.EventGChange( 4, 17 );
								GameForm.ModeForm = 25;
							}
						}
						if ( GameForm.DebugStatusY == 8 && GameForm.DebugEventStartX == 0 )
						{
							GameForm.AddEvent( 8, 0, 0 );
						}
						// Row 9 switches to mode 98 at row 0, and row 10 sets MainMode 99. Both
						// return at once, skipping the rule below.
						if ( GameForm.DebugStatusY == 9 )
						{
							GameForm.ModeForm = 98;
							GameForm.DebugStatusY = 0;
							return true;
						}
						if ( GameForm.DebugStatusY == 10 )
						{
							GameForm.MainMode = 99;
							GameForm.ModeForm = 0;
							return true;
						}
						// After a confirm, rows other than 4, 5, 7 and 9 return to DebugBackForm
						// with KeyTime -999. Rows 4 and 5 stay in the menu, and row 7 has already
						// set mode 25.
						if ( GameForm.DebugStatusY != 4 && GameForm.DebugStatusY != 5 && GameForm.DebugStatusY != 7 && GameForm.DebugStatusY != 9 )
						{
							GameForm.ModeForm = GameForm.DebugBackForm;
							GameForm.KeyTime = -999;
						}
					}
				}
				else
				if ( GameForm.DebugFormY == 1 )
				{
					// On page 1, each confirm runs the action for its row and then always returns
					// to DebugBackForm.
					if ( canvas_.CheckKeyPulse( canvas.KEY_BASE2 ) )
					{
						if ( GameForm.DebugStatusY == 0 )
						{
							GameForm.AddEvent( 2, 0, 0 );
						}
						if ( GameForm.DebugStatusY == 1 )
						{
							GameForm.AddEvent( 15, 0, 0 );
							GameForm.GameClear = 1;
						}
						if ( GameForm.DebugStatusY == 3 )
						{
							GameForm.AddEvent( 14, 0, 0 );
						}
						if ( GameForm.DebugStatusY == 4 )
						{
							for ( i = 0 ; i < GameForm.KadaiMax ; i+=1 )
							{
								GameForm.KadaiEnabled[i] = 2;
								GameForm.KadaiLevelMax[i] = 5;
							}
						}
						if ( GameForm.DebugStatusY == 5 )
						{
							for ( i = 0 ; i < GameForm.DreamMax ; i+=1 )
							{
								if (GameForm.DreamSyurui[i] <= 1 )
								{
									GameForm.DreamEnabled[i] = 2;
								}
							}
						}
						if ( GameForm.DebugStatusY == 6 )
						{
							for ( i = 0 ; i < GameForm.SenmonMax ; i+=1 )
							{
								GameForm.SenmonEnabled[i] = 1;
							}
						}
						if ( GameForm.DebugStatusY == 7 )
						{
							// Row 7 prints three layers run-length encoded, each as
							// "MapMaxX,MapMaxY" followed by ",value,count" runs and a "_"
							// terminator. Layer 0 is MapIndex with 3 written as 0, layer 1 is
							// MapData with 1 wherever MapIndex is 3, and layer 2 is MapTakasa.
							String s = string.Empty;
							for ( int k = 0 ; k < 3 ; k+=1 )
							{
								String s2 = string.Empty;
								int z = 0;
								int n = 0;
								int[][] AA1 = java.util.JTool.MakeArray<int[][]>( new int[]{GameForm.MapMaxX, GameForm.MapMaxY} );
								int j;
								// AA1 is indexed [x][y]. Cells are scanned row by row, y outer and
								// x inner, so runs continue across row ends.
								for ( j = 0 ; j < GameForm.MapMaxY ; j+=1 )
								{
									for ( int ax = 0 ; ax < GameForm.MapMaxX ; ax+=1 )
									{
										if ( k == 0 )
										{
											AA1[ax][j] = GameForm.MapIndex[ax][j];
											if (GameForm.MapIndex[ax][j] == 3 )
											{
												AA1[ax][j] = 0;
											}
										}
										else
										if ( k == 1 )
										{
											AA1[ax][j] = GameForm.MapData[ax][j];
											if (GameForm.MapIndex[ax][j] == 3 )
											{
												AA1[ax][j] = 1;
											}
										}
										else
										if ( k == 2 )
										{
											AA1[ax][j] = GameForm.MapTakasa[ax][j];
										}
									}
								}
								for ( j = 0 ; j < GameForm.MapMaxY ; j+=1 )
								{
									for ( int ax = 0 ; ax < GameForm.MapMaxX ; ax+=1 )
									{
										int ay = 0;
										ay = AA1[ax][j];
										// z starts at 0 and n at 0. A 3x1 row of 0, 0, 5 gives
										// "3,1,0,2,5,1_". If the first cell is nonzero, n is still
										// 0 when the value changes, so no run of zero length is
										// written.
										if ( z == ay )
										{
											n+=1;
										}
										else
										{
											if ( n > 0 )
											{
												string str3 = s2;
												s2 = str3 + "," + z + "," + n;
											}
											z = ay;
											n = 1;
										}
									}
								}
								string str2 = s2;
								// The last run is appended after the scan, since only a change of
								// value writes a run inside the loop.
								s2 = str2 + "," + z + "," + n;
								str2 = s;
								s = str2 + GameForm.MapMaxX + "," + GameForm.MapMaxY + s2 + "_";
							}
							GameForm.Print( s );
						}
						if ( GameForm.DebugStatusY == 8 )
						{
						}
						if ( GameForm.DebugStatusY == 9 )
						{
						}
						GameForm.ModeForm = GameForm.DebugBackForm;
						GameForm.KeyTime = -999;
					}
					// Row 10 steps TimeDay by one with left or right and does not wrap or clamp.
					if ( GameForm.DebugStatusY == 10 )
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							GameForm.TimeDay+=1;
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							GameForm.TimeDay-=1;
						}
					}
					// Row 11 cycles this form's debugFukidashiId over 0..191.
					if ( GameForm.DebugStatusY == 11 )
					{
						if ( canvas_.CheckKeyRepeat( canvas.KEY_RIGHT ) )
						{
							debugFukidashiId++;
							if ( debugFukidashiId > 191)
							{
								debugFukidashiId = 0;
							}
						}
						if ( canvas_.CheckKeyRepeat( canvas.KEY_LEFT ) )
						{
							debugFukidashiId--;
							if ( debugFukidashiId < 0 )
							{
								debugFukidashiId = 191;
							}
						}
					}
				}
				// Cancel closes to mode 0 from either page, with KeyTime -999.
				if ( canvas_.CheckKeyPulse( canvas.KEY_BASE3 ) )
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				return true;
			}
			// Reached by modes with no block or an empty one, and by mode 98.
			return true;
		}
	}
}
