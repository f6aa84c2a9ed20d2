/*
 * Opens the option and item dialogs through the bar's own handlers and answers them with a
 * callback that runs while they are modal. The tests then check what the dialogs refuse or accept
 * and what reaches the bar and the saved XML afterwards. Leave sets a text box, calls its Leave
 * handler and, through the Pressed counter, asserts whether a message box appeared. Several tests
 * reset the statics and reread the data through AdminiXML to show that changes were written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Darjeeling2.Tests
{
    // The option dialog, opened as the bar opens it and driven through its handlers.
    public class OptionDialogTests : LauncherTest
    {
        private void OpenOptions(MainF bar, Action<Form> drive)
        {
            // The answer is registered first because the right click blocks until the dialog
            // closes.
            Answer(drive);
            Call(bar, "OptionP_MouseClick", Get<PictureBox>(bar, "OptionP"), Mouse(MouseButtons.Right));
        }

        // Sets a box's text and leaves it, as the user does, answering the message it may show.
        private void Leave(Form dialog, string box, string text, string handler, bool message)
        {
            TextBox t = Find<TextBox>(dialog, box);
            t.Text = text;
            int before = Pressed;
            // Pressed is compared with its value from before the handler ran, so a message that
            // was expected but never appeared fails the test.
            if (message) Answer(Press(DialogResult.OK));
            Call(dialog, handler, t, EventArgs.Empty);
            Assert.Equal(message ? before + 1 : before, Pressed);
        }

        private static bool[] Shown(MainF bar)
        {
            return Get<PictureBox[]>(bar, "BPictures").Select(p => p.Image != null).ToArray();
        }

        [Fact]
        public void ItemsAreEditedAddedMovedAndDeletedAndBadValuesRefused()
        {
            RunchList.rList.Add(Item("A", "/bin/true", "a"));
            RunchList.rList.Add(Item("B", "/bin/true", "b"));
            MainF bar = OpenBar();
            // The right click opens the item dialog, and the answer below edits item 0 through its
            // text boxes.
            Call(bar, "BPictures_MouseClick", Slot(bar, 0), Mouse(MouseButtons.Right));
            Answer(dialog =>
            {
                ListView list = Find<ListView>(dialog, "ItemList");
                Leave(dialog, "TitleT", "Alpha", "TitleT_Leave", false);
                // Refused values show a message and put the box back to the last accepted value,
                // which the asserts after each refusal check.
                Leave(dialog, "TitleT", " ", "TitleT_Leave", true);
                Assert.Equal("Alpha", Find<TextBox>(dialog, "TitleT").Text);
                Leave(dialog, "ComT", "", "ComT_Leave", true);
                Leave(dialog, "ComT", "B", "ComT_Leave", true);
                Assert.Equal("a", Find<TextBox>(dialog, "ComT").Text);
                // Accepted edits reach RunchList at once, before the dialog closes.
                Assert.Equal("Alpha|a", RunchList.rList[0].Title + "|" + RunchList.rList[0].Command);

                // IncludeItemB starts a blank entry and Escape in a box clears it. Leaving with a
                // blank title adds nothing, so the count stays 2 until title, path and command are
                // all filled.
                Call(dialog, "IncludeItemB_Click", null, EventArgs.Empty);
                TextBox title = Find<TextBox>(dialog, "TitleT");
                title.Text = "typed";
                Call(dialog, "AllTextBox_PreviewKeyDown", title, new PreviewKeyDownEventArgs(Keys.Escape));
                Assert.Equal("", title.Text);
                Leave(dialog, "ComT", "B", "ComT_Leave", true);
                Assert.Equal("", Find<TextBox>(dialog, "ComT").Text);
                Leave(dialog, "TitleT", "", "TitleT_Leave", false);
                Assert.Equal(2, RunchList.rList.Count);
                Leave(dialog, "TitleT", "New", "TitleT_Leave", false);
                Leave(dialog, "PathT", "/bin/true", "PathT_Leave", false);
                Leave(dialog, "ComT", "new", "ComT_Leave", false);
                // New, at index 2, goes up twice to index 0 and then down once to index 1, giving
                // Alpha, New, B.
                list.Items[2].Selected = true;
                Call(dialog, "ListUPB_Click", null, EventArgs.Empty);
                Call(dialog, "ListUPB_Click", null, EventArgs.Empty);
                Call(dialog, "ListDOWNB_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Alpha", "New", "B" }, RunchList.rList.Select(r => r.Title));

                // Index 2 now holds B, which is deleted after the Yes answer.
                list.Items[2].Selected = true;
                Answer(Press(DialogResult.Yes));
                Call(dialog, "DeleteB_Click", null, EventArgs.Empty);
                Call(dialog, "CloseB_Click", null, EventArgs.Empty);
            });
            // The bar's command box shows the edited commands only after the next timer tick;
            // rereading through AdminiXML shows they were saved too.
            Call(bar, "InfoTimer_Tick", bar, EventArgs.Empty);

            Assert.Equal(new[] { "a", "new" }, Get<ComboBox>(bar, "CommandB").Items.Cast<string>());
            ResetStatics();
            AdminiXML.ReadRunchList();
            Assert.Equal(new[] { "Alpha|a", "New|new" }, RunchList.rList.Select(r => r.Title + "|" + r.Command));
        }

        [Fact]
        public void OptionsAreCheckedAppliedToTheBarAndSavedOnExit()
        {
            RunchList.rList.Add(Item("Folder", Temp));
            RunchList.rList.Add(Item("File", "/bin/true"));
            MainF bar = OpenBar();
            OpenOptions(bar, dialog =>
            {
                // Zero and a non-number are both refused and the box goes back to 4. The value 5
                // is accepted and later widens the bar to 47 + 18 * 5 + 143 = 280.
                Leave(dialog, "Icon_RowT", "0", "Icon_RowT_Leave", true);
                Leave(dialog, "Icon_RowT", "x", "Icon_RowT_Leave", true);
                Assert.Equal("4", Find<TextBox>(dialog, "Icon_RowT").Text);
                Leave(dialog, "Icon_RowT", "5", "Icon_RowT_Leave", false);

                Find<CheckBox>(dialog, "HK_KT_A").Checked = false;
                // With A already unchecked, unchecking C as well is expected to be refused with a
                // message that leaves C checked.
                Answer(Press(DialogResult.OK));
                Find<CheckBox>(dialog, "HK_KT_C").Checked = false;
                Assert.True(Find<CheckBox>(dialog, "HK_KT_C").Checked);
                // A digit is refused for the item-list key and the box reverts to I; k is accepted
                // and is saved as K.
                Leave(dialog, "HK_IL_T", "5", "HK_T_Leave", true);
                Assert.Equal("I", Find<TextBox>(dialog, "HK_IL_T").Text);
                Leave(dialog, "HK_IL_T", "k", "HK_T_Leave", false);

                // Hiding folder icons blanks slot 0, whose item points at the temporary folder,
                // while the file item in slot 1 stays shown.
                Find<CheckBox>(dialog, "FolderIconV").Checked = false;
                Find<ComboBox>(dialog, "TimeFormatB").SelectedIndex = 2;
                Call(dialog, "opt_CloseB_Click", null, EventArgs.Empty);
            });

            Assert.Equal(47 + 18 * 5 + 143, bar.Width);
            Assert.Equal(new[] { false, true, false, false, false }, Shown(bar));
            // Exiting writes darjeeling.xml; Single requires each named element to occur exactly
            // once.
            Call(bar, "ExitP_Click", null, EventArgs.Empty);
            XElement saved = XElement.Load(DataFile("darjeeling.xml"));
            Assert.Equal(new[] { "5", "yy/MM/dd(ddd) HH:mm", "2", "K", "False" },
                new[] { "Icon_Row", "Time_Format", "KeepTop_With", "ItemList_Key", "Folder_Icon_Visible" }.Select(n => saved.Descendants(n).Single().Value));
        }

        [Fact]
        public void ASkinIsListedPreviewedChosenAndDefaultRestored()
        {
            // A 250 by 28 red bitmap and a .skn file naming it make a skin the dialog can list;
            // Dispose deletes the folder if it did not exist before.
            Directory.CreateDirectory(SkinDir);
            Color red = Color.FromArgb(200, 30, 30);
            using (Bitmap picture = new Bitmap(250, 28))
            {
                using (Graphics g = Graphics.FromImage(picture)) g.Clear(red);
                picture.Save(Path.Combine(SkinDir, "red.png"));
            }
            File.WriteAllText(Path.Combine(SkinDir, "red.skn"),
                "<Skin><Name>Red skin</Name><Skin_Picture>red.png</Skin_Picture><Page_FontColor>" + Color.Yellow.ToArgb()
                + "</Page_FontColor><Information_FontColor>" + Color.White.ToArgb() + "</Information_FontColor></Skin>");
            MainF bar = OpenBar();
            // Reads the bar background's pixel at 1,1, which is red after the change and the
            // built-in colour after Default is restored.
            Func<int> barColour = () => ((Bitmap)bar.BackgroundImage).GetPixel(1, 1).ToArgb();
            int builtIn = barColour();
            string reopened = null;

            OpenOptions(bar, dialog =>
            {
                ListBox list = Find<ListBox>(dialog, "SkinList");
                Assert.Equal(new[] { "Default", "Red skin" }, list.Items.Cast<string>());
                // Selecting a list entry previews its name before anything is applied; the change
                // itself is confirmed with OK.
                list.SelectedIndex = 1;
                Assert.Equal("Red skin", Find<Label>(dialog, "SkinNameL").Text);
                Answer(Press(DialogResult.OK));
                Call(dialog, "SkinChangeB_Click", null, EventArgs.Empty);
                Call(dialog, "tab3_closeB_Click", null, EventArgs.Empty);
            });
            Assert.Equal(red.ToArgb(), barColour());
            Assert.Equal(Color.Yellow.ToArgb(), Get<Label>(bar, "PageL").ForeColor.ToArgb());

            OpenOptions(bar, dialog =>
            {
                // On reopening, the dialog is expected to show the chosen skin's name, and going
                // back to Default empties myStatus.skin_file.
                reopened = Find<Label>(dialog, "SkinNameL").Text;
                Find<ListBox>(dialog, "SkinList").SelectedIndex = 0;
                Answer(Press(DialogResult.OK));
                Call(dialog, "SkinChangeB_Click", null, EventArgs.Empty);
                Call(dialog, "tab3_closeB_Click", null, EventArgs.Empty);
            });
            Assert.Equal("Red skin", reopened);
            Assert.Equal(builtIn, barColour());
            Assert.Equal("", myStatus.skin_file);
        }

        [Fact]
        public void CustomPagesAreFilledReorderedSavedAndShown()
        {
            for (int i = 0; i < 3; i++) RunchList.rList.Add(Item("Item" + i, "/bin/true"));
            MainF bar = OpenBar();
            OpenOptions(bar, dialog =>
            {
                ListView items = Find<ListView>(dialog, "ItemList2");
                ListView page = Find<ListView>(dialog, "PageItemList");
                ComboBox pageNumber = Find<ComboBox>(dialog, "PageViewC");
                Find<TabControl>(dialog, "TabCont").SelectedIndex = 3;
                Find<CheckBox>(dialog, "UseCustPageC").Checked = true;

                // On page 2 all three items are added and Item0 is removed. Item2, now second,
                // then moves up, leaving Item2 before Item1; page 1 gets Item0 alone.
                pageNumber.SelectedIndex = 2;
                foreach (ListViewItem item in items.Items) item.Selected = true;
                Call(dialog, "PageItemAdd_Click", null, EventArgs.Empty);
                page.Items[0].Selected = true;
                Call(dialog, "PageItemDel_Click", null, EventArgs.Empty);
                page.Items[1].Selected = true;
                Call(dialog, "PageItemUPB_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Item2", "Item1" }, page.Items.Cast<ListViewItem>().Select(i => i.Text));

                pageNumber.SelectedIndex = 1;
                items.Items[0].Selected = true;
                Call(dialog, "PageItemAdd_Click", null, EventArgs.Empty);
                Call(dialog, "Page_CloseB_Click", null, EventArgs.Empty);
            });

            // Starting on page 0, each left click on the page label moves one page on: page 1
            // shows one item and page 2 shows two.
            Call(bar, "PageL_MouseDown", null, Mouse(MouseButtons.Left));
            Assert.Equal(new[] { true, false, false, false }, Shown(bar));
            Call(bar, "PageL_MouseDown", null, Mouse(MouseButtons.Left));
            Assert.Equal(new[] { true, true, false, false }, Shown(bar));
            ResetStatics();
            AdminiXML.ReadCustPageList();
            // The saved entries come back as 1:0, 2:2 and 2:1, keeping page 2's reordering.
            Assert.Equal(new[] { "1:0", "2:2", "2:1" }, UPageList.uList.Select(u => u.Page + ":" + u.Item));
        }
    }
}
