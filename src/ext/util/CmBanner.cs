/*
 * Holds one downloaded banner, made of a link URL and an image. load clears any earlier banner,
 * queries php/banner.php with the platform, debug mode and Japanese-language flag, and parses a
 * tab-separated reply into the URL and a Base64-encoded image. GetImage and Send take effect only
 * while IsEnable holds, which requires both an image and a non-empty URL.
 */
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.ui.screen;
using bririlin.unity.util;
using java.lang;
using form;
using bririlin.common.cfg;

namespace ext.util
{
	/// <summary>
	/// CmBanner.
	/// </summary>
	public class CmBanner
	{
		private string url_ = null;
		private Image image_ = null;

        /// <summary>
        /// Returns the image.
        /// </summary>
		public Image GetImage()
		{
            if( ! IsEnable() ) 
            {
				return null;
            }
			return image_;
		}

        /// <summary>
        /// Send this instance.
        /// </summary>
		public void Send()
		{
			if( IsEnable() )
			{
				Canvas.OpenBrowser( url_ );
			}
		}
        
        /// <returns>The event.</returns>
        public bool IsEnable()
        {
            return ( image_ != null ) && ( url_ != null ) && ( 0 < url_.Length );
		}

        /// <param name="url">URL.</param>
        public bool load( string url )
        {
            Dispose();

            try
            {
                string device = string.Empty;
                device = "android";
                
                int mode = ( ! Config.DEBUG ? 0 : 1 );
                int jp = ( ! MyFormBase.IsJapanese_LanguageCode() ? 0 : 1 );
        		byte[] result = Http.Connect( url + "php/banner.php?platform=" + device + "&mode=" + mode + "&jp=" + jp );
				// An Http error code of -98 ends the load with false, leaving the banner cleared
				// by the Dispose call above.
				if ( Http.GetErrorCode()  == -98 )
				{
				    return false;
				}
                string test = System.Text.Encoding.ASCII.GetString( result );
                string[] data = test.Split( '\t' );

                // A reply of only "OK" means there is no banner: load returns true with nothing
                // stored, so IsEnable stays false.
                if( ( data.Length == 1 ) && ( data[0].Equals( "OK" ) ) ) 
                {
                   return true;
                }
                // Otherwise the first field is the link URL and the second is the Base64 image; a
                // missing second field or image data that cannot be loaded throws, and the catch
                // clears the banner and returns false.
                url_ = data[0];
                image_ = Image.Load( Base64.Decode( StringEx.GetBytes(data[1]) ), Image.Format.Default, Image.Filter.Default );
            }
            catch( System.Exception )
            {
                Dispose();
                return false;
            }

            return true;
		}
        
        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public void Dispose()
        {
			// The URL is set to empty rather than null, and IsEnable treats either one as no
			// banner.
			url_ = string.Empty;
            if( image_ != null ) 
            {
                image_.Dispose();
            }
            image_ = null;
        }
	}
}
