/*
 * Saves and loads the application's persisted state as XML files kept beside the executable: the
 * static myStatus settings in darjeeling.xml, the RunchList items in ItemList.xml and the
 * UPageList custom-page entries in CPageList.xml. It also reads skin description files into the
 * static mySkin or into a caller's tempSkin. Each writer rebuilds its whole file from the
 * in-memory data, indented four spaces per level. Each reader streams its file with XmlTextReader,
 * switches on element local names regardless of nesting, and overwrites the shared state. Every
 * reader does nothing when its file is missing, and the list readers depend on the element order
 * their matching writer produces.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;

namespace Darjeeling2
{

    // XML読み書き用クラス
    class AdminiXML
    {
        #region ステータス保存XMLのシリアライズ&デシリアライズ
        /*****************************************************************************************
                                        ステータス保存XMLのシリアライズ
        *****************************************************************************************/
        /// <summary>
        /// ステータス保存XMLのシリアライズ
        /// </summary>
        public static void WriteMyStatus()
        {
            // 書き出しファイルの準備
            string myPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);// exeのパスを取得
            // Filename is the executable's folder plus \darjeeling.xml, the same path ReadMyStatus
            // builds, so the two must change together.
            String Filename = myPath += "\\darjeeling.xml";

            // XMLオブジェクトのインスタンをBindの引数に設定、文字コードはUTF-8
            using (XmlTextWriter writer = new XmlTextWriter(Filename, new UTF8Encoding()))
            {
                // Indentation affects only layout; the whitespace nodes it adds have no name that
                // any case in ReadMyStatus matches.
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;

                // No WriteStartDocument call is made, so the output starts directly with this root
                // and has no XML declaration; a UTF8Encoding built with no arguments writes no
                // byte-order mark.
                writer.WriteStartElement("Darjeeling_Status");  // XMLドキュメントタグ名前

                writer.WriteStartElement("Main_Status");        // Main_status グループ

                // 書込み
                writer.WriteElementString("Version", myStatus.version.ToString());
                // These element names must match the case labels in ReadMyStatus exactly; the
                // reader ignores the Main_Status and User_Status grouping and looks only at names.
                writer.WriteElementString("X", myStatus.X.ToString());
                writer.WriteElementString("Y", myStatus.Y.ToString());
                // bool.ToString gives "True" or "False", the exact spelling ReadMyStatus compares
                // against when reading the flags back.
                writer.WriteElementString("Small", myStatus.small.ToString());
                writer.WriteElementString("Keep_Top", myStatus.keepTop.ToString());
                writer.WriteElementString("Keep_Hold", myStatus.keepHold.ToString());

                writer.WriteEndElement();

                writer.WriteStartElement("User_Status");        // User_status グループ

                writer.WriteElementString("Icon_Row", myStatus.icon_row.ToString());
                writer.WriteElementString("Application_Icon_Visible", myStatus.apl_visible.ToString());
                writer.WriteElementString("Folder_Icon_Visible", myStatus.folder_visible.ToString());
                writer.WriteElementString("URL_Icon_Visible", myStatus.URL_visible.ToString());
                writer.WriteElementString("Other_Icon_Visible", myStatus.other_visible.ToString());
                writer.WriteElementString("Use_Customized_Page", myStatus.use_customized_page.ToString());
                // Strings are written as they are; WriteElementString escapes characters such as <
                // and &, so ReadString returns the original text.
                writer.WriteElementString("Time_Format", myStatus.TimeFormat);
                writer.WriteElementString("Skin", myStatus.skin_file);

                // ホットキー設定グループ
                writer.WriteStartElement("Hot_Keys");
                // The _With values are modifier bit flags; the default MOD_ALT | MOD_CONTROL is
                // 0x1 | 0x2 = 3, written as the text "3".
                writer.WriteElementString("KeepTop_With", myStatus.HotKey_KeepTop_With.ToString());
                // A char is written as its single character, for example 'T' becomes "T", and the
                // reader takes back the first character.
                writer.WriteElementString("KeepTop_Key", myStatus.HotKey_KeepTop_Key.ToString());
                writer.WriteElementString("Command_With", myStatus.HotKey_Command_With.ToString());
                writer.WriteElementString("Command_Key", myStatus.HotKey_Command_Key.ToString());
                writer.WriteElementString("ItemList_With", myStatus.HotKey_ItemList_With.ToString());
                writer.WriteElementString("ItemList_Key", myStatus.HotKey_ItemList_Key.ToString());
                // Closes Hot_Keys first, then User_Status, then the root, so Hot_Keys sits nested
                // inside User_Status.
                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.WriteEndElement();
            
                // Close flushes the buffered output to the file; leaving the using block would
                // also dispose the writer.
                writer.Close();
            }
        }

        /*****************************************************************************************
                                        ステータス保存XMLのデシリアライズ
        *****************************************************************************************/
        /// <summary>
        /// ステータス保存XMLのデシリアライズ
        /// </summary>
        public static void ReadMyStatus()
        {
            string myPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);// exeのパスを取得
            // Same path as WriteMyStatus; when the file is missing, every myStatus field keeps its
            // current value, such as the defaults on a first run.
            String Filename = myPath += "\\darjeeling.xml";

            if (File.Exists(Filename))
            {
                using (XmlTextReader dreader = new XmlTextReader(Filename))
                {
                    // With XmlResolver set to null, the reader does not fetch external resources
                    // such as a referenced DTD.
                    dreader.XmlResolver = null;
                    // Read visits every node, and nodes whose names match no case fall through.
                    // Because only LocalName is checked, a known element is taken wherever it
                    // sits, and a repeated one overwrites the earlier value.
                    while (dreader.Read())
                    {
                        switch (dreader.LocalName)
                        {
                            case "X": // X座標
                                // TryParse stores 0 when the text is not an int, so "abc" or an
                                // empty element gives X = 0 instead of keeping the previous value.
                                int.TryParse(dreader.ReadString(), out myStatus.X);
                                break;

                            case "Y": // Y座標
                                int.TryParse(dreader.ReadString(), out myStatus.Y);
                                break;

                            case "Small": // スモールモード
                                // Only the exact, case-sensitive text "True" gives true; "true",
                                // "1" or an empty element all give false.
                                if (dreader.ReadString() == "True")
                                    myStatus.small = true;
                                else
                                    myStatus.small = false;
                                break;

                            case "Keep_Top": // 前面固定
                                if (dreader.ReadString() == "True")
                                    myStatus.keepTop = true;
                                else
                                    myStatus.keepTop = false;
                                break;

                            case "Keep_Hold": // 位置維持
                                if (dreader.ReadString() == "True")
                                    myStatus.keepHold = true;
                                else
                                    myStatus.keepHold = false;
                                break;

                            case "Icon_Row": // 表示行数設定
                                // A failed parse sets icon_row to 0, not to its default of 4.
                                int.TryParse(dreader.ReadString(), out myStatus.icon_row);
                                break;

                            case "Application_Icon_Visible": // アプリケーションアイコン表示設定
                                if (dreader.ReadString() == "True")
                                    myStatus.apl_visible = true;
                                else
                                    myStatus.apl_visible = false;
                                break;

                            case "Folder_Icon_Visible": // フォルダアイコン表示設定
                                if (dreader.ReadString() == "True")
                                    myStatus.folder_visible = true;
                                else
                                    myStatus.folder_visible = false;
                                break;

                            case "URL_Icon_Visible": // URLアイコン表示設定
                                if (dreader.ReadString() == "True")
                                    myStatus.URL_visible = true;
                                else
                                    myStatus.URL_visible = false;
                                break;

                            case "Other_Icon_Visible": // その他アイコン表示設定
                                if (dreader.ReadString() == "True")
                                    myStatus.other_visible = true;
                                else
                                    myStatus.other_visible = false;
                                break;
                            
                            case "Use_Customized_Page": // カスタマイズページの設定
                                if (dreader.ReadString() == "True")
                                    myStatus.use_customized_page = true;
                                else
                                    myStatus.use_customized_page = false;
                                break;

                            case "Time_Format": // 時刻情報フォーマット
                                // Taken as raw text, so an empty element gives an empty format
                                // string.
                                myStatus.TimeFormat = dreader.ReadString();
                                break;

                            case "Skin": // スキンファイル名
                                myStatus.skin_file = dreader.ReadString();
                                break;
 
                            case "KeepTop_With": // 前面固定 組み合わせキー
                                // Reads the modifier flag bits: "3" gives MOD_ALT | MOD_CONTROL,
                                // and unparsable text gives 0, meaning no modifiers.
                                int.TryParse(dreader.ReadString(), out myStatus.HotKey_KeepTop_With);
                                break;

                            case "KeepTop_Key": // 前面固定 キー
                                // The element must hold at least one character, because only index
                                // 0 of its character array is taken; "T" gives 'T' and any further
                                // characters are dropped.
                                myStatus.HotKey_KeepTop_Key =
                                    dreader.ReadString().ToCharArray()[0];
                                break;

                            case "Command_With": // コンソール表示 組み合わせキー
                                int.TryParse(dreader.ReadString(), out myStatus.HotKey_Command_With);
                                break;

                            case "Command_Key": // コンソール表示 キー
                                myStatus.HotKey_Command_Key =
                                    dreader.ReadString().ToCharArray()[0];
                                break;

                            case "ItemList_With": // アイテムリスト 組み合わせキー
                                int.TryParse(dreader.ReadString(), out myStatus.HotKey_ItemList_With);
                                break;

                            case "ItemList_Key": // アイテムリスト キー
                                myStatus.HotKey_ItemList_Key =
                                    dreader.ReadString().ToCharArray()[0];
                                break;
                            
                        }
                    }
                    dreader.Close();
                }
            }
        }
        #endregion

        #region アイテムリスト保存XMLのシリアライズ&デシリアライズ
        /*****************************************************************************************
                                    アイテムリスト保存XMLのデシリアライズ
        *****************************************************************************************/
        /// <summary>
        /// アイテムリスト保存XMLのデシリアライズ
        /// </summary>
        public static void ReadRunchList()
        {
            string myPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);      // exeのパスを取得
            // ItemList.xml beside the executable, the same path WriteRunchList writes to.
            String Filename = myPath += "\\ItemList.xml";
            if (File.Exists(Filename))
            {
                // The list is cleared only when the file exists, so a missing file leaves the
                // in-memory items unchanged, while an existing one replaces them completely.
                RunchList.rList.Clear();
                using (XmlTextReader dreader = new XmlTextReader(Filename))
                {
                    dreader.XmlResolver = null;
                    while (dreader.Read())
                    {
                        switch (dreader.LocalName)
                        {
                            case "Title": // タイトル
                                // Title opens a new entry: a fresh RunchBase is appended, and the
                                // following Path, Command and Command_Option elements fill the
                                // last entry in the list. Each item must therefore give Title
                                // first, as WriteRunchList does.
                                RunchList.rList.Add(new RunchBase());       // クラスのインスタンス
                                RunchList.rList[RunchList.rList.Count - 1].Title = dreader.ReadString();
                                break;

                            case "Path": // パス
                                // Writes to whatever entry is currently last, so two Path elements
                                // under one Title leave the second; Title A, Path p1, Path p2
                                // gives A with p2.
                                RunchList.rList[RunchList.rList.Count - 1].Path = dreader.ReadString();
                                break;

                            case "Command": // コマンド
                                RunchList.rList[RunchList.rList.Count - 1].Command = dreader.ReadString();
                                break;

                            case "Command_Option": // オプション
                                RunchList.rList[RunchList.rList.Count - 1].Com_Option = dreader.ReadString();
                                break;
                        }
                    }
                    dreader.Close();
                }
            }
        }

        /*****************************************************************************************
                                    アイテムリスト保存XMLのシリアライズ
        *****************************************************************************************/
        /// <summary>
        /// アイテムリスト保存XMLのシリアライズ
        /// </summary>
        public static void WriteRunchList()
        {
            // 書き出しファイルの準備
            string myPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);      // exeのパスを取得
            String Filename = myPath += "\\ItemList.xml";

            // XMLオブジェクトのインスタンをBindの引数に設定、文字コードはUTF-8
            using (XmlTextWriter writer = new XmlTextWriter(Filename, new UTF8Encoding()))
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;

                // With an empty list only an empty ItemList element is written, which
                // ReadRunchList reads back as an empty list.
                writer.WriteStartElement("ItemList");     // XMLドキュメントタグ名前

                // 書込み
                for (int i = 0; i < RunchList.rList.Count; i++)
                {
                    writer.WriteStartElement("ItemData");    // ドキュメントタグ"ItemData"
                    // Title must stay the first field written, because ReadRunchList starts a new
                    // entry at each Title and attaches the fields that follow to it.
                    writer.WriteElementString("Title", RunchList.rList[i].Title);
                    writer.WriteElementString("Path", RunchList.rList[i].Path);
                    writer.WriteElementString("Command", RunchList.rList[i].Command);
                    writer.WriteElementString("Command_Option", RunchList.rList[i].Com_Option);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            
                writer.Close();
            }
        }
        #endregion

        #region カスタムページ保存XMLのシリアライズ&デシリアライズ

        /*****************************************************************************************
                                    カスタマイズページ保存XMLのデシリアライズ
        *****************************************************************************************/
        /// <summary>
        /// カスタマイズページ保存XMLのデシリアライズ
        /// </summary>
        public static void ReadCustPageList()
        {
            string myPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);        // exeのパスを取得
            // CPageList.xml beside the executable, the same path WriteCustPageList writes to.
            String Filename = myPath += "\\CPageList.xml";
            if (File.Exists(Filename))
            {
                // Cleared only when the file exists, so a missing file keeps the current entries.
                UPageList.uList.Clear();
                using (XmlTextReader dreader = new XmlTextReader(Filename))
                {
                    dreader.XmlResolver = null;
                    // page receives both Page and Item numbers; each TryParse overwrites it, so no
                    // value carries from one element to the next.
                    int page = 0;
                    string temp = "";

                    // pageParsed records whether the last Page parsed. Items after an unparsable
                    // Page are skipped so they do not land on the previous entry. It starts true,
                    // so an Item before any Page would index an empty list.
                    bool pageParsed = true;

                    while (dreader.Read())
                    {
                        switch (dreader.LocalName)
                        {
                            case "Page": // ページ番号
                                // A parsed Page appends a new UserPage; for example,
                                // <Page>2</Page><Item>5</Item> gives one entry with Page 2 and
                                // Item 5.
                                if (int.TryParse(dreader.ReadString(), out page))
                                {
                                    pageParsed = true;
                                    UPageList.uList.Add(new UserPage());
                                    UPageList.uList[UPageList.uList.Count - 1].Page = page;
                                }
                                else
                                    pageParsed = false;
                                break;

                            case "Item": // アイテム番号
                                temp = dreader.ReadString();
                                // Item is applied only when the last Page parsed and its own text
                                // parses; otherwise the entry's Item is left untouched.
                                if (pageParsed && int.TryParse(temp, out page))
                                {
                                    // Writes to the last entry, so a second Item under the same
                                    // Page overwrites the first.
                                    UPageList.uList[UPageList.uList.Count - 1].Item = page;
                                }
                                break;
                        }
                    }
                    dreader.Close();
                }
            }
        }

        /*****************************************************************************************
                                    カスタマイズページ保存XMLのシリアライズ
        *****************************************************************************************/
        /// <summary>
        /// カスタマイズページ保存XMLのシリアライズ
        /// </summary>
        public static void WriteCustPageList()
        {
            // 書き出しファイルの準備
            string myPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);        // exeのパスを取得
            String Filename = myPath += "\\CPageList.xml";

            // XMLオブジェクトのインスタンをBindの引数に設定、文字コードはUTF-8
            using (XmlTextWriter writer = new XmlTextWriter(Filename, new UTF8Encoding()))
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;

                // Each ItemData holds Page before Item, because the reader creates the entry on
                // Page and fills Item into it.
                writer.WriteStartElement("CustomPageList");      // XMLドキュメントタグ名前

                // 書込み
                for (int i = 0; i < UPageList.uList.Count; i++)
                {
                    writer.WriteStartElement("ItemData");        // ドキュメントタグ"ItemData"
                    writer.WriteElementString("Page", UPageList.uList[i].Page.ToString());
                    writer.WriteElementString("Item", UPageList.uList[i].Item.ToString());
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.Close();
            }
        }
        #endregion

        #region スキンXMLのデシリアライズ
        /*****************************************************************************************
                                        スキンXMLのデシリアライズ
        *****************************************************************************************/
        /// <summary>
        /// スキンXMLのデシリアライズ
        /// </summary>
        public static void ReadSkinFile(string Filename)
        {
            // myPath is the skin subfolder of the executable's folder with a trailing separator,
            // such as <exe folder>\skin\, and image names in the skin XML are appended to it.
            string myPath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "skin") + Path.DirectorySeparatorChar;        // exeのパスを取得
            string fPath = Filename;

            // The skin XML itself is opened at the path the caller passes, not under myPath; a
            // missing file leaves every mySkin field as it was.
            if (File.Exists(fPath))
            {
                // Both are cleared first, so a skin that omits them, or names an image that does
                // not exist, leaves them empty instead of keeping the previous skin's paths.
                mySkin.skin_picture = "";
                mySkin.icon_picture = "";

                using (XmlTextReader dreader = new XmlTextReader(fPath))
                {
                    dreader.XmlResolver = null;
                    while (dreader.Read())
                    {
                        switch (dreader.LocalName)
                        {
                            case "Name": // スキン名称
                                mySkin.skin_name = dreader.ReadString();
                                break;

                            case "Skin_Picture": // スキンファイル名
                                // picture is declared in this case, but its scope is the whole
                                // switch block, which is why later cases assign it without
                                // declaring it; moving this case means moving the declaration too.
                                string picture = dreader.ReadString();
                                // For example, back.png becomes <exe folder>\skin\back.png; an
                                // empty element gives only the folder path, for which File.Exists
                                // returns false, so nothing is set.
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    mySkin.skin_picture = picture;
                                }
                                break;

                            case "Icon_Picture": // アイコン背景画像
                                picture = dreader.ReadString();
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    mySkin.icon_picture = picture;
                                }
                                break;

                            case "URL_Picture": // URLアイコン背景画像
                                picture = dreader.ReadString();
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    mySkin.url_picture = picture;
                                }
                                break;

                            case "Folder_Picture": // フォルダアイコン背景画像
                                picture = dreader.ReadString();
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    mySkin.folder_picture = picture;
                                }
                                break;

                            case "Page_FontColor": // ページ情報文字色
                                // Text that is not an int sets the color to 0.
                                int.TryParse(dreader.ReadString(), out mySkin.page_fontcolor);
                                break;
                            
                            case "Information_FontColor": // 案内文字色
                                int.TryParse(dreader.ReadString(), out mySkin.information_fontcolor);
                                break;

                            case "KeepTop_FontColor": // 前面固定案内文字色
                                int.TryParse(dreader.ReadString(), out mySkin.hold_fontcolor);
                                break;
                        }
                    }
                    dreader.Close();
                }
            }
        }

        /// <summary>
        /// Parses a skin XML exactly like ReadSkinFile, but stores the results in the caller's
        /// tempSkin, leaving the static mySkin untouched.
        /// </summary>
        public static void GetSkinFile(string Filename, ref tempSkin tSkin)
        {
            string myPath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "skin") + Path.DirectorySeparatorChar;        // exeのパスを取得
            string fPath = Filename;

            if (File.Exists(fPath))
            {
                // skin_file records the passed path only when the file exists; a missing file
                // leaves tSkin unchanged.
                tSkin.skin_file = Filename;
                tSkin.skin_picture = "";
                tSkin.icon_picture = "";

                using (XmlTextReader dreader = new XmlTextReader(fPath))
                {
                    dreader.XmlResolver = null;
                    while (dreader.Read())
                    {
                        switch (dreader.LocalName)
                        {
                            case "Name": // スキン名称
                                tSkin.skin_name = dreader.ReadString();
                                break;

                            case "Skin_Picture": // スキンファイル名
                                string picture = dreader.ReadString();
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    tSkin.skin_picture = picture;
                                }
                                break;

                            case "Icon_Picture": // アイコン背景画像
                                picture = dreader.ReadString();
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    tSkin.icon_picture = picture;
                                }
                                break;

                            case "URL_Picture": // URLアイコン背景画像
                                picture = dreader.ReadString();
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    tSkin.url_picture = picture;
                                }
                                break;

                            case "Folder_Picture": // フォルダアイコン背景画像
                                picture = dreader.ReadString();
                                picture = myPath + picture;
                                if (File.Exists(picture))
                                {
                                    tSkin.folder_picture = picture;
                                }
                                break;
                            case "Page_FontColor": // ページ情報文字色
                                // As in ReadSkinFile, unparsable color text stores 0.
                                int.TryParse(dreader.ReadString(), out tSkin.page_fontcolor);
                                break;

                            case "Information_FontColor": // 案内文字色
                                int.TryParse(dreader.ReadString(), out tSkin.information_fontcolor);
                                break;

                            case "KeepTop_FontColor": // 前面固定案内文字色
                                int.TryParse(dreader.ReadString(), out tSkin.hold_fontcolor);
                                break;
                        }
                    }
                    dreader.Close();
                }
            }
        }
        #endregion
    }
}
