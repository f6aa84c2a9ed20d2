/*
 * Opens the bar with items placed straight into the static lists and drives it by calling its
 * private handlers through Call, then checks slot images, label texts, size and position. Hotkeys
 * arrive as WM_HOTKEY messages to WndProc, with the hotkey id in WParam. Launches are seen through
 * the scripts' output files, and dialogs the bar opens are answered in advance with Answer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Darjeeling2.Tests
{
    // The bar driven through its own handlers.
    public class BarTests : LauncherTest
    {
        private const int WM_HOTKEY = 0x0312;

        private static void Hotkey(MainF bar, int id)
        {
            Call(bar, "WndProc", Message.Create(bar.Handle, WM_HOTKEY, (IntPtr)id, IntPtr.Zero));
        }

        private static void TurnPage(MainF bar, MouseButtons button)
        {
            Call(bar, "PageL_MouseDown", Get<Label>(bar, "PageL"), Mouse(button));
        }

        [Fact]
        public void ClickingASlotRunsItsItemOnThatPage()
        {
            // Four items fill page 0's four slots, so the fifth lands in slot 0 of page 1, reached
            // by a left click on the page label.
            for (int i = 0; i < 4; i++) RunchList.rList.Add(Item("Item" + i, "/bin/true"));
            string script = Script("fifth.sh");
            RunchList.rList.Add(Item("Fifth", script));
            MainF bar = OpenBar();

            TurnPage(bar, MouseButtons.Left);
            Call(bar, "BPictures_MouseClick", Slot(bar, 0), Mouse(MouseButtons.Left));

            // An empty result means the script ran with no arguments, since echo with none still
            // writes a newline.
            Assert.Equal("", Ran(script));
        }

        [Fact]
        public void ATypedCommandRunsItsItemAndEscapeClosesTheBox()
        {
            string script = Script("b.sh");
            RunchList.rList.Add(Item("A", "/bin/true", "alpha"));
            RunchList.rList.Add(Item("B", script, "beta"));
            myStatus.TimeFormat = "'clock' yyyy";
            MainF bar = OpenBar();
            ComboBox box = Get<ComboBox>(bar, "CommandB");
            Label info = Get<Label>(bar, "InformationL");

            // Clicking the information label swaps it for the command box, which lists each item's
            // command in list order.
            Call(bar, "InformationL_Click", info, EventArgs.Empty);
            Assert.True(box.Visible && !info.Visible);
            Assert.Equal(new[] { "alpha", "beta" }, box.Items.Cast<string>());
            // Selecting an entry is enough to run the matching item and swap the label back.
            box.SelectedItem = "beta";
            Assert.Equal("", Ran(script));
            Assert.True(!box.Visible && info.Visible);

            Hotkey(bar, 2);
            Assert.True(box.Visible && !info.Visible);
            Call(bar, "CommandB_KeyDown", box, new KeyEventArgs(Keys.Escape));
            // Escape alone hides the box; the clock text is expected only after the next timer
            // tick, with the quoted 'clock' kept literally by the date format.
            Call(bar, "InfoTimer_Tick", bar, EventArgs.Empty);
            Assert.True(!box.Visible && info.Visible);
            Assert.Equal("clock " + DateTime.Now.Year, info.Text);
        }

        [Fact]
        public void AMovedItemIsRemovedOnYesAndPageEntriesRenumbered()
        {
            RunchList.rList.Add(Item("A", "/bin/true"));
            RunchList.rList.Add(Item("Gone", "/nonexistent/gone"));
            RunchList.rList.Add(Item("C", "/bin/true"));
            RunchList.rList.Add(Item("D", "/bin/true"));
            foreach (int[] e in new[] { new[] { 0, 0 }, new[] { 0, 1 }, new[] { 1, 3 }, new[] { 2, 2 } })
                UPageList.uList.Add(new UserPage { Page = e[0], Item = e[1] });
            MainF bar = OpenBar();

            // The item at index 1 points to a path that does not exist, so clicking it opens a
            // question dialog; answering No keeps all four items.
            Answer(Press(DialogResult.No));
            Call(bar, "BPictures_MouseClick", Slot(bar, 1), Mouse(MouseButtons.Left));
            Assert.Equal(4, RunchList.rList.Count);

            Answer(Press(DialogResult.Yes));
            Call(bar, "BPictures_MouseClick", Slot(bar, 1), Mouse(MouseButtons.Left));
            // Removing index 1 drops the entry 0:1 that pointed at it and lowers larger indexes by
            // one: 1:3 becomes 1:2 and 2:2 becomes 2:1, while 0:0 stays.
            Assert.Equal(new[] { "A", "C", "D" }, RunchList.rList.Select(r => r.Title));
            Assert.Equal(new[] { "0:0", "1:2", "2:1" }, UPageList.uList.Select(u => u.Page + ":" + u.Item));
        }

        [Fact]
        public void PagesWrapBothWaysAndCustomPagesShowOnlyTheirEntries()
        {
            for (int i = 0; i < 3; i++) RunchList.rList.Add(Item("Item" + i, "/bin/true"));
            UPageList.uList.Add(new UserPage { Page = 0, Item = 2 });
            UPageList.uList.Add(new UserPage { Page = 1, Item = 0 });
            UPageList.uList.Add(new UserPage { Page = 1, Item = 1 });
            MainF bar = OpenBar();
            Label page = Get<Label>(bar, "PageL");

            // Pages run 0 to 9 and wrap: a right click on page 0 gives 9, and a left click on 9
            // gives 0.
            TurnPage(bar, MouseButtons.Right);
            Assert.Equal("9", page.Text);
            TurnPage(bar, MouseButtons.Left);
            Assert.Equal("0", page.Text);
            Assert.NotNull(Slot(bar, 2).Image);

            myStatus.use_customized_page = true;
            TurnPage(bar, MouseButtons.Left);
            // With custom pages on, a page shows only its own entries: page 1 has two and page 0
            // has one.
            Assert.Equal(new[] { true, true, false, false }, Enumerable.Range(0, 4).Select(i => Slot(bar, i).Image != null));
            TurnPage(bar, MouseButtons.Right);
            Assert.Equal(new[] { true, false, false, false }, Enumerable.Range(0, 4).Select(i => Slot(bar, i).Image != null));
        }

        [Fact]
        public void HoverShowsTheTitleElseNoItemElseTheClock()
        {
            RunchList.rList.Add(Item("Editor", "/bin/true"));
            myStatus.TimeFormat = "'it is' yyyy";
            MainF bar = OpenBar();
            Label info = Get<Label>(bar, "InformationL");

            Call(bar, "BPictures_MouseMove", Slot(bar, 0), Mouse(MouseButtons.None));
            Call(bar, "InfoTimer_Tick", bar, EventArgs.Empty);
            Assert.Equal("Editor", info.Text);
            // An empty slot shows No Item at once, whereas a filled slot's title appears only
            // after a timer tick.
            Call(bar, "BPictures_MouseMove", Slot(bar, 1), Mouse(MouseButtons.None));
            Assert.Equal("No Item", info.Text);
            Call(bar, "BPictures_MouseLeave", Slot(bar, 1), EventArgs.Empty);
            Call(bar, "InfoTimer_Tick", bar, EventArgs.Empty);
            Assert.Equal("it is " + DateTime.Now.Year, info.Text);
        }

        [Fact]
        public void OnTopTogglesUnlessHeldAndByItsHotkey()
        {
            MainF bar = OpenBar();
            Label hold = Get<Label>(bar, "HoldL");
            Action<MouseButtons> click = b => Call(bar, "HoldL_MouseClick", hold, Mouse(b));

            // Left clicks toggle always-on-top between T and B; a right click holds the state as
            // HT, and while it is held left clicks change nothing.
            click(MouseButtons.Left);
            Assert.Equal("T", hold.Text);
            Assert.True(bar.TopMost);
            click(MouseButtons.Right);
            Assert.Equal("HT", hold.Text);
            click(MouseButtons.Left);
            Assert.Equal("HT", hold.Text);
            Assert.True(bar.TopMost);
            click(MouseButtons.Right);
            click(MouseButtons.Left);
            Assert.Equal("B", hold.Text);
            Assert.False(bar.TopMost);

            // Hotkey 1 turns on-top back on and records it in myStatus.keepTop.
            Hotkey(bar, 1);
            Assert.True(bar.TopMost && myStatus.keepTop);
            Assert.Equal("T", hold.Text);
        }

        [Fact]
        public void SmallModeDropsTheSlotsAndFullModeRebuildsThem()
        {
            MainF bar = OpenBar();
            PictureBox spread = Get<PictureBox>(bar, "SpreadP");

            // The first click shrinks the bar to 176 pixels and removes the slot controls; the
            // second restores 47 + 18 per slot + 143, which is 262 with four slots.
            Call(bar, "SpreadP_Click", spread, EventArgs.Empty);
            Assert.Equal(176, bar.Width);
            Assert.Empty(bar.Controls.Find("P0", false));

            Call(bar, "SpreadP_Click", spread, EventArgs.Empty);
            Assert.Equal(47 + 18 * 4 + 143, bar.Width);
            Assert.Equal(4, Enumerable.Range(0, 4).Count(i => bar.Controls.Find("P" + i, false).Length == 1));
        }

        [Fact]
        public void ADraggedBarIsPulledBackInsideTheWorkingArea()
        {
            MainF bar = OpenBar();
            System.Drawing.Rectangle area = Screen.GetWorkingArea(bar);

            // The test expects the bar to follow the pointer's offset from the press point, so a
            // move of -5000, +5000 pushes it past the left and bottom edges.
            Call(bar, "MainF_MouseDown", bar, Mouse(MouseButtons.Left, 10, 10));
            Call(bar, "MainF_MouseMove", bar, Mouse(MouseButtons.Left, 10 - 5000, 10 + 5000));
            Assert.True(bar.Left < area.Left && bar.Top > area.Bottom);
            // A move with no button held is expected to pull the bar back so that its left and
            // bottom edges sit on the working area's.
            Call(bar, "MainF_MouseMove", bar, Mouse(MouseButtons.None));

            Assert.Equal(area.Left, bar.Left);
            Assert.Equal(area.Bottom - bar.Height, bar.Top);
        }

        [Fact]
        public void TheItemListHotkeyOpensTheItemDialogOnTheNextTick()
        {
            MainF bar = OpenBar();
            int tab = -1;

            // The dialog is expected on the next InfoTimer tick rather than during the hotkey,
            // with the tab at index 2 selected; the answer records the tab and closes the dialog.
            Hotkey(bar, 3);
            Answer(dialog =>
            {
                tab = Find<TabControl>(dialog, "TabCont").SelectedIndex;
                dialog.Close();
            });
            Call(bar, "InfoTimer_Tick", bar, EventArgs.Empty);

            Assert.Equal(2, tab);
        }
    }
}
