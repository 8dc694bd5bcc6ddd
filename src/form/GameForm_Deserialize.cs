/*
 * Restores the saved game into GameForm's static fields by reading values from the stream one
 * after another in a fixed order. The stream carries no field tags, so each read depends on every
 * earlier read having consumed exactly its share. Counts read early (the various ...Max values)
 * bound the loops that follow. Flag bytes and modes read inside a record decide whether the rest
 * of that record is present at all. Some conditions look up tables this method never fills, and
 * every target array must already be allocated large enough, because only elements are assigned.
 */
using java.io;
using UnityEngine;
using bririlin.common;
using bririlin.common.cfg;
using bririlin.unity.util;
namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Returns nothing and only assigns static state. Slots skipped by a flag keep whatever
        /// they held before the call, so disabled entries are not cleared here. A count from the
        /// stream that exceeds its array's length makes the indexing throw IndexOutOfRangeException
        /// partway through, leaving the state partly overwritten.
        /// </summary>
        public static void Deserialize(InputStream var_is)
        {
            // The header scalars come first, and their exact order and read types are part of the
            // layout; swapping two reads shifts everything after them.
            SchoolName = StreamUtil.ReadString(var_is);	// 学校の名前
            TimeDay = StreamUtil.ReadInt(var_is);			// 今は何時何分(時間を64000で分)
            GameClear = StreamUtil.ReadInt(var_is);		// ゲームクリア状態
            GameSpeed = StreamUtil.ReadInt(var_is);		// ゲーム速度
            SetDrawAlpha = StreamUtil.ReadInt(var_is);		// アルファ有無
            SetDrawWall = StreamUtil.ReadInt(var_is);		// 透明壁有無
            PointingDevicePower = StreamUtil.ReadInt(var_is);// ポインティングデバイスのパワー
            MapFieldIndex = StreamUtil.ReadInt(var_is);

            // Reads one short for ReportPoint and then one for ReportMaxPoint per index,
            // interleaved, so ReportMaxPoint must be at least as long as ReportPoint.
            for (int a = 0; a < ReportPoint.Length; a++)
            {
                ReportPoint[a] = StreamUtil.ReadShort(var_is);	// 更新点
                ReportMaxPoint[a] = StreamUtil.ReadShort(var_is);	// 最大点
            }

            // Only element [0] of the first two rows of SeifukuKigae comes from the stream; the
            // other elements are left as they are.
            SeifukuKigae[0][0] = StreamUtil.ReadByte(var_is);		// 制服着替え時間
            SeifukuKigae[1][0] = StreamUtil.ReadByte(var_is);		// 制服着替わり周期

            for (int a = 0; a < SchoolKamokuTest.Length; a++)
            {
                // The inner bound is the length of row 0, so every row is taken to have that
                // length; for example, 5 rows of 4 read 20 shorts, row by row.
                for (int b = 0; b < SchoolKamokuTest[0].Length; b++)
                {
                    SchoolKamokuTest[a][b] = StreamUtil.ReadShort(var_is);
                }
            }

            // The loop bound is SchoolSeiseki.Length, so SchoolRank must be at least that long;
            // each index reads a Seiseki short and then a Rank short.
            for (int a = 0; a < SchoolSeiseki.Length; a++)
            {
                SchoolSeiseki[a] = StreamUtil.ReadShort(var_is);
                SchoolRank[a] = StreamUtil.ReadShort(var_is);
            }
            SchoolMaxRank = StreamUtil.ReadInt(var_is);
            SchoolZenkaiRank = StreamUtil.ReadInt(var_is);
            SchoolKenMax = StreamUtil.ReadInt(var_is);
            SchoolBoy = StreamUtil.ReadInt(var_is);
            SchoolSotugyoMax = StreamUtil.ReadInt(var_is);
            for (int a = 0; a < SchoolData.Length; a++)
            {
                SchoolData[a] = StreamUtil.ReadInt(var_is);
            }
            // The bound comes from SchoolClassMax, but within each pair the SchoolSeitoMax byte is
            // read first.
            for (int a = 0; a < SchoolClassMax.Length; a++)
            {
                SchoolSeitoMax[a] = StreamUtil.ReadByte(var_is);
                SchoolClassMax[a] = StreamUtil.ReadByte(var_is);
            }
            SchoolStar = StreamUtil.ReadByte(var_is);

            SchoolKakoNinki = StreamUtil.ReadShort(var_is);
            // Each row gets two shorts, into columns 0 and 1, after the single SchoolKakoNinki
            // short.
            for (int a = 0; a < SchoolNinki.Length; a++)
            {
                SchoolNinki[a][0] = StreamUtil.ReadShort(var_is);
                SchoolNinki[a][1] = StreamUtil.ReadShort(var_is);
            }
            // SenmonMax is not read from the stream here, yet it bounds this loop and the per-bill
            // BillSenmon loop further down, so it must already hold the value that matches the
            // stream.
            for (int a = 0; a < SenmonMax; a++)
            {
                SenmonPointList[a] = StreamUtil.ReadShort(var_is);
            }

            CalenListMax = StreamUtil.ReadInt(var_is);
            CalenIndex = StreamUtil.ReadInt(var_is);				// 今の時間まで
            // CalenIndex sits between the count and the entries, and the count read just before it
            // bounds this loop; each calendar entry is one int followed by three bytes.
            for (int a = 0; a < CalenListMax; a++)
            {
                CalenList[a] = StreamUtil.ReadInt(var_is);
                CalenEnabled[a] = StreamUtil.ReadByte(var_is);
                CalenDay[a] = StreamUtil.ReadByte(var_is);
                CalenRest[a] = StreamUtil.ReadByte(var_is);
            }
            GyouziMax = StreamUtil.ReadInt(var_is);				// 通常時の行事
            ZyugyoMax = StreamUtil.ReadInt(var_is);				// 定期試験の行事
            ZyugyoZikkoIndex = StreamUtil.ReadInt(var_is);			// レポート変える当人がいない時用のインデックス
            ZyugyoZikkoHuman = StreamUtil.ReadInt(var_is);			// レポート変える当人
            // Of the four values read above, only ZyugyoMax controls a loop; each entry is a flag
            // byte and then an int.
            for (int a = 0; a < ZyugyoMax; a++)
            {
                ZyugyoEnabled[a] = StreamUtil.ReadByte(var_is);	// フラグ
                ZyugyoKaisai[a] = StreamUtil.ReadInt(var_is);
            }
            KadaiMax = StreamUtil.ReadInt(var_is);				// 提出課題
            KadaiChosenMax = StreamUtil.ReadInt(var_is);			// 提出された課題
            // KadaiMax bounds this loop and KadaiChosenMax does not affect the layout; each entry
            // is three bytes.
            for (int a = 0; a < KadaiMax; a++)
            {
                KadaiEnabled[a] = StreamUtil.ReadByte(var_is);
                KadaiLevelNow[a] = StreamUtil.ReadByte(var_is);	// 各課題のクリア状況
                KadaiLevelMax[a] = StreamUtil.ReadByte(var_is);	// 各課題のクリア状況
            }

            GakuenMode = StreamUtil.ReadInt(var_is);					// 学園庭のモード
            GakuenTeacherMode = StreamUtil.ReadInt(var_is);			// 先生ランキング見るフラグです
            // Read by the array's own length, so resizing GakuenMonth changes how many ints are
            // consumed.
            for (int a = 0; a < GakuenMonth.Length; a++)
            {
                GakuenMonth[a] = StreamUtil.ReadInt(var_is);
            }
            GakuenSeason = StreamUtil.ReadInt(var_is);
            GakuenDayTimeNow = StreamUtil.ReadInt(var_is);
            GakuenBillKoumon = StreamUtil.ReadInt(var_is);
            GakuenBillTeacher = StreamUtil.ReadInt(var_is);

            KenkyuMode = StreamUtil.ReadInt(var_is);						// 部活
            KenkyuIndex = StreamUtil.ReadInt(var_is);						// どの部活したのかな
            KenkyuNow = StreamUtil.ReadInt(var_is);						// 今の成果
            KenkyuMax = StreamUtil.ReadInt(var_is);						// ノルマ
            // Two ints per index, interleaved: the current point and then the previous point.
            for (int a = 0; a < KenkyuPoint.Length; a++)
            {
                KenkyuPoint[a] = StreamUtil.ReadInt(var_is);
                KenkyuZenkaiPoint[a] = StreamUtil.ReadInt(var_is);
            }

            // This array and the four event arrays after it are each read whole by their own
            // length, so resizing any of them changes the layout.
            for (int a = 0; a < HelpTalk.Length; a++)
            {
                HelpTalk[a] = StreamUtil.ReadShort(var_is);	// ヘルプ会話
            }

            for (int a = 0; a < NewsTalk.Length; a++)
            {
                NewsTalk[a] = StreamUtil.ReadShort(var_is);	// ニュース会話
            }

            for (int a = 0; a < EventCall.Length; a++)
            {
                EventCall[a] = StreamUtil.ReadInt(var_is);	// イベント一覧呼び出し時間
            }

            for (int a = 0; a < EventDayCall.Length; a++)
            {
                EventDayCall[a] = StreamUtil.ReadByte(var_is);	// イベント日付
            }

            for (int a = 0; a < EventMonthCall.Length; a++)
            {
                EventMonthCall[a] = StreamUtil.ReadByte(var_is);	// イベント月
            }

            for (int a = 0; a < EventYearCall.Length; a++)
            {
                EventYearCall[a] = StreamUtil.ReadByte(var_is);	// イベント年
            }
            // EventMax is read as a plain value; the loop below runs over EventMode.Length
            // instead.
            EventMax = StreamUtil.ReadInt(var_is);				// イベント発生数
            for (int a = 0; a < EventMode.Length; a++)
            {
                EventMode[a] = StreamUtil.ReadShort(var_is);
                // An entry with mode 0 has no payload in the stream, and its EventTemp and
                // EventTemp2 are left untouched. For example, modes 0 then 3 mean the stream holds
                // a short, a short, an int and an int.
                if (EventMode[a] != 0)
                {
                    EventTemp[a] = StreamUtil.ReadInt(var_is);	// イベント内容
                    EventTemp2[a] = StreamUtil.ReadInt(var_is);	// イベント内容2
                }
            }

            // The funds are the only values read as longs.
            Shikin = StreamUtil.ReadLong(var_is);					// 現在の資金
            ZenkaiShikin = StreamUtil.ReadLong(var_is);	// 前期の資金
            // The fixed 7×2×3 nesting reads 42 ints, varying c fastest and then b, regardless of
            // SyusiList's actual sizes.
            for (int a = 0; a < 7; a++)
            {
                for (int b = 0; b < 2; b++)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        SyusiList[a][b][c] = StreamUtil.ReadInt(var_is);
                    }
                }
            }

            CameraX = StreamUtil.ReadInt(var_is);					// カメラｘ座標
            CameraY = StreamUtil.ReadInt(var_is);					// カメラｙ座標
            PointX = StreamUtil.ReadInt(var_is);					// ポインターｘ座標
            PointY = StreamUtil.ReadInt(var_is);					// ポインターｙ座標
            PointerMode = StreamUtil.ReadInt(var_is);				// ポインター状態
            PointerIndex = StreamUtil.ReadInt(var_is);
            PointerTime = StreamUtil.ReadInt(var_is);
            PointerX = StreamUtil.ReadInt(var_is);
            PointerY = StreamUtil.ReadInt(var_is);
            PointerZenkaiX = StreamUtil.ReadInt(var_is);			// 前のポインターの場所
            PointerZenkaiY = StreamUtil.ReadInt(var_is);			// 前のポインターの場所

            MapMaxX = StreamUtil.ReadInt(var_is);					// 今のマップの最大座標
            MapMaxY = StreamUtil.ReadInt(var_is);					// 今のマップの最大座標
            // The map dimensions read just above bound this loop, with x outer and y inner. Each
            // cell is a byte, a short and a byte. A 2×3 map reads 6 cells, in the order (0,0),
            // (0,1), (0,2), (1,0), and so on.
            for (int x = 0; x < MapMaxX; x++)
            {
                for (int y = 0; y < MapMaxY; y++)
                {
                    MapIndex[x][y] = StreamUtil.ReadByte(var_is);	// どの立ち絵を使うか
                    MapData[x][y] = StreamUtil.ReadShort(var_is);	// マップチップ
                    MapTakasa[x][y] = StreamUtil.ReadByte(var_is);// マップの高さ
                }
            }

            KentikuMax = StreamUtil.ReadInt(var_is);
            // Every Kentiku entry up to KentikuMax is read in full, with no enabled gate: two
            // bytes, a short and three ints.
            for (int a = 0; a < KentikuMax; a++)
            {
                KentikuEnabled[a] = StreamUtil.ReadByte(var_is);
                KentikuBillMax[a] = StreamUtil.ReadByte(var_is);	// 建築物数
                KentikuNumber[a] = StreamUtil.ReadShort(var_is);		// 番地
                KentikuRieki[a] = StreamUtil.ReadInt(var_is);		// 利益
                KentikuSyukaku[a] = StreamUtil.ReadInt(var_is);		// 収穫物
                KentikuUse[a] = StreamUtil.ReadInt(var_is);		// 既に使った収穫物
            }

            BillMax = StreamUtil.ReadInt(var_is);
            BillIndex = StreamUtil.ReadInt(var_is);
            // BillMax bounds this loop; BillIndex is read as a plain value.
            for (int a = 0; a < BillMax; a++)
            {
                BillEnabled[a] = StreamUtil.ReadByte(var_is);		// 焚梶の有効化
                // A disabled bill occupies only its flag byte, and its other Bill arrays keep
                // their previous contents.
                if (0 < BillEnabled[a])
                {
                    BillName[a] = StreamUtil.ReadString(var_is);	// 建築物の名前
                    BillPointX[a] = StreamUtil.ReadByte(var_is);	// 建築物の追加座標
                    BillPointY[a] = StreamUtil.ReadByte(var_is);	// 建築物の追加座標
                    BillTime[a] = StreamUtil.ReadInt(var_is);		// 時間短縮用
                    BillRieki[a] = StreamUtil.ReadInt(var_is);	// 建物の利益
                    BillNumber[a] = StreamUtil.ReadShort(var_is);	// 建物の番地
                    BillKentiku[a] = StreamUtil.ReadShort(var_is);	// 所属している焚梶
                    BillObjec[a] = StreamUtil.ReadShort(var_is);	// 所属している施設
                    BillInNow[a] = StreamUtil.ReadByte(var_is);
                    BillInMax[a] = StreamUtil.ReadByte(var_is);	// その施設の定員人数
                    BillKouzi[a] = StreamUtil.ReadByte(var_is);	// カウンター
                    BillWaitMax[a] = StreamUtil.ReadShort(var_is);
                    BillRaikyaku[a] = StreamUtil.ReadShort(var_is);	// 来客
                    BillKadai[a] = StreamUtil.ReadByte(var_is);	// 課題
                    BillMast[a] = StreamUtil.ReadByte(var_is);	// 課題の種類
                    BillPlusObjecMax[a] = StreamUtil.ReadByte(var_is);	// 施設併設用の数値
                    // The count read just before bounds this list, so a count of 0 reads no
                    // shorts.
                    for (int b = 0; b < BillPlusObjecMax[a]; b++)
                    {
                        BillPlusObjec[a][b] = StreamUtil.ReadShort(var_is);
                    }
                    for (int b = 0; b < SenmonMax; b++)
                    {
                        BillSenmon[a][b] = StreamUtil.ReadByte(var_is);
                    }
                    BillGraph[a] = StreamUtil.ReadShort(var_is);
                    BillSeichoNow[a] = StreamUtil.ReadShort(var_is);
                    BillSeichoMax[a] = StreamUtil.ReadShort(var_is);
                    BillDayTeacher[a] = StreamUtil.ReadShort(var_is);
                    BillClass[a] = StreamUtil.ReadShort(var_is);
                    BillGoBack[a] = StreamUtil.ReadShort(var_is);	// 返してる
                    BillKaburi[a] = StreamUtil.ReadByte(var_is);	// 被り度
                    // Whether the plant block is present depends on KentikuSeichoMax, indexed by
                    // the BillKentiku read earlier in this same record. This method does not fill
                    // that table, so it must already be populated. A BillKentiku outside its range
                    // throws.
                    if (0 < KentikuSeichoMax[BillKentiku[a]][0])
                    {
                        // The length of row 0 is used for every bill, so each BillPlantKakoIndex
                        // row and each BillPlantKakoNedan row must be at least that long.
                        for (int b = 0; b < BillPlantKakoIndex[0].Length; b++)
                        {
                            BillPlantKakoIndex[a][b] = StreamUtil.ReadByte(var_is);	// 過去の種
                            BillPlantKakoNedan[a][b] = StreamUtil.ReadInt(var_is);	// 過去の種
                        }
                        BillPlantStep[a] = StreamUtil.ReadByte(var_is);
                        BillPlantIndex[a] = StreamUtil.ReadByte(var_is);	// 育てている植物のインデックス
                        BillPlantTime[a] = StreamUtil.ReadShort(var_is);
                        BillPlantNedan[a] = StreamUtil.ReadInt(var_is);
                        BillPlantMost[a] = StreamUtil.ReadInt(var_is);	// 最高で計測された時間
                    }
                    // If either condition holds, BillInMax[a] shorts follow; for example, a
                    // BillInMax of 4 reads 4 BillHuman entries. KentikuMode and KentikuPoint are
                    // also tables this method never fills.
                    if (KentikuMode[BillKentiku[a]] == 1 || KentikuPoint[BillKentiku[a]] == 11)
                    {
                        for (int b = 0; b < BillInMax[a]; b++)
                        {
                            BillHuman[a][b] = StreamUtil.ReadShort(var_is);
                        }
                    }
                }
            }

            // The bound is KentikuEnabled.Length, not KentikuMax, so one byte is read for every
            // array slot, including slots past KentikuMax.
            for (int a = 0; a < KentikuEnabled.Length; a++)
            {
                KaishaPListNew[a] = StreamUtil.ReadByte(var_is);	// 会社の内容(会社の建物で構成)
            }

            PlantMax = StreamUtil.ReadInt(var_is);					// 今の植物数
            // Each of the three lists that follow is a count and then that many entries, with no
            // gating flag.
            for (int a = 0; a < PlantMax; a++)
            {
                PlantEnabled[a] = StreamUtil.ReadByte(var_is);
            }
            DreamMax = StreamUtil.ReadInt(var_is);
            for (int a = 0; a < DreamMax; a++)
            {
                DreamEnabled[a] = StreamUtil.ReadByte(var_is);
                DreamOB[a] = StreamUtil.ReadShort(var_is);
                DreamZyumin[a] = StreamUtil.ReadShort(var_is);
            }
            OfferMax = StreamUtil.ReadInt(var_is);
            for (int a = 0; a < OfferMax; a++)
            {
                OfferEnabled[a] = StreamUtil.ReadByte(var_is);
            }

            SisterMax = StreamUtil.ReadInt(var_is);
            SisterGoDayNow = StreamUtil.ReadByte(var_is);
            SisterGoDayMax = StreamUtil.ReadByte(var_is);
            SisterGoIndex = StreamUtil.ReadByte(var_is);
            SisterGoHuman = StreamUtil.ReadShort(var_is);
            SisterGoRndm100 = StreamUtil.ReadByte(var_is);
            // The five SisterGo values sit between SisterMax and the list it bounds; each sister
            // is two bytes.
            for (int a = 0; a < SisterMax; a++)
            {
                SisterEnabled[a] = StreamUtil.ReadByte(var_is);
                SisterStarNow[a] = StreamUtil.ReadByte(var_is);
            }
            ZyuminMax = StreamUtil.ReadInt(var_is);					// 今の住民数
            // Element 0 of these four Zyumin arrays is read once, before and apart from the
            // per-resident loop, even when ZyuminMax is 0.
            ZyuminName[0] = StreamUtil.ReadString(var_is);	// 名前
            ZyuminFace[0] = StreamUtil.ReadByte(var_is);			// 顔
            ZyuminBody[0] = StreamUtil.ReadByte(var_is);			// 体型
            ZyuminSeibetu[0] = StreamUtil.ReadByte(var_is);			// 性別
            for (int a = 0; a < ZyuminMax; a++)
            {
                ZyuminEnabled[a] = StreamUtil.ReadByte(var_is);
                ZyuminHuman[a] = StreamUtil.ReadByte(var_is);
                ZyuminZikkaDream[a] = StreamUtil.ReadByte(var_is);	// 住民の実家の夢
                ZyuminNextYear[a] = StreamUtil.ReadByte(var_is);
                // The inner lengths come from this resident's own jagged rows, so each row's
                // allocated size decides how many byte/short pairs are consumed.
                for (int b = 0; b < ZyuminSeikakuLevel[a].Length; b++)
                {
                    ZyuminSeikakuLevel[a][b] = StreamUtil.ReadByte(var_is);
                    ZyuminSeikakuNow[a][b] = StreamUtil.ReadShort(var_is);
                }
                ZyuminKyuyo[a] = StreamUtil.ReadInt(var_is);			// 住民の給与
                ZyuminSyurui[a] = StreamUtil.ReadByte(var_is);
                // Only residents whose ZyuminSyurui is 0 carry the ZenkaiZyuni and TestTen bytes;
                // other residents skip straight to the Kamoku pairs.
                if (ZyuminSyurui[a] == 0)
                {
                    for (int b = 0; b < ZyuminZenkaiZyuni[a].Length; b++)
                    {
                        ZyuminZenkaiZyuni[a][b] = StreamUtil.ReadByte(var_is);
                    }
                    for (int b = 0; b < ZyuminTestTen[a].Length; b++)
                    {
                        ZyuminTestTen[a][b] = StreamUtil.ReadByte(var_is);
                    }
                }
                // The Kamoku pairs are read for every resident, whatever its ZyuminSyurui.
                for (int b = 0; b < ZyuminKamokuNow[a].Length; b++)
                {
                    ZyuminKamokuNow[a][b] = StreamUtil.ReadShort(var_is);
                    ZyuminKamokuUp[a][b] = StreamUtil.ReadShort(var_is);
                }
            }
            for (int a = 0; a < MeetEnabled.Length; a++)
            {
                MeetEnabled[a] = StreamUtil.ReadByte(var_is);		// 会議の有効か
                // A meeting slot whose flag is 0 or negative has only its flag in the stream. The
                // loop covers all of MeetEnabled.Length, with no count read from the stream.
                if (0 < MeetEnabled[a])
                {
                    MeetMode[a] = StreamUtil.ReadInt(var_is);		// モードわけ
                    MeetTime[a] = StreamUtil.ReadInt(var_is);
                    MeetFirstTime[a] = StreamUtil.ReadInt(var_is);
                    MeetHumanNow[a] = StreamUtil.ReadInt(var_is);
                    MeetHumanMax[a] = StreamUtil.ReadInt(var_is);
                    // MeetHumanMax[a], read a few lines above, bounds this list of short pairs.
                    for (int b = 0; b < MeetHumanMax[a]; b++)
                    {
                        MeetHumanNowList[a][b] = StreamUtil.ReadShort(var_is);
                        MeetHumanMaxList[a][b] = StreamUtil.ReadShort(var_is);
                    }
                    MeetPointX[a] = StreamUtil.ReadInt(var_is);
                    MeetPointY[a] = StreamUtil.ReadInt(var_is);
                    MeetNextKigae[a] = StreamUtil.ReadInt(var_is);
                }
            }

            HumanMax = StreamUtil.ReadInt(var_is);						// 人数を確認
            HumanIndex = StreamUtil.ReadInt(var_is);						// 現在の人数を確認
            // HumanMax bounds this loop; HumanIndex is a plain value.
            for (int a = 0; a < HumanMax; a++)
            {
                HumanEnabled[a] = StreamUtil.ReadByte(var_is);				// 人が働いてるか
                // A disabled human occupies one byte, and every other Human field for that index
                // keeps its old value, including HumanSyurui, which the friend pass below also
                // tests.
                if (0 < HumanEnabled[a])
                {
                    HumanDegree[a] = StreamUtil.ReadShort(var_is);					// 角度
                    HumanWalkLong[a] = StreamUtil.ReadShort(var_is);				// 現在の歩幅
                    HumanGoalLong[a] = StreamUtil.ReadShort(var_is);				// 歩幅からくる目標までの長さ
                    HumanTime[a] = StreamUtil.ReadInt(var_is);					// そいつの経過時間
                    HumanStop[a] = StreamUtil.ReadShort(var_is);					// 止まる時間
                    HumanAnime[a] = StreamUtil.ReadByte(var_is);					// アニメの種類(アニメの番号違い)(強制アニメ番号)
                    HumanTempAnime[a] = StreamUtil.ReadByte(var_is);				// アニメの種類(アニメの番号違い)(飽きたら返す)
                    HumanFriendMax[a] = StreamUtil.ReadByte(var_is);				// フレンドいる数
                    HumanGoTime[a] = StreamUtil.ReadByte(var_is);					// 移動していい時間出ないと動いちゃことだめ
                    HumanX[a] = StreamUtil.ReadShort(var_is);
                    HumanY[a] = StreamUtil.ReadShort(var_is);
                    HumanHome[a] = StreamUtil.ReadShort(var_is);
                    HumanBill[a] = StreamUtil.ReadShort(var_is);
                    HumanGoKentiku[a] = StreamUtil.ReadShort(var_is);
                    HumanNextFuki[a] = StreamUtil.ReadShort(var_is);
                    HumanMode[a] = StreamUtil.ReadByte(var_is);
                    HumanBackTime[a] = StreamUtil.ReadShort(var_is);
                    HumanStudyLock[a] = StreamUtil.ReadByte(var_is);
                    HumanFireNow[a] = StreamUtil.ReadByte(var_is);
                    HumanChokin[a] = StreamUtil.ReadInt(var_is);
                    HumanBillWaitCount[a] = StreamUtil.ReadByte(var_is);
                    HumanBillMax[a] = StreamUtil.ReadShort(var_is);
                    HumanZyumin[a] = StreamUtil.ReadShort(var_is);
                    HumanFace[a] = StreamUtil.ReadByte(var_is);
                    HumanKigae[a] = StreamUtil.ReadByte(var_is);
                    HumanSisterDay[a] = StreamUtil.ReadByte(var_is);
                    HumanSisterIndex[a] = StreamUtil.ReadByte(var_is);
                    HumanZatudanMode[a] = StreamUtil.ReadByte(var_is);
                    HumanZatudanTime[a] = StreamUtil.ReadShort(var_is);
                    HumanZatudanHuman[a] = StreamUtil.ReadShort(var_is);
                    HumanObjec[a] = StreamUtil.ReadShort(var_is);
                    HumanTanka[a] = StreamUtil.ReadInt(var_is);
                    // These four loops use each human's own row lengths, so every human's rows
                    // must be allocated at the sizes the stream expects.
                    for (int b = 0; b < HumanByte[a].Length; b++)
                    {
                        HumanByte[a][b] = StreamUtil.ReadByte(var_is);
                    }
                    for (int b = 0; b < HumanData[a].Length; b++)
                    {
                        HumanData[a][b] = StreamUtil.ReadShort(var_is);
                    }
                    for (int b = 0; b < HumanDayAction[a].Length; b++)
                    {
                        HumanDayAction[a][b] = StreamUtil.ReadByte(var_is);
                    }
                    for (int b = 0; b < HumanMonthAction[a].Length; b++)
                    {
                        HumanMonthAction[a][b] = StreamUtil.ReadByte(var_is);
                    }
                    HumanStatus[a] = StreamUtil.ReadByte(var_is);
                    HumanZisyuMode[a] = StreamUtil.ReadByte(var_is);
                    HumanBenkyo[a] = StreamUtil.ReadShort(var_is);
                    HumanUndo[a] = StreamUtil.ReadShort(var_is);
                    HumanMeetHost[a] = StreamUtil.ReadByte(var_is);
                    HumanGoMeet[a] = StreamUtil.ReadShort(var_is);
                    HumanMeetWait[a] = StreamUtil.ReadShort(var_is);
                    HumanSyurui[a] = StreamUtil.ReadByte(var_is);
                    HumanPNow[a] = StreamUtil.ReadByte(var_is);
                    HumanNarabuLock[a] = StreamUtil.ReadByte(var_is);
                    HumanNarabuIndex[a] = StreamUtil.ReadShort(var_is);
                    HumanNarabuDirec[a] = StreamUtil.ReadByte(var_is);
                    HumanNarabuNon[a] = StreamUtil.ReadByte(var_is);
                    HumanLastPX[a] = StreamUtil.ReadShort(var_is);
                    HumanLastPY[a] = StreamUtil.ReadShort(var_is);
                    HumanPMax[a] = StreamUtil.ReadByte(var_is);
                    // HumanPMax[a], just read, is the number of int pairs that follow; 0 reads
                    // none.
                    for (int b = 0; b < HumanPMax[a]; b++)
                    {
                        HumanPX[a][b] = StreamUtil.ReadInt(var_is);
                        HumanPY[a][b] = StreamUtil.ReadInt(var_is);
                    }
                    HumanZX[a] = StreamUtil.ReadShort(var_is);
                    HumanZY[a] = StreamUtil.ReadShort(var_is);
                    HumanClass[a] = StreamUtil.ReadByte(var_is);
                    HumanRoadCancel[a] = StreamUtil.ReadInt(var_is);
                    HumanNinki[a] = StreamUtil.ReadByte(var_is);
                    // These five extra values are present only for humans whose HumanSyurui is 0.
                    if (0 < HumanEnabled[a] && HumanSyurui[a] == 0)
                    {
                        HumanDream[a] = StreamUtil.ReadByte(var_is);
                        HumanZenkaiDreamDay[a] = StreamUtil.ReadByte(var_is);
                        HumanType[a] = StreamUtil.ReadByte(var_is);
                        HumanRndm100[a] = StreamUtil.ReadInt(var_is);
                        HumanGokakuDream[a] = StreamUtil.ReadByte(var_is);
                    }
                }
            }
            // This second pass must come after the human loop, because it tests HumanEnabled and
            // HumanSyurui for every pair. For example, if only humans 0 and 2 qualify, it reads
            // [0][2] and then [2][0], two bytes in all. The diagonal [a][a] is never read.
            for (int a = 0; a < HumanMax; a++)
            {
                if (0 < HumanEnabled[a] && HumanSyurui[a] == 0)
                {
                    for (int b = 0; b < HumanMax; b++)
                    {
                        if (a != b && 0 < HumanEnabled[b] && HumanSyurui[b] == 0)
                        {
                            HumanFriend[a][b] = StreamUtil.ReadByte(var_is);
                        }
                    }
                }
            }

            ObjecMax = StreamUtil.ReadInt(var_is);
            // ObjecMax bounds this loop, and an object whose flag is 0 or negative has only its
            // flag byte.
            for (int a = 0; a < ObjecMax; a++)
            {
                ObjecEnabled[a] = StreamUtil.ReadByte(var_is);
                if (0 < ObjecEnabled[a])
                {
                    ObjecHuman[a] = StreamUtil.ReadShort(var_is);
                    ObjecSyurui[a] = StreamUtil.ReadByte(var_is);
                    ObjecKentiku[a] = StreamUtil.ReadShort(var_is);
                    ObjecBill[a] = StreamUtil.ReadShort(var_is);
                    ObjecX[a] = StreamUtil.ReadShort(var_is);
                    ObjecY[a] = StreamUtil.ReadShort(var_is);
                    ObjecCX[a] = StreamUtil.ReadShort(var_is);
                    ObjecCY[a] = StreamUtil.ReadShort(var_is);
                    ObjecTX[a] = StreamUtil.ReadShort(var_is);
                    ObjecTY[a] = StreamUtil.ReadShort(var_is);
                    ObjecWX[a] = StreamUtil.ReadShort(var_is);
                    ObjecWY[a] = StreamUtil.ReadShort(var_is);
                    ObjecSY[a] = StreamUtil.ReadShort(var_is);
                    ObjecVisible[a] = StreamUtil.ReadByte(var_is);
                    for (int b = 0; b < ObjecFukidasiTime[a].Length; b++)
                    {
                        ObjecFukidasiTime[a][b] = StreamUtil.ReadShort(var_is);
                        // A balloon slot whose time is 0 or negative has no index or extra value
                        // in the stream; those slots keep their old ObjecFukidasiIndex and
                        // ObjecFukidasiPlus.
                        if (0 < ObjecFukidasiTime[a][b])
                        {
                            ObjecFukidasiIndex[a][b] = StreamUtil.ReadShort(var_is);
                            ObjecFukidasiPlus[a][b] = StreamUtil.ReadInt(var_is);
                        }
                    }
                }
            }

            // The completion message is logged only when Config.PRINT is set; reaching this line
            // means every read above has finished.
            if (Config.PRINT)
            {
                Log.Info("ゲームのセーブデータの読み込み完了", null);
            }
        }
    }
}
