/*
 * Builds shortcut files in Temp, drops them on the item dialog and checks the item that ends up
 * last in RunchList.rList. Lnk writes a Shell Link byte by byte, internet shortcuts are plain INI
 * text, and the last test reads a link back through ShellLink instead.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Darjeeling2.Tests
{
    // A dropped shortcut or internet shortcut registers its target as a new item.
    public class RegisterTests : LauncherTest
    {
        // A Shell Link file: header, an ID list, LinkInfo with an ANSI local base path, then the
        // Unicode string data with a name and, when given, an icon location.
        private string Lnk(string name, string target, string icon)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // HeaderSize is a 4-byte int; with the 16-byte class ID and the 4-byte flags that
            // makes 0x18, and the padding below fills the rest of the 0x4C header.
            w.Write(0x4C);
            w.Write(new byte[16]);
            // Flags: target ID list, LinkInfo, name string and Unicode strings, plus the icon
            // location string only when icon is given.
            w.Write(0x1 | 0x2 | 0x4 | 0x80 | (icon != null ? 0x40 : 0));
            w.Write(new byte[0x4C - 0x18]);
            // An ID list of size 4, followed by its 4 zero bytes.
            w.Write((ushort)4);
            w.Write(new byte[4]);
            byte[] basePath = Encoding.UTF8.GetBytes(target + "\0");
            // LinkInfoSize counts the 0x1C-byte header, the NUL-terminated path and a one-byte
            // empty common path suffix: for "/usr/bin/env" that is 28 + 13 + 1 = 42.
            w.Write(0x1C + basePath.Length + 1);
            w.Write(0x1C);
            w.Write(1);
            w.Write(0);
            w.Write(0x1C);
            w.Write(0);
            // The empty suffix sits right after the base path, at offset 41 in the same example.
            w.Write(0x1C + basePath.Length);
            w.Write(basePath);
            w.Write((byte)0);
            foreach (string s in icon != null ? new[] { "a comment", icon } : new[] { "a comment" })
            {
                // Each string is a char count and then UTF-16 text with no terminator; the first
                // is the name, the second the icon location.
                w.Write((ushort)s.Length);
                w.Write(Encoding.Unicode.GetBytes(s));
            }
            string path = Path.Combine(Temp, name);
            File.WriteAllBytes(path, ms.ToArray());
            return path;
        }

        private static RunchBase Drop(string path)
        {
            using (DataListF dialog = new DataListF("Items", -1, path))
            {
                dialog.Show();
            }
            // Relies on the dialog having appended the registered item.
            return RunchList.rList[RunchList.rList.Count - 1];
        }

        [Fact]
        public void ADroppedShortcutRegistersItsTarget()
        {
            string target = Script("tool.sh");
            RunchBase item = Drop(Lnk("Tool link.lnk", target, null));

            // Title and command both come from the target's file name without its extension.
            Assert.Equal(new[] { "tool", target, "tool" }, new[] { item.Title, item.Path, item.Command });
        }

        [Fact]
        public void ADroppedInternetShortcutRegistersItsAddress()
        {
            string url = Path.Combine(Temp, "Home page.url");
            // Only the URL under [InternetShortcut] is expected; the one under [Other] comes first
            // and must be skipped.
            File.WriteAllText(url, "[Other]\r\nURL=http://wrong/\r\n[InternetShortcut]\r\nIconIndex=0\r\nURL=http://localhost:8080/start\r\n");

            RunchBase item = Drop(url);

            Assert.Equal(new[] { "Home page", "http://localhost:8080/start" }, new[] { item.Title, item.Path });
        }

        [Fact]
        public void TheSameTargetDroppedAgainGetsANumberedCommand()
        {
            string link = Lnk("t.lnk", Script("tool.sh"), null);
            Drop(link);
            RunchBase second = Drop(link);

            // A second drop still adds an entry, and its command gets a number suffix.
            Assert.Equal(2, RunchList.rList.Count);
            Assert.Equal("tool1", second.Command);
        }

        [Fact]
        public void IconFileIsTheIconLocationElseTheTarget()
        {
            using (ShellLink withIcon = new ShellLink(Lnk("a.lnk", "/usr/bin/env", "/usr/share/icons/x.ico")))
            using (ShellLink without = new ShellLink(Lnk("b.lnk", "/usr/bin/env", null)))
            {
                Assert.Equal("/usr/share/icons/x.ico", withIcon.IconFile);
                // With no icon location the icon file falls back to the link's target.
                Assert.Equal("/usr/bin/env", without.IconFile);
                Assert.Equal(Path.Combine(Temp, "b.lnk"), without.CurrentFile);
            }
        }
    }
}
