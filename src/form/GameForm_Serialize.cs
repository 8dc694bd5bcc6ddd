/*
 * Writes the running game's save state to a binary stream and reads back a separate block of
 * record data. Serialize passes every piece of static GameForm state through StreamUtil writers in
 * one fixed order, so the byte layout is defined only by the order and width (byte, short, int,
 * long, string) of these calls, and a reader must repeat them exactly. Many sections write their
 * count before their loop, and many records are written only when a flag or type check passes, so
 * the stream length varies with the game state. Deserialize_sys reads a different set of fields,
 * including SenmonMax and KentikuMax, which Serialize later uses as loop bounds. It updates
 * errorFunc_ as a progress marker and swallows any exception.
 */
using java.lang;
using java.io;
using bririlin.unity.util;

namespace form
{
	public partial class GameForm:MyFormBase
	{
        
 
        
		/*********************************************************************/
		/// <summary>
		/// ゲームのセーブ情報を保存
		/// </summary>
		public static void  Serialize(OutputStream os)
		{
			// The school name is the only leading string; a run of fixed scalar settings follows
			// it.
			StreamUtil.WriteString(os, SchoolName);
			StreamUtil.WriteInt(os, TimeDay);
			StreamUtil.WriteInt(os, GameClear);
			StreamUtil.WriteInt(os, GameSpeed);
			StreamUtil.WriteInt(os, SetDrawAlpha);
			StreamUtil.WriteInt(os, SetDrawWall);
			StreamUtil.WriteInt(os, PointingDevicePower);
			StreamUtil.WriteInt(os, MapFieldIndex);
			// ReportPoint and ReportMaxPoint are interleaved per index, and both are bounded by
			// ReportPoint.Length.
			for (int i = 0; i < ReportPoint.Length; i++)
			{
				StreamUtil.WriteShort(os, ReportPoint[i]);
				StreamUtil.WriteShort(os, ReportMaxPoint[i]);
			}
			// Only the first element of each of the two SeifukuKigae rows is stored.
			StreamUtil.WriteByte(os, SeifukuKigae[0][0]);
			StreamUtil.WriteByte(os, SeifukuKigae[1][0]);
			for (int i = 0; i < SchoolKamokuTest.Length; i++)
			{
				// Every row uses the length of row 0, so the table is treated as rectangular.
				for (int j = 0; j < SchoolKamokuTest[0].Length; j++)
				{
					StreamUtil.WriteShort(os, SchoolKamokuTest[i][j]);
				}
			}
			for (int i = 0; i < SchoolSeiseki.Length; i++)
			{
				StreamUtil.WriteShort(os, SchoolSeiseki[i]);
				StreamUtil.WriteShort(os, SchoolRank[i]);
			}
			StreamUtil.WriteInt(os, SchoolMaxRank);
			StreamUtil.WriteInt(os, SchoolZenkaiRank);
			StreamUtil.WriteInt(os, SchoolKenMax);
			StreamUtil.WriteInt(os, SchoolBoy);
			StreamUtil.WriteInt(os, SchoolSotugyoMax);
			for (int i = 0; i < SchoolData.Length; i++)
			{
				StreamUtil.WriteInt(os, SchoolData[i]);
			}
			// The loop is bounded by SchoolClassMax.Length, and SchoolSeitoMax is written before
			// SchoolClassMax for each index.
			for (int i = 0; i < SchoolClassMax.Length; i++)
			{
				StreamUtil.WriteByte(os, SchoolSeitoMax[i]);
				StreamUtil.WriteByte(os, SchoolClassMax[i]);
			}
			StreamUtil.WriteByte(os, SchoolStar);
			StreamUtil.WriteShort(os, SchoolKakoNinki);
			for (int i = 0; i < SchoolNinki.Length; i++)
			{
				StreamUtil.WriteShort(os, SchoolNinki[i][0]);
				StreamUtil.WriteShort(os, SchoolNinki[i][1]);
			}
			// SenmonMax is not written in this stream, so reading this section back depends on
			// SenmonMax already holding the same value; Deserialize_sys is the method here that
			// sets it.
			for (int i = 0; i < SenmonMax; i++)
			{
				StreamUtil.WriteShort(os, SenmonPointList[i]);
			}
			// The record count and current index come before the records, so a reader can size the
			// loop; with CalenListMax 3, three records of one int and three bytes follow.
			StreamUtil.WriteInt(os, CalenListMax);
			StreamUtil.WriteInt(os, CalenIndex);
			for (int i = 0; i < CalenListMax; i++)
			{
				StreamUtil.WriteInt(os, CalenList[i]);
				StreamUtil.WriteByte(os, CalenEnabled[i]);
				StreamUtil.WriteByte(os, CalenDay[i]);
				StreamUtil.WriteByte(os, CalenRest[i]);
			}
			// GyouziMax is stored only as a scalar; no per-entry data follows it.
			StreamUtil.WriteInt(os, GyouziMax);
			StreamUtil.WriteInt(os, ZyugyoMax);
			StreamUtil.WriteInt(os, ZyugyoZikkoIndex);
			StreamUtil.WriteInt(os, ZyugyoZikkoHuman);
			for (int i = 0; i < ZyugyoMax; i++)
			{
				StreamUtil.WriteByte(os, ZyugyoEnabled[i]);
				StreamUtil.WriteInt(os, ZyugyoKaisai[i]);
			}
			// KadaiChosenMax is a plain scalar, and the loop runs over KadaiMax.
			StreamUtil.WriteInt(os, KadaiMax);
			StreamUtil.WriteInt(os, KadaiChosenMax);
			for (int i = 0; i < KadaiMax; i++)
			{
				StreamUtil.WriteByte(os, KadaiEnabled[i]);
				StreamUtil.WriteByte(os, KadaiLevelNow[i]);
				StreamUtil.WriteByte(os, KadaiLevelMax[i]);
			}
			StreamUtil.WriteInt(os, GakuenMode);
			StreamUtil.WriteInt(os, GakuenTeacherMode);
			for (int i = 0; i < GakuenMonth.Length; i++)
			{
				StreamUtil.WriteInt(os, GakuenMonth[i]);
			}
			StreamUtil.WriteInt(os, GakuenSeason);
			StreamUtil.WriteInt(os, GakuenDayTimeNow);
			StreamUtil.WriteInt(os, GakuenBillKoumon);
			StreamUtil.WriteInt(os, GakuenBillTeacher);
			StreamUtil.WriteInt(os, KenkyuMode);
			StreamUtil.WriteInt(os, KenkyuIndex);
			StreamUtil.WriteInt(os, KenkyuNow);
			StreamUtil.WriteInt(os, KenkyuMax);
			for (int i = 0; i < KenkyuPoint.Length; i++)
			{
				StreamUtil.WriteInt(os, KenkyuPoint[i]);
				StreamUtil.WriteInt(os, KenkyuZenkaiPoint[i]);
			}
			for (int i = 0; i < HelpTalk.Length; i++)
			{
				StreamUtil.WriteShort(os, HelpTalk[i]);
			}
			for (int i = 0; i < NewsTalk.Length; i++)
			{
				StreamUtil.WriteShort(os, NewsTalk[i]);
			}
			for (int i = 0; i < EventCall.Length; i++)
			{
				StreamUtil.WriteInt(os, EventCall[i]);
			}
			for (int i = 0; i < EventDayCall.Length; i++)
			{
				StreamUtil.WriteByte(os, EventDayCall[i]);
			}
			for (int i = 0; i < EventMonthCall.Length; i++)
			{
				StreamUtil.WriteByte(os, EventMonthCall[i]);
			}
			for (int i = 0; i < EventYearCall.Length; i++)
			{
				StreamUtil.WriteByte(os, EventYearCall[i]);
			}
			StreamUtil.WriteInt(os, EventMax);
			// Each event slot always writes its mode, while the two temp ints follow only when the
			// mode is non-zero; modes {0, 5} produce short, then short, int, int.
			for (int i = 0; i < EventMode.Length; i++)
			{
				StreamUtil.WriteShort(os, EventMode[i]);
				if (EventMode[i]!=0)
				{
					StreamUtil.WriteInt(os, EventTemp[i]);
					StreamUtil.WriteInt(os, EventTemp2[i]);
				}
			}
			StreamUtil.WriteLong(os, Shikin);
			StreamUtil.WriteLong(os, ZenkaiShikin);
			// SyusiList is always written as a fixed 7×2×3 block of 42 ints, whatever the array
			// sizes.
			for (int i = 0; i < 7; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					for (int k = 0; k < 3; k++)
					{
						StreamUtil.WriteInt(os, SyusiList[i][j][k]);
					}
				}
			}
			StreamUtil.WriteInt(os, CameraX);
			StreamUtil.WriteInt(os, CameraY);
			StreamUtil.WriteInt(os, PointX);
			StreamUtil.WriteInt(os, PointY);
			StreamUtil.WriteInt(os, PointerMode);
			StreamUtil.WriteInt(os, PointerIndex);
			StreamUtil.WriteInt(os, PointerTime);
			StreamUtil.WriteInt(os, PointerX);
			StreamUtil.WriteInt(os, PointerY);
			StreamUtil.WriteInt(os, PointerZenkaiX);
			StreamUtil.WriteInt(os, PointerZenkaiY);
			StreamUtil.WriteInt(os, MapMaxX);
			StreamUtil.WriteInt(os, MapMaxY);
			// Cells go x-major then y, using the dimensions written just above; a 2×3 map writes 6
			// cells of byte, short, byte.
			for (int i = 0; i < MapMaxX; i++)
			{
				for (int j = 0; j < MapMaxY; j++)
				{
					StreamUtil.WriteByte(os, MapIndex[i][j]);
					StreamUtil.WriteShort(os, MapData[i][j]);
					StreamUtil.WriteByte(os, MapTakasa[i][j]);
				}
			}
			StreamUtil.WriteInt(os, KentikuMax);
			for (int i = 0; i < KentikuMax; i++)
			{
				StreamUtil.WriteByte(os, KentikuEnabled[i]);
				StreamUtil.WriteByte(os, KentikuBillMax[i]);
				StreamUtil.WriteShort(os, KentikuNumber[i]);
				StreamUtil.WriteInt(os, KentikuRieki[i]);
				StreamUtil.WriteInt(os, KentikuSyukaku[i]);
				StreamUtil.WriteInt(os, KentikuUse[i]);
			}
			StreamUtil.WriteInt(os, BillMax);
			StreamUtil.WriteInt(os, BillIndex);
			// Each slot writes its enabled flag, and a disabled slot writes nothing else.
			for (int i = 0; i < BillMax; i++)
			{
				StreamUtil.WriteByte(os, BillEnabled[i]);
				if (BillEnabled[i] > 0)
				{
					StreamUtil.WriteString(os, BillName[i]);
					StreamUtil.WriteByte(os, BillPointX[i]);
					StreamUtil.WriteByte(os, BillPointY[i]);
					StreamUtil.WriteInt(os, BillTime[i]);
					StreamUtil.WriteInt(os, BillRieki[i]);
					StreamUtil.WriteShort(os, BillNumber[i]);
					StreamUtil.WriteShort(os, BillKentiku[i]);
					StreamUtil.WriteShort(os, BillObjec[i]);
					StreamUtil.WriteByte(os, BillInNow[i]);
					StreamUtil.WriteByte(os, BillInMax[i]);
					StreamUtil.WriteByte(os, BillKouzi[i]);
					StreamUtil.WriteShort(os, BillWaitMax[i]);
					StreamUtil.WriteShort(os, BillRaikyaku[i]);
					StreamUtil.WriteByte(os, BillKadai[i]);
					StreamUtil.WriteByte(os, BillMast[i]);
					StreamUtil.WriteByte(os, BillPlusObjecMax[i]);
					// The byte count written just above gives the length of this variable list.
					for (int j = 0; j < BillPlusObjecMax[i]; j++)
					{
						StreamUtil.WriteShort(os, BillPlusObjec[i][j]);
					}
					for (int j = 0; j < SenmonMax; j++)
					{
						StreamUtil.WriteByte(os, BillSenmon[i][j]);
					}
					StreamUtil.WriteShort(os, BillGraph[i]);
					StreamUtil.WriteShort(os, BillSeichoNow[i]);
					StreamUtil.WriteShort(os, BillSeichoMax[i]);
					StreamUtil.WriteShort(os, BillDayTeacher[i]);
					StreamUtil.WriteShort(os, BillClass[i]);
					StreamUtil.WriteShort(os, BillGoBack[i]);
					StreamUtil.WriteByte(os, BillKaburi[i]);
					// The plant block depends on the building type BillKentiku[i], which is
					// written earlier in the same record, so a reader has that value before it
					// reaches this check.
					if (KentikuSeichoMax[BillKentiku[i]][0] > 0)
					{
						// The inner length comes from row 0 of BillPlantKakoIndex, not from row i.
						for (int j = 0; j < BillPlantKakoIndex[0].Length; j++)
						{
							StreamUtil.WriteByte(os, BillPlantKakoIndex[i][j]);
							StreamUtil.WriteInt(os, BillPlantKakoNedan[i][j]);
						}
						StreamUtil.WriteByte(os, BillPlantStep[i]);
						StreamUtil.WriteByte(os, BillPlantIndex[i]);
						StreamUtil.WriteShort(os, BillPlantTime[i]);
						StreamUtil.WriteInt(os, BillPlantNedan[i]);
						StreamUtil.WriteInt(os, BillPlantMost[i]);
					}
					// The occupant list is written for mode-1 buildings or those whose point is
					// 11, and its length is BillInMax[i], which was written earlier in the record.
					if (KentikuMode[BillKentiku[i]] == 1 || KentikuPoint[BillKentiku[i]] == 11)
					{
						for (int j = 0; j < BillInMax[i]; j++)
						{
							StreamUtil.WriteShort(os, BillHuman[i][j]);
						}
					}
				}
			}
			// This loop covers all of KentikuEnabled's capacity, not just KentikuMax entries, and
			// writes no count.
			for (int i = 0; i < KentikuEnabled.Length; i++)
			{
				StreamUtil.WriteByte(os, KaishaPListNew[i]);
			}
			StreamUtil.WriteInt(os, PlantMax);
			for (int i = 0; i < PlantMax; i++)
			{
				StreamUtil.WriteByte(os, PlantEnabled[i]);
			}
			StreamUtil.WriteInt(os, DreamMax);
			for (int i = 0; i < DreamMax; i++)
			{
				StreamUtil.WriteByte(os, DreamEnabled[i]);
				StreamUtil.WriteShort(os, DreamOB[i]);
				StreamUtil.WriteShort(os, DreamZyumin[i]);
			}
			StreamUtil.WriteInt(os, OfferMax);
			for (int i = 0; i < OfferMax; i++)
			{
				StreamUtil.WriteByte(os, OfferEnabled[i]);
			}
			StreamUtil.WriteInt(os, SisterMax);
			StreamUtil.WriteByte(os, SisterGoDayNow);
			StreamUtil.WriteByte(os, SisterGoDayMax);
			StreamUtil.WriteByte(os, SisterGoIndex);
			StreamUtil.WriteShort(os, SisterGoHuman);
			StreamUtil.WriteByte(os, SisterGoRndm100);
			for (int i = 0; i < SisterMax; i++)
			{
				StreamUtil.WriteByte(os, SisterEnabled[i]);
				StreamUtil.WriteByte(os, SisterStarNow[i]);
			}
			StreamUtil.WriteInt(os, ZyuminMax);
			// Only element 0 of the name, face, body and seibetu arrays is stored, before the
			// per-resident loop.
			StreamUtil.WriteString(os, ZyuminName[0]);
			StreamUtil.WriteByte(os, ZyuminFace[0]);
			StreamUtil.WriteByte(os, ZyuminBody[0]);
			StreamUtil.WriteByte(os, ZyuminSeibetu[0]);
			for (int i = 0; i < ZyuminMax; i++)
			{
				StreamUtil.WriteByte(os, ZyuminEnabled[i]);
				StreamUtil.WriteByte(os, ZyuminHuman[i]);
				StreamUtil.WriteByte(os, ZyuminZikkaDream[i]);
				StreamUtil.WriteByte(os, ZyuminNextYear[i]);
				// Array lengths inside each resident are not written, so a reader depends on
				// arrays of the same shape.
				for (int j = 0; j < ZyuminSeikakuLevel[i].Length; j++)
				{
					StreamUtil.WriteByte(os, ZyuminSeikakuLevel[i][j]);
					StreamUtil.WriteShort(os, ZyuminSeikakuNow[i][j]);
				}
				StreamUtil.WriteInt(os, ZyuminKyuyo[i]);
				StreamUtil.WriteByte(os, ZyuminSyurui[i]);
				// Previous ranks and test scores are stored only for residents whose ZyuminSyurui
				// is 0.
				if (ZyuminSyurui[i] == 0)
				{
					for (int j = 0; j < ZyuminZenkaiZyuni[i].Length; j++)
					{
						StreamUtil.WriteByte(os, ZyuminZenkaiZyuni[i][j]);
					}
					for (int j = 0; j < ZyuminTestTen[i].Length; j++)
					{
						StreamUtil.WriteByte(os, ZyuminTestTen[i][j]);
					}
				}
				for (int j = 0; j < ZyuminKamokuNow[i].Length; j++)
				{
					StreamUtil.WriteShort(os, ZyuminKamokuNow[i][j]);
					StreamUtil.WriteShort(os, ZyuminKamokuUp[i][j]);
				}
			}
			// No meet count is written, so the number of slots is MeetEnabled.Length, and each
			// disabled slot costs one byte.
			for (int i = 0; i < MeetEnabled.Length; i++)
			{
				StreamUtil.WriteByte(os, MeetEnabled[i]);
				if (MeetEnabled[i] > 0)
				{
					StreamUtil.WriteInt(os, MeetMode[i]);
					StreamUtil.WriteInt(os, MeetTime[i]);
					StreamUtil.WriteInt(os, MeetFirstTime[i]);
					StreamUtil.WriteInt(os, MeetHumanNow[i]);
					StreamUtil.WriteInt(os, MeetHumanMax[i]);
					// The pair list length is MeetHumanMax[i], which is written a few steps
					// earlier.
					for (int j = 0; j < MeetHumanMax[i]; j++)
					{
						StreamUtil.WriteShort(os, MeetHumanNowList[i][j]);
						StreamUtil.WriteShort(os, MeetHumanMaxList[i][j]);
					}
					StreamUtil.WriteInt(os, MeetPointX[i]);
					StreamUtil.WriteInt(os, MeetPointY[i]);
					StreamUtil.WriteInt(os, MeetNextKigae[i]);
				}
			}
			StreamUtil.WriteInt(os, HumanMax);
			StreamUtil.WriteInt(os, HumanIndex);
			// The human count and current index come first, and each slot then starts with its
			// enabled flag.
			for (int i = 0; i < HumanMax; i++)
			{
				StreamUtil.WriteByte(os, HumanEnabled[i]);
				if (HumanEnabled[i] > 0)
				{
					StreamUtil.WriteShort(os, HumanDegree[i]);
					StreamUtil.WriteShort(os, HumanWalkLong[i]);
					StreamUtil.WriteShort(os, HumanGoalLong[i]);
					StreamUtil.WriteInt(os, HumanTime[i]);
					StreamUtil.WriteShort(os, HumanStop[i]);
					StreamUtil.WriteByte(os, HumanAnime[i]);
					StreamUtil.WriteByte(os, HumanTempAnime[i]);
					StreamUtil.WriteByte(os, HumanFriendMax[i]);
					StreamUtil.WriteByte(os, HumanGoTime[i]);
					StreamUtil.WriteShort(os, HumanX[i]);
					StreamUtil.WriteShort(os, HumanY[i]);
					StreamUtil.WriteShort(os, HumanHome[i]);
					StreamUtil.WriteShort(os, HumanBill[i]);
					StreamUtil.WriteShort(os, HumanGoKentiku[i]);
					StreamUtil.WriteShort(os, HumanNextFuki[i]);
					StreamUtil.WriteByte(os, HumanMode[i]);
					StreamUtil.WriteShort(os, HumanBackTime[i]);
					StreamUtil.WriteByte(os, HumanStudyLock[i]);
					StreamUtil.WriteByte(os, HumanFireNow[i]);
					StreamUtil.WriteInt(os, HumanChokin[i]);
					StreamUtil.WriteByte(os, HumanBillWaitCount[i]);
					StreamUtil.WriteShort(os, HumanBillMax[i]);
					StreamUtil.WriteShort(os, HumanZyumin[i]);
					StreamUtil.WriteByte(os, HumanFace[i]);
					StreamUtil.WriteByte(os, HumanKigae[i]);
					StreamUtil.WriteByte(os, HumanSisterDay[i]);
					StreamUtil.WriteByte(os, HumanSisterIndex[i]);
					StreamUtil.WriteByte(os, HumanZatudanMode[i]);
					StreamUtil.WriteShort(os, HumanZatudanTime[i]);
					StreamUtil.WriteShort(os, HumanZatudanHuman[i]);
					StreamUtil.WriteShort(os, HumanObjec[i]);
					StreamUtil.WriteInt(os, HumanTanka[i]);
					// The lengths of HumanByte, HumanData and the two action arrays are taken from
					// the current arrays and are not written to the stream.
					for (int j = 0; j < HumanByte[i].Length; j++)
					{
						StreamUtil.WriteByte(os, HumanByte[i][j]);
					}
					for (int j = 0; j < HumanData[i].Length; j++)
					{
						StreamUtil.WriteShort(os, HumanData[i][j]);
					}
					for (int j = 0; j < HumanDayAction[i].Length; j++)
					{
						StreamUtil.WriteByte(os, HumanDayAction[i][j]);
					}
					for (int j = 0; j < HumanMonthAction[i].Length; j++)
					{
						StreamUtil.WriteByte(os, HumanMonthAction[i][j]);
					}
					StreamUtil.WriteByte(os, HumanStatus[i]);
					StreamUtil.WriteByte(os, HumanZisyuMode[i]);
					StreamUtil.WriteShort(os, HumanBenkyo[i]);
					StreamUtil.WriteShort(os, HumanUndo[i]);
					StreamUtil.WriteByte(os, HumanMeetHost[i]);
					StreamUtil.WriteShort(os, HumanGoMeet[i]);
					StreamUtil.WriteShort(os, HumanMeetWait[i]);
					StreamUtil.WriteByte(os, HumanSyurui[i]);
					StreamUtil.WriteByte(os, HumanPNow[i]);
					StreamUtil.WriteByte(os, HumanNarabuLock[i]);
					StreamUtil.WriteShort(os, HumanNarabuIndex[i]);
					StreamUtil.WriteByte(os, HumanNarabuDirec[i]);
					StreamUtil.WriteByte(os, HumanNarabuNon[i]);
					StreamUtil.WriteShort(os, HumanLastPX[i]);
					StreamUtil.WriteShort(os, HumanLastPY[i]);
					StreamUtil.WriteByte(os, HumanPMax[i]);
					// The point list length is the HumanPMax byte written just above, with one int
					// pair per point.
					for (int j = 0; j < HumanPMax[i]; j++)
					{
						StreamUtil.WriteInt(os, HumanPX[i][j]);
						StreamUtil.WriteInt(os, HumanPY[i][j]);
					}
					StreamUtil.WriteShort(os, HumanZX[i]);
					StreamUtil.WriteShort(os, HumanZY[i]);
					StreamUtil.WriteByte(os, HumanClass[i]);
					StreamUtil.WriteInt(os, HumanRoadCancel[i]);
					StreamUtil.WriteByte(os, HumanNinki[i]);
					// The dream and type fields follow only for humans whose HumanSyurui is 0.
					if (HumanEnabled[i] > 0 && HumanSyurui[i] == 0)
					{
						StreamUtil.WriteByte(os, HumanDream[i]);
						StreamUtil.WriteByte(os, HumanZenkaiDreamDay[i]);
						StreamUtil.WriteByte(os, HumanType[i]);
						StreamUtil.WriteInt(os, HumanRndm100[i]);
						StreamUtil.WriteByte(os, HumanGokakuDream[i]);
					}
				}
			}
			// The friend table is written after every human record, with one byte for each ordered
			// pair of distinct enabled type-0 humans, i first and j second; three such humans
			// produce 6 bytes.
			for (int i = 0; i < HumanMax; i++)
			{
				if (HumanEnabled[i] > 0 && HumanSyurui[i] == 0)
				{
					for (int j = 0; j < HumanMax; j++)
					{
						if (i != j && HumanEnabled[j] > 0 && HumanSyurui[j] == 0)
						{
							StreamUtil.WriteByte(os, HumanFriend[i][j]);
						}
					}
				}
			}
			// Objects use the same pattern of count, then a flag per slot, then fields only for
			// enabled slots.
			StreamUtil.WriteInt(os, ObjecMax);
			for (int i = 0; i < ObjecMax; i++)
			{
				StreamUtil.WriteByte(os, ObjecEnabled[i]);
				if (ObjecEnabled[i] > 0)
				{
					StreamUtil.WriteShort(os, ObjecHuman[i]);
					StreamUtil.WriteByte(os, ObjecSyurui[i]);
					StreamUtil.WriteShort(os, ObjecKentiku[i]);
					StreamUtil.WriteShort(os, ObjecBill[i]);
					StreamUtil.WriteShort(os, ObjecX[i]);
					StreamUtil.WriteShort(os, ObjecY[i]);
					StreamUtil.WriteShort(os, ObjecCX[i]);
					StreamUtil.WriteShort(os, ObjecCY[i]);
					StreamUtil.WriteShort(os, ObjecTX[i]);
					StreamUtil.WriteShort(os, ObjecTY[i]);
					StreamUtil.WriteShort(os, ObjecWX[i]);
					StreamUtil.WriteShort(os, ObjecWY[i]);
					StreamUtil.WriteShort(os, ObjecSY[i]);
					StreamUtil.WriteByte(os, ObjecVisible[i]);
					// Every balloon slot writes its time, and its index and extra value follow
					// only when the time is positive.
					for (int j = 0; j < ObjecFukidasiTime[i].Length; j++)
					{
						StreamUtil.WriteShort(os, ObjecFukidasiTime[i][j]);
						if (ObjecFukidasiTime[i][j] > 0)
						{
							StreamUtil.WriteShort(os, ObjecFukidasiIndex[i][j]);
							StreamUtil.WriteInt(os, ObjecFukidasiPlus[i][j]);
						}
					}
				}
			}
			// The completion message is logged only when Config.PRINT is set.
			if (bririlin.common.cfg.Config.PRINT)
				Log.Info("ゲームのセーブデータの準備完了", null);
		}
		
	
		/*********************************************************************/
		/// <summary>
		/// ゲームの登録情報を読みだす
		/// </summary>
		public static void  Deserialize_sys(InputStream var_is)  
		{
			// errorFunc_ is set to step codes as reading proceeds, so the logged error shows the
			// last step reached.
			errorFunc_ = 20000;
			try
			{
				errorFunc_ = 20010;
				KirokuName[0] = StreamUtil.ReadString(var_is);
				
				errorFunc_ = 20020;
				KirokuName[1] = StreamUtil.ReadString(var_is);
				
				// KirokuSuzi and KirokuTouroku are read interleaved, with the length taken from
				// KirokuTouroku.
				for (int i = 0; i < KirokuTouroku.Length; i++)
				{
					KirokuSuzi[i] = StreamUtil.ReadLong(var_is);
					KirokuTouroku[i] = StreamUtil.ReadByte(var_is);
				}
				// The two uniform rows are read interleaved, and both use the length of row 0.
				for (int i = 0; i < SeifukuEnabled[0].Length; i++)
				{
					SeifukuEnabled[0][i] = StreamUtil.ReadByte(var_is);
					SeifukuEnabled[1][i] = StreamUtil.ReadByte(var_is);
				}
				// SenmonMax is taken from the stream and then used both as this loop's bound and
				// as the bound of the specialty loops in Serialize.
				SenmonMax = StreamUtil.ReadInt(var_is);
				for (int i = 0; i < SenmonMax; i++)
				{
					SenmonEnabled[i] = StreamUtil.ReadByte(var_is);
				}
				// KentikuMax is replaced here, and Serialize's building loop later uses this
				// value.
				KentikuMax = StreamUtil.ReadInt(var_is);
				for (int i = 0; i < KentikuMax; i++)
				{
					KentikuLevel[i] = StreamUtil.ReadByte(var_is);
					KentikuRaikyaku[i] = StreamUtil.ReadInt(var_is);
				}
				// MapFieldMax bounds the read of MapFieldClear, so the array must be at least that
				// long.
				MapFieldMax = StreamUtil.ReadInt(var_is);
				for (int i = 0; i < MapFieldMax; i++)
				{
					MapFieldClear[i] = StreamUtil.ReadInt(var_is);
				}
			}
			catch (System.Exception e)
			{
				// The exception is not rethrown, so fields read before a failure keep their new
				// values, the rest keep their old ones, and the log appears only when Config.PRINT
				// is set.
				if (bririlin.common.cfg.Config.PRINT)
					Log.Info("エラー:GameForm_deseroalize_sys \n" + errorFunc_+ " " + e.ToString(), null);
			}
		}
        
	}
}
