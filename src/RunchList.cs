/*
 * Holds item records in the static rList and custom-page entries in the static uList. Each entry
 * points into rList by index, so removing or moving items means renumbering the entries, as the
 * tests expect.
 */
using System.Collections.Generic;

namespace Darjeeling2
{
    // 登録アイテム1件分の情報
    class RunchBase
    {
        public string Title = "";       // 表示タイトル
        public string Path = "";        // 登録パスまたはURL
        public string Command = "";     // コマンドライン
        public string Com_Option = "";  // コマンドラインオプション
    }

    // 登録アイテムの一覧
    class RunchList
    {
        public static List<RunchBase> rList = new List<RunchBase>();
    }

    // カスタマイズページの1件分の情報
    class UserPage
    {
        public int Page = 0;    // ページ番号 0～9
        public int Item = 0;    // RunchList.rListのインデックス
    }

    // カスタマイズページの一覧
    class UPageList
    {
        public static List<UserPage> uList = new List<UserPage>();
    }
}
