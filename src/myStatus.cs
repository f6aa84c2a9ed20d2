using System.Windows.Forms;

namespace Darjeeling2
{
    // 状態管理用クラス
    class myStatus
    {
        /// <summary>
        /// The constructor is private and every member is static, so this class is a single
        /// process-wide store that is never instantiated.
        /// </summary>
        private myStatus()
        {
        }

        /// <summary>
        /// Written to darjeeling.xml on save, but ReadMyStatus never reads it back.
        /// </summary>
        public static long version = 1;

        /// <summary>
        /// Saved and restored through darjeeling.xml. These defaults stay in effect when the file
        /// is missing.
        /// </summary>
        public static int X = 0;                        // メインウェンドウX座標
        public static int Y = 0;                        // メインウェンドウY座標
        public static bool small = false;             // 小型で表示していたか？
        public static bool keepTop = false;           // 常に前面に表示
        public static bool keepHold = false;          // 表示位置の位置固定
        /// <summary>
        /// Restored with int.TryParse and no range check. An unparsable value becomes 0.
        /// </summary>
        public static int icon_row = 4;               // アイコン表示行数

        public static bool apl_visible = true;      // アイコン表示オプション アプリケーション
        public static bool folder_visible = true;   // アイコン表示オプション フォルダ
        public static bool URL_visible = true;      // アイコン表示オプション URL
        public static bool other_visible = true;    // アイコン表示オプション file

        public static bool use_customized_page = false;                     // カスタマイズページの使用

        public static string skin_file = "";      // スキン情報

        /// <summary>
        /// Saved and read back verbatim. An empty element yields an empty format string.
        /// </summary>
        public static string TimeFormat= "yyyy/MM/dd HH:mm:ss";             // 時刻情報フォーマット

        /// <summary>
        /// ホットキー関する定値
        /// </summary>
        private const int MOD_ALT = 0x1;
        private const int MOD_CONTROL = 0x0002;
        private const int MOD_SHIFT = 0x0004;

        /// <summary>
        /// A combination of modifier flags. Alt|Control here is 0x1|0x2 = 3, and that integer is
        /// what gets saved.
        /// </summary>
        public static int HotKey_KeepTop_With = (MOD_ALT | MOD_CONTROL);      // 前面固定ホットキー 同時操作フラグ
        /// <summary>
        /// Saved as a one-character string. On load only the first character is used.
        /// </summary>
        public static char HotKey_KeepTop_Key = 'T';                            // 前面固定ホットキー ボタン

        public static int HotKey_Command_With = (MOD_ALT | MOD_CONTROL);      // コマンドウィンドウ表示ホットキー 同時操作フラグ
        public static char HotKey_Command_Key = 'R';                            // コマンドウィンドウ表示ホットキー ボタン

        public static int HotKey_ItemList_With = (MOD_ALT | MOD_CONTROL);     // アイテムリストウィンドウ表示ホットキー 同時操作フラグ
        public static char HotKey_ItemList_Key = 'I';                           // アイテムリストウィンドウ表示ホットキー ボタン
    }

    /// <summary>
    /// Static store for the active skin, filled by AdminiXML.ReadSkinFile.
    /// </summary>
    class mySkin
    {
        public static string skin_name = "";        // スキン名
        public static string skin_picture = "";     // メインウィンドウの背景
        public static string icon_picture = "";     // アイコンの背景
        public static string url_picture = "";      // URLアイコンの背景
        public static string folder_picture = "";   // フォルダアイコンの背景

        public static int page_fontcolor = 0;
        public static int information_fontcolor = 0;
        public static int hold_fontcolor = 0;

        public static bool changeSkin = false;
    }

    // スキン一時記憶用クラス
    /// <summary>
    /// Instance counterpart of mySkin, filled by AdminiXML.GetSkinFile without touching the
    /// static mySkin values.
    /// </summary>
    class tempSkin
    {
        // カスタマイズ情報格納クラスを取り敢えずまとめ
        public int page_fontcolor = 0;
        public int information_fontcolor = 0;
        public int hold_fontcolor = 0;
        public string skin_file = "";       // スキンファイル名
        public string skin_name = "";       // スキン名
        public string skin_picture = "";    // メインウィンドウの背景
        public string icon_picture = "";    // アイコンの背景
        public string url_picture = "";     // URLアイコンの背景
        public string folder_picture = "";  // フォルダアイコンの背景
    }
}
