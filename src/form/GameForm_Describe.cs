/*
 * Builds building descriptions and in-building target positions from static GameForm state that is
 * shared with the rest of the form. CallKentikuSetumei puts together a localized message about a
 * building type or one placed building and hands it to AddKaiwa. HumanInBillPos writes the last
 * waypoint of a human's path to a spot inside the building assigned to that human.
 * CallSchoolHumanList orders humans by the class of the seated building they occupy and reports
 * the count through CallListMax. The smaller helpers compute a time value from class and day,
 * switch the form to mode 18, and store a new funds record when it beats the one saved in record
 * slot 1.
 */
using bririlin.common.cfg;
using bririlin.unity.util;
using main;
using System;
using UnityEngine;
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Describes the type KentikuIndex when TMode is 0, or the placed building BillIndex when
		/// TMode is 1, and posts the text through AddKaiwa under the current ModeForm. Each
		/// fragment is looked up through MyFormBase.LT before it is appended, so the final message
		/// is a concatenation of separately translated pieces.
		/// </summary>
		internal static void CallKentikuSetumei(int TMode)
		{
			string message = string.Empty;
			if (TMode == 1)
			{
				// For a placed building, KentikuIndex is overwritten with that building's type so
				// the type-indexed tables below (names, KentikuPoint, KentikuSeichoMax) describe
				// it. The new value stays in the shared field after return.
				GameForm.KentikuIndex = GameForm.BillKentiku[GameForm.BillIndex];
			}
			// kind is reused as the loop index by every loop in this method.
			int kind = 0;
			int kenkyuCount = 0;
			// The count shown is KaishaPListMax for the building's KentikuPoint, cast to int. The
			// name and count are joined with a tab into the single argument that fills <0> and
			// <1>.
			message = MyFormBase.LT("<0>は校内に <1>個あり、", GameForm.KentikuName[GameForm.KentikuIndex] + "\t" + (int)GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.KentikuIndex]]);
			// A first KentikuSeichoMax entry of 1 or more marks a harvest building. It gets only
			// the one harvest sentence, and the research, ability, aura and popular-spot parts in
			// the else branch are skipped.
			if (GameForm.KentikuSeichoMax[GameForm.KentikuIndex][0] >= 1)
			{
				// KentikuPoint 10 gets the plant-harvest wording; every other harvest building
				// gets the wording about prices depending on the surroundings.
				if (GameForm.KentikuPoint[GameForm.KentikuIndex] == 10)
				{
					message += MyFormBase.LT("周囲の環境によって植物が収穫できるようです。");
				}
				else
				{
					message += MyFormBase.LT("周囲の環境によって収穫される商品の価格が変わるようです。");
				}
			}
			else
			{
				// Three research kinds (0 to 2) are tested, and the KenkyuString names of those
				// found are joined with と. For example, kinds 0 and 2 found gives name0 と name2,
				// followed by the closing phrase below.
				message += MyFormBase.LT("教員が");
				for (kind = 0; kind < 3; kind++)
				{
					// With TMode 0 the research check uses the type index with mode 1; otherwise
					// the instance with mode 0.
					if ((TMode == 0 ? GameForm.SubKentikuKenkyu(1, GameForm.KentikuIndex, kind) : GameForm.SubKentikuKenkyu(0, GameForm.BillIndex, kind)) != 0)
					{
						// kenkyuCount counts the research kinds already written, so "と" is inserted only
						// between items and never before the first.
						if (kenkyuCount > 0)
						{
							message += MyFormBase.LT("と");
						}
						message += MyFormBase.LT(GameForm.KenkyuString[kind]);
						kenkyuCount++;
					}
				}
				// With no research kind found, the teacher clause ends with the no-points sentence
				// instead of the may-discover phrase.
				if (kenkyuCount == 0)
				{
					message += MyFormBase.LT("発見する研究ﾎﾟｲﾝﾄは無いようです…");
				}
				else
				{
					message += MyFormBase.LT("の研究ﾎﾟｲﾝﾄを発見する場合があります。");
				}
				// The ability section makes two passes over the same four SubKentikuSeikaku
				// values. The first pass lists kinds whose CallSeikakuPower is positive, and the
				// second lists those that are negative. A power of exactly 0 is listed in neither.
				message += MyFormBase.LT("/生徒の能力は、|");
				// positiveCount and negativeCount also pick the closing sentence after both
				// passes, so they must match exactly the kinds that were appended.
				int positiveCount = 0;
				for (kind = 0; kind < 4; kind++)
				{
					int power = 0;
					if (TMode == 0)
					{
						power = GameForm.CallSeikakuPower(GameForm.SubKentikuSeikaku(1, GameForm.KentikuIndex, kind));
					}
					else
					{
						power = GameForm.CallSeikakuPower(GameForm.SubKentikuSeikaku(0, GameForm.BillIndex, kind));
					}
					if (power > 0)
					{
						if (positiveCount > 0)
						{
							message += MyFormBase.LT("と");
						}
						message += MyFormBase.LT(GameForm.SeikakuName[kind]);
						positiveCount++;
					}
				}
				// This pass repeats the same power lookup per kind, so both passes see the same
				// sign as long as the underlying values do not change in between.
				int negativeCount = 0;
				for (kind = 0; kind < 4; kind++)
				{
					int power = 0;
					if (TMode == 0)
					{
						power = GameForm.CallSeikakuPower(GameForm.SubKentikuSeikaku(1, GameForm.KentikuIndex, kind));
					}
					else
					{
						power = GameForm.CallSeikakuPower(GameForm.SubKentikuSeikaku(0, GameForm.BillIndex, kind));
					}
					if (power < 0)
					{
						// On the first negative kind, the positive list is closed with the
						// tends-to-rise phrase before the falling list starts. This phrase is
						// appended on the first negative kind whatever positiveCount is. Example:
						// powers 2, 0, -1, 0 give name0 が高くなる傾向があり、name2 が下がってしまう傾向があるようです。
						if (negativeCount == 0)
						{
							message += MyFormBase.LT("が高くなる傾向があり、");
						}
						if (negativeCount > 0)
						{
							message += MyFormBase.LT("と");
						}
						message += MyFormBase.LT(GameForm.SeikakuName[kind]);
						negativeCount++;
					}
				}
				// Exactly one of the three endings below applies. Any negative kind ends with the
				// falls phrase, because the rise phrase was already added in the loop. Only
				// positives ends with the rise phrase. None at all ends with the no-change
				// sentence.
				if (negativeCount > 0)
				{
					message += MyFormBase.LT("が下がってしまう傾向があるようです。");
				}
				if (positiveCount > 0 && negativeCount == 0)
				{
					message += MyFormBase.LT("が高くなる傾向があります。");
				}
				if (positiveCount == 0 && negativeCount == 0)
				{
					message += MyFormBase.LT("特に変化が無いようです…");
				}
				// The aura level comes from CallBillFirePer, by instance (mode 0, BillIndex) when
				// TMode is 1 and by type (mode 1, KentikuIndex) otherwise.
				int firePer = 0;
				if (TMode == 1)
				{
					firePer = GameForm.CallBillFirePer(0, GameForm.BillIndex);
				}
				else
				{
					firePer = GameForm.CallBillFirePer(1, GameForm.KentikuIndex);
				}
				// Thresholds are checked highest first so each value gets at most one sentence. 45
				// and above is very likely, 25 to 44 is likely, 10 to 24 is sometimes, and below
				// 10 adds no aura sentence. For example, 30 fails the first test and passes the
				// second, giving the likely sentence.
				if (firePer >= 45)
				{
					message += MyFormBase.LT("/そしてオーラが非常に発生しやすいようです。");
				}
				else
				{
					if (firePer >= 25)
					{
						message += MyFormBase.LT("/そしてオーラが発生しやすいようです。");
					}
					else
					{
						if (firePer >= 10)
						{
							message += MyFormBase.LT("/そしてオーラが発生することもあるようです。");
						}
					}
				}
				// Popular-spot designations are read per placed building from BillSenmon, so this
				// part runs only in instance mode.
				if (TMode == 1)
				{
					// SenmonListMax is the write cursor into the shared SenmonList, so it is reset
					// before the rebuild. Afterwards SenmonList holds, in ascending order, every
					// kind below SenmonMax with a positive BillSenmon entry for this building, and
					// it stays filled after the method returns.
					GameForm.SenmonListMax = 0;
					for (kind = 0; kind < GameForm.SenmonMax; kind++)
					{
						if (GameForm.BillSenmon[GameForm.BillIndex][kind] > 0)
						{
							GameForm.SenmonList[GameForm.SenmonListMax++] = kind;
						}
					}
					// Logs the number of designations found.
					Print(string.Empty + GameForm.SenmonListMax);
					if (GameForm.SenmonListMax > 0)
					{
						// The designation count fills <1> and the type name fills <0>, again
						// joined by a tab. The sentence is added only when at least one
						// designation exists.
						message += MyFormBase.LT("/またこの<0>は <1>個の人気スポットの指定を受けており他の場所より効果が高くなっています。", GameForm.KentikuName[GameForm.KentikuIndex] + "\t" + GameForm.SenmonListMax);
					}
				}
			}
			// Both branches reach this call, so a message is posted for harvest and non-harvest
			// buildings alike.
			AddKaiwa(message, GameForm.ModeForm);
		}
		/// <summary>
		/// Returns 144, minus 48 for each tens digit of HumanClass[t] (integer division), minus the
		/// position of TimeDay in a 48-step cycle offset by 11. Example: HumanClass 25 and TimeDay
		/// 35 give 144 - 2*48 - 24 = 24.
		/// </summary>
		internal static int CallSotugyoTime(int t)
		{
			int result = 0;
			// C# % keeps the sign of the left operand, so a TimeDay below 11 makes the last term
			// negative and raises the result; TimeDay 5 gives -6, adding 6. A tens digit of 3
			// brings the first two terms to 0, so the result is then zero or below unless TimeDay
			// is under 11.
			result = 144 - GameForm.HumanClass[t] / 10 * 48 - (GameForm.TimeDay - 11) % 48;
			return result;
		}
		/// <summary>
		/// Only sets state: page 0, ModeForm 18 and StatusY 0. The new mode takes effect wherever
		/// those fields are read next.
		/// </summary>
		internal static void CallSaveGamen()
		{
			GameForm.FormPageNow = 0;
			GameForm.ModeForm = 18;
			GameForm.StatusY = 0;
		}
		/// <summary>
		/// Updates record slot 1 only, and only while GameClear is 0. The record is replaced when
		/// Shikin is strictly greater than KirokuSuzi[1], so equal funds leave it untouched, and
		/// the replacement also resets KirokuTouroku[1] to 0.
		/// </summary>
		public static void HiScoreSave()
		{
			int recordChanged = 0;
			if (GameForm.GameClear == 0)
			{
				if (GameForm.KirokuSuzi[1] < GameForm.Shikin)
				{
					GameForm.KirokuName[1] = GameForm.SchoolName;
					GameForm.KirokuSuzi[1] = GameForm.Shikin;
					GameForm.KirokuTouroku[1] = 0;
					recordChanged = 1;
				}
			}
			// The system data is written only when a record changed, so calls that beat nothing
			// cause no save.
			if (recordChanged == 1)
			{
				// A failing save is caught so the caller keeps running. The exception is logged
				// only when Config.PRINT is set and is otherwise dropped, while the in-memory
				// record stays updated either way.
				try
				{
					AppData.GetInstance().SaveSystem();
				}
				catch (Exception t)
				{
					if (Config.PRINT)
					{
						Log.Info(t);
					}
				}
			}
		}
		/// <summary>
		/// Returns an array sized List.Length whose first CallListMax entries are human numbers;
		/// later entries stay 0 and must be ignored. Humans seated in numbered-seat buildings come
		/// first, ordered by building class. After them comes every other enabled human with
		/// HumanSyurui 0, in index order. The total must stay below List.Length or the writes run
		/// past the array.
		/// </summary>
		internal static int[] CallSchoolHumanList(int TMode)
		{
			int humanCount = 0;
			// listed is indexed by human number, so it is sized by HumanEnabled.Length rather than
			// by the list length.
			int[] humans = new int[GameForm.List.Length];
			int[] listed = new int[GameForm.HumanEnabled.Length];
			int classBillCount = 0;
			int[] classBills = new int[GameForm.List.Length];
			// Gathers only the enabled buildings whose KentikuMode is 1, the same mode that
			// HumanInBillPos treats as a building with numbered seats. classBills is sized by
			// List.Length, so BillMax qualifying buildings must fit in it.
			for (int i = 0; i < GameForm.BillMax; i++)
			{
				if (GameForm.BillEnabled[i] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[i]] == 1)
				{
					classBills[classBillCount++] = i;
				}
			}
			// j runs from 0 to 29 and maps to class codes 20 to 29, then 10 to 19, then 0 to 9,
			// through (2 - j/10)*10 + j%10. For example, j = 0 gives 20, j = 13 gives 13 and j =
			// 25 gives 5, so higher tens digits are listed first. A BillClass outside 0 to 29 is
			// never matched.
			for (int j = 0; j < 30; j++)
			{
				for (int k = 0; k < classBillCount; k++)
				{
					// Every building whose BillClass equals the code adds its seats in seat order.
					// Buildings with the same class follow their order in classBills, which is
					// ascending building number.
					if (GameForm.BillClass[classBills[k]] == (ushort)(2 - j / 10) * 10 + (ushort)j % 10)
					{
						for (int l = 0; l < GameForm.BillInMax[classBills[k]]; l++)
						{
							// A negative seat entry is an empty seat and is skipped. listed marks
							// the human so the second pass does not add it again.
							if (GameForm.BillHuman[classBills[k]][l] >= 0)
							{
								humans[humanCount++] = GameForm.BillHuman[classBills[k]][l];
								listed[GameForm.BillHuman[classBills[k]][l]] = 1;
							}
						}
					}
				}
			}
			// The second pass adds only unseated humans of HumanSyurui 0; seated humans of any
			// syurui were already added in the first pass.
			for (int m = 0; m < GameForm.HumanMax; m++)
			{
				if (GameForm.HumanEnabled[m] > 0 && GameForm.HumanSyurui[m] == 0 && listed[m] == 0)
				{
					humans[humanCount++] = m;
					listed[m] = 1;
				}
			}
			// CallListMax is the only record of how many entries are valid, so callers need it
			// together with the returned array.
			GameForm.CallListMax = humanCount;
			return humans;
		}
		/// <summary>
		/// Writes the target of human t's final waypoint, index HumanPMax[t] - 1 of HumanPX and
		/// HumanPY, so HumanPMax[t] must be at least 1. Most targets are BillPointX/Y * 600 + 300,
		/// the middle of the building's 600-unit cell, plus a fixed offset chosen by building type
		/// and by the human's seat or HumanBillMax position. Example: BillPointX 3 with offset -400
		/// gives 3*600 + 300 - 400 = 1700. Cases that reach no assignment leave the waypoint as it
		/// was.
		/// </summary>
		public void HumanInBillPos(int t)
		{
			int slot;
			// HumanSyurui 2 ignores the building and targets the current position of
			// EventTargetHuman.
			if (GameForm.HumanSyurui[t] == 2)
			{
				GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanX[GameForm.EventTargetHuman];
				GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanY[GameForm.EventTargetHuman];
				return;
			}
			// KentikuMode 1 buildings keep numbered seats in BillHuman. Every other mode is placed
			// by KentikuPoint further down.
			if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 1)
			{
				if (GameForm.HumanSyurui[t] == 0)
				{
					// A HumanSyurui 0 human is placed only in its home building. Otherwise an
					// error is printed, and the waypoint and chat fields are left unchanged.
					if (GameForm.HumanBill[t] == GameForm.HumanHome[t])
					{
						// HumanData[t][0] marks this human's first arrival home. EventMonthCall[1]
						// counts such arrivals, and CallFuki is called only while that count is 1
						// or 2, so a third arrival only increments it.
						if (GameForm.HumanData[t][0] == 0)
						{
							GameForm.HumanData[t][0] = 1;
							GameForm.EventMonthCall[1] += 1;
							if (GameForm.EventMonthCall[1] <= 2)
							{
								GameForm.CallFuki(0, 30, 0, 36, GameForm.HumanObjec[t]);
							}
						}
						// The seat index where BillHuman holds t picks one of four corners around
						// the cell middle: seat 0 at (-400, -580), seat 1 at (-400, +20), seat 2
						// at (+80, -580), and seat 3 or higher at (+80, +20). If t is in no seat,
						// the loop ends without writing anything.
						for (slot = 0; slot < GameForm.BillInMax[GameForm.HumanBill[t]]; slot++)
						{
							if (GameForm.BillHuman[GameForm.HumanBill[t]][slot] == t)
							{
								if (slot == 0)
								{
									GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
									GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
								}
								else
								{
									if (slot == 1)
									{
										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
									}
									else
									{
										if (slot == 2)
										{
											GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
											GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
										}
										else
										{
											GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
											GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
										}
									}
								}
								// Stops at the first seat holding t.
								break;
							}
						}
						// Arriving at home clears the chat mode, time and partner of t, whether or
						// not a seat was found.
						GameForm.HumanZatudanMode[t] = 0;
						GameForm.HumanZatudanTime[t] = 0;
						GameForm.HumanZatudanHuman[t] = 0;
						return;
					}
					Print("エラー　おかしい もし生徒が…");
					return;
				}
				else
				{
					// HumanSyurui 1 goes to the fixed spot (-700, -300) from the middle. Syurui
					// values other than 0, 1 and 2 get no new target here.
					if (GameForm.HumanSyurui[t] == 1)
					{
						GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 700;
						GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 300;
					}
				}
			}
			else
			{
				// For other modes, the offset depends on the type's KentikuPoint, tested in order.
				// HumanBillMax[t] acts as this human's position number in types with several
				// spots.
				if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 10)
				{
					GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
					GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 200;
				}
				else
				{
					// KentikuPoint 11 has four fixed spots for positions 1 to 4 and a column at
					// +150 in X for all other values.
					if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 11)
					{
						if (GameForm.HumanBillMax[t] == 1)
						{
							GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 560;
							GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 380;
						}
						else
						{
							if (GameForm.HumanBillMax[t] == 2)
							{
								GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 560;
								GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 50;
							}
							else
							{
								if (GameForm.HumanBillMax[t] == 3)
								{
									GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 100;
									GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 350;
								}
								else
								{
									if (GameForm.HumanBillMax[t] == 4)
									{
										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 100;
										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 50;
									}
									else
									{
										// Positions 5 and above become row slot = HumanBillMax -
										// 5, capped at 5, so the Y offset 100 - slot*150 runs from
										// +100 down to -650; HumanBillMax 7 gives slot 2 and
										// offset -200. The cap only limits from above, so
										// HumanBillMax 0 gives slot -5 and offset +850.
										slot = GameForm.HumanBillMax[t] - 5;
										if (slot > 5)
										{
											slot = 5;
										}
										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 150;
										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + (100 - slot * 150);
									}
								}
							}
						}
					}
					else
					{
						if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 21)
						{
							GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 20;
							GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 100;
						}
						else
						{
							// Types 23 and 31 do not compute an absolute spot. They shift the
							// stored waypoint by 100 according to HumanNarabuDirec: 1 is -100 in
							// Y, 2 is +100 in X, 3 is +100 in Y, and for 31 only, 4 is -100 in X.
							// The result therefore depends on the value already stored there, and
							// any other direction leaves it unchanged.
							if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 23)
							{
								if (GameForm.HumanNarabuDirec[t] == 1)
								{
									GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] - 100;
								}
								if (GameForm.HumanNarabuDirec[t] == 2)
								{
									GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] + 100;
								}
								if (GameForm.HumanNarabuDirec[t] == 3)
								{
									GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] + 100;
								}
							}
							else
							{
								if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 24)
								{
									if (GameForm.HumanBillMax[t] == 1)
									{
										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 100;
										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 300;
									}
									else
									{
										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 100;
										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 150;
									}
								}
								else
								{
									// Types with two positions (29 here, and 40, 42, 44, 49 and 73
									// below) set a spot only for HumanBillMax 1 or 2; any other
									// value leaves the waypoint unchanged.
									if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 29)
									{
										if (GameForm.HumanBillMax[t] == 1)
										{
											GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 250;
											GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 100;
										}
										else
										{
											if (GameForm.HumanBillMax[t] == 2)
											{
												GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 250;
												GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 430;
											}
										}
									}
									else
									{
										// Type 30 reuses the four seat corners of numbered-seat
										// buildings, picked by HumanBillMax 1 to 4 instead of seat
										// index 0 to 3. Types 43, 45, 47 and 48 below use the same
										// offsets, and values outside 1 to 4 write nothing.
										if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 30)
										{
											if (GameForm.HumanBillMax[t] == 1)
											{
												GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
												GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
											}
											else
											{
												if (GameForm.HumanBillMax[t] == 2)
												{
													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
												}
												else
												{
													if (GameForm.HumanBillMax[t] == 3)
													{
														GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
														GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
													}
													else
													{
														if (GameForm.HumanBillMax[t] == 4)
														{
															GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
															GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
														}
													}
												}
											}
										}
										else
										{
											if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 31)
											{
												if (GameForm.HumanNarabuDirec[t] == 1)
												{
													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] - 100;
												}
												if (GameForm.HumanNarabuDirec[t] == 2)
												{
													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] + 100;
												}
												if (GameForm.HumanNarabuDirec[t] == 3)
												{
													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] + 100;
												}
												if (GameForm.HumanNarabuDirec[t] == 4)
												{
													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] - 100;
												}
											}
											else
											{
												// Types 32 and 75 to 77 share one spot at (+200, 0)
												// from the middle, regardless of HumanBillMax.
												if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 32 || GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 75 || GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 76 || GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 77)
												{
													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 200;
													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300;
												}
												else
												{
													if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 33)
													{
														GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 50;
														GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 100;
													}
													else
													{
														if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 34)
														{
															GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
															GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 150;
														}
														else
														{
															// Types 35 through 39 inclusive share one spot at
															// (0, +200) from the middle.
															if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] >= 35 && GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] <= 39)
															{
																GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
																GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 200;
															}
															else
															{
																if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 40)
																{
																	if (GameForm.HumanBillMax[t] == 1)
																	{
																		GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 50;
																		GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 200;
																	}
																	else
																	{
																		if (GameForm.HumanBillMax[t] == 2)
																		{
																			GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 50;
																			GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 150;
																		}
																	}
																}
																else
																{
																	if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 41)
																	{
																		GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
																		GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 150;
																	}
																	else
																	{
																		if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 42)
																		{
																			if (GameForm.HumanBillMax[t] == 1)
																			{
																				GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 100;
																				GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300;
																			}
																			else
																			{
																				if (GameForm.HumanBillMax[t] == 2)
																				{
																					GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 600;
																					GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300;
																				}
																			}
																		}
																		else
																		{
																			if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 43)
																			{
																				if (GameForm.HumanBillMax[t] == 1)
																				{
																					GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																					GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																				}
																				else
																				{
																					if (GameForm.HumanBillMax[t] == 2)
																					{
																						GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																						GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																					}
																					else
																					{
																						if (GameForm.HumanBillMax[t] == 3)
																						{
																							GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																							GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																						}
																						else
																						{
																							if (GameForm.HumanBillMax[t] == 4)
																							{
																								GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																								GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																							}
																						}
																					}
																				}
																			}
																			else
																			{
																				if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 44)
																				{
																					if (GameForm.HumanBillMax[t] == 1)
																					{
																						GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 50;
																						GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 100;
																					}
																					else
																					{
																						if (GameForm.HumanBillMax[t] == 2)
																						{
																							GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 300;
																							GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 100;
																						}
																					}
																				}
																				else
																				{
																					if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 45)
																					{
																						if (GameForm.HumanBillMax[t] == 1)
																						{
																							GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																							GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																						}
																						else
																						{
																							if (GameForm.HumanBillMax[t] == 2)
																							{
																								GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																								GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																							}
																							else
																							{
																								if (GameForm.HumanBillMax[t] == 3)
																								{
																									GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																									GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																								}
																								else
																								{
																									if (GameForm.HumanBillMax[t] == 4)
																									{
																										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																									}
																								}
																							}
																						}
																					}
																					else
																					{
																						// Type 46 uses the four-position pattern with X
																						// offsets -400 and +30 and Y offsets -550 and +50.
																						if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 46)
																						{
																							if (GameForm.HumanBillMax[t] == 1)
																							{
																								GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																								GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 550;
																							}
																							else
																							{
																								if (GameForm.HumanBillMax[t] == 2)
																								{
																									GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																									GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 50;
																								}
																								else
																								{
																									if (GameForm.HumanBillMax[t] == 3)
																									{
																										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 30;
																										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 550;
																									}
																									else
																									{
																										if (GameForm.HumanBillMax[t] == 4)
																										{
																											GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 30;
																											GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 50;
																										}
																									}
																								}
																							}
																						}
																						else
																						{
																							if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 47)
																							{
																								if (GameForm.HumanBillMax[t] == 1)
																								{
																									GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																									GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																								}
																								else
																								{
																									if (GameForm.HumanBillMax[t] == 2)
																									{
																										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																									}
																									else
																									{
																										if (GameForm.HumanBillMax[t] == 3)
																										{
																											GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																											GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																										}
																										else
																										{
																											if (GameForm.HumanBillMax[t] == 4)
																											{
																												GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																												GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																											}
																										}
																									}
																								}
																							}
																							else
																							{
																								if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 48)
																								{
																									if (GameForm.HumanBillMax[t] == 1)
																									{
																										GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																										GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																									}
																									else
																									{
																										if (GameForm.HumanBillMax[t] == 2)
																										{
																											GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 400;
																											GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																										}
																										else
																										{
																											if (GameForm.HumanBillMax[t] == 3)
																											{
																												GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																												GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 580;
																											}
																											else
																											{
																												if (GameForm.HumanBillMax[t] == 4)
																												{
																													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 + 80;
																													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																												}
																											}
																										}
																									}
																								}
																								else
																								{
																									if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 49)
																									{
																										if (GameForm.HumanBillMax[t] == 1)
																										{
																											GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 500;
																											GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 100;
																										}
																										else
																										{
																											if (GameForm.HumanBillMax[t] == 2)
																											{
																												GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 100;
																												GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 500;
																											}
																										}
																									}
																									else
																									{
																										if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 73)
																										{
																											if (GameForm.HumanBillMax[t] == 1)
																											{
																												GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 450;
																												GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																											}
																											else
																											{
																												if (GameForm.HumanBillMax[t] == 2)
																												{
																													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
																													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 20;
																												}
																											}
																										}
																										else
																										{
																											// Type 74 has a single spot at (0, -450) from the
																											// middle.
																											if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 74)
																											{
																												GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
																												GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 450;
																											}
																											else
																											{
																												// Every type not named above falls back to a square
																												// of four spots by HumanBillMax: 1 is the middle, 2
																												// is (-600, 0), 3 is (0, -600), and any other value,
																												// including 0, is (-600, -600).
																												if (GameForm.HumanBillMax[t] == 1)
																												{
																													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
																													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300;
																												}
																												else
																												{
																													if (GameForm.HumanBillMax[t] == 2)
																													{
																														GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 600;
																														GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300;
																													}
																													else
																													{
																														if (GameForm.HumanBillMax[t] == 3)
																														{
																															GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300;
																															GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 600;
																														}
																														else
																														{
																															GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 600;
																															GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 - 600;
																														}
																													}
																												}
																												// Type 5 then overwrites the fallback with (-50,
																												// +50), so for it HumanBillMax has no effect on the
																												// final target.
																												if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanBill[t]]] == 5)
																												{
																													GameForm.HumanPX[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointX[GameForm.HumanBill[t]] * 600 + 300 - 50;
																													GameForm.HumanPY[t][GameForm.HumanPMax[t] - 1] = GameForm.BillPointY[GameForm.HumanBill[t]] * 600 + 300 + 50;
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
