using System;
using System.Collections.Generic;
using bririlin.unity.ui;

namespace ext.util
{
	/// <summary>
	/// CmIcon : アイコン広告のローテーション。広告網が無いので一覧は空のまま
	/// </summary>
	public class CmIcon
	{
		private readonly List<string> urls_ = new List<string>();
		private readonly Random random_ = new Random();

        /// <summary>
        /// Opens the page of the icon shown first.
        /// </summary>
		public void Send()
		{
			if( urls_.Count == 0 )
			{
				Console.WriteLine( "CMICON nothing to send" );
				return;
			}
			Canvas.OpenBrowser( urls_[0] );
		}

        /// <summary>
        /// Puts the icons in a new random order.
        /// </summary>
		public void Shuffle()
		{
			for( int i = urls_.Count - 1; i > 0; i-- )
			{
				int j = random_.Next( i + 1 );
				string url = urls_[i];
				urls_[i] = urls_[j];
				urls_[j] = url;
			}
		}
	}
}
