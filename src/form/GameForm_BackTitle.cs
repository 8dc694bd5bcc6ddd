/*
 * Returns the game to a blank state for the title screen and writes the save-independent system
 * record to a stream. Backtitle works only on static fields shared across the partial GameForm
 * class. It zeroes the title animation tables and all of the school, calendar, event, money, map,
 * building, resident, meeting, person and object tables. Before it clears GameClear, it uses that
 * flag to raise MapVersionMax by one. Serialize_sys writes the record names, the per-record values
 * and flags, the uniform flags, and then a count followed by that many entries for specialties,
 * building kinds and map fields, so any reader must consume them in exactly that order.
 */
using bririlin.unity.util;
using java.io;
namespace form
{
	public partial class GameForm:MyFormBase
	{
		public static void  Backtitle()
		{
			//表示用のタイトルでみせる場面の時間
			TitleTime = 0;
			TitleCMTime = 0;
			TitleMenuTime = 0;
			// The title text's Y is put back to 600 rather than 0, unlike the other title timers
			// here.
			TitleStringY = 600;
			for (int i = 0; i < TitleBomb.Length; i++)
			{
				TitleBomb[i] = 0;
				// The inner bound comes from row 0 of TitleBombX, so every row of these six tables
				// must be at least that long, or the loop throws an IndexOutOfRangeException.
				for (int j = 0; j < TitleBombX[0].Length; j++)
				{
					TitleBombX[i][j] = 0;
					TitleBombMoveX[i][j] = 0;
					TitleBombJumpY[i][j] = 0;
					TitleBombPowerY[i][j] = 0;
					TitleBombTime[i][j] = 0;
					TitleBombPower[i][j] = 0;
				}
			}
			// The six sakura arrays are cleared as parallel arrays under TitleSakuraX's length, so
			// each must be at least as long as TitleSakuraX.
			for (int i = 0; i < TitleSakuraX.Length; i++)
			{
				TitleSakuraX[i] = 0;
				TitleSakuraY[i] = 0;
				TitleSakuraPowerX[i] = 0;
				TitleSakuraPowerY[i] = 0;
				TitleSakuraTime[i] = 0;
				TitleSakuraOmote[i] = 0;
			}
			for (int i = 0; i < TitleHumanTime.Length; i++)
			{
				TitleHumanTime[i] = 0;
				TitleHumanX[i] = 0;
				TitleHumanY[i] = 0;
				TitleHumanMode[i] = 0;
				TitleHumanAnime[i] = 0;
				TitleHumanFace[i] = 0;
				TitleHumanBody[i] = 0;
				TitleHumanJumpY[i] = 0;
				TitleHumanPower[i] = 0;
			}
			
			//メニューのY座標を0に戻す
			for (int i = 0; i < MenuZenkaiY.Length; i++)
			{
				MenuZenkaiY[i] = 0;
			}
			SchoolName = string.Empty;
			//ゲームはる　タイトルに戻ると0に戻る
			TimeDay = 0;
			//マップ開始可能枚数(クリアしていれば1枚増える
			if (GameClear == 1 && MapVersionMax < 5)
			{
				// This reads GameClear before it is cleared after this block. Moving the clear above
				// this check would stop the extra map from ever unlocking, and doing it this way
				// means one clear adds at most one map.
				MapVersionMax++;
			}
			//および　ゲームクリアの記録をやめる
			GameClear = 0;
			//ゲームスピードを0に戻す
			GameSpeed = 0;
			//特殊半透明のやつやめ
			SetDrawAlpha = 0;
			//壁やめ
			SetDrawWall = 0;
			PointingDevicePower = 0;
			//マップの時に戻る
			MapFieldIndex = 0;
			for (int i = 0; i < ReportPoint.Length; i++)
			{
				ReportPoint[i] = 0;
				ReportMaxPoint[i] = 0;
			}
			// These two are set to fixed defaults (0 and 1) rather than all zeros, and only the
			// first column of each row is touched; any other columns keep their values.
			SeifukuKigae[0][0] = 0;
			SeifukuKigae[1][0] = 1;
			// The inner bound is taken from row 0, so each row of SchoolKamokuTest is assumed to
			// share that length.
			for (int i = 0; i < SchoolKamokuTest.Length; i++)
			{
				for (int j = 0; j < SchoolKamokuTest[0].Length; j++)
				{
					SchoolKamokuTest[i][j] = 0;
				}
			}
			for (int i = 0; i < SchoolSeiseki.Length; i++)
			{
				SchoolSeiseki[i] = 0;
				SchoolRank[i] = 0;
			}
			SchoolMaxRank = 0;
			SchoolZenkaiRank = 0;
			SchoolKenMax = 0;
			SchoolBoy = 0;
			SchoolSotugyoMax = 0;
			for (int i = 0; i < SchoolData.Length; i++)
			{
				SchoolData[i] = 0;
			}
			// The bound is SchoolClassMax's length, but SchoolSeitoMax is cleared in the same
			// loop, so it must be at least as long.
			for (int i = 0; i < SchoolClassMax.Length; i++)
			{
				SchoolSeitoMax[i] = 0;
				SchoolClassMax[i] = 0;
			}
			SchoolStar = 0;
			SchoolKakoNinki = 0;
			for (int i = 0; i < SchoolNinki.Length; i++)
			{
				SchoolNinki[i][0] = 0;
				SchoolNinki[i][1] = 0;
			}
			for (int i = 0; i < SenmonPointList.Length; i++)
			{
				SenmonPointList[i] = 0;
			}
			CalenListMax = 0;
			CalenIndex = 0;
			for (int i = 0; i < CalenList.Length; i++)
			{
				CalenList[i] = 0;
			}
			for (int i = 0; i < CalenEnabled.Length; i++)
			{
				CalenEnabled[i] = 0;
				CalenDay[i] = 0;
				CalenRest[i] = 0;
			}
			GyouziMax = 0;
			ZyugyoMax = 0;
			ZyugyoZikkoIndex = 0;
			ZyugyoZikkoHuman = 0;
			for (int i = 0; i < ZyugyoEnabled.Length; i++)
			{
				ZyugyoEnabled[i] = 0;
				ZyugyoKaisai[i] = 0;
			}
			KadaiMax = 0;
			KadaiChosenMax = 0;
			for (int i = 0; i < KadaiEnabled.Length; i++)
			{
				KadaiEnabled[i] = 0;
				KadaiLevelNow[i] = 0;
				KadaiLevelMax[i] = 0;
			}
			GakuenMode = 0;
			GakuenTeacherMode = 0;
			for (int i = 0; i < GakuenMonth.Length; i++)
			{
				GakuenMonth[i] = 0;
			}
			GakuenSeason = 0;
			GakuenDayTimeNow = 0;
			GakuenBillKoumon = 0;
			GakuenBillTeacher = 0;
			KenkyuMode = 0;
			KenkyuIndex = 0;
			KenkyuNow = 0;
			KenkyuMax = 0;
			for (int i = 0; i < KenkyuPoint.Length; i++)
			{
				KenkyuPoint[i] = 0;
				KenkyuZenkaiPoint[i] = 0;
			}
			//ヘルプのメッセージリストをなくす
			for (int i = 0; i < HelpTalk.Length; i++)
			{
				HelpTalk[i] = 0;
			}
			//ニューのメッセージリストをなくす
			for (int i = 0; i < NewsTalk.Length; i++)
			{
				NewsTalk[i] = 0;
			}
			//ベルの音なくす
			for (int i = 0; i < EventCall.Length; i++)
			{
				EventCall[i] = 0;
			}
			for (int i = 0; i < EventDayCall.Length; i++)
			{
				EventDayCall[i] = 0;
			}
			for (int i = 0; i < EventMonthCall.Length; i++)
			{
				EventMonthCall[i] = 0;
			}
			for (int i = 0; i < EventYearCall.Length; i++)
			{
				EventYearCall[i] = 0;
			}
			EventMax = 0;
			for (int i = 0; i < EventMode.Length; i++)
			{
				EventMode[i] = 0;
				EventTemp[i] = 0;
				EventTemp2[i] = 0;
			}
			Shikin = 0;
			ZenkaiShikin = 0;
			// The bounds are fixed at 7 by 2 by 3, so SyusiList must be at least that size. Any
			// entries beyond those bounds are left as they were.
			for (int a = 0; a < 7; a++)
			{
				for (int b = 0; b < 2; b++)
				{
					for (int c = 0; c < 3; c++)
					{
						SyusiList[a][b][c] = 0;
					}
				}
			}
			CameraX = 0;
			CameraY = 0;
			PointX = 0;
			PointY = 0;
			PointerMode = 0;
			PointerIndex = 0;
			PointerTime = 0;
			PointerX = 0;
			PointerY = 0;
			PointerZenkaiX = 0;
			PointerZenkaiY = 0;
			MapMaxX = 0;
			MapMaxY = 0;
			// MapIndex, MapData and MapTakasa are cleared over the same grid, sized by MapIndex
			// and its row 0.
			for (int i = 0; i < MapIndex.Length; i++)
			{
				for (int j = 0; j < MapIndex[0].Length; j++)
				{
					MapIndex[i][j] = 0;
					MapData[i][j] = 0;
					MapTakasa[i][j] = 0;
				}
			}
			KentikuMax = 0;
			for (int i = 0; i < KentikuEnabled.Length; i++)
			{
				KentikuEnabled[i] = 0;
				KentikuBillMax[i] = 0;
				KentikuNumber[i] = 0;
				KentikuRieki[i] = 0;
				KentikuSyukaku[i] = 0;
				KentikuUse[i] = 0;
			}
			BillMax = 0;
			BillIndex = 0;
			// Each building slot is cleared across every parallel Bill array, including its nested
			// rows. The name is set to an empty string rather than null.
			for (int i = 0; i < BillEnabled.Length; i++)
			{
				BillEnabled[i] = 0;
				BillName[i] = string.Empty;
				BillPointX[i] = 0;
				BillPointY[i] = 0;
				BillTime[i] = 0;
				BillRieki[i] = 0;
				BillNumber[i] = 0;
				BillKentiku[i] = 0;
				BillObjec[i] = 0;
				BillInNow[i] = 0;
				BillInMax[i] = 0;
				BillKouzi[i] = 0;
				BillWaitMax[i] = 0;
				BillRaikyaku[i] = 0;
				BillKadai[i] = 0;
				BillMast[i] = 0;
				BillPlusObjecMax[i] = 0;
				for (int j = 0; j < BillPlusObjec[0].Length; j++)
				{
					BillPlusObjec[i][j] = 0;
				}
				for (int j = 0; j < BillSenmon[0].Length; j++)
				{
					BillSenmon[i][j] = 0;
				}
				BillGraph[i] = 0;
				BillSeichoNow[i] = 0;
				BillSeichoMax[i] = 0;
				BillDayTeacher[i] = 0;
				BillClass[i] = 0;
				BillGoBack[i] = 0;
				BillKaburi[i] = 0;
				for (int j = 0; j < BillPlantKakoIndex[0].Length; j++)
				{
					BillPlantKakoIndex[i][j] = 0;
					BillPlantKakoNedan[i][j] = 0;
				}
				BillPlantStep[i] = 0;
				BillPlantIndex[i] = 0;
				BillPlantTime[i] = 0;
				BillPlantNedan[i] = 0;
				BillPlantMost[i] = 0;
				for (int j = 0; j < BillHuman[0].Length; j++)
				{
					BillHuman[i][j] = 0;
				}
			}
			// KaishaPListNew is cleared under the bound of KentikuEnabled, so it must be at least
			// that long.
			for (int i = 0; i < KentikuEnabled.Length; i++)
			{
				KaishaPListNew[i] = 0;
			}
			PlantMax = 0;
			for (int i = 0; i < PlantEnabled.Length; i++)
			{
				PlantEnabled[i] = 0;
			}
			DreamMax = 0;
			for (int i = 0; i < DreamEnabled.Length; i++)
			{
				DreamEnabled[i] = 0;
				DreamOB[i] = 0;
				DreamZyumin[i] = 0;
			}
			OfferMax = 0;
			for (int i = 0; i < OfferEnabled.Length; i++)
			{
				OfferEnabled[i] = 0;
			}
			SisterMax = 0;
			SisterGoDayNow = 0;
			SisterGoDayMax = 0;
			SisterGoIndex = 0;
			SisterGoHuman = 0;
			SisterGoRndm100 = 0;
			for (int i = 0; i < SisterEnabled.Length; i++)
			{
				SisterEnabled[i] = 0;
				SisterStarNow[i] = 0;
			}
			ZyuminMax = 0;
			// Only entry 0 of the name, face, body and gender arrays is cleared; the other entries
			// keep their old values until they are overwritten.
			ZyuminName[0] = string.Empty;
			ZyuminFace[0] = 0;
			ZyuminBody[0] = 0;
			ZyuminSeibetu[0] = 0;
			for (int i = 0; i < ZyuminEnabled.Length; i++)
			{
				ZyuminEnabled[i] = 0;
				ZyuminHuman[i] = 0;
				ZyuminZikkaDream[i] = 0;
				ZyuminNextYear[i] = 0;
				// These jagged rows use each row's own length, so rows of different sizes are
				// fully cleared. The paired Now row must be at least as long as the Level row.
				for (int j = 0; j < ZyuminSeikakuLevel[i].Length; j++)
				{
					ZyuminSeikakuLevel[i][j] = 0;
					ZyuminSeikakuNow[i][j] = 0;
				}
				ZyuminKyuyo[i] = 0;
				ZyuminSyurui[i] = 0;
				for (int j = 0; j < ZyuminZenkaiZyuni[i].Length; j++)
				{
					ZyuminZenkaiZyuni[i][j] = 0;
				}
				for (int j = 0; j < ZyuminTestTen[i].Length; j++)
				{
					ZyuminTestTen[i][j] = 0;
				}
				for (int j = 0; j < ZyuminKamokuNow[i].Length; j++)
				{
					ZyuminKamokuNow[i][j] = 0;
					ZyuminKamokuUp[i][j] = 0;
				}
			}
			for (int i = 0; i < MeetEnabled.Length; i++)
			{
				MeetEnabled[i] = 0;
				MeetMode[i] = 0;
				MeetTime[i] = 0;
				MeetFirstTime[i] = 0;
				MeetHumanNow[i] = 0;
				MeetHumanMax[i] = 0;
				// MeetHumanMaxList[i] is cleared under the length of MeetHumanNowList[i], so it
				// must be at least as long.
				for (int j = 0; j < MeetHumanNowList[i].Length; j++)
				{
					MeetHumanNowList[i][j] = 0;
					MeetHumanMaxList[i][j] = 0;
				}
				MeetPointX[i] = 0;
				MeetPointY[i] = 0;
				MeetNextKigae[i] = 0;
			}
			HumanMax = 0;
			HumanIndex = 0;
			for (int i = 0; i < HumanEnabled.Length; i++)
			{
				HumanEnabled[i] = 0;
				HumanDegree[i] = 0;
				HumanWalkLong[i] = 0;
				HumanGoalLong[i] = 0;
				HumanTime[i] = 0;
				HumanStop[i] = 0;
				HumanAnime[i] = 0;
				HumanTempAnime[i] = 0;
				HumanFriendMax[i] = 0;
				HumanGoTime[i] = 0;
				HumanX[i] = 0;
				HumanY[i] = 0;
				HumanHome[i] = 0;
				HumanBill[i] = 0;
				HumanGoKentiku[i] = 0;
				HumanNextFuki[i] = 0;
				HumanMode[i] = 0;
				HumanBackTime[i] = 0;
				HumanStudyLock[i] = 0;
				HumanFireNow[i] = 0;
				HumanChokin[i] = 0;
				HumanBillWaitCount[i] = 0;
				HumanBillMax[i] = 0;
				HumanZyumin[i] = 0;
				HumanFace[i] = 0;
				HumanKigae[i] = 0;
				HumanSisterDay[i] = 0;
				HumanSisterIndex[i] = 0;
				HumanZatudanMode[i] = 0;
				HumanZatudanTime[i] = 0;
				HumanZatudanHuman[i] = 0;
				HumanObjec[i] = 0;
				HumanTanka[i] = 0;
				// Each per-person jagged table is cleared under its own row length, so the rows
				// can differ in size.
				for (int j = 0; j < HumanByte[i].Length; j++)
				{
					HumanByte[i][j] = 0;
				}
				for (int j = 0; j < HumanData[i].Length; j++)
				{
					HumanData[i][j] = 0;
				}
				for (int j = 0; j < HumanDayAction[i].Length; j++)
				{
					HumanDayAction[i][j] = 0;
				}
				for (int j = 0; j < HumanMonthAction[i].Length; j++)
				{
					HumanMonthAction[i][j] = 0;
				}
				HumanStatus[i] = 0;
				HumanZisyuMode[i] = 0;
				HumanBenkyo[i] = 0;
				HumanUndo[i] = 0;
				HumanMeetHost[i] = 0;
				HumanGoMeet[i] = 0;
				HumanMeetWait[i] = 0;
				HumanSyurui[i] = 0;
				HumanPNow[i] = 0;
				HumanNarabuLock[i] = 0;
				HumanNarabuIndex[i] = 0;
				HumanNarabuDirec[i] = 0;
				HumanNarabuNon[i] = 0;
				HumanLastPX[i] = 0;
				HumanLastPY[i] = 0;
				HumanPMax[i] = 0;
				// HumanPY[i] shares the bound of HumanPX[i], so the two path rows must match in
				// length.
				for (int j = 0; j < HumanPX[i].Length; j++)
				{
					HumanPX[i][j] = 0;
					HumanPY[i][j] = 0;
				}
				HumanZX[i] = 0;
				HumanZY[i] = 0;
				HumanClass[i] = 0;
				HumanRoadCancel[i] = 0;
				HumanNinki[i] = 0;
				HumanDream[i] = 0;
				HumanZenkaiDreamDay[i] = 0;
				HumanType[i] = 0;
				HumanRndm100[i] = 0;
				HumanGokakuDream[i] = 0;
			}
			// HumanFriend is cleared outside the per-person loop. Its bounds come from its own
			// length and row 0, not from HumanEnabled.
			for (int i = 0; i < HumanFriend.Length; i++)
			{
				for (int j = 0; j < HumanFriend[0].Length; j++)
				{
					HumanFriend[i][j] = 0;
				}
			}
			ObjecMax = 0;
			for (int i = 0; i < ObjecEnabled.Length; i++)
			{
				ObjecEnabled[i] = 0;
				ObjecHuman[i] = 0;
				ObjecSyurui[i] = 0;
				ObjecKentiku[i] = 0;
				ObjecBill[i] = 0;
				ObjecX[i] = 0;
				ObjecY[i] = 0;
				ObjecCX[i] = 0;
				ObjecCY[i] = 0;
				ObjecTX[i] = 0;
				ObjecTY[i] = 0;
				ObjecWX[i] = 0;
				ObjecWY[i] = 0;
				ObjecSY[i] = 0;
				ObjecVisible[i] = 0;
				// The three speech-bubble rows of each object are cleared together under the
				// length of ObjecFukidasiTime[i].
				for (int j = 0; j < ObjecFukidasiTime[i].Length; j++)
				{
					ObjecFukidasiTime[i][j] = 0;
					ObjecFukidasiIndex[i][j] = 0;
					ObjecFukidasiPlus[i][j] = 0;
				}
			}
		}
		
		/// <summary>
		/// Write order is the file format. If a field is added or moved here, the matching reader
		/// must change in step, or every later value is read from the wrong position.
		/// </summary>
		public static void  Serialize_sys(OutputStream os)
		{
			StreamUtil.WriteString(os, KirokuName[0]);
			StreamUtil.WriteString(os, KirokuName[1]);
			// The loop is bounded by KirokuTouroku's length. Each record contributes one long from
			// KirokuSuzi and then one byte flag, so KirokuSuzi must be at least as long.
			for (int i = 0; i < KirokuTouroku.Length; i++)
			{
				StreamUtil.WriteLong(os, KirokuSuzi[i]);
				StreamUtil.WriteByte(os, KirokuTouroku[i]);
			}
			
			// The two uniform rows are interleaved per index, as [0][0], [1][0], [0][1] and so on.
			// No count is written, so the reader must already know the row length.
			for (int i = 0; i < SeifukuEnabled[0].Length; i++)
			{
				StreamUtil.WriteByte(os, SeifukuEnabled[0][i]);
				StreamUtil.WriteByte(os, SeifukuEnabled[1][i]);
			}
			
			// A count is written before its entries. With SenmonMax at 4, one int 4 is written,
			// followed by exactly 4 bytes.
			StreamUtil.WriteInt(os, SenmonMax);
			for (int i = 0; i < SenmonMax; i++)
			{
				StreamUtil.WriteByte(os, SenmonEnabled[i]);
			}
			
			// The count is KentikuMax as it stands at call time. Backtitle sets KentikuMax to 0,
			// so calling this after Backtitle writes a 0 and no building entries.
			StreamUtil.WriteInt(os, KentikuMax);
			for (int i = 0; i < KentikuMax; i++)
			{
				StreamUtil.WriteByte(os, KentikuLevel[i]);
				StreamUtil.WriteInt(os, KentikuRaikyaku[i]);
			}
			// Map clear values are written as ints, one for each of the MapFieldMax fields, after
			// the count itself.
			StreamUtil.WriteInt(os, MapFieldMax);
			for (int i = 0; i < MapFieldMax; i++)
			{
				StreamUtil.WriteInt(os, MapFieldClear[i]);
			}
		}
	}
}
