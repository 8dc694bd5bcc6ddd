namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Adds an event's effect on the applicants to NinkiHenka (read by mode 26, which clamps
        /// it to 0..999 and applies it to SchoolNinki). Four groups of four, one per row of
        /// SchoolNinki: the changes for columns 0 and 1, then a popularity level for each column
        /// (0 in most negative groups, e.g. 10, 17, 80, 180 or -4, -3, 0, 0).
        /// </summary>
        internal static void CallNinkiUp(int TUp00, int TUp01, int TMax00, int TMax01, int TUp10, int TUp11, int TMax10, int TMax11, int TUp20, int TUp21, int TMax20, int TMax21, int TUp30, int TUp31, int TMax30, int TMax31)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Sets the parameters of a new game after Backtitle has cleared the last one, before the
        /// title form is shown again.
        /// </summary>
        public static void NewGamePara()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Runs, once per MainProcess frame, the events that AddEvent queued (EventMode, EventTemp
        /// and EventTemp2 slots; mode 0 is a free slot).
        /// </summary>
        internal void DoEvent()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Recounts the departments (SenmonPointList, BillSenmon) after a building was added or
        /// removed (SenmonMode 1).
        /// </summary>
        internal void SerchSenmon2()
        {
            throw new System.NotImplementedException();
        }
    }
}
