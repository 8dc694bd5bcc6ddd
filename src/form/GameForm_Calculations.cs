/*
 * Computes game rules over the class's shared per-index arrays (Human*, Bill*, Kentiku*, Map*,
 * Zyumin*) rather than over objects. SerchNewKentiku unlocks Kentiku entries, grants seeds through
 * CallPlantPlus and reports the result with messages. SeasonMode picks a season code from
 * GyouziDay ranges, and CallSyokuinAddHome links homeless humans to free building slots.
 * CallBillSeisyun scores a building from the 25 map cells given by AroundX/AroundY, and
 * CallCameraNedan turns the best such score into a price. CallBillFirePer repeats that
 * neighborhood scan with its own weights. The remaining helpers clamp or map single values, or
 * change aura and study state and show the matching feedback.
 */
using UnityEngine;


namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Walks a fixed list of Kentiku slots, looked up through KentikuPointIndex, and moves each
		/// slot whose KentikuEnabled is 1 to 2 (slots 51, 55 and 56 go to 3) when its condition
		/// holds. Conditions read SchoolStar, SchoolHumanMax[0], KaishaPListMax, the human's
		/// seikaku levels or the building the human stands on. Promotions feed count and lastIndex,
		/// which pick the message. After that come one-time capacity events and random seed rolls.
		/// </summary>
		public void SerchNewKentiku(int THumanIndex)
		{
			int i;
			int lastIndex = 0;
			int count = 0;
			// Copies the four levels of the human's Zyumin so the conditions below can read
			// seikaku[0] to seikaku[3].
			int[] seikaku = new int[4];
			for (i = 0; i < 4; i++)
			{
				seikaku[i] = ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][i];
			}
			// Stays -1 unless the human's cell holds a building (MapIndex 3); the cell is the
			// position divided by 600, so HumanX 1250 gives column 2. The standingPoint == 45, 43,
			// 42, 49, 30 and 31 tests below then match only while standing on a building with that
			// KentikuPoint.
			int standingPoint = -1;
			if (THumanIndex >= 0 && MapIndex[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] == 3)
			{
				standingPoint = KentikuPoint[BillKentiku[MapData[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600]]];
			}
			// Every block acts only on KentikuEnabled == 1, so a slot that is already 2 or 3 is
			// not counted again on later calls. Block order matters only for lastIndex, because
			// the last slot promoted in this sequence is the one named in the message.
			i = 35;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 1)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 36;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 37;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 3)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 38;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 3)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 39;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 34;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 10)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 15;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && KaishaPListMax[34] >= 1 && SchoolStar >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 5;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 7)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 50;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 25;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 16)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 20;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 5)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 33;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 7)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 21;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 5)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 24;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 7)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 73;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 3)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 74;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 43;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 3 && seikaku[0] >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 45;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && seikaku[1] >= 3 && SchoolStar >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 46;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && seikaku[3] >= 3 && SchoolStar >= 3)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 47;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && standingPoint == 45 && seikaku[1] >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 48;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && seikaku[1] >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 30;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 3 && standingPoint == 43)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 17;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && seikaku[0] >= 2 && SchoolStar >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 42;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && seikaku[3] >= 2 && SchoolStar >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 44;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && standingPoint == 42 && seikaku[0] >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 49;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && KaishaPListMax[42] >= 2 && seikaku[0] >= 3)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 29;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && standingPoint == 49 && seikaku[0] >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 31;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && standingPoint == 30 && seikaku[1] >= 4 && SchoolStar >= 3)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 23;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && standingPoint == 31 && seikaku[0] >= 5 && SchoolStar >= 5)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 41;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 5)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 40;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 32;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolHumanMax[0] >= 16)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 2;
				count++;
				lastIndex = i;
			}
			i = 51;
			// These three slots are set to 3 rather than 2, the same state the capacity events
			// below give slots 18 and 19.
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 2)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 3;
				count++;
				lastIndex = i;
			}
			i = 55;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 3)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 3;
				count++;
				lastIndex = i;
			}
			i = 56;
			if (KentikuEnabled[KentikuPointIndex[i]] == 1 && SchoolStar >= 4)
			{
				KentikuEnabled[KentikuPointIndex[i]] = 3;
				count++;
				lastIndex = i;
			}
			// The speech bubble shows once however many slots were unlocked in this call.
			if (count > 0)
			{
				CallFuki(3, 1, 0, 50, HumanObjec[THumanIndex]);
			}
			// A count of 1 names the single slot through lastIndex, 2 or more gives a generic
			// message, and 0 gives no message.
			if (count == 1)
			{
				AddMessage(0, 0, LT("『<0>』が研究可能になりました", KentikuName[KentikuPointIndex[lastIndex]]));
			}
			else
			{
				if (count >= 2)
				{
					AddMessage(0, 0, LT("研究できる施設が増えました"));
				}
			}
			// Four one-time events keyed by EventCall 13, 14, 16 and 18, each needing a higher
			// SchoolStar and a Rndm(4) result of 0. Each one sets slots 18 and 19 to 3 and adds 1
			// to both KentikuBillMax values. The flag is set to 1 at once, so a fired event never
			// runs again. The message names slot i, which is 19 in the first block and 18 in the
			// rest.
			i = 19;
			if (EventCall[13] == 0 && SchoolStar >= 2 && Rndm(4) == 0)
			{
				EventCall[13] = 1;
				KentikuEnabled[KentikuPointIndex[18]] = 3;
				KentikuBillMax[KentikuPointIndex[18]] += 1;
				KentikuEnabled[KentikuPointIndex[19]] = 3;
				KentikuBillMax[KentikuPointIndex[19]] += 1;
				AddMessage(0, 0, LT("<0> の最大数UP", KentikuName[KentikuPointIndex[i]]));
			}
			i = 18;
			if (EventCall[14] == 0 && SchoolStar >= 3 && Rndm(4) == 0)
			{
				EventCall[14] = 1;
				KentikuEnabled[KentikuPointIndex[18]] = 3;
				KentikuBillMax[KentikuPointIndex[18]] += 1;
				KentikuEnabled[KentikuPointIndex[19]] = 3;
				KentikuBillMax[KentikuPointIndex[19]] += 1;
				AddMessage(0, 0, LT("<0> の最大数UP", KentikuName[KentikuPointIndex[i]]));
			}
			i = 18;
			if (EventCall[16] == 0 && SchoolStar >= 4 && Rndm(4) == 0)
			{
				EventCall[16] = 1;
				KentikuEnabled[KentikuPointIndex[18]] = 3;
				KentikuBillMax[KentikuPointIndex[18]] += 1;
				KentikuEnabled[KentikuPointIndex[19]] = 3;
				KentikuBillMax[KentikuPointIndex[19]] += 1;
				AddMessage(0, 0, LT("<0> の最大数UP", KentikuName[KentikuPointIndex[i]]));
			}
			i = 18;
			if (EventCall[18] == 0 && SchoolStar >= 5 && Rndm(4) == 0)
			{
				EventCall[18] = 1;
				KentikuEnabled[KentikuPointIndex[18]] = 3;
				KentikuBillMax[KentikuPointIndex[18]] += 1;
				KentikuEnabled[KentikuPointIndex[19]] = 3;
				KentikuBillMax[KentikuPointIndex[19]] += 1;
				AddMessage(0, 0, LT("<0> の最大数UP", KentikuName[KentikuPointIndex[i]]));
			}
			// Seed rolls may repeat every call, but CallPlantPlus does nothing for a plant already
			// at 2, so each plant is announced only once.
			if (SchoolStar >= 2 && Rndm(5) == 0)
			{
				CallPlantPlus(PlantPointIndex[2]);
			}
			if (SchoolStar >= 3 && Rndm(20) == 0)
			{
				CallPlantPlus(PlantPointIndex[4]);
				CallPlantPlus(PlantPointIndex[5]);
			}
			if (SchoolStar >= 4 && Rndm(20) == 0)
			{
				CallPlantPlus(PlantPointIndex[7]);
				CallPlantPlus(PlantPointIndex[6]);
			}
			if (SchoolStar >= 5 && Rndm(20) == 0)
			{
				CallPlantPlus(PlantPointIndex[9]);
				CallPlantPlus(PlantPointIndex[8]);
			}
		}

		/// <summary>
		/// Shorthand for the two-argument overload with TMode 1.
		/// </summary>
		public static int HumanBody(int t)
		{
			return HumanBody(t, 1);
		}

		/// <summary>
		/// HumanSyurui 0 takes its body from SeifukuKigae, indexed by the Zyumin's ZyuminSeibetu
		/// and the human's HumanKigae; any other kind uses ZyuminBody of its Zyumin.
		/// </summary>
		internal static int HumanBody(int t, int TMode)
		{
			int result = 0;
			if (HumanSyurui[t] == 0)
			{
				result = SeifukuKigae[ZyuminSeibetu[HumanZyumin[t]]][HumanKigae[t]];
			} else
			{
				result = ZyuminBody[HumanZyumin[t]];
			}
			return result;
		}

		/// <summary>
		/// Wraps TTimeDay with % 48, so 50 becomes 2, then tests ranges in order and returns the
		/// code for the first one TimeNittei reports as 1. The GyouziDay ranges that return 11, 12
		/// and 10 take precedence over the 12-to-index-5 range (0) and the index-5-to-6 range (1).
		/// Anything else returns 2.
		/// </summary>
		public int SeasonMode(int TTimeDay)
		{
			TTimeDay %= 48;
			int result = 0;
			if (TimeNittei(TTimeDay, GyouziDay[GyouziPointIndex[2]], GyouziDay[GyouziPointIndex[5]]) == 1)
			{
				result = 11;
			} else if (TimeNittei(TTimeDay, GyouziDay[GyouziPointIndex[3]], GyouziDay[GyouziPointIndex[6]]) == 1)
			{
				result = 12;
			} else if (TimeNittei(TTimeDay, GyouziDay[GyouziPointIndex[1]], GyouziDay[GyouziPointIndex[4]]) == 1)
			{
				result = 10;
			} else if (TimeNittei(TTimeDay, 12, GyouziDay[GyouziPointIndex[5]]) == 1)
			{
				result = 0;
			} else if (TimeNittei(TTimeDay, GyouziDay[GyouziPointIndex[5]], GyouziDay[GyouziPointIndex[6]]) == 1)
			{
				result = 1;
			} else
			{
				result = 2;
			}
			return result;
		}

		/// <summary>
		/// For each enabled HumanSyurui 1 human whose HumanHome is -1, searches bills in index
		/// order for the first enabled one with KentikuPoint 11 that has a slot of -1 among its
		/// first BillInMax slots. If no such slot exists, HumanHome stays -1.
		/// </summary>
		public void CallSyokuinAddHome()
		{
			for (int i = 0; i < HumanMax; i++)
			{
				if (HumanEnabled[i] > 0 && HumanSyurui[i] == 1 && HumanHome[i] == - 1)
				{
					int bill;
					int slot;
					int foundBill = -1;
					int foundSlot = -1;
					for (bill = 0; bill < BillMax; bill++)
					{
						if (BillEnabled[bill] > 0 && KentikuPoint[BillKentiku[bill]] == 11)
						{
							for (slot = 0; slot < BillInMax[bill]; slot++)
							{
								if (BillHuman[bill][slot] == - 1)
								{
									foundBill = bill;
									foundSlot = slot;
									break;
								}
							}
						}
						// The inner break leaves only the slot loop, so this check stops the bill
						// loop at the first free slot found.
						if (foundBill >= 0 && foundSlot >= 0)
						{
							break;
						}
					}
					if (foundBill >= 0 && foundSlot >= 0)
					{
						// Both sides of the link are written, so HumanHome and BillHuman point at
						// each other.
						HumanHome[i] = (short)foundBill;
						BillHuman[foundBill][foundSlot] = (short)i;
					}
				}
			}
		}

		/// <summary>
		/// Acts only on the first time a plant reaches state 2. EventCall[20] and EventCall[21]
		/// record, once, the index of the first plant obtained through this method.
		/// </summary>
		public void CallPlantPlus(int TIndex)
		{
			if (PlantEnabled[TIndex] != 2)
			{
				PlantEnabled[TIndex] = 2;
				AddMessage(0, 0, LT("<0> の種を入手しました", PlantName[TIndex]));
				if (EventCall[20] == 0)
				{
					EventCall[20] = 1;
					EventCall[21] = TIndex;
				}
			}
		}

		/// <summary>
		/// Returns 8 for every THumanIndex.
		/// </summary>
		internal static int SubWalkLong(int THumanIndex)
		{
			int result = 8;
			return result;
		}

		/// <summary>
		/// ZyuminKamokuUp is added only while the stored value is below 82, and that sum is capped
		/// at 82. Stored values of 82 or more are kept as they are, up to 100. For example, 75 + 10
		/// gives 82, a stored 90 stays 90 and a stored 120 gives 100.
		/// </summary>
		internal static int CallKamokuNow(int TZyuminIndex, int TKamokuIndex)
		{
			int result = 0;
			result = ZyuminKamokuNow[TZyuminIndex][TKamokuIndex];
			if (result < 82)
			{
				result += ZyuminKamokuUp[TZyuminIndex][TKamokuIndex];
				if (result >= 82)
				{
					result = 82;
				}
			}
			if (result > 100)
			{
				result = 100;
			}
			return result;
		}

		internal static int CallKamokuMax(int TZyuminIndex, int TKamokuIndex)
		{
			int result = 0;
			result = ZyuminKamokuMax[TZyuminIndex][TKamokuIndex];
			return result;
		}

		/// <summary>
		/// Takes the highest CallBillSeisyun over finished buildings (BillKouzi 0) in the 25 cells
		/// around x, y, and counts cells whose building has KentikuMode 5, 7 or 8. Trees are
		/// counted per cell, so a building covering several cells adds once for each of them. For
		/// example, best 60 with Rndm(4) returning 1 gives 9000; 5 trees add 2000, giving 11000.
		/// TMode 0 doubles that to 22000 and TMode 2 quadruples it to 44000. TMode 1 keeps it, and
		/// any other TMode neither scales nor prints.
		/// </summary>
		public int CallCameraNedan(int x, int y, int TMode)
		{
			int result = 0;
			int best = 0;
			int trees = 0;
			for (int i = 0; i < 25; i++)
			{
				if (MapIndex[x + AroundX[i]][y + AroundY[i]] == 3)
				{
					int bill = MapData[x + AroundX[i]][y + AroundY[i]];
					if (BillKouzi[bill] == 0)
					{
						if (best < CallBillSeisyun(bill))
						{
							best = CallBillSeisyun(bill);
						}
						if (KentikuMode[BillKentiku[bill]] == 5 || KentikuMode[BillKentiku[bill]] == 7 || KentikuMode[BillKentiku[bill]] == 8)
						{
							trees++;
						}
					}
				}
			}
			if (best <= 20)
			{
				result = (Rndm(3) + 2) * 1000;
			}
			else if (best <= 50)
			{
				result = (Rndm(3) + 4) * 1000;
			}
			else if (best <= 80)
			{
				result = (Rndm(4) + 8) * 1000;
			}
			else
			{
				result = (Rndm(4) + 14) * 1000;
			}
			// Integer division adds 1000 per full pair of trees, so 5 trees add 2000.
			result += trees / 2 * 1000;
			if (TMode == 0)
			{
				result *= 2;
				Print("ｶﾒﾗ撮影 " + x + "," + y + " " + YEN(result) + "円 最高青春" + best + " 木" + trees);
			}
			else
			{
				if (TMode == 1)
				{
					Print("写生 " + x + "," + y + " " + YEN(result) + "円 最高青春" + best + " 木" + trees);
				}
				else
				{
					if (TMode == 2)
					{
						result *= 4;
						Print("釣り " + x + "," + y + " " + YEN(result) + "円 最高青春" + best + " 木" + trees);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns 1 only for KentikuMode 2, 7 or 8, and even then not for KentikuPoint 11, 18 or
		/// 19.
		/// </summary>
		internal static int SeisyunOK(int TKentikuIndex)
		{
			int result = 0;
			if (KentikuMode[TKentikuIndex] == 2 || KentikuMode[TKentikuIndex] == 7 || KentikuMode[TKentikuIndex] == 8)
			{
				if (KentikuPoint[TKentikuIndex] != 11 && KentikuPoint[TKentikuIndex] != 18 && KentikuPoint[TKentikuIndex] != 19)
				{
					result = 1;
				}
			}
			return result;
		}

		/// <summary>
		/// Scores bill TIndex from the 25 cells around BillPointX/BillPointY. Neighboring buildings
		/// are counted by their KentikuPoint in kentikuCount, and terrain features are tallied per
		/// cell. Fixed weights and presence bonuses are then added, and the result is clamped to
		/// 1..999.
		/// </summary>
		internal static int CallBillSeisyun(int TIndex)
		{
			int result = 0;
			int score = 0;
			int point = 0;
			int mode = 0;
			int[] senmonCount = new int[SenmonMax];
			int[] kentikuCount = new int[KentikuEnabled.Length];
			// Indexed by bill, so a neighbor covering several cells is counted only once, and
			// TIndex itself is never counted.
			int[] counted = new int[BillMax];
			int slopeCount = 0;
			int pathCount = 0;
			int tile140Count = 0;
			int tile40Count = 0;
			int tile120Count = 0;
			int treeCount = 0;
			point = KentikuPoint[BillKentiku[TIndex]];
			mode = KentikuMode[BillKentiku[TIndex]];
			for (int i = 0; i < 25; i++)
			{
				if (MapIndex[BillPointX[TIndex] + AroundX[i]][BillPointY[TIndex] + AroundY[i]] == 3)
				{
					int neighbor = MapData[BillPointX[TIndex] + AroundX[i]][BillPointY[TIndex] + AroundY[i]];
					if (BillKouzi[neighbor] == 0)
					{
						for (int c = 0; c < SenmonMax; c++)
						{
							if (BillSenmon[neighbor][c] > 0)
							{
								senmonCount[SenmonPoint[c]]++;
							}
						}
					}
					// This check does not look at BillKouzi, so unfinished neighbors still count
					// in kentikuCount.
					if (counted[neighbor] == 0 && neighbor != TIndex)
					{
						counted[neighbor] = 1;
						kentikuCount[KentikuPoint[BillKentiku[neighbor]]]++;
					}
				}
				int x = BillPointX[TIndex] + AroundX[i];
				int y = BillPointY[TIndex] + AroundY[i];
				// Terrain tallies skip cells within 2 of any map edge.
				if (x >= 2 && y >= 2 && x < MapMaxX - 2 && y < MapMaxY - 2)
				{
					// A cell counts as slope when MapTakasa is not a multiple of 20; 45 counts, 40
					// does not.
					if (MapTakasa[x][y] % 20 != 0)
					{
						slopeCount++;
					}
					if (MapIndex[x][y] == 1)
					{
						if (MapData[x][y] >= 40 && MapData[x][y] < 60)
						{
							tile40Count++;
						}
						if (MapData[x][y] >= 120 && MapData[x][y] < 140)
						{
							tile120Count++;
						}
						if (MapData[x][y] >= 140 && MapData[x][y] < 160)
						{
							tile140Count++;
						}
					}
					if (MapIndex[x][y] == 2)
					{
						pathCount++;
					}
					else if (MapIndex[x][y] == 3 && KentikuMode[BillKentiku[MapData[x][y]]] == 5)
					{
						treeCount++;
					}
				}
			}
			score += treeCount;
			// Half the path cells, rounded down, capped at 10: 7 paths add 3, and 22 or more add
			// 10.
			if (pathCount / 2 <= 10)
			{
				score += pathCount / 2;
			}
			else
			{
				score += 10;
			}
			score += slopeCount;
			score += kentikuCount[24];
			// Each neighboring KentikuPoint 11 building costs 2, which can push score below zero;
			// the final floor of 1 covers that.
			score -= kentikuCount[11] * 2;
			if (point == 24)
			{
				score += kentikuCount[24] * 2;
			}
			if (point == 31)
			{
				score += kentikuCount[31] * 4;
			}
			if (point == 45 && kentikuCount[47] > 0)
			{
				score += 6;
			}
			if (point == 47 && kentikuCount[45] > 0)
			{
				score += 6;
			}
			if (kentikuCount[40] > 0)
			{
				score += 5;
			}
			if (kentikuCount[8] > 0)
			{
				if (GameSeason == 0)
				{
					score += 5;
				}
				score++;
			}
			// Up to 5 such cells add one each, but 6 or more add only 3, so 5 cells score higher
			// than 6. The 40 and 120 tiers below follow the same pattern with their own limits.
			if (tile140Count <= 5)
			{
				score += tile140Count;
			}
			else
			{
				score += 3;
			}
			if (tile40Count <= 2)
			{
				score += tile40Count;
			}
			else
			{
				score += 2;
			}
			if (tile120Count <= 3)
			{
				score += tile120Count;
			}
			else
			{
				score += 2;
			}
			if (kentikuCount[32] > 0)
			{
				score += 4;
			}
			if (kentikuCount[75] > 0)
			{
				score += 6;
			}
			if (kentikuCount[76] > 0)
			{
				score += 8;
			}
			if (kentikuCount[77] > 0)
			{
				score += 10;
			}
			if (kentikuCount[74] > 0)
			{
				score += 5;
			}
			// Only KentikuMode 7 or 10 buildings get these three neighbor bonuses.
			if (mode == 7 || mode == 10)
			{
				if (kentikuCount[81] > 0)
				{
					score++;
				}
				if (kentikuCount[83] > 0)
				{
					score += 4;
				}
				if (kentikuCount[20] > 0)
				{
					score++;
				}
			}
			if (point == 10 && kentikuCount[83] > 0)
			{
				score += 5;
			}
			if (point == 46)
			{
				if (kentikuCount[37] > 0)
				{
					score += 5;
				}
				if (kentikuCount[50] > 0)
				{
					score += kentikuCount[50];
				}
				if (kentikuCount[46] > 0)
				{
					score += kentikuCount[46];
				}
			}
			// Points 17, 42, 44, 49, 29, 31 and 23 share bonuses for neighbors with KentikuPoint
			// 5, 15 and 50.
			switch (point)
			{
			case 17:
			case 42:
			case 44:
			case 49:
			case 29:
			case 31:
			case 23:
				if (kentikuCount[5] > 0)
				{
					score += 4;
				}
				if (kentikuCount[15] > 0)
				{
					score += 7;
				}
				if (kentikuCount[50] > 0)
				{
					score += 2;
				}
				break;
			}
			// Capped at 999 and floored at 1, so every scored building returns at least 1.
			if (score >= 999)
			{
				score = 999;
			}
			result += score;
			if (result < 1)
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// With TMode 0, TIndex is a bill. Its base value is KentikuFire at the building's current
		/// level, and a neighborhood score like CallBillSeisyun's is added with heavier weights and
		/// extras for points 5 and 46. With any other TMode, TIndex is a Kentiku index and only the
		/// base is used. For example, base 12 plus score 45 gives 57, clamped to 50.
		/// </summary>
		public static int CallBillFirePer(int TMode, int TIndex)
		{
			int result = 0;
			int score = 0;
			int point = 0;
			int[] senmonCount = new int[SenmonMax];
			int[] kentikuCount = new int[KentikuEnabled.Length];
			int[] counted = new int[BillMax];
			int slopeCount = 0;
			int pathCount = 0;
			int tile140Count = 0;
			int tile40Count = 0;
			int tile120Count = 0;
			int treeCount = 0;
			if (TMode == 0)
			{
				point = KentikuPoint[BillKentiku[TIndex]];
				// KentikuLevel is 1-based here, so level 1 reads column 0.
				result += KentikuFire[BillKentiku[TIndex]][KentikuLevel[BillKentiku[TIndex]] - 1];
				for (int i = 0; i < 25; i++)
				{
					if (MapIndex[BillPointX[TIndex] + AroundX[i]][BillPointY[TIndex] + AroundY[i]] == 3)
					{
						int neighbor = MapData[BillPointX[TIndex] + AroundX[i]][BillPointY[TIndex] + AroundY[i]];
						if (BillKouzi[neighbor] == 0)
						{
							for (int c = 0; c < SenmonMax; c++)
							{
								if (BillSenmon[neighbor][c] > 0)
								{
									senmonCount[SenmonPoint[c]]++;
								}
							}
						}
						if (counted[neighbor] == 0 && neighbor != TIndex)
						{
							counted[neighbor] = 1;
							kentikuCount[KentikuPoint[BillKentiku[neighbor]]]++;
						}
					}
					int x = BillPointX[TIndex] + AroundX[i];
					int y = BillPointY[TIndex] + AroundY[i];
					if (x >= 2 && y >= 2 && x < MapMaxX - 2 && y < MapMaxY - 2)
					{
						if (MapTakasa[x][y] % 20 != 0)
						{
							slopeCount++;
						}
						if (MapIndex[x][y] == 1)
						{
							if (MapData[x][y] >= 40 && MapData[x][y] < 60)
							{
								tile40Count++;
							}
							if (MapData[x][y] >= 120 && MapData[x][y] < 140)
							{
								tile120Count++;
							}
							if (MapData[x][y] >= 140 && MapData[x][y] < 160)
							{
								tile140Count++;
							}
						}
						if (MapIndex[x][y] == 2)
						{
							pathCount++;
						}
						else if (MapIndex[x][y] == 3 && KentikuMode[BillKentiku[MapData[x][y]]] == 5)
						{
							treeCount++;
						}
					}
				}
				score += treeCount;
				if (pathCount / 2 <= 10)
				{
					score += pathCount / 2;
				}
				else
				{
					score += 10;
				}
				score += slopeCount;
				score += kentikuCount[24];
				score -= kentikuCount[11] * 2;
				if (point == 24)
				{
					score += kentikuCount[24] * 2;
				}
				if (point == 31)
				{
					score += kentikuCount[31] * 4;
				}
				if (point == 45 && kentikuCount[47] > 0)
				{
					score += 6;
				}
				if (point == 47 && kentikuCount[45] > 0)
				{
					score += 6;
				}
				if (kentikuCount[40] > 0)
				{
					score += 8;
				}
				if (kentikuCount[8] > 0)
				{
					if (GameSeason == 0)
					{
						score += 10;
					}
					score++;
				}
				if (tile140Count <= 5)
				{
					score += tile140Count;
				}
				else
				{
					score += 5;
				}
				if (tile40Count <= 2)
				{
					score += tile40Count;
				}
				else
				{
					score += 2;
				}
				if (tile120Count <= 3)
				{
					score += tile120Count;
				}
				else
				{
					score += 3;
				}
				if (kentikuCount[32] > 0)
				{
					score += 8;
				}
				if (kentikuCount[75] > 0)
				{
					score += 10;
				}
				if (kentikuCount[76] > 0)
				{
					score += 12;
				}
				if (kentikuCount[77] > 0)
				{
					score += 15;
				}
				if (kentikuCount[74] > 0)
				{
					score += 5;
				}
				// For point 5, each neighboring KentikuPoint 10 building adds 1, and the presence
				// of each of 35 to 39 adds 3.
				if (point == 5)
				{
					score += kentikuCount[10];
					if (kentikuCount[35] > 0)
					{
						score += 3;
					}
					if (kentikuCount[36] > 0)
					{
						score += 3;
					}
					if (kentikuCount[37] > 0)
					{
						score += 3;
					}
					if (kentikuCount[38] > 0)
					{
						score += 3;
					}
					if (kentikuCount[39] > 0)
					{
						score += 3;
					}
				}
				if (point == 46)
				{
					if (kentikuCount[37] > 0)
					{
						score += 5;
					}
					if (kentikuCount[50] > 0)
					{
						score += kentikuCount[50] * 2;
					}
					if (kentikuCount[46] > 0)
					{
						score += kentikuCount[46] * 2;
					}
				}
				switch (point)
				{
				case 17:
				case 42:
				case 44:
				case 49:
				case 29:
				case 31:
				case 23:
					if (kentikuCount[5] > 0)
					{
						score += 4;
					}
					if (kentikuCount[15] > 0)
					{
						score += 7;
					}
					if (kentikuCount[50] > 0)
					{
						score += 2;
					}
					break;
				}
				// The neighborhood part is capped at 50 before it is added to the base.
				if (score >= 50)
				{
					score = 50;
				}
				result += score;
			}
			else
			{
				result += KentikuFire[TIndex][KentikuLevel[TIndex] - 1];
			}
			if (result > 50)
			{
				result = 50;
			}
			// Score has no lower bound of its own, so many KentikuPoint 11 neighbors can make the
			// total negative; this clamps it to 0.
			if (result < 0)
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// TMode 0 treats TIndex as a bill and reads its building's KentikuNinki at the current
		/// level; otherwise TIndex is a Kentiku index. Only the upper bound of 100 is applied.
		/// </summary>
		public int CallKentikuNinki(int TMode, int TIndex)
		{
			int result = 0;
			if (TMode == 0)
			{
				result += KentikuNinki[BillKentiku[TIndex]][KentikuLevel[BillKentiku[TIndex]] - 1];
			}
			else
			{
				result += KentikuNinki[TIndex][KentikuLevel[TIndex] - 1];
			}
			if (result > 100)
			{
				result = 100;
			}
			return result;
		}

		/// <summary>
		/// Maps a value to -3..3. 1 to 3 give 1, 4 to 8 give 2 and 9 or more give 3. -1 to -3 give
		/// -1, -4 to -6 give -2, -7 or less give -3, and 0 gives 0.
		/// </summary>
		internal static int CallSeikakuPower(int TPara)
		{
			int result = 0;
			if (TPara > 0)
			{
				if (TPara <= 3)
				{
					result = 1;
				}
				else
				{
					if (TPara <= 8)
					{
						result = 2;
					}
					else
					{
						result = 3;
					}
				}
			}
			else
			{
				if (TPara < 0)
				{
					result = 0;
					if (TPara >= - 3)
					{
						result = - 1;
					}
					else
					{
						if (TPara >= - 6)
						{
							result = - 2;
						}
						else
						{
							result = - 3;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only a human with aura left is affected. When HumanFireNow reaches 0 or less it is set
		/// to 0 and SchoolFireMax, which CallHumanFireOn raises, drops by 1. For example, 5 minus 7
		/// gives 0 and one decrement.
		/// </summary>
		internal static void CallHumanFireUse(int t, int TPara)
		{
			if (HumanFireNow[t] > 0)
			{
				HumanFireNow[t] -= (sbyte)TPara;
				if (HumanFireNow[t] <= 0)
				{
					HumanFireNow[t] = 0;
					SchoolFireMax -= 1;
					if (PointerMode == 2 && PointerHuman == t)
					{
						AddTargetBox(LT("オーラを使い切りました"));
					}
				}
			}
		}

		/// <summary>
		/// Works only once EventCall[24] is set, and only for HumanSyurui 0. It sets the aura to
		/// TNow and raises SchoolFireMax, then plays feedback. With ModeForm 0 that is an object
		/// sound and a bubble; otherwise it is a direct SoundPlay.
		/// </summary>
		internal static void CallHumanFireOn(int t, int TNow, int TOption)
		{
			if (EventCall[24] > 0 && HumanSyurui[t] == 0)
			{
				HumanFireNow[t] = (sbyte)TNow;
				SchoolFireMax += 1;
				if (ModeForm == 0)
				{
					ObjecSound[HumanObjec[t]] = 9;
					CallFuki(0, 139, 0, 30, HumanObjec[t]);
				}
				else
				{
					SoundPlay(1, 9);
				}
				// The first aura ever sets HelpTalk[4] and queues a help event, so the event
				// appears only once.
				if (HelpTalk[4] == 0)
				{
					HelpTalk[4] = 1;
					AddEvent(6, 4, t);
				}
				if (PointerMode == 2 && PointerHuman == t)
				{
					AddTargetBox(LT("オーラが発生しました!!"));
				}
			}
		}
		/// <summary>
		/// Uses the shared ZyuminIndex and HumanIndex, which must be set before the call. Each of
		/// the five Kamoku values rises by SenseiUpPoint and is capped at 100.
		/// </summary>
		internal static void CallEndPointUp()
		{
			for (int i = 0; i < 5; i++)
			{
				ZyuminKamokuNow[ZyuminIndex][i] += (short)SenseiUpPoint[i];
				if (ZyuminKamokuNow[ZyuminIndex][i] > 100)
				{
					ZyuminKamokuNow[ZyuminIndex][i] = 100;
				}
			}
			AddKaiwa(LT("ありがとうございました!!|教育に対する情熱がみるみる湧き出てきました。/今後は生徒達を早くこの水準に高められるよう頑張ります!!"), 0, 1, 14, 4, Seibetu(HumanZyumin[HumanIndex], ZyuminName[HumanZyumin[HumanIndex]]), HumanFace[HumanIndex], HumanBody(HumanIndex));
		}

		internal static void CallGoSister()
		{
			// The student chosen on the student page (FormX 2) goes home and stays away from school
			// for SISTER_WEEKS weeks at the sister school SisterIndex; CallSisterWeek counts the
			// weeks down and brings them back.
			HumanSisterDay[HumanIndex] = SISTER_WEEKS;
			HumanSisterIndex[HumanIndex] = (sbyte)SisterIndex;
			BackToHome(HumanIndex);
			// The student's name and SisterName are passed as one string joined by a tab, while
			// the text has placeholders <0> and <1>.
			AddMessage(0, 0, LT("<0>が<1>に留学", Seibetu(HumanZyumin[HumanIndex], ZyuminName[HumanZyumin[HumanIndex]]) + "\t" + SisterName[SisterIndex]));
			// The speaker label is the JClass of the student's class plus the Zyumin name, where
			// CallEndPointUp uses Seibetu instead.
			AddKaiwa(LT("行ってきます!!|<0>でたくさんのことを学んできます。", SisterName[SisterIndex]), 0, 1, 14, 4, JClass(HumanClass[HumanIndex]) + " " + ZyuminName[HumanZyumin[HumanIndex]], HumanFace[HumanIndex], HumanBody(HumanIndex));
		}
	}
}
