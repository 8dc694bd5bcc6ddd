/*
 * Fills static lookup tables one row at a time and converts between view size, zoom scale and map
 * cells. Most Add methods write their arguments into parallel arrays at the slot given by a
 * running count, record the caller's point id to slot mapping, then advance the count, so a row's
 * slot equals the number of earlier calls. AddKadai and AddKenPara instead spread one row over
 * several consecutive calls, and AddCalen reads from the AddGyouzi table when month or week is 0.
 * The instance methods keep scale_ as a percentage inside a clamped range, derive GameWidth and
 * GameHeight from it, and use it to test a touch against a map cell's diamond.
 */
using UnityEngine;
using bririlin.unity.surface;
using bririlin.unity.m3d4.util3d;
using bririlin.unity.math;

namespace form
{
	// << メインゲーム >>
	public partial class GameForm : MyFormBase
	{
		#region methods
		/// <summary>
		/// Writes one row at slot SenmonMax and stores that slot in SenmonPointIndex[TPoint], which
		/// is how later code reaches the row by point. A repeated TPoint moves its index entry to
		/// the newer slot while the older row stays in place. The flat arrays and each inner array
		/// must already be allocated large enough, or the call throws IndexOutOfRangeException. The
		/// int-to-sbyte casts are unchecked, so values outside -128..127 wrap.
		/// </summary>
		internal static void AddSenmon(int TPoint, string TName, int TUpKenkyu0, int TUpKenkyu1, int TUpKenkyu2, int TUpSeikaku0, int TUpSeikaku1, int TUpSeikaku2, int TUpSeikaku3, int SKP0, int SKP1, int SKP2, int SKP3)
		{
			// 専門タイプの登録
			SenmonPointIndex[TPoint] = SenmonMax;
			SenmonPoint[SenmonMax] = TPoint;
			SenmonName[SenmonMax] = TName;
			SenmonUpKenkyu[SenmonMax][0] = TUpKenkyu0;
			SenmonUpKenkyu[SenmonMax][1] = TUpKenkyu1;
			SenmonUpKenkyu[SenmonMax][2] = TUpKenkyu2;
			SenmonUpSeikaku[SenmonMax][0] = TUpSeikaku0;
			SenmonUpSeikaku[SenmonMax][1] = TUpSeikaku1;
			SenmonUpSeikaku[SenmonMax][2] = TUpSeikaku2;
			SenmonUpSeikaku[SenmonMax][3] = TUpSeikaku3;
			SenmonKentikuP[SenmonMax][0] = (sbyte)SKP0;
			SenmonKentikuP[SenmonMax][1] = (sbyte)SKP1;
			SenmonKentikuP[SenmonMax][2] = (sbyte)SKP2;
			SenmonKentikuP[SenmonMax][3] = (sbyte)SKP3;
			// The count advances only after every field is written, so all the writes above land
			// in the same slot.
			SenmonMax++;
		}

		/// <summary>
		/// Unlike the other Add methods, this one reuses the first slot whose CalenEnabled flag is
		/// 0 instead of appending. If no slot is free, the loop ends and nothing is stored, with no
		/// error.
		/// </summary>
		internal static void AddCalen(int TPoint, int TMonth, int TWeek, int TRest)
		{
			// 行事予定の登録
			for (int i = 0; i < CalenEnabled.Length; i++)
			{
				if (CalenEnabled[i] == 0)
				{
					// 空の部分に新規登録
					CalenEnabled[i] = 1;
					CalenGyouziPoint[i] = TPoint;
					CalenRest[i] = (sbyte)TRest;
					if (TMonth == 0 || TWeek == 0)
					{
						// Month or week 0 means "use the default day", copied from the row that
						// AddGyouzi registered for TPoint, so that point must be registered first.
						CalenDay[i] = (sbyte)GyouziDay[GyouziPointIndex[TPoint]];
					}
					else
					{
						// Days are counted in weeks, four per month, starting at 0: month 3, week
						// 2 gives (2)*4 + (1) = 9.
						CalenDay[i] = (sbyte)((TMonth - 1) * 4 + (TWeek - 1));
					}
					// The break stops after the first free slot, so one call fills only one entry.
					break;
				}
			}
		}

		/// <summary>
		/// Appends one row at ZyugyoMax, keyed by TPoint through ZyugyoPointIndex. The three
		/// five-column arrays each take one value per column from the matching numbered parameters,
		/// truncated to short.
		/// </summary>
		internal static void AddZyugyo(int TPoint, int TScene, int TGraph, string TName, int TEnabled, int TRank, int TSyurui, int TAction, int THiyou, int TTimeMax, int TKamokuUp0, int TKamokuUp1, int TKamokuUp2, int TKamokuUp3, int TKamokuUp4, int TKamokuLow0, int TKamokuLow1, int TKamokuLow2, int TKamokuLow3, int TKamokuLow4, int TKamokuMax0, int TKamokuMax1, int TKamokuMax2, int TKamokuMax3, int TKamokuMax4, int TKenkyuIndex, int TKnekyuPoint, int TKigae, string TMemo)
		{
			// 授業タイプの登録
			ZyugyoPointIndex[TPoint] = ZyugyoMax;
			ZyugyoPoint[ZyugyoMax] = TPoint;
			ZyugyoScene[ZyugyoMax] = (sbyte)TScene;
			ZyugyoGraph[ZyugyoMax] = (sbyte)TGraph;
			ZyugyoName[ZyugyoMax] = TName;
			ZyugyoEnabled[ZyugyoMax] = (sbyte)TEnabled;
			ZyugyoRank[ZyugyoMax] = (sbyte)TRank;
			ZyugyoSyurui[ZyugyoMax] = (sbyte)TSyurui;
			ZyugyoHiyou[ZyugyoMax] = THiyou;
			ZyugyoAction[ZyugyoMax] = (sbyte)TAction;
			ZyugyoTimeMax[ZyugyoMax] = TTimeMax;
			ZyugyoKamokuUp[ZyugyoMax][0] = (short)TKamokuUp0;
			ZyugyoKamokuUp[ZyugyoMax][1] = (short)TKamokuUp1;
			ZyugyoKamokuUp[ZyugyoMax][2] = (short)TKamokuUp2;
			ZyugyoKamokuUp[ZyugyoMax][3] = (short)TKamokuUp3;
			ZyugyoKamokuUp[ZyugyoMax][4] = (short)TKamokuUp4;
			ZyugyoKamokuLow[ZyugyoMax][0] = (short)TKamokuLow0;
			ZyugyoKamokuLow[ZyugyoMax][1] = (short)TKamokuLow1;
			ZyugyoKamokuLow[ZyugyoMax][2] = (short)TKamokuLow2;
			ZyugyoKamokuLow[ZyugyoMax][3] = (short)TKamokuLow3;
			ZyugyoKamokuLow[ZyugyoMax][4] = (short)TKamokuLow4;
			ZyugyoKamokuMax[ZyugyoMax][0] = (short)TKamokuMax0;
			ZyugyoKamokuMax[ZyugyoMax][1] = (short)TKamokuMax1;
			ZyugyoKamokuMax[ZyugyoMax][2] = (short)TKamokuMax2;
			ZyugyoKamokuMax[ZyugyoMax][3] = (short)TKamokuMax3;
			ZyugyoKamokuMax[ZyugyoMax][4] = (short)TKamokuMax4;
			ZyugyoKenkyuIndex[ZyugyoMax] = TKenkyuIndex;
			ZyugyoKenkyuPoint[ZyugyoMax] = TKnekyuPoint;
			ZyugyoKigae[ZyugyoMax] = (sbyte)TKigae;
			ZyugyoMemo[ZyugyoMax] = TMemo;
			ZyugyoMax++;
		}

		/// <summary>
		/// One row is built from six calls for TLevelIndex 0 to 5, made in order. All six write
		/// into slot KadaiMax, which advances only on level 5, so each level keeps its own name,
		/// payment and stat values. If level 5 is never sent, the next item's calls overwrite the
		/// same slot.
		/// </summary>
		internal static void AddKadai(int TPoint, int TLevelIndex, int TEnabled, string TName, int TGessya, int TGraph, int TUp0, int TUp1, int TUp2, int TUp3, int TKamoku0, int TKamoku1, int TKamoku2, int TKamoku3, int TKamoku4, int TKenkyuIndex, string TMemo)
		{
			// 課題タイプの登録
			KadaiName[KadaiMax][TLevelIndex] = TName;
			KadaiUpGessya[KadaiMax][TLevelIndex] = TGessya;
			KadaiUpPara[KadaiMax][TLevelIndex][0] = (short)TUp0;
			KadaiUpPara[KadaiMax][TLevelIndex][1] = (short)TUp1;
			KadaiUpPara[KadaiMax][TLevelIndex][2] = (short)TUp2;
			KadaiUpPara[KadaiMax][TLevelIndex][3] = (short)TUp3;
			KadaiKamoku[KadaiMax][TLevelIndex][0] = (short)TKamoku0;
			KadaiKamoku[KadaiMax][TLevelIndex][1] = (short)TKamoku1;
			KadaiKamoku[KadaiMax][TLevelIndex][2] = (short)TKamoku2;
			KadaiKamoku[KadaiMax][TLevelIndex][3] = (short)TKamoku3;
			KadaiKamoku[KadaiMax][TLevelIndex][4] = (short)TKamoku4;
			// Only the level 0 call sets these shared fields, so their values in the calls for
			// levels 1 to 5 are ignored.
			if (TLevelIndex == 0)
			{
				// 参照データ類を、初回登録時のみにする
				KadaiEnabled[KadaiMax] = (sbyte)TEnabled;
				KadaiSippaiIndex[KadaiMax] = TKenkyuIndex;
				KadaiMemo[KadaiMax] = TMemo;
			}
			// Only the level 5 call sets the point index, the graph and the level counters, so
			// TPoint and TGraph from the earlier calls are ignored.
			if (TLevelIndex == 5)
			{
				// 最後のLvレベルで、データの全体を登録
				KadaiPointIndex[TPoint] = KadaiMax;
				KadaiPoint[KadaiMax] = TPoint;
				// The row starts with KadaiLevelNow set to 1 and KadaiLevelMax set to 5.
				KadaiLevelNow[KadaiMax] = 1;
				KadaiLevelMax[KadaiMax] = 5;
				KadaiGraph[KadaiMax] = (sbyte)TGraph;
				KadaiMax++;
			}
		}

		/// <summary>
		/// Appends one row at HyogoMax and maps TPoint to it through HyogoPointIndex.
		/// </summary>
		internal static void AddHyogo(int TPoint, string TName, int TEnabled, int THiyou)
		{
			// 評議系の登録
			HyogoPointIndex[TPoint] = HyogoMax;
			HyogoPoint[HyogoMax] = TPoint;
			HyogoName[HyogoMax] = TName;
			HyogoEnabled[HyogoMax] = (sbyte)TEnabled;
			HyogoHiyou[HyogoMax] = THiyou;
			HyogoMax++;
		}

		/// <summary>
		/// Appends a row and maps TPoint to it. AddCalen later reads GyouziDay from here when a
		/// calendar entry has no explicit date.
		/// </summary>
		internal static void AddGyouzi(int TPoint, int TScene, int TGraph, string TName, int TMonth, int TWeek, int TYusen)
		{
			// 行事系の登録
			GyouziPointIndex[TPoint] = GyouziMax;
			GyouziPoint[GyouziMax] = TPoint;
			GyouziScene[GyouziMax] = TScene;
			GyouziGraph[GyouziMax] = TGraph;
			GyouziName[GyouziMax] = TName;
			// Same week numbering as AddCalen: month 12, week 4 gives 11*4 + 3 = 47.
			GyouziDay[GyouziMax] = (TMonth - 1) * 4 + (TWeek - 1);
			GyouziYusen[GyouziMax] = TYusen;
			GyouziMax++;
		}

		/// <summary>
		/// Has no point index, so rows are addressed only by their order of registration, starting
		/// at 0.
		/// </summary>
		internal static void AddFuki(int TCX, int TCY, int TWX, int TWY, int TZX, int TZY, int TZWX)
		{
			// 吹き出しの登録
			FukiCX[FukiMax] = (short)TCX;
			FukiCY[FukiMax] = (short)TCY;
			FukiWX[FukiMax] = (short)TWX;
			FukiWY[FukiMax] = (short)TWY;
			FukiZX[FukiMax] = (short)TZX;
			FukiZY[FukiMax] = (short)TZY;
			FukiZWX[FukiMax] = (short)TZWX;
			FukiMax++;
		}

		/// <summary>
		/// Stores one 13-column row. The row index is the order of the call, because there is no
		/// point mapping.
		/// </summary>
		internal static void AddBodyFace(int P0, int P1, int P2, int P3, int P4, int P5, int P6, int P7, int P8, int P9, int P10, int P11, int P12)
		{
			// 表情に対する部位の登録
			BodyFace[BodyFaceMax][0] = (sbyte)P0;
			BodyFace[BodyFaceMax][1] = (sbyte)P1;
			BodyFace[BodyFaceMax][2] = (sbyte)P2;
			BodyFace[BodyFaceMax][3] = (sbyte)P3;
			BodyFace[BodyFaceMax][4] = (sbyte)P4;
			BodyFace[BodyFaceMax][5] = (sbyte)P5;
			BodyFace[BodyFaceMax][6] = (sbyte)P6;
			BodyFace[BodyFaceMax][7] = (sbyte)P7;
			BodyFace[BodyFaceMax][8] = (sbyte)P8;
			BodyFace[BodyFaceMax][9] = (sbyte)P9;
			BodyFace[BodyFaceMax][10] = (sbyte)P10;
			BodyFace[BodyFaceMax][11] = (sbyte)P11;
			BodyFace[BodyFaceMax][12] = (sbyte)P12;
			BodyFaceMax++;
		}

		/// <summary>
		/// Adds one level to a building registered earlier with AddKentiku; the slot is found by
		/// looking up TPoint in KentikuPointIndex. Consecutive calls for the same building fill
		/// levels 0, 1, 2 and so on. A call for a different building resets the level to 0. All
		/// levels of one building must therefore be sent together: if the building comes back after
		/// another one, its levels start again at 0 and overwrite what is there.
		/// </summary>
		internal static void AddKenPara(int TPoint, int TLvUpRaikyaku, int THanbai, int TSeichoMax, int TNinki, int TK0, int TK1, int TK2, int TK3, int TS0, int TS1, int TS2, int TS3, int TFire)
		{
			// 建築物のパラメータの登録
			int tIndex = KentikuPointIndex[TPoint];
			if (KentikuIndex == tIndex)
			{
				KentikuAddLevel++;
			}
			else
			{
				KentikuAddLevel = 0;
			}
			// KentikuIndex and KentikuAddLevel persist between calls and carry the level count
			// from one call to the next.
			KentikuIndex = tIndex;  // 最後に登録した番号を覚えておく。連続します。
			KentikuLvUpRaikyaku[KentikuIndex][KentikuAddLevel] = TLvUpRaikyaku;
			// The sales figure is stored multiplied by 100; for example, 25 becomes 2500.
			KentikuHanbai[KentikuIndex][KentikuAddLevel] = THanbai * 100;
			KentikuSeichoMax[KentikuIndex][KentikuAddLevel] = TSeichoMax;
			KentikuNinki[KentikuIndex][KentikuAddLevel] = (sbyte)TNinki;
			// These two tables are indexed [building][column][level], with the level last, unlike
			// the per-level arrays above them.
			KentikuKenkyu[KentikuIndex][0][KentikuAddLevel] = (sbyte)TK0;
			KentikuKenkyu[KentikuIndex][1][KentikuAddLevel] = (sbyte)TK1;
			KentikuKenkyu[KentikuIndex][2][KentikuAddLevel] = (sbyte)TK2;
			KentikuKenkyu[KentikuIndex][3][KentikuAddLevel] = (sbyte)TK3;
			KentikuSeikaku[KentikuIndex][0][KentikuAddLevel] = (short)TS0;
			KentikuSeikaku[KentikuIndex][1][KentikuAddLevel] = (short)TS1;
			KentikuSeikaku[KentikuIndex][2][KentikuAddLevel] = (short)TS2;
			KentikuSeikaku[KentikuIndex][3][KentikuAddLevel] = (short)TS3;
			KentikuFire[KentikuIndex][KentikuAddLevel] = TFire;
		}

		/// <summary>
		/// Rows are appended by order and carry the building point as data rather than through an
		/// index array, so a reader has to scan KenPlusPoint to find the rows that belong to a
		/// building.
		/// </summary>
		internal static void AddKenPlusOb(int TPoint, int TX, int TY, int TCX, int TCY, int TWX, int TWY, int TSY)
		{
			// 建築物の追加オブジェ
			KenPlusPoint[KenPlusMax] = (short)TPoint;
			KenPlusX[KenPlusMax] = (short)TX;
			KenPlusY[KenPlusMax] = (short)TY;
			KenPlusCX[KenPlusMax] = (short)TCX;
			KenPlusCY[KenPlusMax] = (short)TCY;
			KenPlusWX[KenPlusMax] = (short)TWX;
			KenPlusWY[KenPlusMax] = (short)TWY;
			KenPlusSY[KenPlusMax] = (short)TSY;
			KenPlusMax++;
		}

		/// <summary>
		/// Registers a building at KentikuMax. The point-to-slot mapping is stored as sbyte, so
		/// slot numbers above 127 wrap. TLevel goes into KentikuEnabled; KentikuLevel is not taken
		/// from any parameter.
		/// </summary>
		internal static void AddKentiku(int TPoint, string TName, int THiyou, int TLevel, int TIzihi, int TFormX, int TMode, int TGraph, int TKoumoku, int TInMax, int THX, int THY, int TSY, int TZX, int TZY, int TKatati, int TKouziTime, int TActionMax, int KP0, int KP1, int KP2, int KP3, int TBarY, string TMemo)
        {
            // 建物の登録
            KentikuPointIndex[TPoint] = (sbyte)KentikuMax;
            KentikuPoint[KentikuMax] = TPoint;
            KentikuName[KentikuMax] = TName;
            KentikuHiyou[KentikuMax] = THiyou;
            KentikuEnabled[KentikuMax] = (sbyte)TLevel;
            // The upkeep value is stored multiplied by 1000; for example, 4 becomes 4000.
            KentikuIzihi[KentikuMax] = TIzihi * 1000;
            KentikuKoumoku[KentikuMax] = (sbyte)TKoumoku;
            KentikuFormX[KentikuMax] = (sbyte)TFormX;
            KentikuMode[KentikuMax] = (sbyte)TMode;
            // Only FormX values of 1 or less set BillMax to -1; other values leave whatever
            // KentikuBillMax already holds.
            if (KentikuFormX[KentikuMax] <= 1)
            {
                // 従来型の建築物なら
                KentikuBillMax[KentikuMax] = -1;
            }
            KentikuGraph[KentikuMax] = TGraph;
            KentikuInMax[KentikuMax] = (sbyte)TInMax;

            // Defaults the level to 1 only when it is still 0, so a nonzero value set earlier is
            // kept.
            if (KentikuLevel[KentikuMax] == 0)
            {
                KentikuLevel[KentikuMax] = 1;
            }

            KentikuHX[KentikuMax] = THX;
            KentikuHY[KentikuMax] = THY;
            KentikuSY[KentikuMax] = TSY;
            KentikuZX[KentikuMax] = TZX;
            KentikuZY[KentikuMax] = TZY;
            KentikuKatati[KentikuMax] = (sbyte)TKatati;
            KentikuKouziTime[KentikuMax] = TKouziTime;
            KentikuActionMax[KentikuMax] = TActionMax;
            KentikuShort[KentikuMax][0] = (short)KP0;
            KentikuShort[KentikuMax][1] = (short)KP1;
            KentikuShort[KentikuMax][2] = (short)KP2;
            KentikuShort[KentikuMax][3] = (short)KP3;
            KentikuBarY[KentikuMax] = (sbyte)TBarY;
            KentikuMemo[KentikuMax] = TMemo;
            KentikuMax++;
        }

		/// <summary>
		/// Appends one row and maps TPoint to it.
		/// </summary>
		internal static void AddPlant(int TPoint, int TEnabled, string TName, int TGraph, int TNedan)
		{
			// 植物の登録
			PlantPointIndex[TPoint] = PlantMax;
			PlantPoint[PlantMax] = TPoint;
			PlantEnabled[PlantMax] = (sbyte)TEnabled;
			PlantName[PlantMax] = TName;
			PlantGraph[PlantMax] = (sbyte)TGraph;
			PlantNedan[PlantMax] = TNedan;
			PlantMax++;
		}

		/// <summary>
		/// Appends one row and maps TPoint to it.
		/// </summary>
		internal static void AddMap(int TPoint, int TEnabled, string TName, string TMemo)
		{
			// マップの登録
			MapFieldPointIndex[TPoint] = MapFieldMax;
			MapFieldPoint[MapFieldMax] = TPoint;
			MapFieldEnabled[MapFieldMax] = (sbyte)TEnabled;
			MapFieldName[MapFieldMax] = TName;
			MapFieldMemo[MapFieldMax] = TMemo;
			MapFieldMax++;
		}

		/// <summary>
		/// Appends one row and maps TPoint to it; the numeric fields are truncated to sbyte.
		/// </summary>
		internal static void AddSister(int TPoint, int TRank, int TEnabled, int TGraph, string TName, int TStarMax, int TFlag, int TSymHuman, string TMemo)
		{
			// 姉妹の登録
			SisterPointIndex[TPoint] = SisterMax;
			SisterPoint[SisterMax] = TPoint;
			SisterRank[SisterMax] = (sbyte)TRank;
			SisterEnabled[SisterMax] = (sbyte)TEnabled;
			SisterGraph[SisterMax] = (sbyte)TGraph;
			SisterName[SisterMax] = TName;
			SisterStarMax[SisterMax] = (sbyte)TStarMax;
			SisterFlag[SisterMax] = (sbyte)TFlag;
			SisterSymHuman[SisterMax] = (sbyte)TSymHuman;
			SisterMemo[SisterMax] = TMemo;
			SisterMax++;
		}

		/// <summary>
		/// Appends one row and maps TPoint to it; the building point and building-use values are
		/// truncated to short.
		/// </summary>
		internal static void AddOffer(int TPoint, int TEnabled, int TSyurui, string TName, int THousyu, int TYasumi, int TKentikuPoint, int TKentikuUse)
		{
			// 依頼の登録
			OfferPointIndex[TPoint] = OfferMax;
			OfferPoint[OfferMax] = TPoint;
			OfferEnabled[OfferMax] = (sbyte)TEnabled;
			OfferSyurui[OfferMax] = (sbyte)TSyurui;
			OfferName[OfferMax] = TName;
			OfferHousyu[OfferMax] = THousyu;
			OfferYasumi[OfferMax] = (sbyte)TYasumi;
			OfferKentikuPoint[OfferMax] = (short)TKentikuPoint;
			OfferKentikuUse[OfferMax] = (short)TKentikuUse;
			OfferMax++;
		}

		/// <summary>
		/// Appends one row and maps TPoint to it. The four values from the numbered parameters go
		/// into DreamHakkenPara in order.
		/// </summary>
		internal static void AddDream(int TPoint, int TEnabled, int TSyurui, string TName, int THomeG, int TNenpo, int TRank, int THard, int THakkenPara0, int THakkenPara1, int THakkenPara2, int THakkenPara3, int TSiken, int TFavoriteKamoku, int TFavoriteShiken)
		{
			// 将来の夢の登録
			DreamPointIndex[TPoint] = DreamMax;
			DreamPoint[DreamMax] = TPoint;
			DreamEnabled[DreamMax] = (sbyte)TEnabled;
			DreamSyurui[DreamMax] = (sbyte)TSyurui;
			DreamName[DreamMax] = TName;
			DreamHomeGraph[DreamMax] = (sbyte)THomeG;
			DreamNenpo[DreamMax] = (short)TNenpo;
			DreamRank[DreamMax] = (sbyte)TRank;
			DreamHard[DreamMax] = (sbyte)THard;
			DreamHakkenPara[DreamMax][0] = (short)THakkenPara0;
			DreamHakkenPara[DreamMax][1] = (short)THakkenPara1;
			DreamHakkenPara[DreamMax][2] = (short)THakkenPara2;
			DreamHakkenPara[DreamMax][3] = (short)THakkenPara3;
			DreamSiken[DreamMax] = (short)TSiken;
			DreamFavoriteKamoku[DreamMax] = (sbyte)TFavoriteKamoku;
			DreamFavoriteSiken[DreamMax] = (sbyte)TFavoriteShiken;
			DreamMax++;
		}

		/// <summary>
		/// 人物の登録処理で、人柄と定型性格の設定。
		/// </summary>
		internal static void AddZyumin(int TPoint, int TEnabled, int TSyurui, string TName, int TFace, int TBody, int TSeibetu, int TZikkaDream, int TKyuyo, int TWalk, int TSL0, int TSL1, int TSL2, int TSL3, int TRank, int TKn0, int TKn1, int TKn2, int TKn3, int TKn4, int TKm0, int TKm1, int TKm2, int TKm3, int TKm4, string TFrom)
		{
			// 住民の登録
			ZyuminPointIndex[TPoint] = (short)ZyuminMax;
			// The row is appended at ZyuminMax. The reverse index is stored as short.
			ZyuminPoint[ZyuminMax] = TPoint;
			ZyuminEnabled[ZyuminMax] = (sbyte)TEnabled;
			ZyuminSyurui[ZyuminMax] = (sbyte)TSyurui;
			ZyuminName[ZyuminMax] = TName;
			ZyuminFace[ZyuminMax] = (sbyte)TFace;
			ZyuminBody[ZyuminMax] = (sbyte)TBody;
			ZyuminSeibetu[ZyuminMax] = (sbyte)TSeibetu;
			ZyuminZikkaDream[ZyuminMax] = (sbyte)TZikkaDream;
			// Kyuyo is scaled differently by type: with type 0, an input of 3 becomes 300; with
			// any other type, it becomes 30000.
			if (TSyurui == 0)
			{
				ZyuminKyuyo[ZyuminMax] = TKyuyo * 100;
			}
			else
			{
				ZyuminKyuyo[ZyuminMax] = TKyuyo * 10000;		// 手当は年額 2014-04-19
			}
			ZyuminWalkLong[ZyuminMax] = (sbyte)TWalk;			// 拠点からの距離で施設へ通う
			ZyuminHuman[ZyuminMax] = -1;	// 住民としての登場直後はマップに乗らない
			ZyuminSeikakuLevel[ZyuminMax][0] = (sbyte)TSL0;
			ZyuminSeikakuLevel[ZyuminMax][1] = (sbyte)TSL1;
			ZyuminSeikakuLevel[ZyuminMax][2] = (sbyte)TSL2;
			ZyuminSeikakuLevel[ZyuminMax][3] = (sbyte)TSL3;
			// Each current value is 10% of its cap plus Rndm of 45% of the cap. The cap comes from
			// CallSeikakuMax, which reads the levels written just above, so those levels must be
			// set first. For level 3 the cap is 45, giving 4 + Rndm(20).
			ZyuminSeikakuNow[ZyuminMax][0] = (short)(CallSeikakuMax(ZyuminMax, 0) * (10) / 100 + Rndm((CallSeikakuMax(ZyuminMax, 0)) * (45) / 100));
			ZyuminSeikakuNow[ZyuminMax][1] = (short)(CallSeikakuMax(ZyuminMax, 1) * (10) / 100 + Rndm((CallSeikakuMax(ZyuminMax, 1)) * (45) / 100));
			ZyuminSeikakuNow[ZyuminMax][2] = (short)(CallSeikakuMax(ZyuminMax, 2) * (10) / 100 + Rndm((CallSeikakuMax(ZyuminMax, 2)) * (45) / 100));
			ZyuminSeikakuNow[ZyuminMax][3] = (short)(CallSeikakuMax(ZyuminMax, 3) * (10) / 100 + Rndm((CallSeikakuMax(ZyuminMax, 3)) * (45) / 100));
			ZyuminRank[ZyuminMax] = (sbyte)TRank;
			// Copies the starting levels into ZyuminSeikakuMoto, so the starting values are kept
			// separately from ZyuminSeikakuLevel.
			for (int tKcou = 0; tKcou < ZyuminSeikakuLevel[ZyuminMax].Length; tKcou++)
			{
				ZyuminSeikakuMoto[ZyuminMax][tKcou] = ZyuminSeikakuLevel[ZyuminMax][tKcou];
			}
			ZyuminKamokuNow[ZyuminMax][0] = (short)TKn0;
			ZyuminKamokuNow[ZyuminMax][1] = (short)TKn1;
			ZyuminKamokuNow[ZyuminMax][2] = (short)TKn2;
			ZyuminKamokuNow[ZyuminMax][3] = (short)TKn3;
			ZyuminKamokuNow[ZyuminMax][4] = (short)TKn4;
			ZyuminKamokuMax[ZyuminMax][0] = (short)TKm0;
			ZyuminKamokuMax[ZyuminMax][1] = (short)TKm1;
			ZyuminKamokuMax[ZyuminMax][2] = (short)TKm2;
			ZyuminKamokuMax[ZyuminMax][3] = (short)TKm3;
			ZyuminKamokuMax[ZyuminMax][4] = (short)TKm4;
			ZyuminFrom[ZyuminMax] = TFrom;
			// Copies the starting values in the same way, so ZyuminKamokuMoto keeps the values
			// registered here alongside ZyuminKamokuNow.
			for (int tKcou = 0; tKcou < ZyuminKamokuNow[ZyuminMax].Length; tKcou++)
			{
				ZyuminKamokuMoto[ZyuminMax][tKcou] = ZyuminKamokuNow[ZyuminMax][tKcou];
			}
			// Every test score starts at -1.
			for (int tKcou = 0; tKcou < ZyuminTestTen[ZyuminMax].Length; tKcou++)
			{
				ZyuminTestTen[ZyuminMax][tKcou] = -1;
			}
			ZyuminMax++;
		}

		/// <summary>
		/// Maps a person's level in the given column to a cap: 1 gives 35, 2 gives 40, 3 gives 45,
		/// and 4 or 5 gives 50. Any other level, including 0, gives 0, and the current value set in
		/// AddZyumin is then 0 plus Rndm(0).
		/// </summary>
		internal static int CallSeikakuMax(int TZyuminIndex, int TIndex)
		{
			int tMax = 0;
			if (ZyuminSeikakuLevel[TZyuminIndex][TIndex] == 1)
			{
				tMax = 35;
			}
			else if (ZyuminSeikakuLevel[TZyuminIndex][TIndex] == 2)
			{
				tMax = 40;
			}
			else if (ZyuminSeikakuLevel[TZyuminIndex][TIndex] == 3)
			{
				tMax = 45;
			}
			else if (ZyuminSeikakuLevel[TZyuminIndex][TIndex] == 4)
			{
				tMax = 50;
			}
			else if (ZyuminSeikakuLevel[TZyuminIndex][TIndex] == 5)
			{
				tMax = 50;
			}
			if (tMax > 100)
				tMax = 100;
			return tMax;
		}

		/// <summary>
		/// Returns the shared getScaleRange_tmp array rather than a new one, so each call
		/// overwrites the values a previous caller received.
		/// </summary>
		private int[] GetScaleRange()
		{
			getScaleRange_tmp[0] = GetScaleMin();
			getScaleRange_tmp[1] = GetScaleMax();
			
			return getScaleRange_tmp;
		}

		/// <summary>
		/// The lower zoom limit depends on the view: 75 percent when the view is wider than 240,
		/// otherwise 60.
		/// </summary>
		private int GetScaleMin()
		{
			if (view_.GetGameWidth() > 240)
				return 75;
			return 60;
		}

		private int GetScaleMax()
		{
			return 200;
		}

		/// <summary>
		/// The requested scale is clamped to the range first. If it equals the current scale, the
		/// method returns early and no camera work is done.
		/// </summary>
		private void SetScale(int scale)
		{
			int[] scaleRange = GetScaleRange();
			scale = main.AppData.Clamp(scale, scaleRange[0], scaleRange[1]);
			if (scale == scale_)
				return;

			int beforeW = GetGameWidth();
			int beforeH = GetGameHeight();
			scale_ = scale;
			SetCursorCamera();
			// These calls are made for their side effect: each getter stores the recomputed size
			// in GameWidth or GameHeight before CameraControl runs.
			GetGameWidth();
			GetGameHeight();
			CameraControl();
		}

		/// <summary>
		/// Converts the view width into game units by integer division: a view 480 wide at scale
		/// 200 gives 240. scale_ must be nonzero.
		/// </summary>
		public int GetGameWidth()
		{
			GameWidth = view_.GetGameWidth() * 100 / scale_;
			return GameWidth;
		}

		public int GetGameHeight()
		{
			// Same conversion for the height, stored in GameHeight.
			GameHeight = view_.GetGameHeight() * 100 / scale_;
			return GameHeight;
		}

		/// <summary>
		/// Tests whether touch point (tx, ty) falls inside the on-screen diamond of map cell (xi,
		/// yi). Cells within two of any map edge always return false.
		/// </summary>
		private bool CheckTouchCell(int xi,int yi,int tx,int ty)
		{
			if (xi >= 2 && yi >= 2 && xi < MapMaxX - 2 && yi < MapMaxY - 2)
			{
				int x = (-CameraX + tx) * scale_ / 100;
				int y = (-CameraY + ty) * scale_ / 100;

				// Isometric placement, with cells 30 wide and 15 high, raised by the cell height
				// in steps of 20. For xi 3, yi 2 and height 40: xx = 30 - CameraX and yy = 75 - 30
				// + 15 - CameraY = 60 - CameraY.
				int xx = -CameraX + (xi * 30 - yi * 30);
				int yy = -CameraY + (xi * 15 + yi * 15 - 15 * (MapTakasa[xi][yi] / 20) + 15);

				int tAddZi = 0;
				// PointerIndex is checked first so that it can index KentikuPointIndex. A pointed
				// building with KentikuKatati 3 widens the diamond by tAddZi = 3.
				if (PointerIndex >= 0 && KentikuPointIndex[PointerIndex] >= 0 && KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
				{
					// マップと建築物で、ドラッグ検知方法を変える。差は「広がり数2倍幅＋左右」。
					tAddZi = 3;
				}

                // The four corners are left, top, right and bottom. Each is scaled to screen units
                // and padded by a few pixels, with extra padding when tAddZi is set; the left
                // corner, for example, moves 16 + 6 further left.
                TDownPo[0][0] = xx * scale_ / 100 - 16 - tAddZi * 2;
                TDownPo[1][0] = yy * scale_ / 100 - 3 - tAddZi;
                TDownPo[0][1] = (xx + 30) * scale_ / 100;
                TDownPo[1][1] = (yy - 15) * scale_ / 100 - 5 - 6 - tAddZi * 2;
                TDownPo[0][2] = (xx + 60) * scale_ / 100 + 10 + 6 + tAddZi * 2;
                TDownPo[1][2] = yy * scale_ / 100 - 3 - tAddZi;
                TDownPo[0][3] = (xx + 30) * scale_ / 100;
                TDownPo[1][3] = (yy + 15) * scale_ / 100 + 5;

                // The corners are placed as (x, 0, y) vectors, with the screen y in the Z
                // component. The result of BririlinMath.IsContainPoint is returned as it is.
                Vector3D[] v3 = new bririlin.unity.m3d4.util3d.Vector3D[4];
                for(int i=0;i<v3.Length;i++)
                {
                    v3[i] = new Vector3D();
                    v3[i].Set(TDownPo[0][i], 0, TDownPo[1][i]);
                }
                return BririlinMath.IsContainPoint(v3, x, y);
            }
			return false;
		}


        /// <summary>
        /// Only component id 17 is handled: it goes to OnTouchCamera and the method returns false.
        /// Any other id returns true without being handled.
        /// </summary>
        public override bool OnTouchEvent(TouchEvent e)
        {
            switch (e.component.id)
            {
                case 17:
                    OnTouchCamera(e.type, e.component.value, e);
                    break;
                default:
                    return true;

            }
            return false;
        }
		#endregion
    }
}
