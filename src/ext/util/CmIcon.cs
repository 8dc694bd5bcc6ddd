using System;

namespace ext.util
{
	/// <summary>
	/// CmIcon : アイコン広告のローテーション。広告網が無いのでアイコンは無い
	/// </summary>
	public class CmIcon
	{
        /// <summary>
        /// Opens the page of the icon shown first: there is none.
        /// </summary>
		public void Send()
		{
			Console.WriteLine( "CMICON nothing to send" );
		}

        /// <summary>
        /// Puts the icons in a new random order: there are none.
        /// </summary>
		public void Shuffle()
		{
		}
	}
}
