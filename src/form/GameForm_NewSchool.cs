/*
 * Sets up the starting state of a new school map, with everything held in shared static fields of
 * GameForm. StartNewSchool picks one run-length encoded map text by the value of
 * MapFieldPoint[MapFieldIndex] and unpacks its three sections into the MapIndex, MapData and
 * MapTakasa grids. A second dispatch on the same value sets the pointer, places that map's
 * starting buildings through SimKentiku, and overrides some entries of KentikuEnabled and
 * KentikuBillMax. After that it adds walls and fences along MapIndex, resets class and student
 * limits, may add one human to a qualifying building, and counts enabled buildings per
 * KentikuPoint value to raise facility states and limits. It ends with CheckSchool, class building
 * names and mode resets, so buildings must already be placed before the counting passes read
 * BillEnabled.
 */
using java.lang;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all input comes from MapFieldPoint and
        /// MapFieldIndex, and all output is written into GameForm's static fields.
        /// </summary>
        public static void StartNewSchool()
        {
            // SeadonChange runs before any grid or building field is written here.
            GameForm.SeadonChange();
            string mapText = string.Empty;
            // The values 0, 1, 2, 3 and 4 each select their own map text. Any other value falls
            // through to the last else, so mapText is always assigned before it is split.
            if (MapFieldPoint[MapFieldIndex] == 0)
            {
                // Each text is a chain of '_' separated sections. Each section starts with a width
                // and a height, followed by value,count pairs, exactly as the parse loop below
                // reads them.
                mapText = "28,26,0,61,1,4,0,24,1,5,0,23,1,3,0,1,1,1,0,27,1,1,0,3,2,1,0,23,1,1,0,3,2,2,0,22,1,1,0,3,2,2,0,22,1,2,0,3,2,1,0,22,1,2,0,26,1,2,0,26,1,2,0,20,1,3,0,2,1,6,0,19,1,9,0,22,1,6,0,18,1,10,0,18,1,2,0,3,1,2,0,2,1,1,0,23,1,2,0,2,1,1,0,21,1,7,0,23,1,3,0,26,1,2,0,5,2,7,0,14,1,2,0,5,2,7,0,14,1,2,0,100_28,26,1,1,20,1,1,5,21,1,20,1,1,21,21,1,1,7,20,1,1,8,21,1,1,7,21,1,1,5,130,1,133,2,128,1,1,8,20,1,1,7,21,1,1,1,20,1,1,1,20,1,1,3,132,1,120,2,131,1,60,1,21,2,1,10,20,2,1,2,20,1,1,6,129,1,134,1,131,1,1,1,60,1,21,1,1,4,20,1,1,15,20,1,1,5,60,1,1,3,6,1,1,2,20,1,1,2,20,1,1,6,21,1,20,1,1,1,20,1,1,7,60,1,1,3,12,1,8,1,1,4,20,2,1,1,20,1,1,1,21,1,1,1,20,1,1,10,60,1,1,3,9,1,15,1,1,22,106,1,105,1,1,3,7,1,1,3,20,2,1,2,20,1,1,1,21,1,1,2,20,1,1,9,109,1,110,1,1,3,21,1,1,4,21,1,1,1,21,1,20,1,1,11,21,1,1,2,109,1,110,1,1,3,21,1,1,16,21,1,1,5,109,1,110,1,1,9,21,1,1,4,21,1,1,5,61,2,65,1,1,2,106,1,102,2,108,2,105,1,1,1,21,1,1,16,21,1,64,1,61,1,101,1,102,5,110,1,1,7,20,1,1,4,20,1,21,1,1,8,109,1,102,4,110,1,1,2,20,1,1,3,20,1,1,1,20,1,1,6,21,1,1,2,66,1,68,1,61,1,101,1,113,1,102,2,113,2,110,1,21,1,1,1,21,1,1,4,21,1,1,4,20,1,1,5,64,1,72,1,21,1,1,2,102,2,1,2,100,1,1,6,21,1,1,2,20,1,1,1,20,1,1,11,102,2,1,2,110,1,1,2,21,1,1,7,21,1,1,3,21,2,1,4,21,1,104,1,113,5,112,1,1,5,21,1,1,3,20,1,1,13,41,1,48,1,45,1,1,3,21,1,1,8,20,1,1,1,20,1,1,6,20,1,1,2,21,1,1,1,49,1,50,1,1,5,10,1,13,5,8,1,1,4,20,1,1,3,21,1,1,1,20,1,1,3,49,1,50,1,1,5,9,1,14,5,11,1,1,7,20,1,1,6,44,1,52,1,1,1,20,1,1,5,21,1,1,3,21,1,1,2,21,2,1,4,21,1,1,15,20,2,1,12,21,2,1,15,21,1,1,3,21,1,1,1,21,1,20,1,1,22,20,2,21,1_28,26,0,29,12,1,3,2,7,1,0,11,12,1,3,11,0,1,4,1,20,2,2,1,0,11,4,1,20,1,32,1,23,6,27,1,20,2,0,1,4,1,20,2,2,1,0,10,12,1,11,1,20,1,24,1,40,6,22,1,20,2,0,1,4,1,20,2,2,1,0,10,4,1,20,1,32,1,31,1,40,6,22,1,20,2,0,1,4,1,20,2,2,1,0,10,4,1,20,1,24,1,40,4,26,1,21,2,25,1,20,2,0,1,8,1,1,2,5,1,0,10,4,1,20,1,24,1,40,3,26,1,25,1,20,5,0,1,8,1,0,13,4,1,20,1,24,1,40,3,22,1,20,6,0,1,8,1,0,13,4,1,20,1,28,1,30,1,40,2,22,1,6,1,1,5,0,15,8,1,1,1,10,1,28,1,21,2,25,1,2,1,0,22,8,1,1,4,5,1,0,146,12,1,0,27,4,1,0,27,4,1,0,27,4,1,0,27,4,1,0,27,8,1,0,138_";
            }
            else
            {
                if (MapFieldPoint[MapFieldIndex] == 1)
                {
                    mapText = "28,26,0,30,2,24,0,3,2,26,0,2,2,26,0,2,2,4,0,5,2,13,0,1,2,3,0,2,2,4,0,10,2,12,0,2,2,3,0,8,1,6,0,2,2,7,0,2,2,3,0,12,1,2,0,4,2,5,0,2,2,3,0,12,1,1,0,6,2,4,0,2,2,3,0,10,1,4,0,5,2,4,0,2,2,2,0,11,1,4,0,1,2,8,0,2,2,2,0,13,1,2,0,1,2,8,0,2,2,2,0,13,1,2,0,1,2,8,0,2,2,2,0,13,1,2,0,2,2,7,0,2,2,2,0,13,1,2,0,7,2,2,0,17,1,2,0,8,2,1,0,17,1,9,0,1,2,1,0,17,1,9,0,70,2,3,0,25,2,1,0,1,2,1,0,25,2,1,0,27,2,2,0,26,2,2,0,43_28,26,1,2,20,1,1,4,21,1,1,2,21,3,1,3,21,1,1,10,20,2,1,1,10,1,13,22,8,1,21,1,1,2,10,1,0,24,8,1,20,1,21,1,12,1,0,3,14,5,0,13,14,1,0,2,15,1,1,2,12,1,0,2,15,1,1,5,9,1,14,4,0,7,15,1,1,1,12,1,0,1,15,1,1,2,12,1,0,2,11,1,1,3,21,1,1,6,9,1,14,4,0,3,13,1,0,2,15,1,20,1,1,1,12,1,0,1,15,1,1,4,21,1,1,3,61,5,65,1,1,2,9,1,14,1,0,4,15,1,1,2,12,1,0,1,15,1,20,1,1,3,21,1,1,2,21,1,1,1,20,1,1,2,100,1,60,1,21,1,1,2,21,1,9,1,0,3,15,1,1,1,21,1,12,1,0,1,15,1,20,1,1,5,20,1,21,1,20,2,1,2,100,1,20,1,1,2,20,1,1,2,12,1,0,2,15,1,21,1,20,1,12,1,0,1,11,1,1,10,106,1,108,1,102,1,105,1,1,4,20,1,12,1,0,2,15,1,1,2,12,1,15,1,20,1,1,10,104,1,113,1,102,1,110,1,20,1,10,1,13,3,0,3,15,1,1,2,12,1,15,1,20,1,1,12,109,1,110,1,21,1,12,1,0,6,15,1,1,2,12,1,15,1,1,1,21,1,1,10,20,1,109,1,110,1,1,1,9,1,0,6,15,1,1,2,12,1,15,1,1,1,21,1,20,1,1,9,20,1,109,1,110,1,1,2,9,1,14,4,0,1,15,1,1,2,9,1,11,1,1,3,20,2,1,2,20,1,1,3,20,1,1,1,109,1,110,1,1,6,21,1,9,1,15,1,1,4,20,1,1,2,20,1,1,2,20,1,1,5,20,1,109,1,110,1,1,4,21,2,1,2,2,1,1,6,20,1,1,2,21,1,1,3,20,1,21,1,1,2,109,1,110,1,46,1,48,5,45,1,1,1,7,1,1,6,20,1,21,1,20,1,1,1,21,1,1,2,20,1,1,1,21,1,1,1,104,1,112,1,44,1,53,5,52,1,1,1,20,1,1,7,20,1,1,4,21,1,1,6,21,1,1,3,21,1,1,9,20,1,1,1,21,1,1,8,21,1,1,2,20,1,1,1,21,2,1,4,21,1,1,5,20,1,1,2,20,1,1,3,10,1,3,1,8,1,1,4,21,1,1,1,21,1,1,2,21,1,1,2,20,2,1,8,20,1,1,1,20,1,2,1,1,1,7,1,1,7,21,1,1,8,21,1,1,1,20,4,21,1,1,1,21,1,2,1,1,1,21,1,1,1,20,1,1,7,21,1,1,13,21,1,1,1,12,1,8,1,1,4,21,1,1,2,20,1,1,2,20,1,1,7,20,1,1,3,20,1,1,1,21,1,20,1,9,1,11,1,20,1,21,1,1,12,21,1,1,5,20,1,1,2,20,2,1,6,21,1,1,3,21,1,1,3,21,1,1,3_28,26,0,513,12,1,3,5,7,1,0,21,4,1,20,5,2,1,0,21,4,1,20,5,2,1,0,21,4,1,20,5,2,1,0,21,4,1,20,5,2,1,0,21,4,1,20,5,2,1,0,21,8,1,1,5,5,1,0,40_";
                }
                else
                {
                    if (MapFieldPoint[MapFieldIndex] == 2)
                    {
                        mapText = "28,26,0,44,2,10,0,18,2,11,0,6,1,1,0,27,1,4,0,27,1,1,0,1,1,1,0,1,1,3,0,21,1,7,0,21,1,4,0,2,1,1,0,16,1,6,0,5,1,1,0,16,1,9,0,24,1,4,0,24,1,5,0,27,1,1,0,27,1,1,0,187,2,1,0,27,2,2,0,26,2,2,0,106_28,26,1,18,20,1,21,1,1,9,20,1,1,8,20,1,1,5,10,1,13,8,8,1,1,14,20,1,21,1,1,2,9,1,14,9,5,1,1,3,20,1,1,2,60,1,1,21,20,2,1,2,20,1,1,1,64,1,61,2,65,1,1,17,20,1,1,5,21,1,1,3,60,1,1,1,100,1,1,1,106,1,108,1,105,1,20,1,1,1,21,1,1,4,21,1,1,1,21,1,1,6,20,1,1,4,106,1,108,1,102,1,108,1,113,2,110,1,1,3,21,1,1,7,20,1,1,9,104,1,113,2,112,1,1,2,100,1,21,1,1,3,21,1,1,5,20,1,21,1,1,4,46,1,48,4,52,1,1,5,100,1,21,1,1,5,20,1,1,1,20,1,1,7,44,1,53,3,52,1,66,1,68,2,65,1,1,8,20,1,1,15,69,1,62,2,70,1,21,1,1,3,20,1,21,1,1,3,20,1,1,1,20,2,1,6,20,1,1,4,64,1,73,3,65,1,1,3,21,1,20,1,1,16,20,2,1,4,60,1,1,11,21,1,20,1,1,6,20,1,21,1,1,1,20,1,1,4,60,1,1,6,20,1,1,2,21,1,1,4,20,1,1,23,21,1,1,3,21,1,1,11,20,1,1,7,21,1,1,12,20,1,1,1,21,1,1,7,20,1,1,10,20,1,1,1,21,1,1,1,20,1,1,4,20,1,21,1,1,4,20,1,1,14,21,1,1,6,21,1,1,7,21,1,1,6,21,1,1,10,20,1,1,1,21,1,1,5,20,1,1,4,21,1,1,5,20,1,1,8,6,1,1,2,20,1,1,3,20,1,1,8,21,1,1,2,21,1,1,8,12,1,8,1,1,3,20,1,1,1,21,1,1,1,20,1,21,1,1,4,20,1,1,7,20,1,1,3,20,1,9,1,11,1,1,3,21,1,1,3,21,1,1,12,20,1,1,4,21,1,1,8,21,1,1,2,20,1,1,1,21,1,1,3,21,1,1,4,21,3,1,6,21,1,1,10,21,1,1,2,21,1,1,15,21,1,1,11,21,1,1,6_28,26,0,464,12,1,3,5,7,1,0,21,4,1,20,5,2,1,0,21,4,1,20,5,2,1,0,21,4,1,20,5,2,1,0,21,8,1,1,1,10,1,20,3,2,1,0,23,8,1,1,3,5,1,0,117_";
                    }
                    else
                    {
                        if (MapFieldPoint[MapFieldIndex] == 3)
                        {
                            mapText = "28,26,0,143,1,8,0,20,1,8,0,25,1,1,0,27,1,1,0,2,1,1,0,24,1,4,0,24,1,4,0,24,1,1,0,2,1,1,0,21,1,4,0,2,1,1,0,24,1,4,0,24,1,2,0,326_28,26,20,1,1,4,20,1,1,3,21,1,1,3,21,1,20,1,1,12,21,1,1,6,21,1,1,2,21,1,1,1,21,1,1,3,21,1,1,1,21,1,1,11,21,1,20,1,1,2,21,1,1,3,21,1,1,3,21,1,1,9,20,1,1,4,21,1,1,4,20,3,1,1,20,1,1,6,20,2,1,3,21,1,1,12,21,1,20,1,1,6,21,1,20,1,1,1,20,1,21,1,1,1,21,1,1,5,21,1,1,4,46,1,48,6,45,1,1,4,20,1,1,4,20,1,1,10,44,1,53,6,52,1,1,21,20,1,1,3,60,1,1,2,21,1,1,3,20,1,21,2,1,4,20,1,21,1,1,1,21,1,1,2,20,1,1,7,60,1,1,2,100,1,20,1,1,1,20,1,1,3,21,1,1,13,20,1,21,1,1,2,60,1,106,1,108,1,110,1,1,11,20,1,21,1,1,2,20,1,1,5,21,1,1,2,60,1,104,1,113,1,110,1,1,5,21,1,1,3,21,2,20,1,1,3,20,1,1,2,21,1,1,5,60,1,1,2,100,1,1,18,20,1,1,2,61,3,72,1,1,2,100,1,1,6,20,1,1,8,20,1,21,1,1,4,20,1,1,2,130,1,128,1,101,1,112,1,21,1,1,23,129,1,131,1,1,6,20,1,1,10,21,1,1,1,21,1,1,5,21,1,1,1,20,1,1,6,20,1,1,11,21,1,20,1,1,7,20,1,1,2,21,1,20,1,1,3,20,4,1,5,21,1,1,3,20,1,1,11,20,1,1,8,21,2,1,7,21,1,20,1,1,6,20,1,1,3,20,1,1,1,21,1,1,10,20,1,1,6,21,1,1,7,20,1,1,4,21,1,1,2,21,2,1,1,21,1,20,1,1,7,21,1,1,14,20,1,1,17,21,1,1,2,20,1,1,2,20,2,1,3,20,1,1,10,21,2,1,3,20,1,1,7,20,1,1,9,20,1,1,7,21,1,1,28,21,2,1,1,20,1,1,10,20,1,21,1,20,1,1,7,20,1,21,1,1,4,21,1,1,1,20,1,1,1,20,1,1,2,21,1,20,1,1,4,21,1,1,1_28,26,0,29,12,1,3,24,7,1,0,2,4,1,20,24,2,1,0,2,4,1,20,5,6,1,1,7,10,1,20,1,6,1,1,3,10,1,20,4,2,1,0,2,4,1,20,2,6,1,1,2,5,1,0,7,4,1,20,1,2,1,0,3,8,1,1,1,10,1,20,2,2,1,0,2,4,1,20,2,2,1,0,10,4,1,20,1,2,1,0,5,4,1,20,2,2,1,0,2,4,1,20,2,2,1,0,10,4,1,20,1,2,1,0,5,4,1,20,2,2,1,0,2,4,1,20,2,2,1,0,10,4,1,20,1,2,1,0,5,8,1,1,2,5,1,0,2,4,1,20,2,9,1,3,2,7,1,0,7,4,1,20,1,2,1,0,11,4,1,20,5,2,1,0,7,4,1,20,1,2,1,0,11,4,1,32,1,23,1,27,1,20,2,2,1,0,7,4,1,20,1,2,1,0,11,4,1,24,1,40,1,29,1,27,1,20,1,2,1,0,7,4,1,20,1,2,1,0,11,4,1,24,1,40,2,22,1,20,1,2,1,0,7,4,1,20,1,2,1,0,11,4,1,24,1,40,2,22,1,20,1,2,1,0,7,4,1,20,1,2,1,0,11,4,1,24,1,40,2,22,1,20,1,2,1,0,7,4,1,20,1,2,1,0,11,4,1,24,1,40,2,22,1,20,1,2,1,0,7,4,1,20,1,2,1,0,11,4,1,28,1,21,2,25,1,6,1,5,1,0,7,4,1,20,1,9,1,3,4,7,1,0,6,4,1,20,2,6,1,1,1,5,1,0,8,4,1,20,6,2,1,0,6,4,1,20,2,2,1,0,10,4,1,32,1,23,3,27,1,20,1,9,1,7,1,0,5,4,1,20,2,2,1,0,10,4,1,24,1,40,3,29,1,23,1,27,1,2,1,0,5,4,1,20,2,9,1,7,1,0,9,4,1,24,1,40,5,22,1,2,1,0,5,4,1,20,3,9,1,3,9,11,1,24,1,40,5,22,1,2,1,0,5,4,1,20,14,24,1,40,5,22,1,2,1,0,5,4,1,20,14,28,1,21,5,25,1,2,1,0,5,8,1,1,21,5,1,0,32_";
                        }
                        else
                        {
                            if (MapFieldPoint[MapFieldIndex] == 4)
                            {
                                mapText = "28,26,0,58,1,5,0,23,1,2,0,2,1,1,0,3,1,2,0,18,1,5,0,3,1,2,0,19,1,1,0,2,1,1,0,3,1,2,0,19,1,1,0,2,1,1,0,3,1,2,0,19,1,1,0,2,1,8,0,16,1,2,0,6,1,2,0,18,1,6,0,2,1,2,0,3,1,1,0,14,1,1,0,4,1,1,0,2,1,2,0,3,1,1,0,14,1,1,0,4,1,9,0,14,1,1,0,4,1,9,0,19,1,9,0,99,1,5,0,23,1,1,0,3,1,1,0,23,1,1,0,3,1,1,0,23,1,2,0,2,1,1,0,24,1,4,0,132_28,26,21,1,1,6,21,1,1,1,20,1,1,7,21,1,1,1,20,1,1,3,21,2,1,17,20,1,1,4,21,1,1,5,20,1,1,3,20,1,130,1,133,1,123,2,128,1,1,5,21,1,1,4,20,1,1,2,21,1,1,9,132,1,131,1,1,2,127,1,1,3,46,1,45,1,1,1,21,1,1,1,21,1,1,14,127,1,66,1,61,2,65,1,1,3,49,1,50,1,20,2,1,6,21,1,1,10,60,1,1,2,60,1,1,3,49,1,50,1,1,13,21,1,1,5,60,1,1,2,60,1,1,3,49,1,50,1,1,7,21,1,1,4,21,1,1,2,20,1,1,3,60,1,1,2,64,1,61,3,49,1,42,1,41,2,1,7,21,1,1,2,21,2,1,4,126,1,60,1,1,4,21,1,20,1,44,1,52,1,1,14,21,1,20,1,1,1,21,1,122,1,64,1,61,3,106,1,1,2,108,2,1,3,105,1,1,14,122,1,1,2,20,1,1,1,109,1,1,2,102,2,1,3,110,1,1,5,21,1,1,8,122,1,1,4,109,1,102,7,110,1,1,8,20,1,1,3,20,1,21,1,127,1,1,4,109,1,102,7,110,1,1,11,21,1,1,2,21,1,20,1,1,1,20,1,1,1,104,1,113,7,112,1,1,2,21,1,20,1,1,9,21,1,20,1,1,3,20,1,1,8,20,1,1,2,21,2,1,1,21,1,1,1,21,2,1,10,20,1,1,5,21,1,1,3,21,1,1,1,21,1,1,4,20,1,1,5,21,1,1,1,20,1,1,3,21,1,1,6,20,1,1,2,21,1,1,2,21,1,1,5,20,1,1,3,130,1,123,3,128,1,1,6,21,1,1,4,21,1,1,11,122,1,1,3,122,1,1,4,20,1,21,1,1,2,21,1,1,3,21,1,1,2,20,1,1,2,21,1,1,3,21,1,122,1,1,3,122,1,1,8,21,3,1,5,20,2,1,1,21,1,1,1,20,1,1,1,129,1,128,1,1,2,122,1,20,1,1,4,21,1,1,5,20,1,1,3,21,1,1,6,20,1,1,1,129,1,123,2,131,1,1,1,21,1,1,26,21,1,1,5,21,1,1,9,21,1,1,4,20,1,1,6,20,1,1,7,20,2,21,2,1,11,20,1,1,1,21,1,1,1,20,1,1,10,20,1,1,4,20,1,1,6,21,1,1,1,20,1,1,4,20,1,1,10,21,1,1,2,20,1,1,4_28,26,0,728_";
                            }
                            else
                            {
                                // Any value outside 0 to 4 takes this text. The placement dispatch
                                // further down has no branch for such values, so for them no
                                // starting buildings are placed and PointerX and PointerY keep
                                // their earlier values.
                                mapText = "28,26,0,728_28,26,1,1,20,1,1,5,21,1,20,1,1,21,21,1,1,7,20,1,1,8,21,1,1,7,21,1,1,17,20,1,1,7,21,1,1,1,20,1,1,1,20,1,1,8,21,2,1,10,20,2,1,2,20,1,1,11,21,1,1,4,20,1,1,15,20,1,1,12,20,1,1,2,20,1,1,6,21,1,20,1,1,1,20,1,1,17,20,2,1,1,20,1,1,1,21,1,1,1,20,1,1,47,20,2,1,2,20,1,1,1,21,1,1,2,20,1,1,14,21,1,1,4,21,1,1,1,21,1,20,1,1,11,21,1,1,7,21,1,1,16,21,1,1,16,21,1,1,4,21,1,1,17,21,1,1,16,21,1,1,16,20,1,1,4,20,1,21,1,1,16,20,1,1,3,20,1,1,1,20,1,1,6,21,1,1,12,21,1,1,1,21,1,1,4,21,1,1,4,20,1,1,7,21,1,1,13,21,1,1,2,20,1,1,1,20,1,1,18,21,1,1,7,21,1,1,3,21,2,1,4,21,1,1,12,21,1,1,3,20,1,1,19,21,1,1,8,20,1,1,1,20,1,1,6,20,1,1,2,21,1,1,19,20,1,1,3,21,1,1,1,20,1,1,24,20,1,1,9,20,1,1,5,21,1,1,3,21,1,1,2,21,2,1,4,21,1,1,15,20,2,1,12,21,2,1,15,21,1,1,3,21,1,1,1,21,1,20,1,1,22,20,2,21,1_28,26,0,728_";
                            }
                        }
                    }
                }
            }
            // sections[0] fills MapIndex, sections[1] fills MapData and sections[2] fills MapTakasa. At
            // least three sections must be present, or sections[i] is read out of range.
            string[] sections = Split(mapText, "_");
            // Only the first three sections are read. Any further pieces that Split returns are
            // ignored.
            for (int i = 0; i < 3; i++)
            {
                // Every section is parsed on its own, with its own width and height fields at the
                // front.
                string[] fields = Split(sections[i], ",");
                // fieldIndex walks the comma fields and cell counts cells written. Both restart for each
                // section.
                int fieldIndex = 0;
                int cell = 0;
                // MapMaxX and MapMaxY are overwritten by each section. The values left once the
                // loop ends come from the third section, and the wall loop below relies on them.
                MapMaxX = JInteger.ParseInt(fields[fieldIndex++]);
                MapMaxY = JInteger.ParseInt(fields[fieldIndex++]);
                // After the two header fields, the fields must come in value,count pairs. An
                // unpaired last value would make the count read go past the end of fields.
                while (fields.Length > fieldIndex)
                {
                    int b = JInteger.ParseInt(fields[fieldIndex++]);
                    int runLength = JInteger.ParseInt(fields[fieldIndex++]);
                    // A run length of 0 writes nothing. The value b is written runLength times in a
                    // row.
                    for (int j = 0; j < runLength; j++)
                    {
                        if (i == 0)
                        {
                            // The cell number is turned into a column and row as x = cell %
                            // MapMaxX and y = cell / MapMaxX. For example, with a width of 4, cell
                            // 9 goes to [1][2]. The cast to sbyte keeps only the low 8 bits, so a
                            // value outside −128..127 would be stored changed.
                            MapIndex[cell % MapMaxX][cell / MapMaxX] = (sbyte)b;
                        }
                        else
                        {
                            if (i == 1)
                            {
                                // MapData takes a short, so values in this section can be larger
                                // than in the other two.
                                MapData[cell % MapMaxX][cell / MapMaxX] = (short)b;
                            }
                            else
                            {
                                if (i == 2)
                                {
                                    MapTakasa[cell % MapMaxX][cell / MapMaxX] = (sbyte)b;
                                }
                            }
                        }
                        // cell advances once per written value across all pairs. The sum of the
                        // counts therefore decides how many cells are filled, and cells past that
                        // sum keep whatever they held before.
                        cell++;
                    }
                }
            }
            // This second dispatch uses the same key as the map text choice, so the buildings
            // placed here belong to the grid just unpacked.
            if (MapFieldPoint[MapFieldIndex] == 0)
            {
                // PointerX and PointerY set the start position, and CameraX and CameraY are
                // derived from them after the dispatch.
                PointerX = -169;
                PointerY = 359;
                GameForm.SimKentiku(18, 11, 23, 0, 1);
                // This is read straight after the first SimKentiku call, so it records the
                // BillIndex value that call left. Moving it below other calls would record what
                // those calls leave instead.
                GakuenBillKoumon = BillIndex;
                GameForm.SimKentiku(70, 8, 17, 0, 1);
                GameForm.SimKentiku(11, 12, 17, 0, 1);
                GameForm.SimKentiku(5, 7, 14, 0, 1);
                GameForm.SimKentiku(24, 7, 12, 0, 1);
                GameForm.SimKentiku(34, 8, 11, 0, 1);
                GameForm.SimKentiku(6, 6, 11, 0, 1);
                GameForm.SimKentiku(6, 6, 12, 0, 1);
                GameForm.SimKentiku(17, 5, 11, 0, 1);
                GameForm.SimKentiku(22, 12, 19, 0, 1);
                GameForm.SimKentiku(22, 13, 19, 0, 1);
                GameForm.SimKentiku(22, 8, 19, 0, 1);
                GameForm.SimKentiku(22, 7, 19, 0, 1);
                GameForm.SimKentiku(10, 5, 14, 0, 1);
                GameForm.SimKentiku(35, 4, 14, 0, 1);
                GameForm.SimKentiku(6, 16, 20, 0, 1);
                GameForm.SimKentiku(6, 18, 22, 0, 1);
                GameForm.SimKentiku(6, 20, 19, 0, 1);
                GameForm.SimKentiku(6, 16, 10, 0, 1);
                GameForm.SimKentiku(6, 2, 9, 0, 1);
                GameForm.SimKentiku(6, 6, 5, 0, 1);
                GameForm.SimKentiku(6, 5, 5, 0, 1);
                GameForm.SimKentiku(6, 14, 5, 0, 1);
                GameForm.SimKentiku(6, 19, 3, 0, 1);
                GameForm.SimKentiku(6, 20, 7, 0, 1);
                GameForm.SimKentiku(6, 23, 9, 0, 1);
                GameForm.SimKentiku(8, 9, 20, 0, 1);
                GameForm.SimKentiku(8, 9, 22, 0, 1);
                GameForm.SimKentiku(8, 12, 20, 0, 1);
                GameForm.SimKentiku(8, 12, 22, 0, 1);
                GameForm.SimKentiku(22, 12, 21, 0, 1);
                GameForm.SimKentiku(22, 9, 21, 0, 1);
                // KentikuPointIndex turns a point number into an index into the facility arrays. A
                // state of 2 set here is raised to 3 later if an enabled building carries the
                // matching KentikuPoint value, while a state of 3 is left as is.
                KentikuEnabled[KentikuPointIndex[34]] = 3;
                KentikuEnabled[KentikuPointIndex[5]] = 3;
                KentikuEnabled[KentikuPointIndex[21]] = 3;
                KentikuEnabled[KentikuPointIndex[24]] = 3;
                KentikuEnabled[KentikuPointIndex[46]] = 3;
                KentikuEnabled[KentikuPointIndex[17]] = 3;
                KentikuEnabled[KentikuPointIndex[41]] = 3;
                KentikuEnabled[KentikuPointIndex[42]] = 2;
                KentikuEnabled[KentikuPointIndex[45]] = 2;
                // These limits are only starting values. The counting pass below adds the number
                // of matching enabled buildings on top for facilities whose KentikuFormX is 2.
                KentikuBillMax[KentikuPointIndex[10]] = 1;
                KentikuBillMax[KentikuPointIndex[35]] = 2;
                KentikuBillMax[KentikuPointIndex[36]] = 2;
            }
            else
            {
                // Same pattern as map 0: set the pointer, place the buildings, record
                // GakuenBillKoumon after the first placement, then override facility states and
                // limits.
                if (MapFieldPoint[MapFieldIndex] == 1)
                {
                    PointerX = 190;
                    PointerY = 531;
                    GameForm.SimKentiku(19, 25, 17, 0, 1);
                    GakuenBillKoumon = BillIndex;
                    GameForm.SimKentiku(11, 19, 15, 0, 1);
                    GameForm.SimKentiku(22, 20, 14, 0, 1);
                    GameForm.SimKentiku(22, 20, 15, 0, 1);
                    GameForm.SimKentiku(70, 15, 8, 0, 1);
                    GameForm.SimKentiku(10, 14, 5, 0, 1);
                    GameForm.SimKentiku(10, 13, 5, 0, 1);
                    GameForm.SimKentiku(10, 12, 5, 0, 1);
                    GameForm.SimKentiku(35, 18, 6, 0, 1);
                    GameForm.SimKentiku(8, 21, 14, 0, 1);
                    GameForm.SimKentiku(8, 21, 15, 0, 1);
                    KentikuEnabled[KentikuPointIndex[5]] = 3;
                    KentikuEnabled[KentikuPointIndex[21]] = 3;
                    KentikuEnabled[KentikuPointIndex[24]] = 3;
                    KentikuEnabled[KentikuPointIndex[17]] = 3;
                    KentikuEnabled[KentikuPointIndex[41]] = 2;
                    KentikuEnabled[KentikuPointIndex[34]] = 2;
                    KentikuBillMax[KentikuPointIndex[10]] = 2;
                    KentikuBillMax[KentikuPointIndex[35]] = 2;
                    KentikuBillMax[KentikuPointIndex[36]] = 2;
                }
                else
                {
                    // Map 2 also places its buildings first and sets facility entries after, so
                    // the overrides do not depend on the placement order.
                    if (MapFieldPoint[MapFieldIndex] == 2)
                    {
                        PointerX = -60;
                        PointerY = 222;
                        GameForm.SimKentiku(19, 2, 9, 0, 1);
                        GakuenBillKoumon = BillIndex;
                        GameForm.SimKentiku(8, 6, 10, 0, 1);
                        GameForm.SimKentiku(8, 5, 10, 0, 1);
                        GameForm.SimKentiku(8, 4, 10, 0, 1);
                        GameForm.SimKentiku(8, 3, 10, 0, 1);
                        GameForm.SimKentiku(11, 7, 7, 0, 1);
                        GameForm.SimKentiku(70, 13, 8, 0, 1);
                        GameForm.SimKentiku(50, 9, 5, 0, 1);
                        GameForm.SimKentiku(5, 11, 5, 0, 1);
                        GameForm.SimKentiku(17, 9, 13, 0, 1);
                        GameForm.SimKentiku(22, 9, 8, 0, 1);
                        GameForm.SimKentiku(22, 10, 8, 0, 1);
                        GameForm.SimKentiku(22, 11, 8, 0, 1);
                        GameForm.SimKentiku(6, 6, 3, 0, 1);
                        GameForm.SimKentiku(6, 7, 3, 0, 1);
                        GameForm.SimKentiku(6, 7, 5, 0, 1);
                        GameForm.SimKentiku(6, 6, 5, 0, 1);
                        GameForm.SimKentiku(41, 4, 4, 0, 1);
                        GameForm.SimKentiku(42, 11, 12, 0, 1);
                        GameForm.SimKentiku(42, 11, 13, 0, 1);
                        KentikuEnabled[KentikuPointIndex[34]] = 2;
                        KentikuEnabled[KentikuPointIndex[21]] = 2;
                        KentikuBillMax[KentikuPointIndex[10]] = 2;
                        KentikuBillMax[KentikuPointIndex[35]] = 2;
                        KentikuBillMax[KentikuPointIndex[36]] = 2;
                    }
                    else
                    {
                        // Map 3 follows the same order as the other maps, with a shorter list of
                        // placements.
                        if (MapFieldPoint[MapFieldIndex] == 3)
                        {
                            PointerX = -14;
                            PointerY = 174;
                            GameForm.SimKentiku(19, 2, 6, 0, 1);
                            GakuenBillKoumon = BillIndex;
                            GameForm.SimKentiku(73, 10, 8, 0, 1);
                            GameForm.SimKentiku(11, 10, 12, 0, 1);
                            GameForm.SimKentiku(70, 4, 13, 0, 1);
                            GameForm.SimKentiku(8, 3, 7, 0, 1);
                            GameForm.SimKentiku(8, 3, 4, 0, 1);
                            GameForm.SimKentiku(35, 8, 15, 0, 1);
                            KentikuEnabled[KentikuPointIndex[5]] = 3;
                            KentikuEnabled[KentikuPointIndex[21]] = 3;
                            KentikuEnabled[KentikuPointIndex[17]] = 3;
                            KentikuEnabled[KentikuPointIndex[41]] = 2;
                            KentikuEnabled[KentikuPointIndex[46]] = 2;
                            KentikuEnabled[KentikuPointIndex[42]] = 2;
                            KentikuEnabled[KentikuPointIndex[45]] = 2;
                            KentikuBillMax[KentikuPointIndex[10]] = 2;
                            KentikuBillMax[KentikuPointIndex[35]] = 2;
                            KentikuBillMax[KentikuPointIndex[36]] = 2;
                        }
                        else
                        {
                            if (MapFieldPoint[MapFieldIndex] == 4)
                            {
                                // Only map 4 sets Shikin. The other maps leave it at whatever
                                // value it held before this method.
                                Shikin = 2500000L;
                                PointerX = -54;
                                PointerY = 221;
                                GameForm.SimKentiku(18, 11, 2, 0, 1);
                                GakuenBillKoumon = BillIndex;
                                GameForm.SimKentiku(70, 9, 10, 0, 1);
                                GameForm.SimKentiku(15, 12, 9, 0, 1);
                                GameForm.SimKentiku(15, 12, 10, 0, 1);
                                GameForm.SimKentiku(74, 14, 10, 0, 1);
                                GameForm.SimKentiku(42, 5, 5, 0, 1);
                                GameForm.SimKentiku(44, 5, 6, 0, 1);
                                GameForm.SimKentiku(42, 5, 7, 0, 1);
                                GameForm.SimKentiku(6, 2, 5, 0, 1);
                                GameForm.SimKentiku(6, 2, 6, 0, 1);
                                GameForm.SimKentiku(6, 2, 7, 0, 1);
                                GameForm.SimKentiku(6, 4, 8, 0, 1);
                                GameForm.SimKentiku(6, 5, 8, 0, 1);
                                GameForm.SimKentiku(6, 4, 3, 0, 1);
                                GameForm.SimKentiku(6, 5, 3, 0, 1);
                                GameForm.SimKentiku(11, 13, 6, 0, 1);
                                GameForm.SimKentiku(22, 14, 6, 0, 1);
                                GameForm.SimKentiku(22, 14, 5, 0, 1);
                                GameForm.SimKentiku(31, 4, 11, 0, 1);
                                GameForm.SimKentiku(6, 4, 18, 0, 1);
                                GameForm.SimKentiku(6, 4, 19, 0, 1);
                                GameForm.SimKentiku(6, 5, 20, 0, 1);
                                GameForm.SimKentiku(6, 6, 20, 0, 1);
                                GameForm.SimKentiku(6, 5, 18, 0, 1);
                                GameForm.SimKentiku(6, 6, 18, 0, 1);
                                GameForm.SimKentiku(6, 6, 19, 0, 1);
                                GameForm.SimKentiku(76, 5, 19, 0, 1);
                                GameForm.SimKentiku(8, 9, 3, 0, 1);
                                GameForm.SimKentiku(8, 9, 4, 0, 1);
                                GameForm.SimKentiku(8, 9, 5, 0, 1);
                                KentikuEnabled[KentikuPointIndex[5]] = 3;
                                KentikuEnabled[KentikuPointIndex[24]] = 2;
                                KentikuEnabled[KentikuPointIndex[41]] = 2;
                                KentikuEnabled[KentikuPointIndex[42]] = 2;
                                KentikuEnabled[KentikuPointIndex[45]] = 2;
                                KentikuBillMax[KentikuPointIndex[10]] = 2;
                                KentikuBillMax[KentikuPointIndex[35]] = 2;
                                KentikuBillMax[KentikuPointIndex[36]] = 2;
                            }
                        }
                    }
                }
            }
            // The camera sits 120 units up and left of the pointer. For example, PointerX −169
            // gives CameraX −289.
            CameraX = PointerX - 120;
            CameraY = PointerY - 120;
            // The loop bounds are MapMaxX and MapMaxY from the third section. The grids are
            // indexed [x][y], with k as the column and j as the row.
            for (int j = 0; j < MapMaxY; j++)
            {
                for (int k = 0; k < MapMaxX; k++)
                {
                    // This runs after all buildings are placed, and calls SimWall and SimFence for
                    // each cell whose MapIndex value is 1.
                    if (MapIndex[k][j] == 1)
                    {
                        GameForm.SimWall(k, j, 0, 0);
                        GameForm.SimFence(k, j, 0, 0);
                    }
                }
            }
            // The class and student limits are reset to the same fixed values for every map.
            SchoolClassMax[0] = 1;
            SchoolClassMax[1] = 0;
            SchoolClassMax[2] = 0;
            SchoolSeitoMax[0] = 2;
            SchoolSeitoMax[1] = 0;
            SchoolSeitoMax[2] = 0;
            // TListMax is reset before collecting. TList then gets, in ascending order, the ids
            // 110 to 119 whose ZyuminSyurui entry is 1. If only 112 and 115 qualify, TList starts
            // {112, 115} and TListMax becomes 2.
            TListMax = 0;
            for (int l = 0; l < 10; l++)
            {
                if (ZyuminSyurui[ZyuminPointIndex[110 + l]] == 1)
                {
                    TList[TListMax++] = 110 + l;
                }
            }
            // −1 stands for "no building found", and it is checked before AddHuman is called.
            int staffRoom = -1;
            for (int m = 0; m < BillEnabled.Length; m++)
            {
                // Only buildings with BillEnabled exactly 1 whose facility has KentikuPoint 11 are
                // searched for a free slot.
                if (BillEnabled[m] == 1 && KentikuPoint[BillKentiku[m]] == 11)
                {
                    for (int n = 0; n < BillInMax[m]; n++)
                    {
                        // A slot holding −1 counts as free. Only the first BillInMax[m] slots are
                        // checked.
                        if (BillHuman[m][n] == -1)
                        {
                            staffRoom = m;
                            // This break leaves only the slot loop. The outer loop keeps scanning,
                            // so staffRoom ends as the last qualifying building, not the first.
                            break;
                        }
                    }
                }
            }
            // If no building qualified, no human is added at all.
            if (staffRoom >= 0)
            {
                // The id is taken from TList at the index Rndm(TListMax) returns, so it is always
                // one of the ids just collected.
                GameForm.AddHuman(TList[Rndm(TListMax)], 1, staffRoom, 0);
            }
            // The array is indexed by KentikuPoint values, not by facility index. Every
            // KentikuPoint value of an enabled building must therefore be below
            // KentikuEnabled.Length.
            int[] pointCounts = new int[KentikuEnabled.Length];
            for (int bill = 0; bill < BillMax; bill++)
            {
                // Only a BillEnabled value of exactly 1 is counted. For example, two such
                // buildings whose facilities share point 6 leave pointCounts[6] at 2.
                if (BillEnabled[bill] == 1)
                {
                    pointCounts[KentikuPoint[BillKentiku[bill]]]++;
                }
            }
            for (int facility = 0; facility < KentikuMax; facility++)
            {
                // Facilities that share a KentikuPoint value all see the same count, so each of
                // them is raised and extended by it.
                if (pointCounts[KentikuPoint[facility]] > 0)
                {
                    // States above 2 are left alone, so this pass only raises a state and never
                    // lowers one.
                    if (KentikuEnabled[facility] <= 2)
                    {
                        KentikuEnabled[facility] = 3;
                    }
                    if (KentikuFormX[facility] == 2)
                    {
                        // With a count of 2 and a starting limit of 2, the limit becomes 4. The
                        // compound assignment converts the sum back to sbyte, so a total above 127
                        // would wrap.
                        KentikuBillMax[facility] += (sbyte)pointCounts[KentikuPoint[facility]];
                    }
                }
            }
            // CheckSchool runs after the building counts are applied and before the names are set.
            GameForm.CheckSchool();
            for (int bill = 0; bill < BillMax; bill++)
            {
                // This test uses BillEnabled > 0, unlike the == 1 tests above, so every positive
                // state is named when its facility's KentikuMode is 1.
                if (BillEnabled[bill] > 0 && KentikuMode[BillKentiku[bill]] == 1)
                {
                    BillName[bill] = GameForm.JClass(BillClass[bill]);
                }
            }
            // The draw flags, pointing device value and mode fields are reset only after the map
            // and buildings are fully set up.
            SetDrawWall = 1;
            SetDrawAlpha = 1;
            PointingDevicePower = 3;
            MainMode = 0;
            ModeForm = 0;
            // The sound call is the last step, after every field above has been set.
            SoundPlay(0, -1);
        }
    }
}
