/*
 * Edits launcher data held in shared lists and settings: registered items (title, path, command,
 * command option), their assignment to pages, option and hotkey values, and the chosen skin. Each
 * of the four tab pages has an init routine, and Mode tracks the active tab so TabCont_Selecting
 * can refuse to leave the item tab after a field was rejected. On the item tab, nowEdit picks the
 * edited entry, with the value rList.Count standing for a blank new row; text box Leave handlers
 * write straight into RunchList.rList, and ImageIndex holds each item's IconList slot in rList
 * order. Moving or deleting items also renumbers UPageList.uList so page entries keep pointing at
 * the same item. Settings go into myStatus as each control changes, not on close.
 */
#region Using Area
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
#endregion

namespace Darjeeling2
{
public class DataListF : Form
{
    #region Private Area

    /// <summary>
    /// Fixed IconList slots that initIconList fills first, in this order, and that PutIconList
    /// returns for an empty path, a URL-like path and a folder.
    /// </summary>
    private const int Darjeeling = 0;
    private const int URL = 1;
    private const int Folder = 2;

    /// <summary>
    /// Pixel measures: BPictureStartLeft, ButtonWidth and TailWidth give the predicted width of the
    /// strip at myStatus.X in DataList_Load, MasterHeight is the gap below it, and TopWidth with
    /// TailWidth sets the right-hand anchor in SetSkinView.
    /// </summary>
    private const int DefaultComboLeft = 15;
    private const int BPictureStartLeft = 47;
    private const int ButtonWidth = 18;
    private const int TopWidth = 33;
    private const int MasterHeight = 28;
    private const int TailWidth = 143;
    private const int PageWidth = 14;
    private const int MasterTop = 4;

    /// <summary>
    /// Areas measured from the skin picture's corner: SetSkinView places the preview icon from
    /// Option and PageL from Page, and places InformationL and HoldL from Information and Hold
    /// against a right-hand anchor instead of the left edge.
    /// </summary>
    private Rectangle Option = new Rectangle(MasterTop, MasterTop, ButtonSize + 4, ButtonSize + 4);
    private Rectangle Spread = new Rectangle(TopWidth - 7, MasterHeight - 9, 5, 5);
    private Rectangle Page = new Rectangle(34, 8, 10, 12);
    private Rectangle Command = new Rectangle(43, MasterTop, 112, ButtonSize + 4);
    private Rectangle Exit = new Rectangle(162, 6, 8, 8);
    private Rectangle Information = new Rectangle(43, 8, 112, 12);
    private Rectangle Hold = new Rectangle(152, 14, 20, 10);

    private const int ButtonSize = 16;
    /// <summary>
    /// Modifier bit flags ORed into the hotkey masks kept in myStatus; Ctrl plus Shift, for
    /// example, is 2 | 4 = 6.
    /// </summary>
    private const int MOD_ALT = 0x1;
    private const int MOD_CONTROL = 0x2;
    private const int MOD_SHIFT = 0x4;
    /// <summary>
    /// Index of the item shown in the text boxes. Values 0 to rList.Count - 1 are stored items;
    /// rList.Count is the blank new row, which becomes a real item as soon as a field on it is left
    /// with text. The constructor may set -1, which DataList_Load moves to the new row.
    /// </summary>
    private int nowEdit = 0;
    /// <summary>
    /// nowPage is the page (0 to 9) shown on the page tab; nowPageStart is where its entries begin
    /// in UPageList.uList, or where they would go if it has none.
    /// </summary>
    private int nowPage = 0;
    private int nowPageStart = 0;
    /// <summary>
    /// Index into SkinFiles of the skin in the preview, or -1 for the built-in default.
    /// </summary>
    private int nowSkin = -1;

    /// <summary>
    /// One entry per rList item, in the same order, holding that item's image index in IconList; it
    /// must be swapped, added to and rebuilt together with rList.
    /// </summary>
    private List<int> ImageIndex = new List<int>();
    /// <summary>
    /// Skins read from .skn files, in SkinList order but shifted by one, since SkinList row 0 is
    /// Default.
    /// </summary>
    private List<tempSkin> SkinFiles = new List<tempSkin>();

    /// <summary>
    /// Single buffer reused by every SHGetFileInfo call in this form.
    /// </summary>
    private SHFILEINFO shinfo = new SHFILEINFO();
    /// <summary>
    /// Name of the active tab, one of the m... constants; set from the constructor argument and
    /// then by TabCont_Selecting.
    /// </summary>
    private string Mode = "";

    private const string mOptions = "Options";
    private const string mItems = "Items";
    private const string mSkins = "Skins";
    private const string mPageCust = "Page";
    /// <summary>
    /// Tab positions in TabCont, matching the order the pages are added in InitializeComponent.
    /// </summary>
    private const int tabOptions = 0;
    private const int tabSkins = 1;
    private const int tabItems = 2;
    private const int tabPageCust = 3;

    /// <summary>
    /// Path and title taken from the constructor arguments, the clipboard or a drop, and consumed
    /// by DragDrop_After.
    /// </summary>
    private string getPath = "";
    private string getTitle = "";
    /// <summary>
    /// Set when a Leave handler rejects blank input, so the next tab switch is cancelled once;
    /// TabCont_Selecting clears it.
    /// </summary>
    private bool TabNoMove;
    #endregion Private Area

    #region Controls Area
    private IContainer components;
    private ListView ItemList;
    private GroupBox groupBox1;
    private TextBox PathT;
    private Label label2;
    private TextBox TitleT;
    private Label label1;
    private TextBox ComT;
    private Label label4;
    private TextBox ComOPT;
    private Label label3;
    private Button ListUPB;
    private Label label6;
    private Button ListDOWNB;
    private Label label5;
    private Button CloseB;
    private Button DeleteB;
    private Button IncludeItemB;
    private ImageList IconList;
    private TabControl TabCont;
    private TabPage OptionPage;
    private TabPage ItemPage;
    private Label label7;
    private TextBox Icon_RowT;
    private Button opt_CloseB;
    private ComboBox TimeFormatB;
    private Label label8;
    private CheckBox APLIconV;
    private GroupBox groupBox2;
    private TextBox HK_IL_T;
    private Label label13;
    private CheckBox HK_IL_S;
    private CheckBox HK_IL_A;
    private Label label14;
    private CheckBox HK_IL_C;
    private TextBox HK_CM_T;
    private Label label11;
    private CheckBox HK_CM_S;
    private CheckBox HK_CM_A;
    private Label label12;
    private CheckBox HK_CM_C;
    private TextBox HK_KT_T;
    private Label label10;
    private CheckBox HK_KT_S;
    private CheckBox HK_KT_A;
    private Label label9;
    private CheckBox HK_KT_C;
    private TabPage SkinPage;
    private Panel panel1;
    private PictureBox LoadSkinP;
    private ListBox SkinList;
    private PictureBox IconPicP;
    private Label PageL;
    private Label HoldL;
    private Label InformationL;
    private Label SkinNameL;
    private Label label15;
    private Button tab3_closeB;
    private Button SkinChangeB;
    private Label label17;
    private Label label16;
    private PictureBox DefaultP;
    private Label label18;
    private CheckBox OtherIconV;
    private CheckBox URLIconV;
    private CheckBox FolderIconV;
    private TabPage PageCustPage;
    private ListView ItemList2;
    private Label label19;
    private ComboBox PageViewC;
    private CheckBox UseCustPageC;
    private Button PageItemDel;
    private Button PageItemAdd;
    private ListView PageItemList;
    private Button Page_CloseB;
    private Panel panel2;
    private Button PageItemDownB;
    private Button PageItemUPB;
    #endregion Controls Area

    /// <summary>
    /// Only the Items mode does work here; other modes just record Mode. The item to edit or create
    /// is worked out now, but lists and boxes are filled later in DataList_Load.
    /// </summary>
    public DataListF(string GetMode, int nowSelection, string setPath)
    {
        InitializeComponent();

        Mode = GetMode;
        switch (Mode)
        {
            case mOptions:
                break;
            case mItems:
                String ClipString = "";
                if (Clipboard.ContainsText()) {ClipString = Clipboard.GetText();}
                bool copy = false;
                if (ClipString.Length > 4)
                {
                    String chkString = ClipString.Substring(0, 4);
                    if ((chkString.ToLower() == "http")|(chkString.ToLower() =="abou"))
                    {
                        copy = true;
                    }
                }

                // A URL on the clipboard wins over setPath, but only when the caller passed a
                // selection other than -1; nowEdit -1 is later moved to the new row.
                if ((copy) & (nowSelection != -1))
                {
                    nowEdit = -1;
                    getTitle = "新規URL";
                    getPath = ClipString.Trim();
                }
                else
                {
                    nowEdit = nowSelection;
                    getPath = setPath;
                    String ext = Path.GetExtension(getPath).ToLower();
                    // For a shortcut the target path is used; when that target contains both { and
                    // } past its first character, CurrentFile from the same object is taken
                    // instead.
                    if (ext == ".lnk")
                    {
                        ShellLink sh = new ShellLink(getPath);
                        getPath = sh.TargetPath;
                        if ((getPath.IndexOf("{") > 0) && (getPath.IndexOf("}") > 0))
                        {
                            getPath = sh.CurrentFile;
                        }
                        sh.Dispose();
                        sh = null;
                    }
                    // The title comes from the resolved path's file name, so a shortcut is titled
                    // after its target, while a .url file keeps its own name and only the path is
                    // replaced by the URL read from it.
                    getTitle = Path.GetFileNameWithoutExtension(getPath);
                    if (ext == ".url")
                    {
                        UrlLink urlsh = new UrlLink(getPath);
                        getPath = urlsh.URL;
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fills all tabs, places the window next to the point myStatus.X, myStatus.Y, and in Items
    /// mode opens the item tab. initIconList must run before initItemList, which reads ImageIndex
    /// for each row.
    /// </summary>
    private void DataList_Load(object sender, EventArgs e)
    {
        initIconList();
        initItemList();
        initOptionTab();
        initSkinList();

        int useWidth, useHeight;
        Rectangle r;
        r = Screen.PrimaryScreen.WorkingArea;
        useWidth = r.Width;
        r = Screen.PrimaryScreen.WorkingArea;
        useHeight = r.Height;

        // Left half of the screen: the form's left edge lines up with X. Otherwise its right edge
        // lines up with the end of a strip w pixels wide starting at X; with icon_row 10 that is
        // 47 + 18 * 10 + 143 = 370, or 16 * 11 = 176 when small is set. If that end passes the
        // work area the form is pushed against the right edge instead.
        if (useWidth / 2 > myStatus.X)
        {
            this.Left = myStatus.X;
        } else {
            int w = 0;
            if (myStatus.small) {w = ButtonSize * 11;}
            else
            {
                w = BPictureStartLeft + ButtonWidth * myStatus.icon_row + TailWidth;
            }
            if ((myStatus.X + w) > useWidth)
            {
                this.Left = useWidth - this.Width;
            }
            else
            {
                this.Left = myStatus.X - (this.Width - w);
            }
        }
        // Upper half: the form opens MasterHeight (28) pixels below Y; lower half: it ends at Y,
        // but never goes above the top of the screen.
        if (useHeight / 2 > myStatus.Y)
        {
            this.Top = myStatus.Y + MasterHeight;
        } else
        {
            if (myStatus.Y - this.Height < 0)
            {
                this.Top = 0;
            }
            else
            {
                this.Top = myStatus.Y - this.Height;
            }
        }
        //アイテムの個数よりも入力済みの個数が多い場合は、新規入力へ
        if ((nowEdit == -1) | (nowEdit > RunchList.rList.Count))
        {
            nowEdit = RunchList.rList.Count;
        }

        SetTextBox();
        this.Focus();
        switch(Mode)
        {
            case mItems:
                TabCont.SelectedIndex = tabItems;
                // A path from the constructor is turned into a new item at once, with the boxes
                // filled and the title box focused.
                if (getPath != "")
                {
                    DragDrop_After();
                }
                else
                {
                    ItemList.Focus();
                }
                break;
        }

    }

    #region ItemTab Area
    /// <summary>
    /// Rebuilds IconList from scratch: slots 0, 1 and 2 first, then one entry per item through
    /// PutIconList, so ImageIndex is refilled for every item. Skin pictures are used when their
    /// files exist.
    /// </summary>
    private void initIconList()
    {
        //リストビューのデータの制御で大問題があるのでリストビューは編集しない方針
        //1:共有しているImageListのIndexを増減で対応
        //2:Nameをそのまま使える

        IconList.Images.Clear();
        String targetFileName = "";
        if (!File.Exists(mySkin.icon_picture)) IconList.Images.Add(Icon);
        else { IconList.Images.Add(Image.FromFile(mySkin.icon_picture)); }

        if (File.Exists(mySkin.url_picture)) IconList.Images.Add(Image.FromFile(mySkin.url_picture));
        else
        {
            // With no URL skin picture, the URL slot shows the icon of the program registered for
            // http, or the form's icon when that program path is not found.
            targetFileName = _GetDefaultExePath(@"http\shell\open\command");
            if (File.Exists(targetFileName))
            {
                Icon targetIcon = Icon.ExtractAssociatedIcon(targetFileName);
                IconList.Images.Add(targetIcon);
            }
            else
            {
                IconList.Images.Add(Icon);
            }
        }

        if (File.Exists(mySkin.folder_picture)) IconList.Images.Add(Image.FromFile(mySkin.folder_picture));
        else
        {
            // With no folder skin picture, the folder slot gets the small shell icon of the
            // directory holding this executable.
            targetFileName = Path.GetDirectoryName(Application.ExecutablePath);
            Win32.SHGetFileInfo(targetFileName, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
            Icon targetIcon = Icon.FromHandle(shinfo.hIcon);
            IconList.Images.Add(targetIcon);
            Win32.DestroyIcon(shinfo.hIcon);
        }

        ImageIndex.Clear();
        for (int i = 0;i <= RunchList.rList.Count - 1;i++){ImageIndex.Add(PutIconList(i));}
    }

    /// <summary>
    /// Returns the IconList index for item index. Empty path gives slot 0, a path starting with
    /// http or abou slot 1, an existing directory slot 2; an existing file gets its own small icon
    /// appended, and the new last index is returned; anything else gets slot 0. Each file case adds
    /// an image, so IconList grows by one per such call.
    /// </summary>
    private int PutIconList(int index)
    {
        //理想としてはショートカットからアイコンを取ってリストビューに表示したいんだけれど、いろんな方法を
        //試してみたものの、リストビューのイメージリストにアイコンイメージを追加していくと、それまで表示
        //されていたアイコンがごく一部変更されてしまうので、なす術なしといったところ。とりあえず、解決策
        //が見つからないのでこれでいったん完成。（2008/10/04）

        String targetFileName = RunchList.rList[index].Path;

        //まずはパスが空っぽだったらデフォルトアイコン
        if (targetFileName.Trim() == "") {return Darjeeling;}
        
        //次にhttpから始まるパスだったらリンクアイコンへ
        if (targetFileName.Length > 3)  {
            string chkstr = targetFileName.Substring(0, 4).ToLower();
            if (chkstr == "http" || chkstr == "abou") return URL;
        }

        //次にフォルダならフォルダアイコンへ
        if (Directory.Exists(targetFileName)) return Folder;

        //指定されたものがファイルだったら
        if (File.Exists(targetFileName))
        {
            //ショートカットだったのなら、リンク先をアイコンにもつ
            if (Path.GetExtension(targetFileName) == ".lnk") {
                // For a shortcut, the icon comes from the file its IconFile names rather than from
                // the .lnk itself.
                ShellLink wsh = new ShellLink(targetFileName);
                targetFileName = wsh.IconFile;
                wsh.Dispose();
                wsh = null;
            }
            Win32.SHGetFileInfo(targetFileName, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
            Icon targetIcon = Icon.FromHandle(shinfo.hIcon);
            IconList.Images.Add(targetIcon);
            Win32.DestroyIcon(shinfo.hIcon);
            return IconList.Images.Count - 1;
        }
        return Darjeeling;
    }

    //既定のアプリケーションを取得
    //SHGetFileInfoでもできるけど、Runch.Iconのコードに倣ってレジストリから取得
    private static string _GetDefaultExePath(string keyPath)
    {
        string exePath = string.Empty;

        using (RegistryKey rkApp = Registry.ClassesRoot.OpenSubKey(keyPath))
        if (rkApp != null)
        {
            // 既定のアプリケーションを取得
            string value = (string)rkApp.GetValue(string.Empty);

            if (value == null) return exePath;
            value = value.Trim();
            if (value.Length == 0) return exePath;
            
            // Quoted form: "C:\Tools\app.exe" -x "%1" gives C:\Tools\app.exe, and an opening quote
            // with no closing one leaves the result empty. Unquoted form: C:\app.exe %1 gives
            // C:\app.exe.
            if (value[0] == '"')
            {
                // ダブルコートで囲まれている
                int endIndex = value.IndexOf('"', 1);
                if (endIndex != -1)
                    exePath = value.Substring(1, endIndex - 1);
            }
            else
            {
                // ダブルコートで囲まれていないときは、最初に登場する半角空白までの文字列を取得する
                int spaceIndex = value.IndexOf(' ');
                if (spaceIndex != -1)
                    exePath = value.Substring(0, spaceIndex);
                else
                    exePath = value;
            }

        }
        return exePath;
    }

    /// <summary>
    /// Clears and refills ItemList with one row per rList item, titled and with its icon from
    /// ImageIndex. Width -2 is the ListView auto-size setting for the single column.
    /// </summary>
    private void initItemList()
    {
        ItemList.Items.Clear();
        ItemList.Columns.Clear();
        ColumnHeader columnHeader1 = new ColumnHeader();
        columnHeader1.Text = "登録アイテム";
        columnHeader1.Width = -2;
        columnHeader1.TextAlign = HorizontalAlignment.Left;
        ItemList.Columns.Add(columnHeader1);

        ListViewItem lvi = new ListViewItem();

        //リストビューには登録アイテムと同じ数だけ表示する。新規入力用のバーはできるだけ常に表示させたいので新規アイテムをテキストボックスに入れるときにリストビューを再描画するようにする
        for (int i = 0;i <= RunchList.rList.Count - 1; i++)
        {
            lvi = new ListViewItem();
            lvi.Text = RunchList.rList[i].Title;
            lvi.ImageIndex = ImageIndex[i];
            ItemList.Items.Add(lvi);
        }
        ItemList.Refresh();
    }
    
    /// <summary>
    /// Leaves the current item for the blank new row. An existing item is validated first; if
    /// validation fails the form stays on it.
    /// </summary>
    private void IncludeItemB_Click(object sender, EventArgs e)
    {
        if (nowEdit != RunchList.rList.Count)
        {
            if (!CheckChangeEdit(RunchList.rList[nowEdit])) return;
            //コマンドラインが空の時はタイトルを入れる
            if (RunchList.rList[nowEdit].Command == "") RunchList.rList[nowEdit].Command = RunchList.rList[nowEdit].Title;
        }
        nowEdit = RunchList.rList.Count;
        SetTextBox();
    }

    /// <summary>
    /// Validates tRB, the item at nowEdit, before the form moves away from it. Returns false, with
    /// the offending box restored and focused, when the title is blank or ComT's text matches
    /// another item's command. Empty Path, Command and Com_Option are filled from the boxes or the
    /// title, and an item with no ItemList row yet gets one here.
    /// </summary>
    private bool CheckChangeEdit(RunchBase tRB)
    {
        if ((tRB.Title == "") && (nowEdit != RunchList.rList.Count))
        {
            MessageBox.Show("登録名が空欄では登録できません。");
            TitleT.Text = RunchList.rList[nowEdit].Title;
            TitleT.Focus();
            return false;
        }
        if (tRB.Path == "") {tRB.Path = PathT.Text;}
        if (tRB.Command == "") {tRB.Command = tRB.Title;} //コマンドラインが空のときはタイトルを入れる

        // The duplicate test compares the text in ComT, not tRB.Command, with every other item
        // ignoring case, e.g. "Memo" clashes with a stored "memo".
        for (int i = 0; i < RunchList.rList.Count; i++)
        {
            if (RunchList.rList[i].Command.ToLower() == ComT.Text.ToLower() && (nowEdit != i))
            {
                MessageBox.Show("コマンドラインが重複して登録されています。");
                ComT.Text = RunchList.rList[nowEdit].Command;
                ComT.Focus();
                return false;
            }
        }

        if (tRB.Com_Option == "") {tRB.Com_Option = ComOPT.Text;}

        //ここのところ、String変数のNullチェックをしてないんですが、フォームのLoadでどちらも
        //""になるはずなので、チェックなしで大丈夫。

        if (nowEdit > ItemList.Items.Count - 1)
        {
            // Rows trail rList for a new item until it is complete, so the row and its ImageIndex
            // slot are added here; ImageIndex.Add lands at nowEdit only because every earlier item
            // already has its slot.
            ImageIndex.Add(PutIconList(nowEdit));
            ListViewItem lvi = new ListViewItem();
            lvi.Text = RunchList.rList[nowEdit].Title;
            lvi.ImageIndex = ImageIndex[nowEdit];
            ItemList.Items.Add(lvi);
            ItemList.Refresh();
        }
        
        return true;
    }

    /// <summary>
    /// Wired to both Enter and Click on the text boxes, so typing replaces the whole value.
    /// </summary>
    private void AllTextBox_Enter(object sender, System.EventArgs e)
    {
        (sender as TextBox).SelectAll();
    }

    /// <summary>
    /// Writes the trimmed title into the item at nowEdit and its ItemList row. On the new row the
    /// first text appends a blank RunchBase, so nowEdit then indexes a real item and later fields
    /// update it in place.
    /// </summary>
    private void TitleT_Leave(object sender, System.EventArgs e)
    {
        String temps = (sender as TextBox).Text.Trim();
        // A blank title on the new row is ignored, so no empty item is created by tabbing through.
        if ((temps.Trim() == "") && (nowEdit == RunchList.rList.Count))
        {
            return;
        }
        // A blank title on an existing item is refused: the old title is restored, focus is kept,
        // and TabNoMove is set.
        if ((temps.Trim() == "") && (nowEdit != RunchList.rList.Count))
        {
            MessageBox.Show("登録名が空欄では登録できません。");
            TitleT.Text = RunchList.rList[nowEdit].Title;
            TitleT.Focus();
            TabNoMove = true;
            return;
        }

        TabNoMove = false;

        if (nowEdit < RunchList.rList.Count)
        {
            RunchList.rList[nowEdit].Title = temps;
            if (ItemList.Items.Count > nowEdit) { ItemList.Items[nowEdit].Text = temps; }
            ItemList.Refresh();
        }
        else
        {
            RunchList.rList.Add(new RunchBase());
            RunchList.rList[nowEdit].Title = temps;
        }
        //タイトルを書いたあと、リストビュー上を未入力の状態にしておいて

        //パスを入れたら代わって表示されるようにしているのです
        if ((nowEdit > ItemList.Items.Count-1) && (RunchList.rList[nowEdit].Path != ""))
        {
            // The row is created only once the item has both a title and a path; PathT_Leave does
            // the same from the other side, so whichever field is filled second adds it.
            ImageIndex.Add(PutIconList(nowEdit));
            ListViewItem lvi = new ListViewItem();
            lvi.Text = RunchList.rList[nowEdit].Title;
            lvi.ImageIndex = ImageIndex[nowEdit];
            ItemList.Items.Add(lvi);
            ItemList.Refresh();
        }
    }

    /// <summary>
    /// Stores the trimmed path for the item at nowEdit, appending the item on the new row as
    /// TitleT_Leave does. A blank path on an existing item is stored as is.
    /// </summary>
    private void PathT_Leave(object sender, System.EventArgs e)
    {
        String temps = (sender as TextBox).Text.Trim();
        if ((temps.Trim() == "")&&(nowEdit == RunchList.rList.Count))
        {
            return;
        }
        if (nowEdit != RunchList.rList.Count) {RunchList.rList[nowEdit].Path = temps;}
        else
        {
            RunchList.rList.Add(new RunchBase());
            RunchList.rList[nowEdit].Path = temps;
        }

        //パスを書いたあと、それまで表示を未入力で保留にしていたタイトルを表示するようにしています
        if ((nowEdit > ItemList.Items.Count - 1) && (RunchList.rList[nowEdit].Title != ""))
        {
            ImageIndex.Add(PutIconList(nowEdit));
            ItemList.Items.Add(RunchList.rList[nowEdit].Title,ImageIndex[nowEdit]);
            ItemList.Refresh();
        }
    }

    /// <summary>
    /// Stores the trimmed command for the item at nowEdit. A blank command on an existing item is
    /// refused and the title is put in the box, while the stored command stays unchanged; on the
    /// new row a blank is skipped.
    /// </summary>
    private void ComT_Leave(object sender, System.EventArgs e)
    {
        String temps = (sender as TextBox).Text.Trim();
        if (temps.Trim() == "")
        {
            if (nowEdit != RunchList.rList.Count)
            {
                ComT.Text = RunchList.rList[nowEdit].Title;
                temps = RunchList.rList[nowEdit].Title;
                MessageBox.Show("コマンドラインが空欄では登録できません。");
                ComT.Focus();
                TabNoMove = true;
            }
            return;
        }
        
        TabNoMove = false;
        // Same case-insensitive duplicate rule as CheckChangeEdit. On a clash the previous command
        // is restored (cleared on the new row before its item is created) and rList is left unchanged.
        for (int i = 0; i < RunchList.rList.Count;i++)
        {
            if(RunchList.rList[i].Command.ToLower() == ComT.Text.ToLower()&&(nowEdit != i))
            {
                MessageBox.Show("コマンドラインが重複して登録されています。");
                ComT.Text = (nowEdit < RunchList.rList.Count) ? RunchList.rList[nowEdit].Command : "";
                ComT.Focus();
                return;
            }
        }
            if (nowEdit != RunchList.rList.Count) {RunchList.rList[nowEdit].Command = temps;}
        else
        {
            RunchList.rList.Add(new RunchBase());
            RunchList.rList[nowEdit].Command = temps;
        }
    }

    /// <summary>
    /// Stores the option text; unlike the title and command, an empty value on an existing item is
    /// accepted and clears it.
    /// </summary>
    private void ComOPT_Leave(object sender, System.EventArgs e)
    {
        String temps = (sender as TextBox).Text.Trim();
        if ((temps.Trim() == "")&&(nowEdit == RunchList.rList.Count))
        {
            return;
        }
        if (nowEdit != RunchList.rList.Count) {RunchList.rList[nowEdit].Com_Option = temps;}
        else
        {
            RunchList.rList.Add(new RunchBase());
            RunchList.rList[nowEdit].Com_Option = temps;
        }
    }

    /// <summary>
    /// Escape puts back the stored value of the field that raised the event, chosen by control
    /// name. Enter goes to ProcessTabKey with forward set to false, which moves focus to the
    /// previous control in tab order.
    /// </summary>
    private void AllTextBox_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
    {
        String temps;
        switch (e.KeyCode)
        {
            case Keys.Escape:
                temps = "";
                //別のテキストボックスからもこのイベントは呼ぶので何かから呼ばれたときの
                //テキストボックスの名前を取ってテキストボックスを判断し、リストから適当なところを書き出す。
                // On the new row before its item is created there is nothing stored, so the box is cleared.
                if (nowEdit < RunchList.rList.Count)
                switch ((sender as TextBox).Name)
                {
                    case "TitleT":
                        temps = RunchList.rList[nowEdit].Title;
                        break;
                    case "PathT":
                        temps = RunchList.rList[nowEdit].Path;
                        break;
                    case "ComT":
                        temps = RunchList.rList[nowEdit].Command;
                        break;
                    case "ComOPT":
                        temps = RunchList.rList[nowEdit].Com_Option;
                        break;
                }

                (sender as TextBox).Text = temps;
                (sender as TextBox).SelectAll();
                break;
            case Keys.Enter:
                this.ProcessTabKey(false);
                break;
        }
    }

    /// <summary>
    /// Deletes the item at nowEdit after a Yes/No prompt, then updates the page list: entries for
    /// the deleted item are dropped and higher item indexes drop by one, e.g. deleting item 2 turns
    /// an entry for item 5 into 4. Deleting the last item moves nowEdit to the new last one, unless
    /// the list became empty.
    /// </summary>
    private void DeleteB_Click(System.Object sender, System.EventArgs e)
    {
        if (nowEdit == RunchList.rList.Count)
        {
            //新規入力のときはデリートボタンはスルー
            return;
        }
        DialogResult res = MessageBox.Show("このアイテムを削除してよろしいですか？", "アイテムの削除",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (res == DialogResult.No){return;}
        RunchList.rList.RemoveAt(nowEdit);
        for (int i = 0; i < UPageList.uList.Count; i++)
        {
            if (UPageList.uList[i].Item == nowEdit)
            {
                UPageList.uList.RemoveAt(i);
                i--;
                continue;
            }
            if (UPageList.uList[i].Item > nowEdit) { UPageList.uList[i].Item -= 1; }
        }
        if (nowEdit == RunchList.rList.Count && RunchList.rList.Count != 0) { nowEdit -= 1; }

        SetTextBox();
        // initIconList rebuilds ImageIndex from scratch so it lines up with rList again before
        // initItemList reads it.
        initIconList();
        initItemList();
    }

    /// <summary>
    /// Copies the item at nowEdit into the four boxes, or empties them for the new row.
    /// </summary>
    private void SetTextBox()
    {
        if (nowEdit != RunchList.rList.Count)
        {
            TitleT.Text = RunchList.rList[nowEdit].Title;
            PathT.Text = RunchList.rList[nowEdit].Path;
            ComT.Text = RunchList.rList[nowEdit].Command;
            ComOPT.Text = RunchList.rList[nowEdit].Com_Option;
        }
        else {
            TitleT.Text = "";
            PathT.Text = "";
            ComT.Text = "";
            ComOPT.Text = "";
        }
    }

    /// <summary>
    /// Moves the item at nowEdit up one place. rList, ImageIndex and the item numbers in
    /// UPageList.uList are swapped the same way, so pages keep showing the same items; nothing
    /// happens for the first item or the new row.
    /// </summary>
    private void ListUPB_Click(System.Object sender, System.EventArgs e)
    {
        RunchBase tempRB = new RunchBase();
        if ((nowEdit != 0)&&(nowEdit != RunchList.rList.Count))
        {
            tempRB = RunchList.rList[nowEdit - 1];
            RunchList.rList[nowEdit - 1] = RunchList.rList[nowEdit];
            RunchList.rList[nowEdit] = tempRB;
            
            int tempIcon = ImageIndex[nowEdit - 1];
            ImageIndex[nowEdit - 1] = ImageIndex[nowEdit];
            ImageIndex[nowEdit] = tempIcon;

            for (int i = 0; i < UPageList.uList.Count; i++)
            {
                if (UPageList.uList[i].Item == nowEdit) 
                {
                    UPageList.uList[i].Item = nowEdit - 1;
                } else
                    if(UPageList.uList[i].Item == nowEdit - 1)
                    {
                        UPageList.uList[i].Item = nowEdit;        
                    }
            }
            // The list is rebuilt before nowEdit changes; selecting the moved row fires
            // ItemList_SelectedIndexChanged, which reloads the boxes from it.
            initItemList();
            nowEdit -= 1;
            ItemList.Items[nowEdit].Selected = true;
            
        }
    }

    /// <summary>
    /// Same as ListUPB but moving down; it does nothing unless nowEdit is below rList.Count - 1, so
    /// the last stored item and the new row stay put.
    /// </summary>
    private void ListDOWNB_Click(System.Object sender, System.EventArgs e)
    {
        RunchBase tempRB = new RunchBase();
        if (nowEdit < RunchList.rList.Count - 1)
        {
            tempRB = RunchList.rList[nowEdit + 1];
            RunchList.rList[nowEdit + 1] = RunchList.rList[nowEdit];
            RunchList.rList[nowEdit] = tempRB;
            
            int tempIcon = ImageIndex[nowEdit + 1];
            ImageIndex[nowEdit + 1] = ImageIndex[nowEdit];
            ImageIndex[nowEdit] = tempIcon;

            for (int i = 0; i < UPageList.uList.Count; i++)
            {
                if (UPageList.uList[i].Item == nowEdit)
                {
                    UPageList.uList[i].Item = nowEdit + 1;
                }
                else
                    if (UPageList.uList[i].Item == nowEdit + 1)
                    {
                        UPageList.uList[i].Item = nowEdit;
                    }
            }
            initItemList();
            nowEdit += 1;
            ItemList.Items[nowEdit].Selected = true;
        }
    }

    /// <summary>
    /// On the new row, closing is confirmed with a Yes/No prompt; on an existing item the form
    /// closes only if CheckChangeEdit accepts it.
    /// </summary>
    private void CloseB_Click(System.Object sender, System.EventArgs e)
    {
        //新規入力中に閉じるときは、入力が破棄されることをはっきりと教える
        if (nowEdit >= RunchList.rList.Count)
        {
            if (MessageBox.Show("現在入力中のアイテムは破棄されますが、よろしいですか？", "Darjeeling", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            else
            {
                Close();
            }
        }
        else
        {
            if (CheckChangeEdit(RunchList.rList[nowEdit]))
            {
                Close();
            }
        }
    }

    /// <summary>
    /// Ignores the event fired when the selection is cleared, so nowEdit only follows a new
    /// selection.
    /// </summary>
    private void ItemList_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        if (ItemList.SelectedItems.Count > 0)
        {
            nowEdit = ItemList.SelectedItems[0].Index;
            SetTextBox();
        }

    }

    /// <summary>
    /// Only file drops are accepted.
    /// </summary>
    private void ItemList_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.All;
        } else {e.Effect = DragDropEffects.None;}

    }

    /// <summary>
    /// Validates the item being edited, switches to the new row and makes a new item from the first
    /// dropped path only. Shortcut and .url handling match the constructor.
    /// </summary>
    private void ItemList_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
    {
        string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
        //コマンドラインが空の時はタイトルを入れる
        if (nowEdit != RunchList.rList.Count)
        {
            if (!CheckChangeEdit(RunchList.rList[nowEdit])) return;
            if (RunchList.rList[nowEdit].Command == "") RunchList.rList[nowEdit].Command = RunchList.rList[nowEdit].Title;
        }

        nowEdit = RunchList.rList.Count;
        SetTextBox();

        getPath = paths[0];
        String ext = Path.GetExtension(getPath).ToLower();
        if (ext == ".lnk")
        {
            ShellLink sh = new ShellLink(getPath);
            getPath = sh.TargetPath;
            if ((getPath.IndexOf("{") > 0) && (getPath.IndexOf("}") > 0))
            {
                getPath = sh.CurrentFile;
            }
            sh.Dispose();
            sh = null;
        }

        getTitle = Path.GetFileNameWithoutExtension(getPath);
        if (ext == ".url")
        {
            UrlLink urlsh = new UrlLink(getPath);
            getPath = urlsh.URL;
        }

        DragDrop_After();
    }

    /// <summary>
    /// Creates an item from getTitle and getPath at nowEdit, which callers put on the new row, so
    /// the placeholder appended to rList is the slot rb fills. The command starts as the title and
    /// gets a number added until no earlier item uses it ignoring case; then the boxes, icon and
    /// row are filled and the title box gets focus.
    /// </summary>
    private void DragDrop_After()
    {
        RunchBase rb = new RunchBase();
        rb.Title = getTitle;
        rb.Command = getTitle;
        rb.Path = getPath;
        RunchList.rList.Add(new RunchBase());
        RunchList.rList[nowEdit] = rb;

        String tempTitle = getTitle;
        int reCount = 0;
        // Each clash restarts the scan from 0 (i = -1, then i++). With memo and memo1 taken, title
        // memo becomes memo1, clashes again, and ends as memo2.
        for (int i = 0; i < nowEdit; i++)
        {
            if (RunchList.rList[i].Command.ToLower() == RunchList.rList[nowEdit].Command.ToLower() && (nowEdit != i))
            {
                reCount++;
                RunchList.rList[nowEdit].Command = tempTitle + reCount.ToString();
                i = -1;
            }
        }

        //新規アイテム用のデフォルトフォルダにTITLEとPATHを書き込む
        //理想としては、自動的にEnterのイベントを発行させ、キーイベントを飛ばしてしまうのがいちばんよい、という風に思う
        //自動的にタイトルとパスとコマンド名を書いておいて、一回だけBackspaceキーなどを押させて、キーダウンイベントを
        //発生させてやる、ということ
        TitleT.Text = getTitle;
        PathT.Text = getPath;
        ComT.Text = RunchList.rList[nowEdit].Command;

        ImageIndex.Add(PutIconList(nowEdit));
        ItemList.Items.Add(RunchList.rList[nowEdit].Title,ImageIndex[nowEdit]);
        ItemList.Refresh();

        TitleT.Focus();

    }
    #endregion Item Tab Area

    /// <summary>
    /// Blocks leaving the item tab once when TabNoMove is set, otherwise records the newly selected
    /// tab in Mode. The page tab is reloaded on each visit since items may have been added, moved
    /// or deleted since.
    /// </summary>
    private void TabCont_Selecting(System.Object sender, System.Windows.Forms.TabControlCancelEventArgs e)
    {
        //アイテムの登録が途中だったらタブを移動できないようにする（TabNoMoveフラグ）

        switch(Mode)
        {
            case mOptions:
                break;
            case mItems:
                if (TabNoMove)
                {
                    e.Cancel = true;
                    TabNoMove = false;
                    return;
                }
                break;
            case mSkins:
                break;
            case mPageCust:
                break;
        }
        switch (e.TabPageIndex){
            case tabOptions:
                Mode = mOptions;
                break;
            case tabSkins:
                Mode = mSkins;
                break;
            case tabItems:
                Mode = mItems;
                break;
            case tabPageCust:
                Mode = mPageCust;
                initPageTab();
                break;
        }
    }

    #region Options Tab Area
    /// <summary>
    /// Copies myStatus into the option controls. Setting Checked fires the CheckedChanged handlers,
    /// which write back to myStatus; each mask is read into tempKey before its boxes are set, since
    /// the handler stores only the boxes ticked so far, e.g. a stored 6 is written as 2 and then 6.
    /// </summary>
    private void initOptionTab()
    {
        Icon_RowT.Text = myStatus.icon_row.ToString();
        TimeFormatB.Text = myStatus.TimeFormat;

        APLIconV.Checked = myStatus.apl_visible;
        FolderIconV.Checked = myStatus.folder_visible;
        URLIconV.Checked = myStatus.URL_visible;
        OtherIconV.Checked = myStatus.other_visible;

        int tempKey = myStatus.HotKey_KeepTop_With;
        if ((tempKey & MOD_ALT) == MOD_ALT) {HK_KT_A.Checked = true;}
        if ((tempKey & MOD_CONTROL) == MOD_CONTROL) {HK_KT_C.Checked = true;}
        if ((tempKey & MOD_SHIFT) == MOD_SHIFT) {HK_KT_S.Checked = true;}

        tempKey = myStatus.HotKey_Command_With;
        if ((tempKey & MOD_ALT) == MOD_ALT) { HK_CM_A.Checked = true; }
        if ((tempKey & MOD_CONTROL) == MOD_CONTROL) { HK_CM_C.Checked = true; }
        if ((tempKey & MOD_SHIFT) == MOD_SHIFT) { HK_CM_S.Checked = true; }

        tempKey = myStatus.HotKey_ItemList_With;
        if ((tempKey & MOD_ALT) == MOD_ALT) { HK_IL_A.Checked = true; }
        if ((tempKey & MOD_CONTROL) == MOD_CONTROL) { HK_IL_C.Checked = true; }
        if ((tempKey & MOD_SHIFT) == MOD_SHIFT) { HK_IL_S.Checked = true; }

        HK_KT_T.Text = myStatus.HotKey_KeepTop_Key.ToString();
        HK_CM_T.Text = myStatus.HotKey_Command_Key.ToString();
        HK_IL_T.Text = myStatus.HotKey_ItemList_Key.ToString();
    }

    /// <summary>
    /// Accepts only whole numbers of 1 or more; anything else restores the current value and shows
    /// a message.
    /// </summary>
    private void Icon_RowT_Leave(object sender, System.EventArgs e)
    {
        int outValue = myStatus.icon_row;
        if (int.TryParse((sender as TextBox).Text, out outValue))
        {
            if (outValue > 0)
            {
                myStatus.icon_row = outValue;
            }
            else
            {
                (sender as TextBox).Text = myStatus.icon_row.ToString();
                MessageBox.Show("1以上の整数を入力してください。");
            }
        }
        else
        {
            (sender as TextBox).Text = myStatus.icon_row.ToString();
            MessageBox.Show("有効な数値ではありません。");
        }
    }

    /// <summary>
    /// Also wired to Leave, so a typed format is saved as well as a picked one; an empty box keeps
    /// the old format.
    /// </summary>
    private void TimeFormatB_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if ((sender as ComboBox).Text.Length > 0)
        {
            myStatus.TimeFormat = (sender as ComboBox).Text;
        }
    }

    /// <summary>
    /// Shared by the four visibility boxes; the control name picks which myStatus flag takes the
    /// new Checked value.
    /// </summary>
    private void Icon_VisibleC_CheckedChanged(object sender, System.EventArgs e)
    {
        if ((sender as CheckBox).Checked)
        {
            switch ((sender as CheckBox).Name)
            {
                case "APLIconV":
                    myStatus.apl_visible = true;
                    break;
                case "FolderIconV":
                    myStatus.folder_visible = true;
                    break;
                case "URLIconV":
                    myStatus.URL_visible = true;
                    break;
                case "OtherIconV":
                    myStatus.other_visible = true;
                    break;
            }
        }
        else
        {
            switch ((sender as CheckBox).Name)
            {
                case "APLIconV":
                    myStatus.apl_visible = false;
                    break;
                case "FolderIconV":
                    myStatus.folder_visible = false;
                    break;
                case "URLIconV":
                    myStatus.URL_visible = false;
                    break;
                case "OtherIconV":
                    myStatus.other_visible = false;
                    break;
            }
        }
    }

    private void opt_CloseB_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Rebuilds the modifier mask from the three boxes. Clearing the last one is refused by ticking
    /// the sender again, which re-enters this handler with a non-zero mask and stores it.
    /// </summary>
    private void HK_KT_CheckedChanged(object sender, System.EventArgs e)
    {
        int temp = 0;
        if (HK_KT_A.Checked) { temp = temp | MOD_ALT; }
        if (HK_KT_C.Checked) { temp = temp | MOD_CONTROL; }
        if (HK_KT_S.Checked) { temp = temp | MOD_SHIFT; }
        if (temp == 0)
        {
            MessageBox.Show("Ctrl・Alt・Shiftをすべて除外することはできません。");
            (sender as CheckBox).Checked = true;
        }
        else
        {
            myStatus.HotKey_KeepTop_With = temp;
        }
    }

    /// <summary>
    /// Same rule as HK_KT_CheckedChanged, for the command hotkey's boxes and mask.
    /// </summary>
    private void HK_CM_CheckedChanged(object sender, System.EventArgs e)
    {
        int temp = 0;
        if (HK_CM_A.Checked) { temp = temp | MOD_ALT; }
        if (HK_CM_C.Checked) { temp = temp | MOD_CONTROL; }
        if (HK_CM_S.Checked) { temp = temp | MOD_SHIFT; }
        if (temp == 0)
        {
            MessageBox.Show("Ctrl・Alt・Shiftをすべて除外することはできません。");
            (sender as CheckBox).Checked = true;
        }
        else
        {
            myStatus.HotKey_Command_With = temp;//KeepTopではないので注意
        }
    }

    /// <summary>
    /// Same rule as HK_KT_CheckedChanged, for the item list hotkey's boxes and mask.
    /// </summary>
    private void HK_IL_CheckedChanged(object sender, System.EventArgs e)
    {
        int temp = 0;
        if (HK_IL_A.Checked) { temp = temp | MOD_ALT; }
        if (HK_IL_C.Checked) { temp = temp | MOD_CONTROL; }
        if (HK_IL_S.Checked) { temp = temp | MOD_SHIFT; }
        if (temp == 0)
        {
            MessageBox.Show("Ctrl・Alt・Shiftをすべて除外することはできません。");
            (sender as CheckBox).Checked = true;
        }
        else
        {
            myStatus.HotKey_ItemList_With = temp;//KeepTopではないので注意
        }
    }

    /// <summary>
    /// Shared by the three key boxes (MaxLength 1). The trimmed, upper-cased first character must
    /// be A to Z, so "q" is stored as 'Q'; otherwise the box is reset from myStatus, chosen by
    /// control name.
    /// </summary>
    private void HK_T_Leave(object sender, System.EventArgs e)
    {
        String cvLetter = (sender as TextBox).Text.Trim().ToUpper();
        //A-Zの考え方は、Windows.Formsdeの最大値・最小値で比較してもいいかもしれない
        if ((cvLetter == "")||(cvLetter.ToCharArray()[0] < 'A')||(cvLetter.ToCharArray()[0] > 'Z'))
        {
            MessageBox.Show("A～Zのアルファベットを入力してください。");
            switch ((sender as TextBox).Name)
            {
                case "HK_KT_T":
                    (sender as TextBox).Text = myStatus.HotKey_KeepTop_Key.ToString();
                    break;
                case "HK_CM_T":
                    (sender as TextBox).Text = myStatus.HotKey_Command_Key.ToString();
                    break;
                case "HK_IL_T":
                    (sender as TextBox).Text = myStatus.HotKey_ItemList_Key.ToString();
                    break;
            }
        }
        else
        {
            switch ((sender as TextBox).Name)
            {
                case "HK_KT_T":
                    myStatus.HotKey_KeepTop_Key = cvLetter.ToCharArray()[0];
                    break;
                case "HK_CM_T":
                    myStatus.HotKey_Command_Key = cvLetter.ToCharArray()[0];
                    break;
                case "HK_IL_T":
                    myStatus.HotKey_ItemList_Key = cvLetter.ToCharArray()[0];
                    break;
            }
        }
    }
    #endregion Options Tab Area

    #region Skins Tab Area
    /// <summary>
    /// Creates the skin folder beside the executable if missing, lists Default first and then the
    /// name of each .skn file read through AdminiXML.GetSkinFile. The skin whose file name matches
    /// myStatus.skin_file becomes nowSkin, and the preview is drawn for it.
    /// </summary>
    private void initSkinList(){
        // Skinフォルダがない場合は作成する
        string skinFolderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "skin") + Path.DirectorySeparatorChar;
        if (!Directory.Exists(skinFolderPath)) {Directory.CreateDirectory(skinFolderPath);}

        //スキンリストの掃除
        SkinList.Items.Clear();
        SkinList.Items.Add("Default");
        tempSkin wSk = new tempSkin();

        DirectoryInfo cfolder = new DirectoryInfo(skinFolderPath);
        foreach (FileInfo file in cfolder.GetFiles())
        {
            //フォルダの中のファイルが拡張子　ｓｋｎだったら
            if (file.Extension.ToLower() == ".skn")
            {
                wSk = new tempSkin();
                AdminiXML.GetSkinFile(file.FullName, ref wSk);
                SkinFiles.Add(new tempSkin());
                SkinFiles[SkinFiles.Count - 1] = wSk;
                SkinList.Items.Add(wSk.skin_name);
                if(Path.GetFileName(myStatus.skin_file) == file.Name){
                    nowSkin = SkinFiles.Count - 1;
                }
            }
        }
        SetSkinView(nowSkin);
    }

    /// <summary>
    /// Draws a preview of skin index, or the default look when index is out of range or its files
    /// are missing (with a message for a missing file). The picture is centred in panel1, copied
    /// onto a new bitmap used as panel1's background, and the icon and labels are moved over it.
    /// </summary>
    private void SetSkinView(int index){
        bool noSkin = true;
        // The pictures shown before are released once replaced, so no skin file is kept open.
        Image oldSkinP = LoadSkinP.Image, oldIconP = IconPicP.Image, oldBack = panel1.BackgroundImage;
        if ((index > -1)&&(index < SkinFiles.Count))
        {
            if (File.Exists(SkinFiles[index].skin_file))
            {
                if(File.Exists(SkinFiles[index].skin_picture)){
                    LoadSkinP.Image = Image.FromFile(SkinFiles[index].skin_picture);
                    if (File.Exists(SkinFiles[index].icon_picture))
                    {
                        IconPicP.Image = Image.FromFile(SkinFiles[index].icon_picture);
                    }
                    else
                    {
                        IconPicP.Image = Icon.ToBitmap();
                    }
                    PageL.ForeColor = Color.FromArgb(SkinFiles[index].page_fontcolor);
                    InformationL.ForeColor = Color.FromArgb(SkinFiles[index].information_fontcolor);
                    HoldL.ForeColor = Color.FromArgb(SkinFiles[index].hold_fontcolor);
                    SkinNameL.Text = SkinFiles[index].skin_name;
                    nowSkin = index;
                    noSkin = false;
                }else{
                    MessageBox.Show(SkinFiles[index].skin_picture + "が見つかりません。");
                }
            }
            else
            {
                MessageBox.Show(SkinFiles[index].skin_file + "が見つかりません。");
            }
        }
        if(noSkin){
            SkinNameL.Text = "Default";
            LoadSkinP.Image = DefaultP.Image;
            IconPicP.Image = Icon.ToBitmap();
            PageL.ForeColor = Color.FromArgb(250, 250, 255);
            InformationL.ForeColor = Color.FromArgb(50, 50, 100);
            HoldL.ForeColor = Color.FromArgb(50, 50, 100);
            nowSkin = -1;
        }
        // Centring example: a 208-pixel picture in the 352-pixel panel gets Left = (352 - 208) / 2
        // = 72.
        LoadSkinP.Left = (panel1.Width - LoadSkinP.Width) / 2;


        
        int mLeft = LoadSkinP.Left;
        int mTop = LoadSkinP.Top;
        // Right anchor for the information and hold labels: with that picture RPoint = 72 + 208 -
        // 143 - 33 = 104, so InformationL sits at 43 + 104 = 147.
        int RPoint = LoadSkinP.Left + LoadSkinP.Width - TailWidth - TopWidth;

        Bitmap bit_ = new Bitmap(panel1.Width, panel1.Height);
        panel1.BackgroundImage = bit_;
        Graphics Canvas1 = Graphics.FromImage(panel1.BackgroundImage);

        Rectangle wSR = new Rectangle(LoadSkinP.Left, LoadSkinP.Top, LoadSkinP.Width, LoadSkinP.Height);
        Rectangle tSR = new Rectangle(0, 0, LoadSkinP.Width, LoadSkinP.Height);

        Canvas1.DrawImage(LoadSkinP.Image, wSR, tSR, GraphicsUnit.Pixel);
        Canvas1.Dispose();
        // DefaultP.Image is left alone because LoadSkinP may have been showing that same image,
        // which DefaultP still holds.
        if ((oldSkinP != null) && (oldSkinP != DefaultP.Image)) { oldSkinP.Dispose(); }
        if (oldIconP != null) { oldIconP.Dispose(); }
        if (oldBack != null) { oldBack.Dispose(); }


        IconPicP.Top = Option.Top + mTop + 1;
        IconPicP.Left = Option.Left + mLeft + 1;
        IconPicP.Width = Option.Width - 2;
        IconPicP.Height = Option.Height - 2;

        PageL.Top = Page.Top + mTop;
        PageL.Left = Page.Left + mLeft;

        InformationL.Top = Information.Top + mTop;
        InformationL.Left = Information.Left + RPoint;

        HoldL.Top = Hold.Top + mTop;
        HoldL.Left = Hold.Left + RPoint;

    }

    private void tab3_closeB_Click(object sender, System.EventArgs e)
    {
        Close();
    }
 
    /// <summary>
    /// SkinList row 0 is Default, so row n maps to SkinFiles[n - 1] and row 0 to -1.
    /// </summary>
    private void SkinList_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        SetSkinView((sender as ListBox).SelectedIndex - 1);
    }

    /// <summary>
    /// Records the previewed skin file, or an empty string for Default, and sets mySkin.changeSkin;
    /// picking in the list alone stores nothing.
    /// </summary>
    private void SkinChangeB_Click(object sender, System.EventArgs e)
    {
        mySkin.changeSkin = true;
        if (nowSkin > -1){
            myStatus.skin_file = SkinFiles[nowSkin].skin_file;
        }else{
            myStatus.skin_file = "";
        }
        
        MessageBox.Show("スキンを変更しました。");
    }

    #endregion Skins Tab Area

    #region Page Cust
    private void Page_CloseB_Click(System.Object sender, System.EventArgs e)
    {
        Close();
    }
    
    /// <summary>
    /// Resets the page tab to page 0: the checkbox from myStatus, the full item list and the
    /// entries of page 0.
    /// </summary>
    private void initPageTab()
    {
        UseCustPageC.Checked = myStatus.use_customized_page;
        initItemList2();
        nowPage = 0;
        PageViewC.Text = "0";
        initPageItemList();
    }

    /// <summary>
    /// Same rows as ItemList, using the shared IconList and ImageIndex; a row's index here is the
    /// item's rList index, which PageItemAdd stores.
    /// </summary>
    private void initItemList2()
    {
        ItemList2.Items.Clear();
        ItemList2.Columns.Clear();
        ColumnHeader columnHeader1 = new ColumnHeader();
        columnHeader1.Text = "登録アイテム";
        columnHeader1.Width = -2;
        columnHeader1.TextAlign = HorizontalAlignment.Left;
        ItemList2.Columns.Add(columnHeader1);

        //リストビューには登録アイテムと同じ数だけ表示する
        for (int i = 0; i < RunchList.rList.Count; i++)
        {
            ItemList2.Items.Add(RunchList.rList[i].Title, ImageIndex[i]);
        }
        ItemList2.Refresh();
    }

    /// <summary>
    /// Lists the entries of nowPage and finds nowPageStart, relying on uList being grouped by
    /// ascending page. For pages [0,0,1,1,3]: page 1 lists entries 2 and 3 with nowPageStart 2;
    /// page 2 has none and stops at entry 4, the first of a later page, so nowPageStart is 4; page
    /// 5 gets uList.Count, 5.
    /// </summary>
    private void initPageItemList()
    {
        PageItemList.Items.Clear();
        PageItemList.Columns.Clear();
        ColumnHeader columnHeader1 = new ColumnHeader();
        columnHeader1.Text = nowPage.ToString() + "P";
        columnHeader1.Width = -2;
        columnHeader1.TextAlign = HorizontalAlignment.Left;
        PageItemList.Columns.Add(columnHeader1);

        nowPageStart = -1;
        int stInd;

        for (int i = 0; i < UPageList.uList.Count; i++)
        {
            if (UPageList.uList[i].Page > nowPage)
            {
                if (nowPageStart != -1) break;
                nowPageStart = i; break;
            }
            else
                if (UPageList.uList[i].Page == nowPage)
                {
                    if (nowPageStart == -1) nowPageStart = i;
                    stInd = UPageList.uList[i].Item;
                    PageItemList.Items.Add(RunchList.rList[stInd].Title, ImageIndex[stInd]);
                }

        }
        if (nowPageStart == -1) nowPageStart = UPageList.uList.Count;
        PageItemList.Refresh();
    }

    private void UseCustPageC_CheckedChanged(object sender, System.EventArgs e)
    {
        myStatus.use_customized_page = UseCustPageC.Checked;
    }

    /// <summary>
    /// Keeps nowPage within 0 to 9. Text that does not parse makes TryParse write 0, so page 0 is
    /// shown; an out-of-range number keeps the current page.
    /// </summary>
    private void PageViewC_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        //整数に直すときはパース　別の言語の関数と違うのでややこしい
        int tempInt = nowPage;
        int.TryParse((sender as ComboBox).Text, out tempInt);
        if (tempInt < 0 || tempInt > 9) tempInt = nowPage;
        nowPage = tempInt;
        initPageItemList();
    }

    /// <summary>
    /// Inserts the selected items at the end of nowPage's group in uList, keeping the grouping that
    /// initPageItemList relies on.
    /// </summary>
    private void PageItemAdd_Click(System.Object sender, System.EventArgs e)
    {
        if (ItemList2.SelectedItems.Count == 0) return;

        //jter=「カーソルが直接指してるPageListの位置」

        int jter = nowPageStart;
        for (int i = nowPageStart; i < UPageList.uList.Count; i++)
        {
            if (UPageList.uList[i].Page > nowPage)
            {
                jter = i;
                break;
            }
        }

        // With pages [0,0,1,1,3]: page 1 starts at 2 and the loop finds entry 4, so inserts go at
        // 4; page 2 starts and stays at 4; page 3 starts at 4, finds no later page, and since
        // entry 4 is on page 3 the insert goes to the end, 5.
        if ((jter < UPageList.uList.Count) && (UPageList.uList[jter].Page == nowPage))
        {
            //最後に追加する場合はインデックスに変更なし
            jter = UPageList.uList.Count;
        }

        UserPage tUP = new UserPage();

        //複数選択されていた場合のため、順番に繰り返す
        for (int i = 0; i < ItemList2.SelectedItems.Count; i++)
        {

            tUP = new UserPage();
            //UserPageクラスに必要な情報は挿入先のページが0～9、および登録アイテムのIndex番号の2種。
            tUP.Page = nowPage;
            tUP.Item = ItemList2.SelectedItems[i].Index;
            //余裕を持って、末尾よりひとつ先に予備の新規データを作っておく
            UPageList.uList.Add(new UserPage());

            // Each insert grows the list by one and slides entries from jter onward back one
            // place; jter then advances so several selected items keep their order.
            for (int nter = UPageList.uList.Count - 1; nter > jter; nter--)
            {
                //それまでjterが示していた途中以降のデータをひとつ末尾側にスライドさせておく
                UPageList.uList[nter] = UPageList.uList[nter - 1];

            }
            UPageList.uList[jter] = tUP;
            //続く複数選択の場合のためjterにひとつ足す
            jter++;
        }
        ItemList2.SelectedItems.Clear();
        initPageItemList();
    }

    /// <summary>
    /// Removes the selected entries of the shown page from uList. Rows come in ascending order, so
    /// each earlier removal shifts later targets down by one, which tJter subtracts: with
    /// nowPageStart 2 and rows 1 and 3 selected, entries 3 and then 2 + 3 - 1 = 4 are removed.
    /// </summary>
    private void PageItemDel_Click(System.Object sender, System.EventArgs e)
    {
        //データなしでクリックしても、Nullエラーが出ないようにしておく（選択項目がゼロの場合は無視する）

        if (PageItemList.SelectedItems.Count == 0) return;
        int tJter = 0;

        for (int i = 0; i < PageItemList.SelectedItems.Count; i++)
        {
            //必要なデータはページのインデックスと、基底データを参照するためのインデックス
            //価のインデックスが移動していくので、減算演算で基底データのインデックス演算を行う

            //削除しても、画像リストはもうそのままにしておく
            //削除したら必ずカウントアップする

            UPageList.uList.RemoveAt(nowPageStart + PageItemList.SelectedItems[i].Index - tJter);
            tJter++;
        }
        PageItemList.SelectedItems.Clear();
        initPageItemList();
    }

    /// <summary>
    /// Swaps the first selected entry with the one above it in uList; since a page's entries are
    /// contiguous and row 0 is excluded, both are on the shown page. The moved row is selected
    /// again after the rebuild.
    /// </summary>
    private void PageItemUPB_Click(System.Object sender, System.EventArgs e)
    {
        if (PageItemList.SelectedItems.Count == 0) return;
        if (PageItemList.SelectedItems[0].Index != 0)
        {
            //このインデックスが、一段下位に移動する現在の位置を示すことになる
            int tInt = nowPageStart + PageItemList.SelectedItems[0].Index;
            UserPage tUp = new UserPage();

            //現在価と一つ前の値を交換し、表示位置を一つ高い位置にする
            tUp = UPageList.uList[tInt];
            UPageList.uList[tInt] = UPageList.uList[tInt - 1];
            UPageList.uList[tInt - 1] = tUp;
            initPageItemList();

            //移動した先を選択しておく
            PageItemList.Items[tInt - nowPageStart - 1].Selected = true;
        }
    }
    /// <summary>
    /// Same as PageItemUPB but moving down; the last row is excluded so tInt + 1 stays on the same
    /// page.
    /// </summary>
    private void PageItemDownB_Click(System.Object sender, System.EventArgs e)
    {
        //選択項目がないときは処理しない
        //処理する場合はその下にある項目と交換する
        if (PageItemList.SelectedItems.Count == 0) return;
        if (PageItemList.Items.Count - 1 != PageItemList.SelectedItems[0].Index)
        {
            int tInt = nowPageStart + PageItemList.SelectedItems[0].Index;
            UserPage tUp = new UserPage();
            tUp = UPageList.uList[tInt];
            UPageList.uList[tInt] = UPageList.uList[tInt + 1];
            UPageList.uList[tInt + 1] = tUp;

            initPageItemList();

            //コレクションを書きなおしたらインデックスの選択項目もズレるので、選択し直しておく
            PageItemList.Items[tInt - nowPageStart + 1].Selected = true;
        }
    }
    #endregion Page Cust 

    #region Designer Area
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires their events: the four item text boxes share AllTextBox_Enter
    /// and AllTextBox_PreviewKeyDown, each hotkey group shares one CheckedChanged handler, and
    /// DataList_Load runs on Load. ItemList, ItemList2 and PageItemList all draw from IconList.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DataListF));
        this.ItemList = new ListView();
        this.IconList = new ImageList(this.components);
        this.groupBox1 = new GroupBox();
        this.IncludeItemB = new Button();
        this.DeleteB = new Button();
        this.label6 = new Label();
        this.ListDOWNB = new Button();
        this.label5 = new Label();
        this.ListUPB = new Button();
        this.ComT = new TextBox();
        this.label4 = new Label();
        this.ComOPT = new TextBox();
        this.label3 = new Label();
        this.PathT = new TextBox();
        this.label2 = new Label();
        this.TitleT = new TextBox();
        this.label1 = new Label();
        this.CloseB = new Button();
        this.TabCont = new TabControl();
        this.OptionPage = new TabPage();
        this.label18 = new Label();
        this.OtherIconV = new CheckBox();
        this.URLIconV = new CheckBox();
        this.FolderIconV = new CheckBox();
        this.label17 = new Label();
        this.label16 = new Label();
        this.groupBox2 = new GroupBox();
        this.HK_IL_T = new TextBox();
        this.label13 = new Label();
        this.HK_IL_S = new CheckBox();
        this.HK_IL_A = new CheckBox();
        this.label14 = new Label();
        this.HK_IL_C = new CheckBox();
        this.HK_CM_T = new TextBox();
        this.label11 = new Label();
        this.HK_CM_S = new CheckBox();
        this.HK_CM_A = new CheckBox();
        this.label12 = new Label();
        this.HK_CM_C = new CheckBox();
        this.HK_KT_T = new TextBox();
        this.label10 = new Label();
        this.HK_KT_S = new CheckBox();
        this.HK_KT_A = new CheckBox();
        this.label9 = new Label();
        this.HK_KT_C = new CheckBox();
        this.APLIconV = new CheckBox();
        this.TimeFormatB = new ComboBox();
        this.label8 = new Label();
        this.opt_CloseB = new Button();
        this.Icon_RowT = new TextBox();
        this.label7 = new Label();
        this.SkinPage = new TabPage();
        this.tab3_closeB = new Button();
        this.SkinChangeB = new Button();
        this.SkinNameL = new Label();
        this.label15 = new Label();
        this.panel1 = new Panel();
        this.PageL = new Label();
        this.DefaultP = new PictureBox();
        this.IconPicP = new PictureBox();
        this.HoldL = new Label();
        this.InformationL = new Label();
        this.LoadSkinP = new PictureBox();
        this.SkinList = new ListBox();
        this.ItemPage = new TabPage();
        this.PageCustPage = new TabPage();
        this.PageItemDownB = new Button();
        this.PageItemUPB = new Button();
        this.Page_CloseB = new Button();
        this.panel2 = new Panel();
        this.UseCustPageC = new CheckBox();
        this.PageItemDel = new Button();
        this.PageItemAdd = new Button();
        this.PageItemList = new ListView();
        this.ItemList2 = new ListView();
        this.label19 = new Label();
        this.PageViewC = new ComboBox();
        this.groupBox1.SuspendLayout();
        this.TabCont.SuspendLayout();
        this.OptionPage.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.SkinPage.SuspendLayout();
        this.panel1.SuspendLayout();
        ((ISupportInitialize)(this.DefaultP)).BeginInit();
        ((ISupportInitialize)(this.IconPicP)).BeginInit();
        ((ISupportInitialize)(this.LoadSkinP)).BeginInit();
        this.ItemPage.SuspendLayout();
        this.PageCustPage.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // ItemList
        // 
        this.ItemList.AllowDrop = true;
        this.ItemList.Location = new Point(16, 16);
        this.ItemList.MultiSelect = false;
        this.ItemList.Name = "ItemList";
        this.ItemList.Size = new Size(195, 332);
        this.ItemList.SmallImageList = this.IconList;
        this.ItemList.TabIndex = 0;
        this.ItemList.UseCompatibleStateImageBehavior = false;
        this.ItemList.View = View.Details;
        this.ItemList.SelectedIndexChanged += new EventHandler(this.ItemList_SelectedIndexChanged);
        this.ItemList.DragDrop += new DragEventHandler(this.ItemList_DragDrop);
        this.ItemList.DragEnter += new DragEventHandler(this.ItemList_DragEnter);
        // 
        // IconList
        // 
        this.IconList.ColorDepth = ColorDepth.Depth32Bit;
        this.IconList.ImageSize = new Size(16, 16);
        this.IconList.TransparentColor = Color.Transparent;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.IncludeItemB);
        this.groupBox1.Controls.Add(this.DeleteB);
        this.groupBox1.Controls.Add(this.label6);
        this.groupBox1.Controls.Add(this.ListDOWNB);
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.ListUPB);
        this.groupBox1.Controls.Add(this.ComT);
        this.groupBox1.Controls.Add(this.label4);
        this.groupBox1.Controls.Add(this.ComOPT);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Controls.Add(this.PathT);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.TitleT);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Location = new Point(217, 15);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(328, 333);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "登録アイテムの管理";
        // 
        // IncludeItemB
        // 
        this.IncludeItemB.Location = new Point(225, 18);
        this.IncludeItemB.Name = "IncludeItemB";
        this.IncludeItemB.Size = new Size(88, 32);
        this.IncludeItemB.TabIndex = 6;
        this.IncludeItemB.Text = "アイテムの追加";
        this.IncludeItemB.UseVisualStyleBackColor = true;
        this.IncludeItemB.Click += new EventHandler(this.IncludeItemB_Click);
        // 
        // DeleteB
        // 
        this.DeleteB.Location = new Point(225, 288);
        this.DeleteB.Name = "DeleteB";
        this.DeleteB.Size = new Size(88, 32);
        this.DeleteB.TabIndex = 7;
        this.DeleteB.Text = "アイテムの削除";
        this.DeleteB.UseVisualStyleBackColor = true;
        this.DeleteB.Click += new EventHandler(this.DeleteB_Click);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new Point(87, 295);
        this.label6.Name = "label6";
        this.label6.Size = new Size(87, 12);
        this.label6.TabIndex = 11;
        this.label6.Text = "リスト下位へ移動";
        // 
        // ListDOWNB
        // 
        this.ListDOWNB.Location = new Point(28, 288);
        this.ListDOWNB.Name = "ListDOWNB";
        this.ListDOWNB.Size = new Size(53, 26);
        this.ListDOWNB.TabIndex = 5;
        this.ListDOWNB.Text = "↓";
        this.ListDOWNB.UseVisualStyleBackColor = true;
        this.ListDOWNB.Click += new EventHandler(this.ListDOWNB_Click);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new Point(87, 264);
        this.label5.Name = "label5";
        this.label5.Size = new Size(87, 12);
        this.label5.TabIndex = 9;
        this.label5.Text = "リスト上位へ移動";
        // 
        // ListUPB
        // 
        this.ListUPB.Location = new Point(28, 257);
        this.ListUPB.Name = "ListUPB";
        this.ListUPB.Size = new Size(53, 26);
        this.ListUPB.TabIndex = 4;
        this.ListUPB.Text = "↑";
        this.ListUPB.UseVisualStyleBackColor = true;
        this.ListUPB.Click += new EventHandler(this.ListUPB_Click);
        // 
        // ComT
        // 
        this.ComT.Location = new Point(24, 147);
        this.ComT.Name = "ComT";
        this.ComT.Size = new Size(289, 19);
        this.ComT.TabIndex = 2;
        this.ComT.PreviewKeyDown += new PreviewKeyDownEventHandler(this.AllTextBox_PreviewKeyDown);
        this.ComT.Click += new EventHandler(this.AllTextBox_Enter);
        this.ComT.Leave += new EventHandler(this.ComT_Leave);
        this.ComT.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new Point(16, 132);
        this.label4.Name = "label4";
        this.label4.Size = new Size(66, 12);
        this.label4.TabIndex = 6;
        this.label4.Text = "コマンドライン";
        // 
        // ComOPT
        // 
        this.ComOPT.Location = new Point(24, 189);
        this.ComOPT.Multiline = true;
        this.ComOPT.Name = "ComOPT";
        this.ComOPT.Size = new Size(289, 62);
        this.ComOPT.TabIndex = 3;
        this.ComOPT.PreviewKeyDown += new PreviewKeyDownEventHandler(this.AllTextBox_PreviewKeyDown);
        this.ComOPT.Click += new EventHandler(this.AllTextBox_Enter);
        this.ComOPT.Leave += new EventHandler(this.ComOPT_Leave);
        this.ComOPT.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new Point(16, 174);
        this.label3.Name = "label3";
        this.label3.Size = new Size(109, 12);
        this.label3.TabIndex = 4;
        this.label3.Text = "コマンドラインオプション";
        // 
        // PathT
        // 
        this.PathT.Location = new Point(24, 105);
        this.PathT.Name = "PathT";
        this.PathT.Size = new Size(289, 19);
        this.PathT.TabIndex = 1;
        this.PathT.PreviewKeyDown += new PreviewKeyDownEventHandler(this.AllTextBox_PreviewKeyDown);
        this.PathT.Click += new EventHandler(this.AllTextBox_Enter);
        this.PathT.Leave += new EventHandler(this.PathT_Leave);
        this.PathT.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new Point(16, 90);
        this.label2.Name = "label2";
        this.label2.Size = new Size(98, 12);
        this.label2.TabIndex = 2;
        this.label2.Text = "登録パスまたはURL";
        // 
        // TitleT
        // 
        this.TitleT.Location = new Point(24, 57);
        this.TitleT.Name = "TitleT";
        this.TitleT.Size = new Size(289, 19);
        this.TitleT.TabIndex = 0;
        this.TitleT.PreviewKeyDown += new PreviewKeyDownEventHandler(this.AllTextBox_PreviewKeyDown);
        this.TitleT.Click += new EventHandler(this.AllTextBox_Enter);
        this.TitleT.Leave += new EventHandler(this.TitleT_Leave);
        this.TitleT.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new Point(16, 42);
        this.label1.Name = "label1";
        this.label1.Size = new Size(64, 12);
        this.label1.TabIndex = 0;
        this.label1.Text = "表示タイトル";
        // 
        // CloseB
        // 
        this.CloseB.Location = new Point(463, 354);
        this.CloseB.Name = "CloseB";
        this.CloseB.Size = new Size(96, 32);
        this.CloseB.TabIndex = 2;
        this.CloseB.Text = "閉じる";
        this.CloseB.UseVisualStyleBackColor = true;
        this.CloseB.Click += new EventHandler(this.CloseB_Click);
        // 
        // TabCont
        // 
        this.TabCont.Controls.Add(this.OptionPage);
        this.TabCont.Controls.Add(this.SkinPage);
        this.TabCont.Controls.Add(this.ItemPage);
        this.TabCont.Controls.Add(this.PageCustPage);
        this.TabCont.Location = new Point(16, 16);
        this.TabCont.Name = "TabCont";
        this.TabCont.SelectedIndex = 0;
        this.TabCont.Size = new Size(573, 418);
        this.TabCont.TabIndex = 3;
        this.TabCont.Selecting += new TabControlCancelEventHandler(this.TabCont_Selecting);
        // 
        // OptionPage
        // 
        this.OptionPage.Controls.Add(this.label18);
        this.OptionPage.Controls.Add(this.OtherIconV);
        this.OptionPage.Controls.Add(this.URLIconV);
        this.OptionPage.Controls.Add(this.FolderIconV);
        this.OptionPage.Controls.Add(this.label17);
        this.OptionPage.Controls.Add(this.label16);
        this.OptionPage.Controls.Add(this.groupBox2);
        this.OptionPage.Controls.Add(this.APLIconV);
        this.OptionPage.Controls.Add(this.TimeFormatB);
        this.OptionPage.Controls.Add(this.label8);
        this.OptionPage.Controls.Add(this.opt_CloseB);
        this.OptionPage.Controls.Add(this.Icon_RowT);
        this.OptionPage.Controls.Add(this.label7);
        this.OptionPage.Location = new Point(4, 22);
        this.OptionPage.Name = "OptionPage";
        this.OptionPage.Padding = new Padding(3);
        this.OptionPage.Size = new Size(565, 392);
        this.OptionPage.TabIndex = 0;
        this.OptionPage.Text = "オプション";
        this.OptionPage.UseVisualStyleBackColor = true;
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Location = new Point(147, 79);
        this.label18.Name = "label18";
        this.label18.Size = new Size(88, 12);
        this.label18.TabIndex = 12;
        this.label18.Text = "アイコン表示選択";
        // 
        // OtherIconV
        // 
        this.OtherIconV.AutoSize = true;
        this.OtherIconV.Location = new Point(241, 141);
        this.OtherIconV.Name = "OtherIconV";
        this.OtherIconV.Size = new Size(55, 16);
        this.OtherIconV.TabIndex = 11;
        this.OtherIconV.Text = "その他";
        this.OtherIconV.UseVisualStyleBackColor = true;
        this.OtherIconV.CheckedChanged += new EventHandler(this.Icon_VisibleC_CheckedChanged);
        // 
        // URLIconV
        // 
        this.URLIconV.AutoSize = true;
        this.URLIconV.Location = new Point(241, 119);
        this.URLIconV.Name = "URLIconV";
        this.URLIconV.Size = new Size(46, 16);
        this.URLIconV.TabIndex = 10;
        this.URLIconV.Text = "URL";
        this.URLIconV.UseVisualStyleBackColor = true;
        this.URLIconV.CheckedChanged += new EventHandler(this.Icon_VisibleC_CheckedChanged);
        // 
        // FolderIconV
        // 
        this.FolderIconV.AutoSize = true;
        this.FolderIconV.Location = new Point(241, 97);
        this.FolderIconV.Name = "FolderIconV";
        this.FolderIconV.Size = new Size(59, 16);
        this.FolderIconV.TabIndex = 9;
        this.FolderIconV.Text = "フォルダ";
        this.FolderIconV.UseVisualStyleBackColor = true;
        this.FolderIconV.CheckedChanged += new EventHandler(this.Icon_VisibleC_CheckedChanged);
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.Location = new Point(6, 374);
        this.label17.Name = "label17";
        this.label17.Size = new Size(262, 12);
        this.label17.TabIndex = 8;
        this.label17.Text = "2009 Sample Author / Sample Studio";
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new Point(6, 362);
        this.label16.Name = "label16";
        this.label16.Size = new Size(153, 12);
        this.label16.TabIndex = 7;
        this.label16.Text = "Darjeeling/Dual Launcher 2.0";
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.HK_IL_T);
        this.groupBox2.Controls.Add(this.label13);
        this.groupBox2.Controls.Add(this.HK_IL_S);
        this.groupBox2.Controls.Add(this.HK_IL_A);
        this.groupBox2.Controls.Add(this.label14);
        this.groupBox2.Controls.Add(this.HK_IL_C);
        this.groupBox2.Controls.Add(this.HK_CM_T);
        this.groupBox2.Controls.Add(this.label11);
        this.groupBox2.Controls.Add(this.HK_CM_S);
        this.groupBox2.Controls.Add(this.HK_CM_A);
        this.groupBox2.Controls.Add(this.label12);
        this.groupBox2.Controls.Add(this.HK_CM_C);
        this.groupBox2.Controls.Add(this.HK_KT_T);
        this.groupBox2.Controls.Add(this.label10);
        this.groupBox2.Controls.Add(this.HK_KT_S);
        this.groupBox2.Controls.Add(this.HK_KT_A);
        this.groupBox2.Controls.Add(this.label9);
        this.groupBox2.Controls.Add(this.HK_KT_C);
        this.groupBox2.Location = new Point(101, 167);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new Size(323, 173);
        this.groupBox2.TabIndex = 6;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "ホットキー";
        // 
        // HK_IL_T
        // 
        this.HK_IL_T.ImeMode = ImeMode.Off;
        this.HK_IL_T.Location = new Point(222, 120);
        this.HK_IL_T.MaxLength = 1;
        this.HK_IL_T.Name = "HK_IL_T";
        this.HK_IL_T.Size = new Size(29, 19);
        this.HK_IL_T.TabIndex = 17;
        this.HK_IL_T.Click += new EventHandler(this.AllTextBox_Enter);
        this.HK_IL_T.Leave += new EventHandler(this.HK_T_Leave);
        this.HK_IL_T.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Location = new Point(205, 122);
        this.label13.Name = "label13";
        this.label13.Size = new Size(11, 12);
        this.label13.TabIndex = 16;
        this.label13.Text = "+";
        // 
        // HK_IL_S
        // 
        this.HK_IL_S.AutoSize = true;
        this.HK_IL_S.Location = new Point(158, 122);
        this.HK_IL_S.Name = "HK_IL_S";
        this.HK_IL_S.Size = new Size(48, 16);
        this.HK_IL_S.TabIndex = 15;
        this.HK_IL_S.Text = "Shift";
        this.HK_IL_S.UseVisualStyleBackColor = true;
        this.HK_IL_S.CheckedChanged += new EventHandler(this.HK_IL_CheckedChanged);
        // 
        // HK_IL_A
        // 
        this.HK_IL_A.AutoSize = true;
        this.HK_IL_A.Location = new Point(113, 122);
        this.HK_IL_A.Name = "HK_IL_A";
        this.HK_IL_A.Size = new Size(39, 16);
        this.HK_IL_A.TabIndex = 14;
        this.HK_IL_A.Text = "Alt";
        this.HK_IL_A.UseVisualStyleBackColor = true;
        this.HK_IL_A.CheckedChanged += new EventHandler(this.HK_IL_CheckedChanged);
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Location = new Point(49, 107);
        this.label14.Name = "label14";
        this.label14.Size = new Size(127, 12);
        this.label14.TabIndex = 13;
        this.label14.Text = "登録アイテムの管理を開く";
        // 
        // HK_IL_C
        // 
        this.HK_IL_C.AutoSize = true;
        this.HK_IL_C.Location = new Point(64, 122);
        this.HK_IL_C.Name = "HK_IL_C";
        this.HK_IL_C.Size = new Size(43, 16);
        this.HK_IL_C.TabIndex = 12;
        this.HK_IL_C.Text = "Ctrl";
        this.HK_IL_C.UseVisualStyleBackColor = true;
        this.HK_IL_C.CheckedChanged += new EventHandler(this.HK_IL_CheckedChanged);
        // 
        // HK_CM_T
        // 
        this.HK_CM_T.ImeMode = ImeMode.Off;
        this.HK_CM_T.Location = new Point(222, 81);
        this.HK_CM_T.MaxLength = 1;
        this.HK_CM_T.Name = "HK_CM_T";
        this.HK_CM_T.Size = new Size(29, 19);
        this.HK_CM_T.TabIndex = 11;
        this.HK_CM_T.Click += new EventHandler(this.AllTextBox_Enter);
        this.HK_CM_T.Leave += new EventHandler(this.HK_T_Leave);
        this.HK_CM_T.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new Point(205, 83);
        this.label11.Name = "label11";
        this.label11.Size = new Size(11, 12);
        this.label11.TabIndex = 10;
        this.label11.Text = "+";
        // 
        // HK_CM_S
        // 
        this.HK_CM_S.AutoSize = true;
        this.HK_CM_S.Location = new Point(158, 83);
        this.HK_CM_S.Name = "HK_CM_S";
        this.HK_CM_S.Size = new Size(48, 16);
        this.HK_CM_S.TabIndex = 9;
        this.HK_CM_S.Text = "Shift";
        this.HK_CM_S.UseVisualStyleBackColor = true;
        this.HK_CM_S.CheckedChanged += new EventHandler(this.HK_CM_CheckedChanged);
        // 
        // HK_CM_A
        // 
        this.HK_CM_A.AutoSize = true;
        this.HK_CM_A.Location = new Point(113, 83);
        this.HK_CM_A.Name = "HK_CM_A";
        this.HK_CM_A.Size = new Size(39, 16);
        this.HK_CM_A.TabIndex = 8;
        this.HK_CM_A.Text = "Alt";
        this.HK_CM_A.UseVisualStyleBackColor = true;
        this.HK_CM_A.CheckedChanged += new EventHandler(this.HK_CM_CheckedChanged);
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Location = new Point(51, 68);
        this.label12.Name = "label12";
        this.label12.Size = new Size(129, 12);
        this.label12.TabIndex = 7;
        this.label12.Text = "キーボードによる省略起動";
        // 
        // HK_CM_C
        // 
        this.HK_CM_C.AutoSize = true;
        this.HK_CM_C.Location = new Point(64, 83);
        this.HK_CM_C.Name = "HK_CM_C";
        this.HK_CM_C.Size = new Size(43, 16);
        this.HK_CM_C.TabIndex = 6;
        this.HK_CM_C.Text = "Ctrl";
        this.HK_CM_C.UseVisualStyleBackColor = true;
        this.HK_CM_C.CheckedChanged += new EventHandler(this.HK_CM_CheckedChanged);
        // 
        // HK_KT_T
        // 
        this.HK_KT_T.ImeMode = ImeMode.Off;
        this.HK_KT_T.Location = new Point(222, 42);
        this.HK_KT_T.MaxLength = 1;
        this.HK_KT_T.Name = "HK_KT_T";
        this.HK_KT_T.Size = new Size(29, 19);
        this.HK_KT_T.TabIndex = 5;
        this.HK_KT_T.Click += new EventHandler(this.AllTextBox_Enter);
        this.HK_KT_T.Leave += new EventHandler(this.HK_T_Leave);
        this.HK_KT_T.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new Point(205, 44);
        this.label10.Name = "label10";
        this.label10.Size = new Size(11, 12);
        this.label10.TabIndex = 4;
        this.label10.Text = "+";
        // 
        // HK_KT_S
        // 
        this.HK_KT_S.AutoSize = true;
        this.HK_KT_S.Location = new Point(158, 44);
        this.HK_KT_S.Name = "HK_KT_S";
        this.HK_KT_S.Size = new Size(48, 16);
        this.HK_KT_S.TabIndex = 3;
        this.HK_KT_S.Text = "Shift";
        this.HK_KT_S.UseVisualStyleBackColor = true;
        this.HK_KT_S.CheckedChanged += new EventHandler(this.HK_KT_CheckedChanged);
        // 
        // HK_KT_A
        // 
        this.HK_KT_A.AutoSize = true;
        this.HK_KT_A.Location = new Point(113, 44);
        this.HK_KT_A.Name = "HK_KT_A";
        this.HK_KT_A.Size = new Size(39, 16);
        this.HK_KT_A.TabIndex = 2;
        this.HK_KT_A.Text = "Alt";
        this.HK_KT_A.UseVisualStyleBackColor = true;
        this.HK_KT_A.CheckedChanged += new EventHandler(this.HK_KT_CheckedChanged);
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new Point(51, 29);
        this.label9.Name = "label9";
        this.label9.Size = new Size(134, 12);
        this.label9.TabIndex = 1;
        this.label9.Text = "常に手前に表示の切り替え";
        // 
        // HK_KT_C
        // 
        this.HK_KT_C.AutoSize = true;
        this.HK_KT_C.Location = new Point(64, 44);
        this.HK_KT_C.Name = "HK_KT_C";
        this.HK_KT_C.Size = new Size(43, 16);
        this.HK_KT_C.TabIndex = 0;
        this.HK_KT_C.Text = "Ctrl";
        this.HK_KT_C.UseVisualStyleBackColor = true;
        this.HK_KT_C.CheckedChanged += new EventHandler(this.HK_KT_CheckedChanged);
        // 
        // APLIconV
        // 
        this.APLIconV.AutoSize = true;
        this.APLIconV.Location = new Point(241, 75);
        this.APLIconV.Name = "APLIconV";
        this.APLIconV.Size = new Size(93, 16);
        this.APLIconV.TabIndex = 5;
        this.APLIconV.Text = "アプリケーション";
        this.APLIconV.UseVisualStyleBackColor = true;
        this.APLIconV.CheckedChanged += new EventHandler(this.Icon_VisibleC_CheckedChanged);
        // 
        // TimeFormatB
        // 
        this.TimeFormatB.FormattingEnabled = true;
        this.TimeFormatB.Items.AddRange(new object[] {
            "yyyy/MM/dd HH:mm:ss",
            "yyyy/MM/dd hh:mm t",
            "yy/MM/dd(ddd) HH:mm",
            "yy/MM/dd(ddd) hh:mm",
            "d/MMMM/yyyy HH:mm:ss",
            "d/MMMM/yyyy hh:mm t"});
        this.TimeFormatB.Location = new Point(241, 49);
        this.TimeFormatB.Name = "TimeFormatB";
        this.TimeFormatB.Size = new Size(183, 20);
        this.TimeFormatB.TabIndex = 4;
        this.TimeFormatB.SelectedIndexChanged += new EventHandler(this.TimeFormatB_SelectedIndexChanged);
        this.TimeFormatB.Leave += new EventHandler(this.TimeFormatB_SelectedIndexChanged);
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new Point(158, 52);
        this.label8.Name = "label8";
        this.label8.Size = new Size(77, 12);
        this.label8.TabIndex = 3;
        this.label8.Text = "時計表示形式";
        // 
        // opt_CloseB
        // 
        this.opt_CloseB.Location = new Point(463, 354);
        this.opt_CloseB.Name = "opt_CloseB";
        this.opt_CloseB.Size = new Size(96, 32);
        this.opt_CloseB.TabIndex = 2;
        this.opt_CloseB.Text = "閉じる";
        this.opt_CloseB.UseVisualStyleBackColor = true;
        this.opt_CloseB.Click += new EventHandler(this.opt_CloseB_Click);
        // 
        // Icon_RowT
        // 
        this.Icon_RowT.Location = new Point(241, 24);
        this.Icon_RowT.Name = "Icon_RowT";
        this.Icon_RowT.Size = new Size(57, 19);
        this.Icon_RowT.TabIndex = 1;
        this.Icon_RowT.TextAlign = HorizontalAlignment.Right;
        this.Icon_RowT.Click += new EventHandler(this.AllTextBox_Enter);
        this.Icon_RowT.Leave += new EventHandler(this.Icon_RowT_Leave);
        this.Icon_RowT.Enter += new EventHandler(this.AllTextBox_Enter);
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new Point(99, 27);
        this.label7.Name = "label7";
        this.label7.Size = new Size(136, 12);
        this.label7.TabIndex = 0;
        this.label7.Text = "ショートカットボタンの表示数";
        // 
        // SkinPage
        // 
        this.SkinPage.Controls.Add(this.tab3_closeB);
        this.SkinPage.Controls.Add(this.SkinChangeB);
        this.SkinPage.Controls.Add(this.SkinNameL);
        this.SkinPage.Controls.Add(this.label15);
        this.SkinPage.Controls.Add(this.panel1);
        this.SkinPage.Controls.Add(this.SkinList);
        this.SkinPage.Location = new Point(4, 22);
        this.SkinPage.Name = "SkinPage";
        this.SkinPage.Size = new Size(565, 392);
        this.SkinPage.TabIndex = 2;
        this.SkinPage.Text = "スキン";
        this.SkinPage.UseVisualStyleBackColor = true;
        // 
        // tab3_closeB
        // 
        this.tab3_closeB.Location = new Point(463, 354);
        this.tab3_closeB.Name = "tab3_closeB";
        this.tab3_closeB.Size = new Size(96, 32);
        this.tab3_closeB.TabIndex = 5;
        this.tab3_closeB.Text = "閉じる";
        this.tab3_closeB.UseVisualStyleBackColor = true;
        this.tab3_closeB.Click += new EventHandler(this.tab3_closeB_Click);
        // 
        // SkinChangeB
        // 
        this.SkinChangeB.Location = new Point(438, 206);
        this.SkinChangeB.Name = "SkinChangeB";
        this.SkinChangeB.Size = new Size(106, 31);
        this.SkinChangeB.TabIndex = 4;
        this.SkinChangeB.Text = "変更";
        this.SkinChangeB.UseVisualStyleBackColor = true;
        this.SkinChangeB.Click += new EventHandler(this.SkinChangeB_Click);
        // 
        // SkinNameL
        // 
        this.SkinNameL.BackColor = Color.LightGray;
        this.SkinNameL.BorderStyle = BorderStyle.Fixed3D;
        this.SkinNameL.Location = new Point(260, 105);
        this.SkinNameL.Name = "SkinNameL";
        this.SkinNameL.Size = new Size(284, 22);
        this.SkinNameL.TabIndex = 3;
        this.SkinNameL.Text = "label16";
        this.SkinNameL.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Location = new Point(190, 110);
        this.label15.Name = "label15";
        this.label15.Size = new Size(67, 12);
        this.label15.TabIndex = 2;
        this.label15.Text = "スキンの名前";
        // 
        // panel1
        // 
        this.panel1.BackColor = Color.DarkGray;
        this.panel1.BorderStyle = BorderStyle.Fixed3D;
        this.panel1.Controls.Add(this.PageL);
        this.panel1.Controls.Add(this.DefaultP);
        this.panel1.Controls.Add(this.IconPicP);
        this.panel1.Controls.Add(this.HoldL);
        this.panel1.Controls.Add(this.InformationL);
        this.panel1.Controls.Add(this.LoadSkinP);
        this.panel1.Location = new Point(192, 130);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(352, 70);
        this.panel1.TabIndex = 1;
        // 
        // PageL
        // 
        this.PageL.AutoSize = true;
        this.PageL.BackColor = Color.Transparent;
        this.PageL.Location = new Point(165, 11);
        this.PageL.Name = "PageL";
        this.PageL.Size = new Size(11, 12);
        this.PageL.TabIndex = 3;
        this.PageL.Text = "0";
        // 
        // DefaultP
        // 
        this.DefaultP.Image = Darjeeling2.Properties.Resources.solidPiano;
        this.DefaultP.Location = new Point(137, 42);
        this.DefaultP.Name = "DefaultP";
        this.DefaultP.Size = new Size(208, 28);
        this.DefaultP.SizeMode = PictureBoxSizeMode.AutoSize;
        this.DefaultP.TabIndex = 5;
        this.DefaultP.TabStop = false;
        this.DefaultP.Visible = false;
        // 
        // IconPicP
        // 
        this.IconPicP.BackColor = Color.Transparent;
        this.IconPicP.Location = new Point(14, 24);
        this.IconPicP.Name = "IconPicP";
        this.IconPicP.Size = new Size(27, 26);
        this.IconPicP.SizeMode = PictureBoxSizeMode.StretchImage;
        this.IconPicP.TabIndex = 4;
        this.IconPicP.TabStop = false;
        // 
        // HoldL
        // 
        this.HoldL.BackColor = Color.Transparent;
        this.HoldL.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
        this.HoldL.Location = new Point(21, 11);
        this.HoldL.Name = "HoldL";
        this.HoldL.Size = new Size(20, 10);
        this.HoldL.TabIndex = 2;
        this.HoldL.Text = "HT";
        this.HoldL.TextAlign = ContentAlignment.TopRight;
        // 
        // InformationL
        // 
        this.InformationL.AutoSize = true;
        this.InformationL.BackColor = Color.Transparent;
        this.InformationL.Location = new Point(182, 9);
        this.InformationL.Name = "InformationL";
        this.InformationL.Size = new Size(109, 12);
        this.InformationL.TabIndex = 1;
        this.InformationL.Text = "2009/01/23 12:39:45";
        // 
        // LoadSkinP
        // 
        this.LoadSkinP.Location = new Point(47, 20);
        this.LoadSkinP.Name = "LoadSkinP";
        this.LoadSkinP.Size = new Size(100, 27);
        this.LoadSkinP.SizeMode = PictureBoxSizeMode.AutoSize;
        this.LoadSkinP.TabIndex = 0;
        this.LoadSkinP.TabStop = false;
        this.LoadSkinP.Visible = false;
        // 
        // SkinList
        // 
        this.SkinList.FormattingEnabled = true;
        this.SkinList.ItemHeight = 12;
        this.SkinList.Location = new Point(16, 16);
        this.SkinList.Name = "SkinList";
        this.SkinList.Size = new Size(168, 328);
        this.SkinList.TabIndex = 0;
        this.SkinList.SelectedIndexChanged += new EventHandler(this.SkinList_SelectedIndexChanged);
        // 
        // ItemPage
        // 
        this.ItemPage.Controls.Add(this.ItemList);
        this.ItemPage.Controls.Add(this.CloseB);
        this.ItemPage.Controls.Add(this.groupBox1);
        this.ItemPage.Location = new Point(4, 22);
        this.ItemPage.Name = "ItemPage";
        this.ItemPage.Padding = new Padding(3);
        this.ItemPage.Size = new Size(565, 392);
        this.ItemPage.TabIndex = 1;
        this.ItemPage.Text = "登録アイテムの管理";
        this.ItemPage.UseVisualStyleBackColor = true;
        // 
        // PageCustPage
        // 
        this.PageCustPage.Controls.Add(this.PageItemDownB);
        this.PageCustPage.Controls.Add(this.PageItemUPB);
        this.PageCustPage.Controls.Add(this.Page_CloseB);
        this.PageCustPage.Controls.Add(this.panel2);
        this.PageCustPage.Controls.Add(this.PageItemDel);
        this.PageCustPage.Controls.Add(this.PageItemAdd);
        this.PageCustPage.Controls.Add(this.PageItemList);
        this.PageCustPage.Controls.Add(this.ItemList2);
        this.PageCustPage.Controls.Add(this.label19);
        this.PageCustPage.Controls.Add(this.PageViewC);
        this.PageCustPage.Location = new Point(4, 22);
        this.PageCustPage.Name = "PageCustPage";
        this.PageCustPage.Padding = new Padding(3);
        this.PageCustPage.Size = new Size(565, 392);
        this.PageCustPage.TabIndex = 3;
        this.PageCustPage.Text = "ページのカスタマイズ";
        this.PageCustPage.UseVisualStyleBackColor = true;
        // 
        // PageItemDownB
        // 
        this.PageItemDownB.Location = new Point(499, 208);
        this.PageItemDownB.Name = "PageItemDownB";
        this.PageItemDownB.Size = new Size(24, 46);
        this.PageItemDownB.TabIndex = 10;
        this.PageItemDownB.Text = "↓";
        this.PageItemDownB.UseVisualStyleBackColor = true;
        this.PageItemDownB.Click += new EventHandler(this.PageItemDownB_Click);
        // 
        // PageItemUPB
        // 
        this.PageItemUPB.Location = new Point(499, 156);
        this.PageItemUPB.Name = "PageItemUPB";
        this.PageItemUPB.Size = new Size(24, 46);
        this.PageItemUPB.TabIndex = 9;
        this.PageItemUPB.Text = "↑";
        this.PageItemUPB.UseVisualStyleBackColor = true;
        this.PageItemUPB.Click += new EventHandler(this.PageItemUPB_Click);
        // 
        // Page_CloseB
        // 
        this.Page_CloseB.Location = new Point(463, 354);
        this.Page_CloseB.Name = "Page_CloseB";
        this.Page_CloseB.Size = new Size(96, 32);
        this.Page_CloseB.TabIndex = 8;
        this.Page_CloseB.Text = "閉じる";
        this.Page_CloseB.UseVisualStyleBackColor = true;
        this.Page_CloseB.Click += new EventHandler(this.Page_CloseB_Click);
        // 
        // panel2
        // 
        this.panel2.BackColor = Color.Transparent;
        this.panel2.BorderStyle = BorderStyle.Fixed3D;
        this.panel2.Controls.Add(this.UseCustPageC);
        this.panel2.Location = new Point(217, 16);
        this.panel2.Name = "panel2";
        this.panel2.Size = new Size(275, 36);
        this.panel2.TabIndex = 7;
        // 
        // UseCustPageC
        // 
        this.UseCustPageC.AutoSize = true;
        this.UseCustPageC.Location = new Point(76, 8);
        this.UseCustPageC.Name = "UseCustPageC";
        this.UseCustPageC.Size = new Size(118, 16);
        this.UseCustPageC.TabIndex = 0;
        this.UseCustPageC.Text = "カスタムページを使う";
        this.UseCustPageC.UseVisualStyleBackColor = true;
        this.UseCustPageC.CheckedChanged += new EventHandler(this.UseCustPageC_CheckedChanged);
        // 
        // PageItemDel
        // 
        this.PageItemDel.Location = new Point(217, 208);
        this.PageItemDel.Name = "PageItemDel";
        this.PageItemDel.Size = new Size(75, 26);
        this.PageItemDel.TabIndex = 6;
        this.PageItemDel.Text = "削除←";
        this.PageItemDel.UseVisualStyleBackColor = true;
        this.PageItemDel.Click += new EventHandler(this.PageItemDel_Click);
        // 
        // PageItemAdd
        // 
        this.PageItemAdd.Location = new Point(217, 113);
        this.PageItemAdd.Name = "PageItemAdd";
        this.PageItemAdd.Size = new Size(75, 29);
        this.PageItemAdd.TabIndex = 5;
        this.PageItemAdd.Text = "登録→";
        this.PageItemAdd.UseVisualStyleBackColor = true;
        this.PageItemAdd.Click += new EventHandler(this.PageItemAdd_Click);
        // 
        // PageItemList
        // 
        this.PageItemList.HideSelection = false;
        this.PageItemList.Location = new Point(298, 88);
        this.PageItemList.Name = "PageItemList";
        this.PageItemList.Size = new Size(195, 260);
        this.PageItemList.SmallImageList = this.IconList;
        this.PageItemList.TabIndex = 4;
        this.PageItemList.UseCompatibleStateImageBehavior = false;
        this.PageItemList.View = View.Details;
        // 
        // ItemList2
        // 
        this.ItemList2.HideSelection = false;
        this.ItemList2.Location = new Point(16, 16);
        this.ItemList2.Name = "ItemList2";
        this.ItemList2.Size = new Size(195, 332);
        this.ItemList2.SmallImageList = this.IconList;
        this.ItemList2.TabIndex = 3;
        this.ItemList2.UseCompatibleStateImageBehavior = false;
        this.ItemList2.View = View.Details;
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Location = new Point(357, 70);
        this.label19.Name = "label19";
        this.label19.Size = new Size(35, 12);
        this.label19.TabIndex = 2;
        this.label19.Text = "ページ";
        // 
        // PageViewC
        // 
        this.PageViewC.FormattingEnabled = true;
        this.PageViewC.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
        this.PageViewC.Location = new Point(298, 62);
        this.PageViewC.Name = "PageViewC";
        this.PageViewC.Size = new Size(53, 20);
        this.PageViewC.TabIndex = 1;
        this.PageViewC.SelectedIndexChanged += new EventHandler(this.PageViewC_SelectedIndexChanged);
        // 
        // DataListF
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(595, 442);
        this.Controls.Add(this.TabCont);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DataListF";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.Text = "Darjeeling/Dual Launcher 2.0 オプション ";
        this.Load += new EventHandler(this.DataList_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.TabCont.ResumeLayout(false);
        this.OptionPage.ResumeLayout(false);
        this.OptionPage.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.SkinPage.ResumeLayout(false);
        this.SkinPage.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((ISupportInitialize)(this.DefaultP)).EndInit();
        ((ISupportInitialize)(this.IconPicP)).EndInit();
        ((ISupportInitialize)(this.LoadSkinP)).EndInit();
        this.ItemPage.ResumeLayout(false);
        this.PageCustPage.ResumeLayout(false);
        this.PageCustPage.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion Designer Area

}//---- End of Class

}//---- End of NameSpace
