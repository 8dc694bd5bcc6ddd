/*
 * Holds application-wide static settings and builds server URLs from URL_CLOUD_SERVER and PID,
 * using IsiOS to choose between Android and iOS paths. IsiOS returns false, so the Android
 * branches are the ones taken. Several flags are computed from DEBUG and PTW in their
 * initializers, which run once in textual order, so changing DEBUG later does not update them. The
 * Cgi methods fetch these URLs with Http.Connect and interpret the reply bytes. The class can also
 * keep a copy of an encryption key and restore it to Encrypter after OldKey has swapped in a key
 * built from an int table.
 */
using bririlin.common.cfg;
using java.lang;
using ext.util;
using bririlin.unity.io;
using bririlin.unity.util;

namespace cfg
{
    //---------------------------------------------------------------------
    // 共通設定.
    //---------------------------------------------------------------------
    public class MyConfig : Config
    {
        /// <summary>
        /// Protected, so the class is not created directly; all of its settings and helpers are
        /// static.
        /// </summary>
        protected MyConfig()
        {
        }
        /// <summary> デバッグバージョン </summary>
        public static bool DEBUG = false;

        /// <summary> 製作中  </summary>
		public static bool PTW = false;

		/// <summary> メモリ計算有効化(製作中調査用) </summary>
		public static bool COUNT_ENABLE = DEBUG ? ( true ) : ( false );
        /// <summary> デバッグメッセージ表示 </summary>
        public static bool PRINT = DEBUG ? ( true ) : ( false ) ;
        /// <summary> 初回起動開始チェックのuid保存情報を使用する場合=true/使用しない場合=false</summary>
        public static bool USE_UNUSE_CHECK = DEBUG ? ( ! PTW ) : ( false );

        /// <summary> 言語セットOS設定 </summary>
        public static int LANGUAGE = -1;

        //サーバ公開鍵（base64エンコード）
        public static string BASE64_PUBLIC_KEY
            = "<BASE64_PUBLIC_KEY>";

        public static string AD_UNIT_ID = "<AD_UNIT_ID_JA>";
        public static string AD_UNIT_ID_JA = "<AD_UNIT_ID_JA>";
        public static string INTERSTITIAL_UNIT_ID_JA = "<INTERSTITIAL_UNIT_ID_JA>";
        public static string INTERSTITIAL_EXAM_UNIT_ID_JA = "<INTERSTITIAL_EXAM_UNIT_ID_JA>";
        public static string AD_UNIT_ID_EN = "<AD_UNIT_ID_EN>";
        public static string INTERSTITIAL_UNIT_ID_EN = "<INTERSTITIAL_UNIT_ID_EN>";
        public static string INTERSTITIAL_EXAM_UNIT_ID_EN = "<INTERSTITIAL_EXAM_UNIT_ID_EN>";


        /// <summary> 画面遷移毎にURLを表示する </summary>
        public static bool TRACE_URL = true;

        /// <summary> デバッグ用 テスト端末登録IDふん割り設定 </summary>
		public static bool DEBUG_UID = true;
		public static string UID = "<DEBUG_UID>";

        public static bool REGIST_ENABLE = false;
        public static bool TRIAL_VERSION = false;
        public static bool ADMOB_ENABLE = false;
        // パケット送受信メソッドutil.Debug.writeln のオン/オフ.
        public static bool DEBUG_CMD = DEBUG ? ( true ) : ( false );
        /// <summary>
        /// SHOW_DEBUG and SHOW_FPS are on only when DEBUG is set and PTW is not; SHOW_MEM is false
        /// in both cases.
        /// </summary>
        public static bool SHOW_DEBUG = DEBUG ? ( ! PTW ) : ( false );
        public static bool SHOW_FPS = DEBUG ? ( ! PTW ) : ( false );
        public static bool SHOW_MEM = DEBUG ? ( false ) : ( false );

        public static bool AMAZON = false;

        public static bool BRIRILIN_SERVICE_CONNECT_ENABLE = false;
        public static bool LOGIN_ENABLE = false;

        public static int COUNT_STATE_FULL = 0;
        public static int COUNT_STATE_PHP = 1;
        public static int COUNT_STATE_ANALYTICS = 2;

        /// <summary> キャラクター部屋遷移ボタン </summary>
        public static bool LANGPACK_CHANGE_BUTTON = DEBUG ? ( true ) : ( false );

        public static bool UNITY_EDITOR = false;

        /// <summary> サーバーと通信に使うpid値 </summary>
        public static int PID = 16;

        /// <summary> サーバーと通信に使うゲーム名(serverconfig.phpと一致させること) </summary>
		public static string APPLI_NAME = "school1_android_ja";

        public static string OUTPUT_CSV_NAME = "PokeGaku";

        /// <summary> cgiの共通引数 </summary>
		private static string CGI_COMMON_QUERY = ( Config.APPLI_TYPE != 0 ) ? ( "uid=1&sid=PL91" ) : ( "uid=NULLGWDOCOMO" );

        /// <summary> 登録URL レビュー </summary>
        public static string URL_REVIEW = "market://details?id=net.welmelia.android.pakukai_ja";

        /// <summary> クラウドサーバURL </summary>
		public static string URL_CLOUD_SERVER = "https://school1.game.example/";


        /// <summary> バックアップキー </summary>
        private static byte[] backup_ = null;

		/// <summary>
		/// Inits the specified source URL.
		/// </summary>
		/// <param name="sourceUrl">Source URL.</param>
		public static void Init(string sourceUrl)
		{
			// Passes initialization straight to the base Config and adds no setup of its own.
			Config.Init( sourceUrl );

		}
		
		/// <returns>The Is iO.</returns>
		public static bool IsiOS()
		{
			// Returns a constant false, so every IsiOS check below takes the Android path or URL.
			return false;
		}
        
        /// <returns>The how to U.</returns>
        public static string GetHowtoURL()
		{
			string os = "android/";
            if( IsiOS() )
            {
                os = "iphone/";
            }
			
			// With PID 16 and the code "zh-CN", the result is URL_CLOUD_SERVER +
			// "gm16/howto/android/howto_gm16_sc.html". The code "zh" gives the suffix "_tc", and a
			// null or any other code gives no suffix. The "howto_gm16" part is fixed text and does
			// not follow PID.
			string lang = bririlin.unity.util.Language.GetLanguageCode();
			string langSuffix = string.Empty;
			if ( lang != null )
			{
				// Equals compares exactly and with case, so codes such as "zh-TW" or "ZH-cn" get
				// no suffix.
				if ( lang.Equals( "zh-CN" ) )
				{
					langSuffix = "_sc";
				}
				else if ( lang.Equals( "zh" ) )
				{
					langSuffix = "_tc";
				}
			}
			
            return URL_CLOUD_SERVER + "gm" + PID + "/howto/" + os + "howto_gm16" + langSuffix + ".html";
		}

		
		/// <returns>The regist U.</returns>
		public static string GetRegistURL()
		{
			if( IsiOS() )
			{
				return URL_CLOUD_SERVER + "gm" + PID + "/" + "version_ios.ini";
			}
			// On Android with PID 16 this gives URL_CLOUD_SERVER + "gm16/cgi/version.php?pid=16".
			return URL_CLOUD_SERVER + "gm" + PID + "/cgi/version.php?pid=" + PID;
		}
		
		/// <returns>The start PocketAcademy U.</returns>
		public static string GetStartPocketAcademyURL()
		{
			return URL_CLOUD_SERVER + "gm" + PID + "/startPA_" + ( !IsiOS() ? "And" : "iOS" ) + ".ini";
		}
	
		/// <returns>The start PocketAcademy U.</returns>
		public static bool CgiStartPocketAcademyURL()
		{
			// The response body is read as a string, and the result is true only when that body is
			// exactly one character that parses to 1; any longer or empty body gives false.
			string url = JString.New( Http.Connect( MyConfig.GetStartPocketAcademyURL() ) );
			if ( url.Length == 1 )
			{
				int b = JInteger.ParseInt( url );
				if ( b == 1 )
				{
					return true;
				}
			}
			return false;
		}
        
        /// <returns>The icon banner U.</returns>
        public static string GetIconBannerURL()
        {
            return URL_CLOUD_SERVER + "gm" + PID + "/";
        }
		
        /// <returns>The regist URL.</returns>
        public static byte[] CgiRegistURL()
        {

            byte[] cmdResult;
            // On iOS the fetched ini text is returned with an "OK" line placed in front of it; on
            // Android the raw response bytes are returned unchanged.
            if( IsiOS() )
            {
                cmdResult = StringEx.GetBytes( "OK\n" + JString.New( Http.Connect( GetRegistURL() ) ) );
            }
            else
            {
                cmdResult = Http.Connect( GetRegistURL() );
            }
            return cmdResult;
		}

		
		/// <returns>The site U.</returns>
		public static string GetSiteURL()
		{
			string url = string.Empty;
            if( IsiOS() )
            {
                // Language.Japanese() selects the Japanese or the English page, and both carry the
                // pid and from=on50 query parameters.
                url = ( Language.Japanese() ) ? "http://park.example/iphone/?pid=" + PID + "&from=on50" : "http://park.example/iphone/en/?pid=" + PID + "&from=on50";
            }
            else
            {
                url = ( Language.Japanese() ) ? "http://park.example/android/?pid=" + PID + "&from=on50" : "http://park.example/android/en/?pid=" + PID + "&from=on50";
            }
			return url;
		}
		
        //---------------------------------------------------------------------
        // Method  : BackupKey
        // Comment : KEYバックアップ
        //---------------------------------------------------------------------
        public static void BackupKey( byte[] key )
        {
            // The bytes are copied into a new array, so later changes to the caller's array leave
            // the backup unchanged. A null key throws when key.Length is read.
            backup_ = new byte[key.Length];
            for ( int _i=0; _i < key.Length; _i++ )
            {
                backup_[_i] = key[_i];
            }
        }

        //---------------------------------------------------------------------
        // Method  : ResetKey
        // Comment : KEYバックアップ復帰
        //---------------------------------------------------------------------
        public static void ResetKey()
        {
            // Does nothing until BackupKey has stored a key.
            if( backup_ != null ) 
            {
                Encrypter.SetEncryptionKey( backup_ );
            }
        }
        //---------------------------------------------------------------------
        // Method  : OldKey
        // Comment : 旧KEY使用
        //---------------------------------------------------------------------
        public static void OldKey()
        {
            int[] KEY_ = new int[] {
                unchecked((int)0x00000000) /* OLD_KEY_PLACEHOLDER */
            };
            // XOR暗号鍵値をセットして有効化.
            byte[] key = new byte[ KEY_.Length * 4 ];
            for ( int _i = 0; _i < key.Length; _i++ )
            {
                // Each int is split into four bytes, least significant first, so the int
                // 0x11223344 yields 0x44, 0x33, 0x22, 0x11.
                key[_i] = (byte)( ( KEY_[_i / 4] >> ( ( _i % 4 ) * 8 ) ) & 0xff );
            }
            // Replaces the current Encrypter key; ResetKey puts back the key that BackupKey saved.
            Encrypter.SetEncryptionKey( key );
        }
    }
}
