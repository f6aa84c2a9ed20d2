/*
 * Runs a borderless launcher window shaped like a strip. A skin image is cut into a background, a
 * row of icon buttons starts entries of RunchList, and a combo box starts entries by their Command
 * text. MainF_Load reads the saved status and lists, loads the skin and builds IconList and
 * ImageIndex; SetSkin then draws the background and recreates the buttons, and initForm repeats
 * this after every DataListF dialog. Clicks, hotkeys and drops that need DataListF only set Mode,
 * PNum, getPath and ShowDataListF, and InfoTimer_Tick opens the dialog on its next tick. Global
 * hotkeys are registered on load, registered again in initForm and released on closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Darjeeling2
{
    public partial class MainF : Form
    {
        #region Win32API
        /// <summary>
        /// Binds a system-wide key combination to this window under an ID; when it is pressed,
        /// WndProc receives WM_HOTKEY with that ID in WParam. Returns zero on failure, which
        /// Set_HotKeys checks.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int RegisterHotKey(
        IntPtr HWnd,
        int ID,
        int MOD_KEY,
        int KEY
    );
        /// <summary>
        /// Releases a combination registered under the same window handle and ID.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int UnregisterHotKey(
            IntPtr HWnd,
            int ID
        );
        #endregion

        #region 設定値
        /// <summary>
        /// X position the designer gives SkinLoadP and DefaultSkinP.
        /// </summary>
        private const int DefaultComboLeft = 15;
        /// <summary>
        /// Width of the skin's left part in full mode, and the x where the first icon button sits.
        /// </summary>
        private const int BPictureStartLeft = 47;
        /// <summary>
        /// Horizontal pitch of one icon slot: a 16 px button plus 2 px gap.
        /// </summary>
        private const int ButtonWidth = 18;
        /// <summary>
        /// Width of the skin's left part in small mode; TopWidth + TailWidth = 33 + 143 = 176, the
        /// small-mode form width.
        /// </summary>
        private const int TopWidth = 33;
        /// <summary>
        /// Height of the form and of every slice copied from the skin.
        /// </summary>
        private const int MasterHeight = 28;
        /// <summary>
        /// Width of the right part copied from the right edge of the skin image.
        /// </summary>
        private const int TailWidth = 143;
        /// <summary>
        /// Width of the page-number area that exists only in full mode; together with the icon
        /// slots it is the extra width of full mode.
        /// </summary>
        private const int PageWidth = 14;
        private const int MasterTop = 4;
        private const int ButtonSize = 16;
        /// <summary>
        /// Marker pair inside Com_Option that RunItem replaces with text the user types at launch
        /// time; matching ignores case.
        /// </summary>
        private const string optTag = "<opt>";
        private const string optTagEnd = "</opt>";

        #endregion

        #region ローカル定数
        /// <summary>
        /// Fixed IconList slots 0, 1 and 2, filled in this order by initIconList; PutIconList
        /// returns them as categories, and file icons take indexes from 3 up.
        /// </summary>
        private const int Darjeeling = 0;
        private const int URL = 1;
        private const int Folder = 2;

        private const int MOD_ALT = 0x0001;
        private const int MOD_CONTROL = 0x0002;
        private const int MOD_SHIFT = 0x0004;

        /// <summary>
        /// Window message the system posts when a registered hotkey is pressed.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// Hotkey IDs passed to RegisterHotKey and read back from WParam in WndProc.
        /// </summary>
        private const int HOTKEY_KEEPTOP = 1;
        private const int HOTKEY_COMMAND = 2;
        private const int HOTKEY_ITEMLIST = 3;

        /// <summary>
        /// Mode strings passed to the DataListF constructor.
        /// </summary>
        private const string mOptions = "Options";
        private const string mItems = "Items";

        #endregion

        #region メンバー変数
        /// <summary>
        /// Layout rectangles for small mode. In full mode SetSkin moves Command, Exit, Information
        /// and Hold right by PageWidth + ButtonWidth * icon_row; Option, Spread and Page keep their
        /// positions.
        /// </summary>
        private Rectangle Option = new Rectangle(MasterTop, MasterTop, ButtonSize + 4, MasterHeight - 8);
        private Rectangle Spread = new Rectangle(26, 19, 5, 5);
        private Rectangle Page = new Rectangle(34, 8, 10, 12);
        private Rectangle Command = new Rectangle(43, 4, 112, 20);
        private Rectangle Exit = new Rectangle(162, 6, 8, 8);
        private Rectangle Information = new Rectangle(43, 8, 112, 12);
        private Rectangle Hold = new Rectangle(152, 14, 20, 10);

        /// <summary>
        /// Icon buttons created by MakeBPictures; entry i is named "P" + i, and the click and move
        /// handlers parse that name to get the slot.
        /// </summary>
        private PictureBox[] BPictures;
        /// <summary>
        /// For each RunchList entry, at the same index, the IconList index of its icon (0, 1, 2 or
        /// a file icon from 3 up).
        /// </summary>
        private List<int> ImageIndex = new List<int>();
        /// <summary>
        /// Client coordinates of the last left press; MainF_MouseMove moves the window by the
        /// distance from it.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Buffer that SHGetFileInfo fills; its hIcon is copied into IconList and then destroyed.
        /// </summary>
        private SHFILEINFO shinfo = new SHFILEINFO();
        /// <summary>
        /// Path handed to DataListF, set to the dropped file by ALLP_DragDrop and cleared after the
        /// dialog.
        /// </summary>
        private string getPath = "";

        /// <summary>
        /// True while the pointer is on an icon button; it keeps the clock from overwriting the
        /// item title in InformationL.
        /// </summary>
        private bool MouseOverBPictures = false;
        /// <summary>
        /// Set by any key other than Escape in the combo box; while it is set, WndProc does not
        /// hide the combo when the pointer leaves it.
        /// </summary>
        private bool CommandInputMode = false;

        /// <summary>
        /// Request shared with InfoTimer_Tick: the handler that wants DataListF sets Mode, PNum and
        /// getPath and then raises ShowDataListF, and the tick resets all four.
        /// </summary>
        private string Mode = "";
        private IntPtr hImgSmall;

        /// <summary>
        /// Current page, kept between 0 and 9 by PageL_MouseDown.
        /// </summary>
        private int NowPage = 0;
        /// <summary>
        /// Index in UPageList.uList of the first entry whose Page is NowPage, or 0 when no entry
        /// has that page.
        /// </summary>
        private int NowPageStart = 0;

        private bool ShowDataListF = false;
        /// <summary>
        /// Item argument for DataListF: a RunchList index, 0 from the hotkey, or -1 for a dropped
        /// file.
        /// </summary>
        private int PNum = 0;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Width starts at 0; MainF_Load sets the height and SetSkin sets the width.
        /// </summary>
        public MainF()
        {
            InitializeComponent();
            this.Width = 0;
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US", true);
            culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
        }
        #endregion


        #region イベント
        /// <summary>
        /// Startup order matters: the status and lists must be read before the skin and the icons,
        /// LoadSkin must fill SkinLoadP before SetSkin copies from it, and initIconList must fill
        /// ImageIndex before SetSkin lays out the buttons.
        /// </summary>
        private void MainF_Load(object sender, EventArgs e)
        {
            AdminiXML.ReadMyStatus();
            AdminiXML.ReadRunchList();
            AdminiXML.ReadCustPageList();
            // Both branches call LoadSkin; an empty name makes it use the built-in skin.
            if (myStatus.skin_file != "")
            {
                LoadSkin(myStatus.skin_file);
            }
            else
            {
                LoadSkin("");
            }
            this.Left = myStatus.X;
            this.Top = myStatus.Y;
            // The label text encodes two flags: a leading "H" means the hold is on, and "T" or "B"
            // means top-most or not.
            if (myStatus.keepHold)
            {
                if (myStatus.keepTop)
                {
                    HoldL.Text = "HT";
                }
                else
                {
                    HoldL.Text = "HB";
                }
            }
            else
            {
                if (myStatus.keepTop)
                {
                    HoldL.Text = "T";
                }
                else
                {
                    HoldL.Text = "B";
                }
            }
            this.TopMost = myStatus.keepTop;
            initIconList();
            PageL.Text = NowPage.ToString();
            OptionP.Left = Option.Left;
            OptionP.Top = Option.Top;
            OptionP.Width = Option.Width;
            OptionP.Height = Option.Height;
            // The option icon also drags the window, because it covers part of the form that the
            // form's own mouse handlers would otherwise get.
            OptionP.MouseDown += new MouseEventHandler(MainF_MouseDown);
            OptionP.MouseMove += new MouseEventHandler(MainF_MouseMove);
            SpreadP.Left = Spread.Left;
            SpreadP.Top = Spread.Top;
            SpreadP.Width = Spread.Width;
            SpreadP.Height = Spread.Height;
            // CommandB keeps its left edge for now; SetSkin sets it for the current mode. The
            // combo stays hidden until the user opens command input.
            CommandB.Top = Command.Top;
            CommandB.Width = Command.Width;
            CommandB.Height = Command.Height;
            CommandB.Visible = false;
            ExitP.Top = Exit.Top;
            ExitP.Width = Exit.Width;
            ExitP.Height = Exit.Height;
            PageL.Left = Page.Left;
            PageL.Top = Page.Top;
            PageL.Width = Page.Width;
            PageL.Height = Page.Height;
            InformationL.Top = Information.Top;
            InformationL.Width = Information.Width;
            InformationL.Height = Information.Height;
            HoldL.Top = Hold.Top;
            HoldL.Width = Hold.Width;
            HoldL.Height = Hold.Height;

            OptionP.AllowDrop = true;

            // true means first registration, so nothing is unregistered beforehand.
            Set_HotKeys(true);

            this.Height = MasterHeight;

            SetSkin();
            initCommandB();
        }

        /// <summary>  
        /// 拡張子に対応するプログラムを調べる。  
        /// </summary>  
        /// <param name="keyPath">  
        /// HKEY_CLASSES_ROOT以下のコマンドのレジストリキーのパス。  
        /// </param>  
        private static String _GetDefaultExePath(string keyPath)
        {
            // Takes the executable from the default value of a HKEY_CLASSES_ROOT command key. A
            // quoted value gives the text inside the first pair of quotes, so "\"C:\\a b\\x.exe\"
            // -u %1" gives C:\a b\x.exe. An unquoted value gives the text before the first space,
            // so "x.exe %1" gives x.exe. A missing key or a null or blank value gives "".
            String exe = "";
            using (Microsoft.Win32.RegistryKey cuKey =
                Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(keyPath))
            if (cuKey != null)
            {
                string defStr = (string)cuKey.GetValue(string.Empty);

                if (defStr == null)
                {
                    return exe;
                }
                defStr = defStr.Trim();
                if (defStr.Length == 0)
                {
                    return exe;
                }

                if (defStr[0] == '"') // ("）から始まる場合。  
                {
                    // With no closing quote, exe stays "".
                    int pos = defStr.IndexOf('"', 1);
                    if (pos != -1)
                    {
                        exe = defStr.Substring(1, pos - 1);
                    }
                }
                else
                {
                    int pos = defStr.IndexOf(' ');
                    if (pos != -1)
                    {
                        exe = defStr.Substring(0, pos);
                    }
                    else
                    {
                        exe = defStr;
                    }
                }
            }
            return exe;
        }

        /// <summary>
        /// Rebuilds IconList slots 0 to 2 in the fixed order that the Darjeeling, URL and Folder
        /// constants rely on, then recomputes ImageIndex for every RunchList entry. Slots from 3 up
        /// are appended by PutIconList, so clearing first keeps indexes in step with the list.
        /// </summary>
        private void initIconList()
        {
            string iconfile = "";
            IconList.Images.Clear();

            // Slot 0: the skin's icon picture when the file exists, otherwise the form's own icon.
            if (!File.Exists(mySkin.icon_picture))
            {
                IconList.Images.Add(this.Icon);
            }
            else
            {
                IconList.Images.Add(Image.FromFile(mySkin.icon_picture));
            }
            // Slot 1: the skin's URL picture, otherwise the icon of the executable registered for
            // opening http, otherwise the form's icon.
            if (!File.Exists(mySkin.url_picture))
            {
                iconfile = _GetDefaultExePath("http\\shell\\open\\command");
                if (File.Exists(iconfile))
                {
                    Icon icn = System.Drawing.Icon.ExtractAssociatedIcon(iconfile);
                    IconList.Images.Add(icn);
                }
                else
                {
                    IconList.Images.Add(this.Icon);
                }
            }
            else
            {
                IconList.Images.Add(Image.FromFile(mySkin.url_picture));
            }
            // Slot 2: the skin's folder picture, otherwise the shell's small icon for the
            // application's own directory.
            if (!File.Exists(mySkin.folder_picture))
            {
                iconfile = Path.GetDirectoryName(Application.ExecutablePath);
                hImgSmall = Win32.SHGetFileInfo(iconfile, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
                Icon icbuf = Icon.FromHandle(shinfo.hIcon);
                IconList.Images.Add(icbuf);
                // The Icon from FromHandle only wraps the native handle; it is added to IconList
                // before the handle is destroyed.
                Win32.DestroyIcon(shinfo.hIcon);
            }
            else
            {
                IconList.Images.Add(Image.FromFile(mySkin.folder_picture));
            }
            ImageIndex.Clear();
            for (int i = 0; i <= RunchList.rList.Count - 1; i++)
            {
                ImageIndex.Add(PutIconList(i));
            }
        }
        /// <summary>
        /// Sorts RunchList entry index into an icon slot. A blank path or one that is neither a
        /// URL, a directory nor an existing file gives 0. A path longer than 3 characters starting
        /// with "http" or "abou" in any case gives 1, and a directory gives 2. An existing file has
        /// its small shell icon appended, and its new index is returned; for a .lnk file the icon
        /// is taken from the link's IconFile.
        /// </summary>
        private int PutIconList(int index)
        {
            string iconfile = RunchList.rList[index].Path;
            if (iconfile.Trim() == "")
            {
                return Darjeeling;
            }
            if (iconfile.Length > 3)
            {
                if (iconfile.Substring(0, 4).ToLower() == "http" || iconfile.Substring(0, 4).ToLower() == "abou")
                {
                    return URL;
                }
            }
            if (Directory.Exists(iconfile))
            {
                return Folder;
            }
            if (File.Exists(iconfile))
            {
                if (Path.GetExtension(iconfile) == ".lnk")
                {
                    ShellLink acShellLink = new ShellLink(iconfile);
                    iconfile = acShellLink.IconFile;
                    acShellLink.Dispose();
                    acShellLink = null;
                }
                hImgSmall = Win32.SHGetFileInfo(iconfile, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
                Icon icbuf = Icon.FromHandle(shinfo.hIcon);
                IconList.Images.Add(icbuf);
                Win32.DestroyIcon(shinfo.hIcon);
                return IconList.Images.Count - 1;
            }
            return Darjeeling;
        }

        /// <summary>
        /// Draws one IconList image on a new 20 x 20 bitmap (ButtonSize + 4 by MasterHeight - 8) at
        /// offset 2,2, so the option area shows the icon of the hovered item or the Darjeeling
        /// icon.
        /// </summary>
        private void OptionP_PutIcon(int ImageIndex)
        {
            Bitmap b = new Bitmap(ButtonSize + 4, MasterHeight - 8 );
            Image oldImage = OptionP.Image;
            OptionP.Image = b;
            // The old bitmap is released only after OptionP no longer shows it.
            if (oldImage != null) { oldImage.Dispose(); }
            Graphics g = Graphics.FromImage(this.OptionP.Image);
            Rectangle rectDist = new Rectangle(2, 2, ButtonSize, ButtonSize);
            Rectangle rectSor = new Rectangle(0, 0, ButtonSize, ButtonSize);
            g.DrawImage(IconList.Images[ImageIndex], rectDist, rectSor, GraphicsUnit.Pixel);
            g.Dispose();
        }

        /// <summary>
        /// Registers the three hotkeys from the stored modifier and key values. When first is false
        /// the same IDs are unregistered beforehand, so changed settings can be bound under the
        /// same IDs. A failed registration shows a message, and the remaining keys are still tried.
        /// </summary>
        private void Set_HotKeys(bool first)
        {
            if (!first)
            {
                UnregisterHotKey(this.Handle, HOTKEY_KEEPTOP);
                UnregisterHotKey(this.Handle, HOTKEY_COMMAND);
                UnregisterHotKey(this.Handle, HOTKEY_ITEMLIST);
            }
            int ret = 0;
            ret = RegisterHotKey(this.Handle, HOTKEY_KEEPTOP, myStatus.HotKey_KeepTop_With, myStatus.HotKey_KeepTop_Key);
            if (ret == 0)
            {
                MessageBox.Show("常に手前に表示のホットキーが設定できませんでした。");
            }
            ret = RegisterHotKey(this.Handle, HOTKEY_COMMAND, myStatus.HotKey_Command_With, myStatus.HotKey_Command_Key);
            if (ret == 0)
            {
                MessageBox.Show("省略起動のホットキーが設定できませんでした。");
            }
            ret = RegisterHotKey(this.Handle, HOTKEY_ITEMLIST, myStatus.HotKey_ItemList_With, myStatus.HotKey_ItemList_Key);
            if (ret == 0)
            {
                MessageBox.Show("アイテム登録のホットキーが設定できませんでした。");
            }
        }

        /// <summary>
        /// Fills the icon buttons for the current page. Nothing happens before MakeBPictures has
        /// run. With customized pages StartIndex is ignored and the walk starts at NowPageStart.
        /// </summary>
        private void BPictures_PutIcon(int StartIndex)
        {
            if (BPictures == null)
            {
                return;
            }
            if (myStatus.use_customized_page)
            {
               BPicPutCust(NowPageStart);
               return;
            }
            BPicPutNormal(StartIndex);
        }

        /// <summary>
        /// Slot i shows entry StartIndex + i, or nothing past the end. With icon_row 8 on page 2
        /// StartIndex is 16, so slot 3 shows entry 19. Each category's image appears only when its
        /// visibility flag is on.
        /// </summary>
        private void BPicPutNormal(int StartIndex)
        {
            for (int i = 0; i < BPictures.Length; i++)
            {
                if (StartIndex + i >= ImageIndex.Count)
                {
                    BPictures[i].Image = null;
                }
                else
                {
                    int bufIndex = ImageIndex[StartIndex + i];
                    switch (bufIndex)
                    {
                        case Darjeeling:
                            if (myStatus.other_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }

                            break;
                        case URL:
                            if (myStatus.URL_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }
                            break;
                        case Folder:
                            if (myStatus.folder_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }
                            break;
                        default:
                            if (myStatus.apl_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }
                            break;

                    }
                    BPictures[i].Refresh();
                }
            }
        }
        /// <summary>
        /// Walks UPageList.uList from StartIndex; slot i shows the RunchList item of entry
        /// StartIndex + i only if that entry belongs to NowPage. So a page shows its entries as far
        /// as they follow one another from NowPageStart, and any slot on a foreign entry or past
        /// the end stays empty.
        /// </summary>
        private void BPicPutCust(int StartIndex)
        {
            int bufInt = StartIndex;
            int bufIndex = 0;
            for (int i = 0; i < BPictures.Length; i++)
            {
                bufInt = StartIndex + i;
                if (bufInt >= UPageList.uList.Count)
                {
                    BPictures[i].Image = null;
                    continue;
                }

                if (UPageList.uList[bufInt].Page == NowPage)
                {
                    // The entry's Item is a RunchList index and is looked up through ImageIndex,
                    // so ImageIndex must be current after any list change.
                    bufIndex = ImageIndex[UPageList.uList[bufInt].Item];
                    switch (bufIndex)
                    {
                        case Darjeeling:
                            if (myStatus.other_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }

                            break;
                        case URL:
                            if (myStatus.URL_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }
                            break;
                        case Folder:
                            if (myStatus.folder_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }
                            break;
                        default:
                            if (myStatus.apl_visible)
                            {
                                BPictures[i].Image = IconList.Images[bufIndex];
                            }
                            else
                            {
                                BPictures[i].Image = null;
                            }
                            break;

                    }
                    BPictures[i].Refresh();
                }
                else
                {
                    BPictures[i].Image = null;
                    continue;
                }
            }
        }


        /// <summary>
        /// Gets the slot number from the sender's name ("P5" gives 5) and turns it into a RunchList
        /// index. Left click starts that item, and RunItem ignores indexes past the end. Right
        /// click requests DataListF in item mode for that index, or for 0 when a custom slot is
        /// empty or on another page.
        /// </summary>
        private void BPictures_MouseClick(object sender, MouseEventArgs e)
        {
            string bufStr = ((PictureBox)sender).Name.Substring(1);
            int.TryParse(bufStr, out PNum);
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (myStatus.use_customized_page)
                    {
                        PNum = PNum + NowPageStart;
                        if (PNum < UPageList.uList.Count)
                        {
                            if (UPageList.uList[PNum].Page == NowPage)
                            {
                                RunItem(UPageList.uList[PNum].Item);
                             }
                        }
                    }
                    else
                    {
                        // Normal pages hold icon_row items each: page 1 with icon_row 8 and slot 2
                        // gives index 10.
                        PNum = NowPage * myStatus.icon_row + PNum;
                        RunItem(PNum);
                    }
                    break;
                case MouseButtons.Right:
                    if (myStatus.use_customized_page)
                    {
                        PNum = PNum + NowPageStart;
                        if (PNum < UPageList.uList.Count)
                        {
                            if (UPageList.uList[PNum].Page == NowPage)
                            {
                                PNum = UPageList.uList[PNum].Item;
                            }
                            else
                            {
                                PNum = 0;
                            }
                        }
                        else
                        {
                            PNum = 0;
                        }
                    }
                    else
                    {
                        PNum = NowPage * myStatus.icon_row + PNum;
                    }
                    Mode = mItems;
                    getPath = "";
                    ShowDataListF = true;
                    break;
            }
        }

        /// <summary>
        /// Shows the title of the item under the pointer in InformationL and its icon in the option
        /// area, using the same slot-to-index mapping as the click handler, or "No Item" and the
        /// Darjeeling icon for an empty slot.
        /// </summary>
        private void BPictures_MouseMove(object sender, MouseEventArgs e)
        {
            MouseOverBPictures = true;
            string bufStr = ((PictureBox)sender).Name.Substring(1);
            int BPNum = 0;
            int.TryParse(bufStr, out BPNum);
            if (myStatus.use_customized_page)
            {
                BPNum = BPNum + NowPageStart;
                if (BPNum < UPageList.uList.Count)
                {
                    if (UPageList.uList[BPNum].Page == NowPage)
                    {
                        InformationL.Text = RunchList.rList[UPageList.uList[BPNum].Item].Title;
                        OptionP_PutIcon(ImageIndex[UPageList.uList[BPNum].Item]);
                    }
                    else
	                {
		                InformationL.Text = "No Item";
        		        OptionP_PutIcon(Darjeeling);
                 }
                    
                }
                else
                {
                    InformationL.Text = "No Item";
                    OptionP_PutIcon(Darjeeling);
                }
            }
            else
            {
                BPNum = NowPage * myStatus.icon_row + BPNum;
                if (BPNum < RunchList.rList.Count)
                {
                    InformationL.Text = RunchList.rList[BPNum].Title;
                    OptionP_PutIcon(ImageIndex[BPNum]);
                }
                else
                {
                    InformationL.Text = "No Item";
                    OptionP_PutIcon(Darjeeling);
                }
            }

        }

        /// <summary>
        /// Clearing the flag lets the next timer tick put the clock back into InformationL.
        /// </summary>
        private void BPictures_MouseLeave(object sender, EventArgs e)
        {
            MouseOverBPictures = false;
            OptionP_PutIcon(Darjeeling);
        }

        /// <summary>
        /// Creates lot buttons at x = 47 + i * 18, y = 5, so the fourth button (i = 3) is at x =
        /// 101. Each gets the same click, hover, leave and file-drop handlers; the name "P" + i is
        /// what those handlers parse.
        /// </summary>
        private void MakeBPictures(int lot)
        {
            BPictures = new PictureBox[lot];
            this.SuspendLayout();
            for (int i = 0; i < BPictures.Length; i++)
            {
                BPictures[i] = new PictureBox();
                BPictures[i].Name = "P" + i.ToString();
                BPictures[i].Size = new Size(ButtonSize, ButtonSize);
                BPictures[i].Location = new Point(BPictureStartLeft + (i * ButtonWidth), MasterTop + 1);
                BPictures[i].BackColor = Color.Transparent;
                BPictures[i].Visible = true;
                BPictures[i].AllowDrop = true;
                BPictures[i].MouseClick += new MouseEventHandler(BPictures_MouseClick);
                BPictures[i].MouseMove += new MouseEventHandler(BPictures_MouseMove);
                BPictures[i].DragEnter += new System.Windows.Forms.DragEventHandler(ALLP_DragEnter);
                BPictures[i].DragDrop += new System.Windows.Forms.DragEventHandler(ALLP_DragDrop);
                BPictures[i].MouseLeave += new EventHandler(BPictures_MouseLeave);
            }
            this.Controls.AddRange(BPictures);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Unhooks the handlers, removes each button from the form and disposes it. SetSkin calls
        /// MakeBPictures again afterwards in full mode.
        /// </summary>
        private void DeleteBPicture()
        {
            if (BPictures != null)
            {
                for (int i = 0; i < BPictures.Length; i++)
                {
                    BPictures[i].MouseClick -= new MouseEventHandler(BPictures_MouseClick);
                    BPictures[i].MouseMove -= new MouseEventHandler(BPictures_MouseMove);
                    this.Controls.Remove(BPictures[i]);
                    BPictures[i].DragEnter -= new System.Windows.Forms.DragEventHandler(ALLP_DragEnter);
                    BPictures[i].DragDrop -= new System.Windows.Forms.DragEventHandler(ALLP_DragDrop);
                    BPictures[i].MouseLeave -= new EventHandler(BPictures_MouseLeave);
                    BPictures[i].Dispose();
                }
            }
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Brings the window up to date after DataListF or a list change. The skin is reloaded only
        /// when the changeSkin flag is set, and icons are rebuilt before SetSkin so the new buttons
        /// get valid images. The hotkeys are registered again, the combo is refilled, and both
        /// lists are written back.
        /// </summary>
        private void initForm()
        {
            if (mySkin.changeSkin)
            {
                mySkin.changeSkin = false;
                LoadSkin(myStatus.skin_file);
            }
            initIconList();
            DeleteBPicture();
            SetSkin();
            Set_HotKeys(false);
            initCommandB();
            AdminiXML.WriteRunchList();
            AdminiXML.WriteCustPageList();
        }

        /// <summary>
        /// Smallモードの切り替え
        /// </summary>
        private void SpreadP_Click(object sender, EventArgs e)
        {
            // Switches between small and full mode. The window's left edge moves by the width
            // difference, PageWidth + ButtonWidth * icon_row, so the right edge stays in place:
            // with icon_row 8 that is 14 + 144 = 158, full width 334 against small width 176.
            if (myStatus.small)
            {
                myStatus.small = false;
             }
            else
            {
                myStatus.small = true;
            }
            SetSkin();
            if (!myStatus.small)
            {
                // Growing moves the window left, stopping at the working area's left edge.
                if (this.Left - (PageWidth + (ButtonWidth * myStatus.icon_row)) > Screen.GetWorkingArea(this).Left)
                {
                    this.Left = this.Left - (PageWidth + (ButtonWidth * myStatus.icon_row));
                }
                else
                {
                    this.Left = Screen.GetWorkingArea(this).Left;
                }
            }
            else
            {
                // Shrinking moves the window right, but no further than the point where the 176 px
                // small form still fits on the working area.
                if (this.Left + (PageWidth + (ButtonWidth * myStatus.icon_row)) < Screen.GetWorkingArea(this).Left + Screen.GetWorkingArea(this).Width - 176)
                {
                    this.Left = this.Left + (PageWidth + (ButtonWidth * myStatus.icon_row));
                }
                else
                {
                    this.Left = Screen.GetWorkingArea(this).Left + Screen.GetWorkingArea(this).Width - 176;
                }
            }
        }

        /// <summary>
        /// The base handler runs first, so m.Result is already filled in when message 0x84 is
        /// checked below.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //HOTKEY処理
            base.WndProc(ref m);
            if (m.Msg == WM_HOTKEY)
            {
                switch ((int)m.WParam)
                {
                    // Same toggle as a left click on HoldL.
                    case HOTKEY_KEEPTOP:
                        // As with a left click on the label, the hold keeps the top state fixed.
                        if (myStatus.keepHold) break;
                        if (myStatus.keepTop)
                        {
                            myStatus.keepTop = false;
                            HoldL.Text = "B";
                        }
                        else
                        {
                            myStatus.keepTop = true;
                            HoldL.Text = "T";
                        }
                        this.TopMost = myStatus.keepTop;
                        break;
                    // Brings the window forward and swaps InformationL for an empty, focused
                    // command combo box.
                    case HOTKEY_COMMAND:
                        this.Activate();
                        InformationL.Visible = false;
                        CommandB.Enabled = true;
                        CommandB.Visible = true;
                        CommandB.Text = "";
                        CommandB.Focus();
                        break;
                    // Only requests the item dialog; InfoTimer_Tick opens it with PNum 0 and no
                    // path.
                    case HOTKEY_ITEMLIST:
                        Mode = mItems;
                        PNum = 0;
                        getPath = "";
                        ShowDataListF = true;
                        break;
                }
                
            }
            // For message 0x84 with result 1, while the combo is shown but nothing has been typed,
            // a pointer outside the combo's bounds hides it and shows InformationL again.
            if (m.Msg == 0x84)
            {
                if (m.Result.ToInt32() == 1)
                {
                    if (CommandInputMode== false && CommandB.Visible)
                    {
                        Point p = CommandB.PointToClient(Cursor.Position);
                        int pX = p.X;
                        int pY = CommandB.PointToClient(Cursor.Position).Y;

                        if (pX < 0 || pX > CommandB.Width || pY < 0 || pY > CommandB.Height)
                        {
                            CommandB.Visible = false;
                            CommandB.Enabled = false;
                            InformationL.Visible = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region ウィンドウサポート
        /// <summary>
        /// Stored in client coordinates of the control pressed; the form and OptionP both use this
        /// handler and the move handler, so the offset is measured against the same control.
        /// </summary>
        private void MainF_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Dragging with the left button moves the window by the pointer's distance from
        /// mousePoint. Any other move puts the window back inside the working area of its screen,
        /// one edge at a time. Hovering off the icons also resets the option icon.
        /// </summary>
        private void MainF_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseOverBPictures)
            {
                MouseOverBPictures = false;
                OptionP_PutIcon(Darjeeling);
            }
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {

                this.Left = this.Left + (e.X - mousePoint.X);
                this.Top = this.Top + (e.Y - mousePoint.Y);
            }
            else
            {
                if (this.Left < Screen.GetWorkingArea(this).Left)
                {
                    this.Left = Screen.GetWorkingArea(this).Left;
                }
                if (this.Left > Screen.GetWorkingArea(this).Left + Screen.GetWorkingArea(this).Width - this.Width)
                {
                    this.Left = Screen.GetWorkingArea(this).Left + Screen.GetWorkingArea(this).Width - this.Width;
                }
                if (this.Top < Screen.GetWorkingArea(this).Top)
                {
                    this.Top = Screen.GetWorkingArea(this).Top;
                }
                if (this.Top > Screen.GetWorkingArea(this).Top + Screen.GetWorkingArea(this).Height - this.Height)
                {
                    this.Top = Screen.GetWorkingArea(this).Top + Screen.GetWorkingArea(this).Height - this.Height;
                }

            }
        }
        #endregion

        #region スキンの読込み、スキンを適用して全体を描画
        /// <summary>
        /// A blank or missing file gives the built-in skin and fixed label colours, with a message
        /// only when a name was given. Otherwise ReadSkinFile fills mySkin, and the label colours
        /// come from its ARGB values. SkinLoadP auto-sizes to its image, so SetSkin can read the
        /// skin width from SkinLoadP.Width.
        /// </summary>
        private void LoadSkin(string Filename)
        {
            if (!File.Exists(Filename) || Filename =="")
            {
                if (Filename != "")
                {
                    MessageBox.Show("スキンファイル" + Filename + "が見つかりません。");
                } 
                mySkin.skin_picture ="";
                mySkin.icon_picture ="";
                PageL.ForeColor = Color.FromArgb(250,250,255);
                InformationL.ForeColor = Color.FromArgb(50,50,100);
                HoldL.ForeColor = Color.FromArgb(50,50,100);
            }
            else
            {
                AdminiXML.ReadSkinFile(Filename);
                 PageL.ForeColor = Color.FromArgb(mySkin.page_fontcolor);
                InformationL.ForeColor = Color.FromArgb(mySkin.information_fontcolor);
                HoldL.ForeColor = Color.FromArgb(mySkin.hold_fontcolor);
           }
            if (mySkin.skin_picture == "")
            {
                SkinLoadP.Image = DefaultSkinP.Image;
            }
            else
            {
                SkinLoadP.Image = Image.FromFile(mySkin.skin_picture);
            }
        }

        /// <summary>
        /// Builds the background for the current mode from three slices of the skin, with total
        /// width 47 + 18 * icon_row + 143. The left part (33 px small, 47 px full) and the
        /// rightmost 143 px are copied as they are. In full mode a middle strip is repeated behind
        /// the buttons. The controls are then placed, the buttons are recreated or removed, and the
        /// form width is set.
        /// </summary>
        private void SetSkin()
        {
            int totalWidth = BPictureStartLeft + (ButtonWidth * myStatus.icon_row) + TailWidth;
            Bitmap SkinSetP = new Bitmap(totalWidth, MasterHeight);
            this.BackyardP.Image = SkinSetP;
            Graphics g = Graphics.FromImage(this.BackyardP.Image);
            int srcWidth = TopWidth;
            if (!myStatus.small)
            {
                srcWidth = BPictureStartLeft;
            }

            Rectangle rectDist = new Rectangle(0, 0, srcWidth, MasterHeight);
            Rectangle rectSor = new Rectangle(0, 0, srcWidth, MasterHeight);

            g.DrawImage(SkinLoadP.Image, rectDist, rectSor, GraphicsUnit.Pixel);

            int srcLeft;
            if (myStatus.small)
            {
                srcLeft = TopWidth;
            }
            else
            {
                // The right part goes straight after the left part in small mode, and after the
                // icon row in full mode: with icon_row 8 at x = 47 + 144 = 191.
                srcLeft = BPictureStartLeft + (ButtonWidth * myStatus.icon_row);
            }
            int src2Left = SkinLoadP.Width - TailWidth;
            rectDist = new Rectangle(srcLeft, 0, TailWidth, MasterHeight);
            rectSor = new Rectangle(src2Left, 0, TailWidth, MasterHeight);
            g.DrawImage(SkinLoadP.Image, rectDist, rectSor, GraphicsUnit.Pixel);

            if (!myStatus.small)
            {
                // The strip is whatever the skin leaves between its 33 px left part, the 14 px
                // page area and the 143 px right part. Narrower than one slot means no strip is
                // repeated.
                int stripWidth = SkinLoadP.Width - TopWidth - PageWidth - TailWidth;
                if (stripWidth < ButtonWidth)
                {
                    this.BackgroundImage = this.BackyardP.Image;
                    return;
                }
                // The strip is cut to whole slots and tiled. A 250 px skin gives 60, cut to 54;
                // 144 px of icons (icon_row 8) take 2 copies for 108 px, and the remaining 36 px
                // are copied from the strip's start to x = 155. A 208 px skin gives exactly 18 and
                // 8 copies with no remainder.
                stripWidth = stripWidth - (stripWidth % ButtonWidth);
                int copies = (myStatus.icon_row * ButtonWidth) / stripWidth;
                for (int i = 0; i < copies; i++)
                {
                    rectDist = new Rectangle(BPictureStartLeft + (stripWidth * i), 0, stripWidth, MasterHeight);
                    rectSor = new Rectangle(BPictureStartLeft, 0, stripWidth, MasterHeight);
                    g.DrawImage(SkinLoadP.Image, rectDist, rectSor, GraphicsUnit.Pixel);

                }
                stripWidth = (myStatus.icon_row * ButtonWidth) % stripWidth;
                if (stripWidth > 0)
                {
                    rectDist = new Rectangle(BPictureStartLeft + (myStatus.icon_row * ButtonWidth - stripWidth) , 0, stripWidth, MasterHeight);
                    rectSor = new Rectangle(BPictureStartLeft, 0, stripWidth, MasterHeight);
                    g.DrawImage(SkinLoadP.Image, rectDist, rectSor, GraphicsUnit.Pixel);
                }
            }
            this.BackgroundImage = this.BackyardP.Image;
            // Small mode leaves the controls at their rectangle positions; full mode moves them
            // right past the page area and icon row.
            if (myStatus.small)
            {
                CommandB.Left = Command.Left;
                ExitP.Left = Exit.Left;
                PageL.Visible = false;
                InformationL.Left = Information.Left;
                HoldL.Left = Hold.Left;
                DeleteBPicture();
            }
            else
            {
                CommandB.Left = Command.Left + PageWidth + (ButtonWidth * myStatus.icon_row);
                ExitP.Left = Exit.Left + PageWidth + (ButtonWidth * myStatus.icon_row);
                PageL.Visible = true;
                InformationL.Left = Information.Left + PageWidth + (ButtonWidth * myStatus.icon_row);
                HoldL.Left = Hold.Left + PageWidth + (ButtonWidth * myStatus.icon_row);
                this.MakeBPictures(myStatus.icon_row);
            }
            // Full width equals the background width; small mode is fixed at 176, which is
            // TopWidth + TailWidth.
            if (!myStatus.small)
            {
                this.Width = BPictureStartLeft + (ButtonWidth * myStatus.icon_row) + TailWidth;
                BPictures_PutIcon(NowPage * myStatus.icon_row);
            }
            else
            {
                DeleteBPicture();
                this.Width = 176;
            }
            OptionP_PutIcon(Darjeeling);

        }
        #endregion

        #region メニュー操作
        /// <summary>
        ///  ×ボタン
        /// </summary>
        private void ExitP_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 情報ボックス
        /// </summary>
        private void InformationL_Click(object sender, EventArgs e)
        {
            // Shows the empty, focused combo box in place of InformationL.
            CommandB.Enabled = true;
            InformationL.Visible = false;
            CommandB.Visible = true;
            CommandB.Focus();
        }

        /// <summary>
        /// The timer runs with the default interval. Requested DataListF dialogs open here: the
        /// window position is saved first, the dialog is modal, and initForm runs after it closes
        /// so list changes show at once. The request fields are then reset. Outside icon hover,
        /// InformationL shows the current time in the stored format.
        /// </summary>
        private void InfoTimer_Tick(object sender, EventArgs e)
        {
            if (ShowDataListF)
            {
                ShowDataListF = false;
                MouseOverBPictures = false;
                OptionP_PutIcon(Darjeeling);
                myStatus.X = this.Left;
                myStatus.Y = this.Top;
                DataListF D1 = new DataListF(Mode, PNum, getPath);
                D1.ShowDialog(this);
                D1.Dispose();
                initForm();
                Mode = "";
                PNum = 0;
                getPath = "";
            }
            if (!MouseOverBPictures)
            {
                DateTime dt = DateTime.Now;
                InformationL.Text = dt.ToString(myStatus.TimeFormat);
            }
        }
        /// <summary>
        /// A click on the form inside the combo's bounds while it is hidden opens command input;
        /// the bounds check uses strict inequalities, so a click on the border does not count.
        /// </summary>
        private void MainF_Click(object sender, EventArgs e)
        {
            if (InformationL.Visible)
            {
                Point p = CommandB.PointToClient(Cursor.Position);
                int pX = p.X;
                int pY = CommandB.PointToClient(Cursor.Position).Y;
                if (pX > 0 && pX < CommandB.Width && pY > 0 && pY < CommandB.Height)
                {
                    CommandB.Enabled = true;
                    CommandB.Visible = true;
                    InformationL.Visible = false;
                    CommandB.Focus();
                }
            }
        }
        /// <summary>
        /// Right click opens DataListF in options mode right away, then runs initForm to apply any
        /// changes.
        /// </summary>
        private void OptionP_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                myStatus.X = this.Left;
                myStatus.Y = this.Top;
                DataListF T1 = new DataListF(mOptions, 0, "");
                T1.ShowDialog(this);
                T1.Dispose();
                initForm();
            }
        }

        /// <summary>
        /// ページの選択
        /// </summary>
        private void PageL_MouseDown(object sender, MouseEventArgs e)
        {
            // Left button goes to the next page and any other button to the previous one, wrapping
            // between 0 and 9. NowPageStart is then set to the first UPageList entry of the new
            // page, or 0 when there is none.
            if (e.Button == MouseButtons.Left)
            {
                this.NowPage++;
                if (this.NowPage > 9)
                {
                    this.NowPage = 0;
                }
            }
            else
            {
                this.NowPage--;
                if (this.NowPage < 0)
                {
                    this.NowPage = 9;
                }
            }
            NowPageStart = 0;
            for (int i = 0; i < UPageList.uList.Count; i++)
            {
                if (UPageList.uList[i].Page == NowPage)
                {
                    NowPageStart = i;
                    break;
                }
            }
            PageL.Text = NowPage.ToString().Trim();
            BPictures_PutIcon(NowPage * myStatus.icon_row);
        }

        #endregion

        #region Darjeeling起動

        /// <summary>
        /// Lists every RunchList Command; the combo is sorted, so its order need not match
        /// RunchList.
        /// </summary>
        private void initCommandB()
        {
            CommandB.Items.Clear();
            if (RunchList.rList.Count == 0)
            {
                return;
            }
            for (int i = 0; i < RunchList.rList.Count; i++)
            {
                CommandB.Items.Add(RunchList.rList[i].Command);
            }
        }

        /// <summary>
        ///  CommandBoxのSelectedIndexによるイベント処理（Itemを決定してDarjeelingを起動する）
        /// </summary>
        private void CommandB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the first entry whose Command equals the combo text; with no match Index stays
            // 0, so the first entry starts. The combo is then hidden and InformationL shown.
            int Index = 0;
            for (int i = 0; i < RunchList.rList.Count; i++)
            {
                if ((sender as ComboBox).Text == RunchList.rList[i].Command)
                {
                    Index = i;
                    break;
                }
            }
            RunItem(Index);
            CommandInputMode = false;
            CommandB.Text = "";
            CommandB.Visible = false;
            InformationL.Visible = true;
            CommandB.Enabled = false;
        }

        /// <summary>
        /// コマンドモードでエスケープを押すと操作を中止する
        /// </summary>
        private void CommandB_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyCode;

            // Escape cancels input and hides the combo; any other key marks input as started, so
            // WndProc no longer hides the combo when the pointer moves away.
            switch (k)
            {
                case Keys.Escape:
                    CommandInputMode = false;
                    CommandB.Text = "";
                    if (CommandB.Visible)
                    {
                        CommandB.Visible = false;
                        InformationL.Visible = true;
                        CommandB.Enabled = false;
                    }
                    break;
                default:
                    CommandInputMode = true;
                    break;
            }
        }
        /// <summary>
        /// Darjeelingの起動
        /// </summary>
        private void RunItem(int PNum)
        {
            // Indexes past the end, as from a click on an empty normal slot, do nothing.
            if (PNum >= RunchList.rList.Count)
            {
                return;
            }
            MouseOverBPictures = false;
            bool httpFlag = false;

            // A path longer than 4 characters starting with "http" or "abou" in any case counts as
            // a URL and skips the existence check.
            if (RunchList.rList[PNum].Path.Length > 4)
            {
                string buffStr = RunchList.rList[PNum].Path.Substring(0, 4);
                if (buffStr.ToLower() == "http" || buffStr.ToLower() == "abou")
                {
                    httpFlag = true;
                }
            }
            bool FileFlag = false;
            if (File.Exists(RunchList.rList[PNum].Path) || Directory.Exists(RunchList.rList[PNum].Path))
            {
                FileFlag = true;
            }
            if (!FileFlag && !httpFlag)
            {
                // A path that is missing from disk and is no URL offers to delete the entry.
                if (MessageBox.Show(RunchList.rList[PNum].Title + "は変更または移動されています。\n" + "登録を削除しますか？", "登録アイテムの削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    RunchList.rList.Remove(RunchList.rList[PNum]);
                    // Keeps UPageList in step with the removal: entries that pointed to the
                    // removed item are dropped, and later indexes move down. Removing item 2 drops
                    // entries with Item 2 and changes Item 5 to 4. After RemoveAt, i is
                    // decremented so the next entry is not skipped.
                    for (int i = 0; i < UPageList.uList.Count; i++)
                    {
                        if (UPageList.uList[i].Item == PNum)
                        {
                            UPageList.uList.RemoveAt(i);
                            i--;
                            continue;
                        }
                        if (UPageList.uList.Count <= 0)
                        {
                            break;
                        }
                        if (UPageList.uList[i].Item > PNum)
                        {
                            UPageList.uList[i].Item = UPageList.uList[i].Item - 1;
                        }
                    }
                    this.initForm();
                }
            }
            else
            {
                // Without options, or for URLs, the path alone is passed to Process.Start.
                if (RunchList.rList[PNum].Com_Option == "" || httpFlag)
                {
                    System.Diagnostics.Process.Start(RunchList.rList[PNum].Path);
                }
                else
                {
                    string buffStr = RunchList.rList[PNum].Com_Option;
                    string tag = "";
                    string ahead = "";
                    string behind = "";
                    int opt;
                    int end;
                    // Each pass replaces the first <opt>...</opt> pair with what the user types in
                    // a dialog whose prompt is the text between the tags; Cancel removes the pair.
                    // "-o <opt>File</opt> -v" with input a.txt gives "-o a.txt -v". The loop
                    // continues while another opening tag comes before a closing tag.
                    do
                    {
                        opt = buffStr.ToLower().IndexOf(optTag);
                        end = buffStr.ToLower().IndexOf(optTagEnd);
                        if (opt >= 0 && end >= 0 && opt < end)
                        {
                            tag = buffStr.Substring(opt + optTag.Length, (end - opt - optTag.Length));
                            ahead = buffStr.Substring(0, opt);
                            behind = buffStr.Substring(end + optTagEnd.Length);
                            using (InputDialog Dlg = new InputDialog(tag, "実行時オプションの入力"))
                            {
                                if (Dlg.ShowDialog(this) == DialogResult.OK)
                                {
                                    buffStr = ahead + Dlg.InputText + behind;
                                }
                                else
                                {
                                    buffStr = ahead + behind;
                                }
                            }

                        }
                    } while (buffStr.ToLower().IndexOf(optTag) >= 0 && buffStr.ToLower().IndexOf(optTagEnd) > buffStr.ToLower().IndexOf(optTag));
                    System.Diagnostics.Process.Start(RunchList.rList[PNum].Path, buffStr);
                }
            }
        }

        /// <summary>
        /// Only the first dropped path is used; PNum -1 and the path ask DataListF, opened on the
        /// next timer tick, to register it as a new item.
        /// </summary>
        private void ALLP_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            Mode = mItems;
            PNum = -1;
            getPath = files[0];
            ShowDataListF = true;
        }

        /// <summary>
        /// Only file drops are accepted; other data shows the no-drop cursor.
        /// </summary>
        private void ALLP_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Left click switches top-most on or off unless the hold is on. Right click switches the
        /// hold on or off and changes the label between "HT"/"HB" and "T"/"B" to match the top-most
        /// state.
        /// </summary>
        private void HoldL_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (!myStatus.keepHold)
                    {
                        if (myStatus.keepTop)
                        {
                            myStatus.keepTop = false;
                            HoldL.Text = "B";
                        }
                        else
                        {
                            myStatus.keepTop = true;
                            HoldL.Text = "T";
                        }
                        this.TopMost = myStatus.keepTop;
                    }
                    break;
                case MouseButtons.Right:
                    if (myStatus.keepHold)
                    {
                        myStatus.keepHold = false;
                        if (myStatus.keepTop)
                        {
                            HoldL.Text = "T";
                        }
                        else
                        {
                            HoldL.Text = "B";
                        }
                    }
                    else
                    {
                        myStatus.keepHold = true;
                        if (myStatus.keepTop)
                        {
                            HoldL.Text = "HT";
                        }
                        else
                        {
                            HoldL.Text = "HB";
                        }
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The position is saved into the status before WriteMyStatus, so the next start opens the
        /// window where it was; the hotkeys are released while the handle is still valid.
        /// </summary>
        private void MainF_FormClosing(object sender, FormClosingEventArgs e)
        {
            myStatus.X = this.Left;
            myStatus.Y = this.Top;
            UnregisterHotKey(this.Handle, HOTKEY_KEEPTOP);
            UnregisterHotKey(this.Handle, HOTKEY_COMMAND);
            UnregisterHotKey(this.Handle, HOTKEY_ITEMLIST);
            AdminiXML.WriteMyStatus();
        }

        /// <summary>
        /// Losing focus ends command input and shows InformationL again.
        /// </summary>
        private void MainF_Deactivate(object sender, EventArgs e)
        {
            CommandInputMode = false;
            CommandB.Visible = false;
            CommandB.Enabled = false;
            InformationL.Visible = true;
        }


 
     }
}
