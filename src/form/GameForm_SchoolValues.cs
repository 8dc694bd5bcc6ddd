/*
 * Recomputes the school's derived tallies from the bill, human, dream and plant tables, scores a
 * human against the next level of a kadai or against a dream as a clamped percentage, ranks test
 * totals, and holds small helpers for splitting text, grouping digits and saving form positions.
 * All state lives in static arrays and counters of the partial GameForm class. CheckSchool and
 * CommonClass rebuild index lists that other code reads. SerchNewDream filters dreams by the
 * building a human stands in, weighs them with CallHuamnDreamPer (which uses CallKamokuNow), and
 * uses Seibetu for message text. CallSikenNext writes per-resident ranks, then sets StatusX,
 * StatusY and ModeFormBack and either queues a message or sets ModeForm directly.
 */
using UnityEngine;
using java.lang;

namespace form {
public partial class GameForm : MyFormBase {

/// <summary>
/// Rebuilds per-group bill lists and counts, human and dream counts, the OB ratio, the plant list
/// and the GakuenKoumonBill list from the current tables.
/// </summary>
internal static void CheckSchool() {
  int index;
  // Only the counts are cleared. KaishaPList keeps older entries past each count, so readers must
  // stop at KaishaPListMax.
  for (index = 0; index < KaishaPListMax.Length; index++) {
    KaishaPListMax[index] = 0;
  }
  for (index = 0; index < BillMax; index++) {
    if (BillEnabled[index] == 1) {
      // Appends bill index to the list of its group KentikuPoint[BillKentiku[index]] and advances
      // that group's count. Bills are visited in index order, so each list is ascending.
      KaishaPList[KentikuPoint[BillKentiku[index]]][KaishaPListMax[KentikuPoint[BillKentiku[index]]]] = (short)index; KaishaPListMax[KentikuPoint[BillKentiku[index]]]++;
      if (BillKouzi[index] == 0) {
        // This method never clears KaishaPListNew. Across calls, only the first bill with
        // BillKouzi 0 that is seen in a group sets the flag and gets BillMast 3.
        if (KaishaPListNew[KentikuPoint[BillKentiku[index]]] == 0) {
          KaishaPListNew[KentikuPoint[BillKentiku[index]]] = 1;
          BillMast[index] = 3;
        }
      }
    }
  }
  // Replaced by a new zeroed array of the same length rather than cleared in place, so counting
  // restarts at zero.
  KentikuPointMax = new int[KentikuPointMax.Length];
  for (index = 0; index < BillMax; index++) {
    if (BillEnabled[index] == 1) {
      KentikuPointMax[KentikuPoint[BillKentiku[index]]]++;
    }
  }
  SchoolHumanMax = new int[SchoolHumanMax.Length];
  DreamPointMax = new int[DreamPointMax.Length];
  // Re-created with the old dimensions before the counts below are added into it.
  SchoolSeibetu = java.util.JTool.MakeArray<int[][]>(new int[] {
SchoolSeibetu.Length, SchoolSeibetu[0].Length });
  for (index = 0; index < HumanMax; index++) {
    if (HumanEnabled[index] > 0) {
      if (HumanDream[index] >= 0) {
        DreamPointMax[DreamPointIndex[HumanDream[index]]]++;
      }
      // Only HumanSyurui 0 and 1 are counted. The value is also the first index into SchoolSeibetu
      // and SchoolHumanMax.
      if (HumanSyurui[index] <= 1) {
        SchoolSeibetu[HumanSyurui[index]][ZyuminSeibetu[HumanZyumin[index]]]++;
        SchoolHumanMax[HumanSyurui[index]]++;
      }
    }
  }
  // Sums DreamOB over all dreams, and separately over dreams whose DreamPoint is 2 or more.
  int singakuObCount = 0;
  int obCount = 0;
  for (index = 0; index < DreamMax; index++) {
    if (DreamOB[index] >= 1) {
      obCount += DreamOB[index];
      if (DreamPoint[index] >= 2) {
        singakuObCount += DreamOB[index];
      }
    }
  }
  SchoolSingakuPer = 0;
  if (obCount > 0) {
    // Integer percentage that rounds down. For example, 3 of 8 gives 300 / 8 = 37. It stays 0 when
    // there are no OB at all, which avoids dividing by zero.
    SchoolSingakuPer = (sbyte)(singakuObCount * 100 / obCount);
  }
  PlantOKListMax = 0;
  for (index = 0; index < PlantMax; index++) {
    // Only PlantEnabled state 2 is listed. State 1 is skipped.
    if (PlantEnabled[index] == 2) {
      PlantOKList[PlantOKListMax++] = index;
    }
  }
  
  GakuenKoumonMax = 0;
  for (index = 0; index < BillMax; index++) {
    // Any BillEnabled above 0 counts here. The lists above require exactly 1.
    if (BillEnabled[index] > 0) {
      if (KentikuMode[BillKentiku[index]] == 6) {
        GakuenKoumonBill[GakuenKoumonMax++] = (short)index;
      }
    }
  }
}

/// <summary>
/// Splits text at every occurrence of sep, trims each piece and drops pieces that end up empty. For
/// example, "a, ,b" with "," gives ["a","b"]. Text with no sep gives one trimmed piece, or none if
/// it is blank.
/// </summary>
public static string[] Split(string text, string sep) {
  java.util.Vector vector = new java.util.Vector(); int startAt = 0; string str = "";
  while (true) {
    int i = text.IndexOf(sep, startAt);
    // No further separator: the rest of the text is the last piece.
    if (i == -1) {
      str +=
text.Substring(startAt);
    }
    else {
      str +=
text.Substring(startAt, (i)-(startAt));
      // Skips past the separator so the next search starts after it.
      startAt = i + sep.Length;
    }
    str = str.Trim();
    if (str.Length > 0) {
      vector.AddElement(str);
    }
    str = "";
    // Stops only after the final piece has been handled.
    if (i == -1) break;
  }
  string[] strs = new string[vector.Size()];
  for (int i = 0; i < strs.Length; i++) {
    strs[i] = (string)vector.ElementAt(i);
  }
  return strs;
}



/// <summary>
/// Stores the current form and status positions and the page in slot TModeForm. The sbyte casts
/// keep only values in -128..127 intact.
/// </summary>
public static void SaveForm(int TModeForm)
{
  FormBackX[TModeForm] = (sbyte)FormX;
  FormBackY[TModeForm] = (sbyte)FormY;
  StatusBackX[TModeForm] = (sbyte)StatusX;
  StatusBackY[TModeForm] = (sbyte)StatusY;
  FormPageBack[TModeForm] = (sbyte)FormPageNow;
}

/// <summary>
/// Restores what SaveForm stored for the same slot. An unsaved slot gives the arrays' existing
/// values.
/// </summary>
public static void LoadForm(int TModeForm)
{
  FormX = FormBackX[TModeForm];
  FormY = FormBackY[TModeForm];
  StatusX = StatusBackX[TModeForm];
  StatusY = StatusBackY[TModeForm];
  FormPageNow = FormPageBack[TModeForm];
}

internal static string Seibetu(int TZyuminIndex, string name) {
  string str = string.Empty;
  if (ZyuminSyurui[TZyuminIndex] ==
1) {
    str = LT(">ガク<<0>\u3000を<記録者>\ufffdused>", name);
  }
  else {
    if (ZyuminSeibetu[TZyuminIndex] ==
0) {
      str = LT(">ガク<<0>\u3000を<記録者>\ufffdused>", name);
    }
    else {
      str = LT(">ガク<<0>\u3000を<記録者>\ufffdused>", name);
    }
  }
  return str;
}

internal static int CallKentikuHanbai(int TKentikuIndex)
{
  int Result = 0;
  // KentikuLevel is 1-based, so level 1 reads column 0. A level of 0 would index -1.
  Result = KentikuHanbai[TKentikuIndex][KentikuLevel[TKentikuIndex] - 1];
  return Result;
}

/// <summary>
/// Scores how well a human meets the requirements of the next level (KadaiLevelNow + 1) of a kadai.
/// It returns 10..100.
/// </summary>
internal static int CallHuamnKadaiPer(int THumanIndex, int TKadaiIndex)
{
  int Result = 0;
  int SeikakuPer = 0;
  int KamokuPer = 0;
  int index;
  int SeikakuCount = 0;
  // Counts the required seikaku entries and, below, the kamoku entries. A count of 0 becomes 1, so
  // the later averaging never divides by zero; the sum is then 0.
  for (index = 0; index < 3; index++) {
    if (KadaiUpPara[TKadaiIndex][KadaiLevelNow[TKadaiIndex]
+ 1][index] > 0) {
      SeikakuCount++;
    }
  }
  if(SeikakuCount == 0) SeikakuCount = 1;
  int KamokuCount = 0;
  for (index = 0; index < 5; index++) {
    if (KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex]
+ 1][index] > 0) {
      KamokuCount++;
    }
  }
  if(KamokuCount == 0) KamokuCount = 1;
  for (index = 0; index < 3; index++) {
    if (KadaiUpPara[TKadaiIndex][KadaiLevelNow[TKadaiIndex]
+ 1][index] == 0) {
    }
    else {
      // For each required seikaku: a level of at least the requirement plus 1 gives 10, exactly
      // meeting it gives 8, one short gives 4, and less gives 0.
      if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= KadaiUpPara[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] + 1) {
        SeikakuPer += 10;
      }
      else {
        if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= KadaiUpPara[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index]) {
          SeikakuPer += 8;
        }
        else {
          if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= KadaiUpPara[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] - 1) {
            SeikakuPer += 4;
          }
        }
      }
    }
  }
  SeikakuPer /= SeikakuCount;
  // Scales the average so that 8 points (just meeting every requirement) is 100. For example, one
  // requirement exceeded gives 10, and 10 * 100 / 8 = 125.
  SeikakuPer = SeikakuPer * 100 / 8;
  for (index = 0; index < 5; index++) {
    if (KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex]
+ 1][index] == 0) {
    }
    else {
      // Compares the current kamoku value with the requirement scaled to 200/160/120/100/85/70
      // percent. The matching point values are 16/14/12/10/5/1, and below 70 percent scores 0.
      if (CallKamokuNow(HumanZyumin[THumanIndex], index)
>= KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] * 200 / 100) {
        KamokuPer += 16;
      }
      else {
        if (CallKamokuNow(HumanZyumin[THumanIndex], index)
>= KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] * 160 / 100) {
          KamokuPer += 14;
        }
        else {
          if (CallKamokuNow(HumanZyumin[THumanIndex], index)
>= KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] * 120 / 100) {
            KamokuPer += 12;
          }
          else {
            if (CallKamokuNow(HumanZyumin[THumanIndex], index)
>= KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] * 100 / 100) {
              KamokuPer += 10;
            }
            else {
              if (CallKamokuNow(HumanZyumin[THumanIndex], index)
>= KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] * 85 / 100) {
                KamokuPer += 5;
              }
              else {
                if (CallKamokuNow(HumanZyumin[THumanIndex], index)
>= KadaiKamoku[TKadaiIndex][KadaiLevelNow[TKadaiIndex] + 1][index] * 70 / 100) {
                  KamokuPer++;
                }
              }
            }
          }
        }
      }
    }
  }
  KamokuPer /= KamokuCount;
  // 12 points (120 percent of the requirement) maps to 100. For example, 90 percent gives 5, which
  // becomes 41. Averaged with a seikaku of 125, that gives (125 + 41) / 2 = 83.
  KamokuPer = KamokuPer * 100 / 12;
  Result = (SeikakuPer + KamokuPer) / 2;
  // A positive HumanFireNow adds 15 before clamping. The final result is always between 10 and
  // 100.
  if (HumanFireNow[THumanIndex] > 0) {
    Result += 15;
  }
  if (Result < 10) {
    Result = 10;
  }
  if (Result >= 100) {
    Result = 100;
  }
  return Result;
}


/// <summary>
/// Estimates a human's chance for a dream. Dreams with DreamPoint 0 or 1 always give 100. Other
/// dreams average the scores for seikaku, test total and favourite kamoku over the number of
/// criteria that dream uses.
/// </summary>
internal static int CallHuamnDreamPer(int THumanIndex, int TIndex, int TMode)
{
  int Result = 0;
  int index;
  if (DreamPoint[TIndex] <= 1) {
    Result = 100;
  }
  else {
    int TokuTen = 0;
    for (index = 0; index < 5; index++) {
      if (ZyuminTestTen[HumanZyumin[THumanIndex]][index]
>= 0) {
        TokuTen += ZyuminTestTen[HumanZyumin[THumanIndex]][index];
      }
    }
    // When no test score is recorded (the sum of the non-negative scores is 0), the current kamoku
    // values stand in for the test total.
    if (TokuTen == 0) {
      for (index = 0; index < 5; index++) {
        TokuTen += CallKamokuNow(HumanZyumin[THumanIndex], index);
      }
    }
    // HakkenCount is the divisor for the final average. It counts each non-zero DreamHakkenPara
    // entry, plus one for a positive DreamSiken and one for a favourite kamoku.
    int HakkenCount = 0;
    for (index = 0; index < 4; index++) {
      if (DreamHakkenPara[TIndex][index] > 0) {
        HakkenCount++;
      }
    }
    if (DreamSiken[TIndex] > 0) {
      HakkenCount++;
    }
    if (DreamFavoriteKamoku[TIndex] >= 0) {
      HakkenCount++;
    }
    int HakkenPer = 0;
    for (index = 0; index < 4; index++) {
      if (DreamHakkenPara[TIndex][index] == 0) {
      }
      else {
        // Each required seikaku scores from 120 (at 200 percent or more of the requirement) down
        // to 20 (at 70 percent). Below 70 percent it subtracts 10.
        if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 200) / 100) {
          HakkenPer += 120;
        }
        else if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 150) / 100) {
          HakkenPer += 105;
        }
        else if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 120) / 100) {
          HakkenPer += 95;
        }
        else if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 105) / 100) {
          HakkenPer += 85;
        }
        else if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 95) / 100) {
          HakkenPer += 80;
        }
        else if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 85) / 100) {
          HakkenPer += 70;
        }
        else if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 80) / 100) {
          HakkenPer += 60;
        }
        else if (ZyuminSeikakuLevel[HumanZyumin[THumanIndex]][index]
>= (DreamHakkenPara[TIndex][index] * 70) / 100) {
          HakkenPer += 20;
        }
        else {
          HakkenPer -= 10;
        }
      }
    }
    int SikenPer = 0;
    if (TokuTen >= (DreamSiken[TIndex] * 150) / 100) {
      SikenPer += 120;
    }
    else if (TokuTen >= (DreamSiken[TIndex] * 110) / 100) {
      SikenPer += 100;
    }
    else if (TokuTen >= (DreamSiken[TIndex] * 105) / 100) {
      SikenPer += 90;
    }
    else if (TokuTen >= (DreamSiken[TIndex] * 100) / 100) {
      SikenPer += 80;
    }
    else if (TokuTen >= (DreamSiken[TIndex] * 90) / 100) {
      SikenPer += 70;
    }
    else if (TokuTen >= (DreamSiken[TIndex] * 80) / 100) {
      SikenPer += 60;
    }
    else {
      // Below 80 percent of DreamSiken, the score falls in a straight line. For example, with
      // DreamSiken 200 and TokuTen 120, the threshold is 160 and the score is -20 + 9600 / 160 =
      // 40.
      SikenPer += -20 + (TokuTen * 80) / ((DreamSiken[TIndex] * 80) / 100);
    }
    int FavoritePer = 0;
    if (DreamFavoriteKamoku[TIndex] >= 0) {
      // A recorded score of 0 or less for the favourite kamoku is replaced by its current value.
      int Ten = ZyuminTestTen[HumanZyumin[THumanIndex]][DreamFavoriteKamoku[TIndex]];
      if (Ten <= 0) {
        Ten = CallKamokuNow(HumanZyumin[THumanIndex], DreamFavoriteKamoku[TIndex]);
      }
      if (Ten >= (DreamFavoriteSiken[TIndex] * 120) / 100) {
        FavoritePer = 100;
      }
      else if (Ten >= (DreamFavoriteSiken[TIndex] * 100) / 100) {
        FavoritePer = 90;
      }
      else if (Ten >= (DreamFavoriteSiken[TIndex] * 95) / 100) {
        FavoritePer = 80;
      }
      else if (Ten >= (DreamFavoriteSiken[TIndex] * 90) / 100) {
        FavoritePer = 70;
      }
      else if (Ten >= (DreamFavoriteSiken[TIndex] * 85) / 100) {
        FavoritePer = 60;
      }
      else if (Ten >= (DreamFavoriteSiken[TIndex] * 75) / 100) {
        FavoritePer = 50;
      }
      else {
        FavoritePer = 0;
      }
    }
    // Averages the summed scores over HakkenCount. For example, one seikaku scoring 95 plus a test
    // scoring 100, with no favourite, gives 195 * 100 / 200 = 97.
    Result = ((HakkenPer + SikenPer + FavoritePer) * 100) / (HakkenCount * 100);
    // Mode 0 caps at 99. Other modes take results from 6 to 40 down to 60 percent with a floor of
    // 5, so 30 becomes 18 and 8 becomes 5. Results of 5 or less pass unchanged.
    if (TMode == 0) {
      if (Result >= 99) {
        Result = 99;
      }
    }
    else {
      if (Result > 5) {
        if (Result <= 40) {
          Result = (Result * 60) / 100;
        }
        if (Result <= 5) {
          Result = 5;
        }
      }
    }
    // Negative sums can come from the -10 and linear branches. They are clamped to 0, and anything
    // over is clamped to 100.
    if (Result < 0) {
      Result = 0;
    }
    if (Result >= 100) {
      Result = 100;
    }
  }
  return Result;
}

/// <summary>
/// Formats value in decimal. When cs is true, a comma is put before every third digit counted from
/// the right, and a minus sign comes back for negative values. For example, -1234567 gives
/// "-1,234,567".
/// </summary>
public static string Unit(long value, bool cs) {
  bool isMinus = value < 0; string formatted = JString.ValueOf(JMath.Abs(value));
  if (cs) {
    string n = formatted; formatted = "";
    int index = 0;
    for (int i = n.Length-1; i >= 0; i--) {
      // index counts the digits already placed from the right. A comma goes in before the 4th, 7th
      // and later digits, so a number with 3 or fewer digits gets none.
      if (index > 0 && (index % 3) == 0) {
        formatted = ',' + formatted;
      }
      formatted = n[i] + formatted;
      index++;
    }
  }
  if (isMinus) {
    formatted = "-" +
formatted;
  }
  return formatted;
}

/// <summary>
/// Resets form and status positions, then collects enabled bills whose KentikuMode is 1 into
/// TClassList, sorted by BillClass. If the list is empty, it posts a message instead of opening
/// form mode 44.
/// </summary>
internal static void CommonClass()
{
  FormX = 0;
  FormY = 0;
  StatusX = 0;
  StatusY = 0;
  TClassListMax = 0;
  int index, dummy;
  for (index = 0; index < BillMax; index++) {
    if (BillEnabled[index] == 1
&& KentikuMode[BillKentiku[index]] == 1) {
      TClassList[TClassListMax++] = index;
    }
  }
  // Insertion sort in ascending order of BillClass. It swaps only on strictly less, so bills with
  // equal class keep their index order.
  for (index = 1; index < TClassListMax; index++) {
    for (dummy = index; dummy > 0; dummy--) {
      if (BillClass[TClassList[dummy]] < BillClass[TClassList[dummy - 1]]) {
        int swap = TClassList[dummy - 1]; TClassList[dummy - 1] = TClassList[dummy]; TClassList[dummy] = swap;
      }
      else {
        break;
      }
    }
  }
  if (TClassListMax == 0) {
    AddKaiwa(LT("なんと学内に教室が存在しないようです…急いで教室を建設しましょう!!"), 0);
  }
  else {
    StatusY = 4;
    ModeForm = 44;
  }
}



public void GamePlaySave()
{
  // The flag is set before HiScoreSave runs.
  KirokuLoad = 1;
  HiScoreSave();
}

/// <summary>
/// Ranks active students in six columns: column 0 is the total of the five test scores, and columns
/// 1 to 5 are the single scores. Each rank is stored in ZyuminZenkaiZyuni. It then reports the
/// school's average and national rank and records the previous and best ranks.
/// </summary>
internal static void CallSikenNext()
{
  int index;
  int index2;
  int dummy;
  string strMessage = string.Empty;
  int[] TokuTenIndex = new int[HumanMax];
  // TokuTen is not cleared between the six passes, so each pass adds every student's scores again.
  // All eligible students get the same multiple, so order and ties within a column are unchanged.
  int[][] TokuTen = java.util.JTool.MakeArray<int[][]>(new int[] { HumanMax, 6 });
  for (int TestIndex = 0; TestIndex < 6; TestIndex++) {
    ListMax = 0;
    for (index = 0; index < HumanMax; index++) {
      // Only enabled humans with HumanSyurui 0 and HumanStatus of at least 10 are ranked.
      if (HumanEnabled[index] > 0
&& HumanSyurui[index] == 0 && HumanStatus[index] >= 10) {
        for (index2 = 0; index2 < 5; index2++) {
          TokuTen[index][0] += ZyuminTestTen[HumanZyumin[index]][index2];
          TokuTen[index][index2 + 1] += ZyuminTestTen[HumanZyumin[index]][index2];
        }
        List[ListMax++] = index;
      }
    }
    // Insertion sort in descending order of the current column. It stops at the first neighbour
    // that is not lower, which keeps equal scores in index order.
    for (index = 0; index < ListMax; index++) {
      for (dummy = index; dummy > 0; dummy--) {
        if (TokuTen[List[dummy]][TestIndex] > TokuTen[List[dummy - 1]][TestIndex]) {
          int swap = List[dummy - 1]; List[dummy - 1] = List[dummy]; List[dummy] = swap;
        }
        else {
          break;
        }
      }
    }
    // Competition ranking: a tie takes the position of the entry before it. For example, scores
    // 90, 80, 80, 70 give positions 0, 1, 1, 3, stored as ranks 1, 2, 2, 4. TokuTenIndex[0] stays
    // 0.
    for (index = 1; index < ListMax; index++) {
      if (TokuTen[List[index]][TestIndex] == TokuTen[List[index - 1]][TestIndex]) {
        TokuTenIndex[index] = TokuTenIndex[index - 1];
      }
      else {
        TokuTenIndex[index] = index;
      }
    }
    for (index = 0; index < ListMax; index++) {
      ZyuminZenkaiZyuni[HumanZyumin[List[index]]][TestIndex] = (sbyte)(TokuTenIndex[index] + 1);
    }
  }
  // SchoolSeiseki[0] is the current average and [1] the previous one. A previous value of 0 gives
  // the text with no comparison. Otherwise the text depends on whether the difference is zero,
  // positive or negative.
  if (SchoolSeiseki[0]> 0) {
    strMessage = LT("校内の合計平均点は <0>点でした。", (long)SchoolSeiseki[0]);
    if (SchoolSeiseki[1] == 0) {
      strMessage += LT("全国での成績順位は…/");
    }
    else if (SchoolSeiseki[0] - SchoolSeiseki[1] == 0) {
      strMessage += LT("前回とちょうど同じ点数で、わが校の全国順位は…/"
);
    }
    else if (SchoolSeiseki[0] - SchoolSeiseki[1] > 0) {
      strMessage += LT("前回から <0>点増えて、わが校の全国順位は…/", (long)(SchoolSeiseki[0] - SchoolSeiseki[1]));
    }
    else {
      strMessage += LT("前回から <0>点減ってしまい、わが校の全国順位は…/", (long)(SchoolSeiseki[0] - SchoolSeiseki[1]));
    }
    strMessage += LT("<0>位だったようです!!", (long)SchoolRank[0]);
    StatusX = 0;
    StatusY = 0;
    ModeFormBack = 0;
    // With a message, mode 41 is passed to AddKaiwa. Without one, ModeForm is set to 41 directly.
    AddKaiwa(strMessage, 41);
  }
  else {
    StatusX = 0;
    StatusY = 0;
    ModeFormBack = 0;
    ModeForm = 41;
  }
  SchoolZenkaiRank = SchoolRank[0];
  // SchoolMaxRank keeps the smallest rank number seen, which is the best placing.
  if (SchoolMaxRank > SchoolRank[0]) {
    SchoolMaxRank = SchoolRank[0];
  }
}

/// <summary>
/// Takes a human out of the queue of its bill: it updates that bill's counts and moves every later
/// waiter of the same bill up one place.
/// </summary>
internal static void CallHumanNarabuUp(int THumanIndex)
{
  int index;
  int dummy = THumanIndex;
  if (HumanBill[THumanIndex] >= 0) {
    HumanBillWaitCount[THumanIndex] = 0;
    // A human counts as queued only if HumanNarabuNon is 0 and HumanMode is not 1. Otherwise only
    // the flag is cleared, and the bill counts stay as they are.
    if (HumanNarabuNon[THumanIndex] == 0
&& HumanMode[THumanIndex] != 1) {
      BillWaitMax[HumanBill[THumanIndex]]--;
      BillInNow[HumanBill[THumanIndex]]--;
      // BillInNow is floored at 0. BillWaitMax has no floor here.
      if (BillInNow[HumanBill[THumanIndex]] < 0) {
        BillInNow[HumanBill[THumanIndex]] = 0;
      }
    }
    else {
      HumanNarabuNon[THumanIndex] = 0;
    }
  }
  if (HumanBill[THumanIndex] >= 0) {
    for (index = 0; index < HumanMax; index++) {
      // Waiters with a lock on the same bill and a position above 0 move forward by one. Position
      // 0 is never decremented.
      if (HumanEnabled[index] == 1
&& index != THumanIndex && HumanNarabuLock[index] == 1
&& HumanBill[index] == HumanBill[THumanIndex] && HumanNarabuIndex[index] > 0) {
        HumanNarabuIndex[index]--;
      }
    }
  }
  HumanZX[dummy] = 0;
  HumanZY[dummy] = 0;
}

/// <summary>
/// Sums KadaiUpGessya over every level already reached by kadai in state 2. For example, level 3
/// adds Lv 1, 2 and 3; level 0 adds nothing.
/// </summary>
internal static int SchoolGessya()
{
  int Result = 0;
  for (int Index = 0; Index < KadaiMax; Index++) {
    if (KadaiEnabled[Index] == 2) {
      for (int Lv = 1; Lv < KadaiLevelNow[Index] + 1;
Lv++) {
        Result += KadaiUpGessya[Index][Lv];
      }
    }
  }
  return Result;
}

/// <summary>
/// Mode 0 treats TIndex as a bill: it adds the SenmonUpKenkyu bonus for each senmon present on that
/// bill, then the building's base value at its level. Any other mode treats TIndex as a Kentiku
/// index and uses only the base. The total is capped at 15.
/// </summary>
internal static int SubKentikuKenkyu(int TMode, int TIndex, int TKenkyuIndex)
{
  int index;
  int kenkyunVal = 0;
  int TargetIndex = 0;
  int BillIndex = -1;
  if (TMode == 0) {
    TargetIndex = BillKentiku[TIndex];
    BillIndex = TIndex;
    for (index = 0; index < SenmonMax; index++) {
      if (BillSenmon[BillIndex][index] > 0) {
        kenkyunVal += SenmonUpKenkyu[index][TKenkyuIndex];
      }
    }
  }else {
    TargetIndex = TIndex;
  }
  kenkyunVal += KentikuKenkyu[TargetIndex][TKenkyuIndex][KentikuLevel[TargetIndex] - 1];
  if (kenkyunVal > 15) {
    kenkyunVal = 15;
  }
  return kenkyunVal;
}

/// <summary>
/// Same lookup as SubKentikuKenkyu, using the seikaku tables and with no cap.
/// </summary>
internal static int SubKentikuSeikaku(int TMode, int TIndex, int TSeikakuIndex)
{
  int index;
  int seikakuVal = 0;
  int TargetIndex = 0;
  int BillIndex = -1;
  if (TMode == 0) {
    TargetIndex = BillKentiku[TIndex];
    BillIndex = TIndex;
    for (index = 0; index < SenmonMax; index++) {
      if (BillSenmon[BillIndex][index] > 0) {
        seikakuVal += SenmonUpSeikaku[index][TSeikakuIndex];
      }
    }
  }else {
    TargetIndex = TIndex;
  }
  seikakuVal += KentikuSeikaku[TargetIndex][TSeikakuIndex][KentikuLevel[TargetIndex] - 1];
  return seikakuVal;
}

/// <summary>
/// Maybe switches a human to a new dream. Dreams are filtered by the building the human stands in
/// and its surroundings, and weighted by how common the dream already is and by CallHuamnDreamPer.
/// The switch happens only by random choice.
/// </summary>
public void SerchNewDream(int THumanIndex)
{
  int index;
  int index2;
  int TKBillCount = 0;
  int SchoolClass = -1;
  int SchoolBillIndex = -1;
  // Map cells are 600 position units wide. A cell whose MapIndex is 3 holds a bill index in
  // MapData.
  if (THumanIndex >= 0
&& MapIndex[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] == 3) {
    SchoolBillIndex = MapData[HumanX[THumanIndex] / 600][HumanY[THumanIndex]
/ 600];
    SchoolClass = KentikuPoint[BillKentiku[MapData[HumanX[THumanIndex] / 600][HumanY[THumanIndex]
/ 600]]];
  }
  int[] DreamHantei = new int[DreamEnabled.Length];
  int[] SenmonKind = new int[SenmonMax];
  int[] KentikuKind = new int[KentikuEnabled.Length];
  int[] BillKind = new int[BillMax];
  int TKCastleCount = 0;
  int TKRoadCount = 0;
  int TKHighCount = 0;
  if (SchoolBillIndex >= 0) {
    // Scans the 25 offsets in AroundX/AroundY around the bill's point. SenmonKind is counted per
    // cell, so a bill that covers several cells counts more than once. BillKind makes KentikuKind
    // count each other bill only once.
    for (index = 0; index < 25; index++) {
      if (MapIndex[BillPointX[SchoolBillIndex] + AroundX[index]][BillPointY[SchoolBillIndex] + AroundY[index]] == 3) {
        TKBillCount = MapData[BillPointX[SchoolBillIndex] + AroundX[index]][BillPointY[SchoolBillIndex] + AroundY[index]];
        if (BillKouzi[TKBillCount] == 0) {
          for (index2 = 0; index2 < SenmonMax; index2++) {
            if (BillSenmon[TKBillCount][index2] > 0) {
              SenmonKind[SenmonPoint[index2]]++;
            }
          }
        }
        if (BillKind[TKBillCount] == 0 && TKBillCount != SchoolBillIndex) {
          BillKind[TKBillCount] = 1; KentikuKind[KentikuPoint[BillKentiku[TKBillCount]]]++;
        }
      }
      int _x = BillPointX[SchoolBillIndex] + AroundX[index];
      int _y = BillPointY[SchoolBillIndex] + AroundY[index];
      // Cells within 2 of the map edge are skipped for the road, castle and high counts.
      if (_x >= 2 && _y >= 2 && _x < MapMaxX - 2 && _y < MapMaxY - 2) {
        if (MapTakasa[_x][_y] % 20 != 0) {
          TKRoadCount++;
        }
        if (MapIndex[_x][_y] == 2) {
          TKCastleCount++;
        }else if (MapIndex[_x][_y] == 3
&& KentikuMode[BillKentiku[MapData[_x][_y]]] == 5) {
          TKHighCount++;
        }
      }
    }
  }
  for (index = 0; index < DreamMax; index++) {
    // Marks each DreamPoint as possible. The listed points need a given SchoolClass, and some also
    // need a held zyugyo or a senmon nearby. Every other point is always possible.
    if (DreamEnabled[index] > 0 && DreamSyurui[index] <= 1) {
      index2 = 0;
      if (DreamPoint[index] == 22) {
        if (SchoolClass == 53
&& ZyugyoKaisai[ZyugyoPointIndex[53]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 13) {
        if (SchoolClass == 43
&& ZyugyoKaisai[ZyugyoPointIndex[46]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 15) {
        if (SchoolClass == 21) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 16) {
        if (SchoolClass == 47) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 18) {
        if (SchoolClass == 47 && SenmonKind[5] > 0 && ZyugyoKaisai[ZyugyoPointIndex[57]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 20) {
        if (SchoolClass == 45
&& ZyugyoKaisai[ZyugyoPointIndex[55]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 28) {
        if (SchoolClass == 45) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 21) {
        if (SchoolClass == 33) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 29) {
        if (SchoolClass == 33) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 24) {
        if (SchoolClass == 48
&& ZyugyoKaisai[ZyugyoPointIndex[53]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 27) {
        if (SchoolClass == 48) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 36) {
        if (SchoolClass == 49
&& ZyugyoKaisai[ZyugyoPointIndex[42]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 37) {
        if (SchoolClass == 29
&& ZyugyoKaisai[ZyugyoPointIndex[42]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 42) {
        if (SchoolClass == 41 && SenmonKind[5] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 45) {
        if (SchoolClass == 76 && SenmonKind[9] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 41) {
        if (SchoolClass == 75) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 46) {
        if (SchoolClass == 77 && SenmonKind[9] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 17) {
        if (SchoolClass == 20
&& ZyugyoKaisai[ZyugyoPointIndex[44]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 14) {
        if (SchoolClass == 25) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 11) {
        if (SchoolClass == 31 && SenmonKind[4] > 0
&& ZyugyoKaisai[ZyugyoPointIndex[45]] > 0) {
          index2++;
        }
      }
      else if (DreamPoint[index] == 49) {
        if (SchoolClass == 21) {
          index2++;
        }
      }
      else {
        index2++;
      }
      if (index2 >= 1) {
        DreamHantei[DreamPoint[index]] = 1;
      }
    }
  }
  // Counts how many students (HumanSyurui 0) currently hold each dream index.
  int[] DreamPointIndexCount = new int[DreamMax];
  for (index = 0; index < HumanMax; index++) {
    if (HumanEnabled[index] > 0 && HumanSyurui[index] == 0) {
      DreamPointIndexCount[HumanDream[index]]++;
    }
  }
  TListMax = 0;
  int TempNarabu = 0;
  // Index 0 is never a candidate. The base weight is 100. DreamSyurui 1 drops to 0 with 3 or more
  // OB or 2 or more holders, and to 50 with one holder. Others drop to 80 when anyone holds them.
  // A chance of 20 or less from CallHuamnDreamPer gives 0.
  for (index = 1; index < DreamMax; index++) {
    if (DreamEnabled[index] > 0 && DreamHantei[DreamPoint[index]] == 1 && DreamRank[index] <= SchoolStar) {
      TempNarabu = 100;
      if (DreamSyurui[index] == 1) {
        if (DreamOB[index] >= 3
|| DreamPointIndexCount[index] >= 2) {
          TempNarabu = 0;
        }
        else if (DreamPointIndexCount[index] >= 1) {
          TempNarabu = 50;
        }
      }
      else if (DreamPointIndexCount[index] > 0) {
        TempNarabu = 80;
      }
      if (CallHuamnDreamPer(THumanIndex, index, 0) <= 20) {
        TempNarabu = 0;
      }
      // A dream is kept as a candidate when its weight exceeds Rndm(100).
      if (TempNarabu > Rndm(100)) {
        TList[TListMax++] = index;
      }
    }
  }
  int TDreamIndex = -1;
  if (TListMax > 0) {
    int FlagA = 0;
    // A switch is considered only if the current dream's DreamPoint is 0 or 1 and
    // HumanZenkaiDreamDay is at least 8. It then needs Rndm(3) to be 0, and the new dream is a
    // random candidate.
    if (DreamPoint[HumanDream[THumanIndex]] <= 1
&& HumanZenkaiDreamDay[THumanIndex] >= 8) {
      FlagA = 1;
    }
    if (FlagA == 1) {
      if (Rndm(3) ==
0) {
        TDreamIndex = TList[Rndm(TListMax)];
      }
    }
  }
  if (TDreamIndex >= 0
&& HumanDream[THumanIndex] != TDreamIndex) {
    EventCall[59] = 0;
    if (DreamPoint[HumanDream[THumanIndex]] > 2)
{
      AddMessage(0, 0, LT("<0> 進路『<1>』変更", Seibetu(HumanZyumin[THumanIndex], ZyuminName[HumanZyumin[THumanIndex]]) + "\t" + DreamName[TDreamIndex]));
    }
    HumanDream[THumanIndex] = (sbyte)TDreamIndex;
    HumanZenkaiDreamDay[THumanIndex] = 0;
    // A dream in state 1 becomes state 2 when it is first taken, with a message. Dreams with
    // DreamPoint 2 or more also queue event 13. EventCall[22] only ever rises to DreamNenpo.
    if (DreamEnabled[TDreamIndex] == 1) {
      DreamEnabled[TDreamIndex] = 2;
      AddMessage(0, 0, LT("新しい進路『<0>』発見!!", DreamName[TDreamIndex]));
      if (DreamPoint[TDreamIndex] >= 2) {
        AddEvent(13, 1, THumanIndex);
      }
      if (EventCall[22] < DreamNenpo[TDreamIndex])
{
        EventCall[22] = DreamNenpo[TDreamIndex];
      }
    }
  }
}
	

}
}
