/*
 * Writes the saved XML files into the data folder, opens the bar and checks the window, controls
 * and static lists read from them. The other tests check that exiting, or the AdminiXML writers,
 * produce files that the next start or the matching readers load back. ResetStatics sits between
 * each write and read so the assertions see what the files hold rather than values left in memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Darjeeling2.Tests
{
    // The bar starts from its saved files and saves its place and options on exit.
    public class StartExitTests : LauncherTest
    {
        [Fact]
        public void StartOpensTheBarFromTheSavedFiles()
        {
            File.WriteAllText(DataFile("darjeeling.xml"),
                "<Darjeeling_Status><Main_Status><X>30</X><Y>40</Y><Keep_Top>True</Keep_Top></Main_Status>"
                + "<User_Status><Icon_Row>6</Icon_Row><Use_Customized_Page>True</Use_Customized_Page></User_Status></Darjeeling_Status>");
            File.WriteAllText(DataFile("ItemList.xml"),
                "<ItemList><ItemData><Title>Editor</Title><Path>/bin/true</Path><Command>ed</Command><Command_Option /></ItemData>"
                + "<ItemData><Title>Web</Title><Path>http://localhost/</Path><Command>web</Command><Command_Option /></ItemData></ItemList>");
            File.WriteAllText(DataFile("CPageList.xml"),
                "<CustomPageList><ItemData><Page>0</Page><Item>1</Item></ItemData><ItemData><Page>3</Page><Item>0</Item></ItemData></CustomPageList>");

            MainF bar = OpenBar();

            // Width is 47, plus 18 per icon in the row, plus 143: with Icon_Row 6 that is 47 + 108
            // + 143 = 298.
            Assert.Equal(new[] { 30, 40, 47 + 18 * 6 + 143, 28 }, new[] { bar.Left, bar.Top, bar.Width, bar.Height });
            Assert.Equal("0", Get<Label>(bar, "PageL").Text);
            // Keep_Top True shows "T" in HoldL and sets TopMost.
            Assert.Equal("T", Get<Label>(bar, "HoldL").Text);
            Assert.True(bar.TopMost);
            // The command box lists each item's command in file order.
            Assert.Equal(new[] { "ed", "web" }, Get<ComboBox>(bar, "CommandB").Items.Cast<string>());
            Assert.Equal(new[] { "0:1", "3:0" }, UPageList.uList.Select(u => u.Page + ":" + u.Item));
            // Custom pages are on: slot 0 shows entry 0 (item 1, the web icon), the rest are empty.
            PictureBox[] slots = Get<PictureBox[]>(bar, "BPictures");
            // One slot for each icon in the row.
            Assert.Equal(6, slots.Length);
            Assert.NotNull(slots[0].Image);
            Assert.Null(slots[1].Image);
        }

        [Fact]
        public void ExitSavesPlaceAndOptionsThatTheNextStartReads()
        {
            MainF bar = OpenBar();
            bar.Left = 25;
            bar.Top = 35;
            myStatus.icon_row = 3;
            myStatus.HotKey_Command_Key = 'Q';
            myStatus.HotKey_Command_With = 4;
            myStatus.TimeFormat = "HH:mm";

            // Invokes the private exit handler as a click on ExitP would.
            Call(bar, "ExitP_Click", Get<PictureBox>(bar, "ExitP"), EventArgs.Empty);

            Assert.True(bar.IsDisposed || !bar.Visible);
            Assert.True(File.Exists(DataFile("darjeeling.xml")));
            ResetStatics();
            MainF next = OpenBar();
            // Icon_Row 3 gives 47 + 54 + 143 = 244.
            Assert.Equal(new[] { 25, 35, 47 + 18 * 3 + 143 }, new[] { next.Left, next.Top, next.Width });
            Assert.Equal('Q', myStatus.HotKey_Command_Key);
            Assert.Equal(4, myStatus.HotKey_Command_With);
            Assert.Equal("HH:mm", myStatus.TimeFormat);
        }

        [Fact]
        public void ItemsAndCustomPagesRoundTripThroughTheirFiles()
        {
            // Values carry &, <, > and spaces, which must come back unchanged through the XML
            // files.
            RunchList.rList.Add(Item("A & B", "/tmp/a b", "ab", "-x <opt>Name</opt>"));
            RunchList.rList.Add(Item("Site", "http://localhost/?q=1&r=2", "site"));
            UPageList.uList.Add(new UserPage { Page = 2, Item = 1 });
            UPageList.uList.Add(new UserPage { Page = 9, Item = 0 });

            AdminiXML.WriteRunchList();
            AdminiXML.WriteCustPageList();
            ResetStatics();
            AdminiXML.ReadRunchList();
            AdminiXML.ReadCustPageList();

            // The item saved without an option comes back with an empty option string.
            Assert.Equal(new[] { "A & B|/tmp/a b|ab|-x <opt>Name</opt>", "Site|http://localhost/?q=1&r=2|site|" },
                RunchList.rList.Select(r => r.Title + "|" + r.Path + "|" + r.Command + "|" + r.Com_Option));
            Assert.Equal(new[] { "2:1", "9:0" }, UPageList.uList.Select(u => u.Page + ":" + u.Item));
        }
    }
}
