namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// One frame of what human THuman does inside its building (HumanMode 2, HumanBill);
        /// HumanTime counts the frames.
        /// </summary>
        internal void HumanAction(int THuman)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Searches a road route for human THuman from map cell (TSX, TSY) to (TGX, TGY): its
        /// length, or below 0 when there is none. TMode 1 also sets the route as the human's
        /// walk points (HumanPX/HumanPY, HumanPMax).
        /// </summary>
        internal int SerchRoad(int THuman, int TSX, int TSY, int TGX, int TGY, int TMode, int TSub)
        {
            throw new System.NotImplementedException();
        }
    }
}
