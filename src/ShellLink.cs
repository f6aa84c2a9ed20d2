/*
 * Reads a .lnk file's bytes once in the constructor and picks out two strings: the target path
 * from the LinkInfo block and the icon location from the trailing string section. Read walks the
 * blocks in file order with a running offset, stepping over those it does not keep, so each
 * block's size must be consumed before the next is read. A file too short for a field stops
 * parsing with whatever was already found, and anything not found stays empty.
 */
using System;
using System.IO;
using System.Text;

namespace Darjeeling2
{
    // ショートカット(.lnk)をShell Linkのバイナリ形式から直接読み取るクラス
    class ShellLink : IDisposable
    {
        private const int HeaderSize = 0x4C;
        // LinkFlags
        private const uint HasLinkTargetIDList = 0x1;
        private const uint HasLinkInfo = 0x2;
        private const uint HasName = 0x4;
        private const uint HasRelativePath = 0x8;
        private const uint HasWorkingDir = 0x10;
        private const uint HasArguments = 0x20;
        private const uint HasIconLocation = 0x40;
        private const uint IsUnicode = 0x80;
        // LinkInfoFlags
        private const uint VolumeIDAndLocalBasePath = 0x1;

        private string currentFile = "";
        private string targetPath = "";
        private string iconLocation = "";

        public ShellLink(string file)
        {
            currentFile = file;
            try
            {
                Read(File.ReadAllBytes(file));
            }
            catch (ArgumentException)
            {
                // 途中で切れているファイルは、そこまでに読めた値のままにする
            }
        }

        // ショートカットファイル自身のパス
        public string CurrentFile
        {
            get { return currentFile; }
        }

        // リンク先のパス（読めない場合は""）
        public string TargetPath
        {
            get { return targetPath; }
        }

        // アイコンの場所（指定がない場合はリンク先）
        public string IconFile
        {
            get { return (iconLocation != "") ? iconLocation : targetPath; }
        }

        public void Dispose()
        {
            // ファイルはコンストラクタで読み終えているので解放するものはない
        }

        private void Read(byte[] b)
        {
            // A valid file starts with its 0x4C header size as a 32-bit value; anything else
            // leaves both paths empty.
            if (b.Length < HeaderSize || BitConverter.ToInt32(b, 0) != HeaderSize)
            {
                return;
            }
            uint flags = BitConverter.ToUInt32(b, 0x14);
            int pos = HeaderSize;

            // LinkTargetIDList は読み飛ばす
            if ((flags & HasLinkTargetIDList) != 0)
            {
                // The ID list is a 2-byte length followed by that many bytes, so a length of 20
                // moves pos on by 22.
                pos += 2 + BitConverter.ToUInt16(b, pos);
            }

            // LinkInfo: LocalBasePath + CommonPathSuffix がリンク先
            if ((flags & HasLinkInfo) != 0)
            {
                int infoSize = BitConverter.ToInt32(b, pos);
                int infoHeaderSize = BitConverter.ToInt32(b, pos + 4);
                uint infoFlags = BitConverter.ToUInt32(b, pos + 8);
                if ((infoFlags & VolumeIDAndLocalBasePath) != 0)
                {
                    // A header of at least 0x24 bytes carries the Unicode path offsets at 28 and
                    // 32; otherwise the ANSI offsets at 16 and 24 are used. Every offset is
                    // relative to the start of LinkInfo, and base path plus suffix form the
                    // target.
                    if (infoHeaderSize >= 0x24)
                    {
                        targetPath = ReadUnicodeZ(b, pos + BitConverter.ToInt32(b, pos + 28))
                            + ReadUnicodeZ(b, pos + BitConverter.ToInt32(b, pos + 32));
                    }
                    else
                    {
                        targetPath = ReadAnsiZ(b, pos + BitConverter.ToInt32(b, pos + 16))
                            + ReadAnsiZ(b, pos + BitConverter.ToInt32(b, pos + 24));
                    }
                }
                // infoSize covers the whole LinkInfo block, offsets and strings included, so pos
                // lands on the string section.
                pos += infoSize;
            }

            // StringData は NAME, RELATIVE_PATH, WORKING_DIR, ARGUMENTS, ICON_LOCATION の順
            bool unicode = (flags & IsUnicode) != 0;
            // The strings sit back to back in this fixed order, so every present one must be
            // stepped over even though only the icon location is kept.
            foreach (uint f in new uint[] { HasName, HasRelativePath, HasWorkingDir, HasArguments, HasIconLocation })
            {
                if ((flags & f) == 0)
                {
                    continue;
                }
                int count = BitConverter.ToUInt16(b, pos);
                // The 2-byte count is in characters: with IsUnicode set, a count of 5 spans 10
                // bytes and pos advances 12.
                int length = unicode ? count * 2 : count;
                string value = (unicode ? Encoding.Unicode : Encoding.Default).GetString(b, pos + 2, length);
                pos += 2 + length;
                if (f == HasIconLocation)
                {
                    iconLocation = value;
                }
            }
        }

        // NUL終端のANSI文字列
        private static string ReadAnsiZ(byte[] b, int start)
        {
            int end = start;
            while (end < b.Length && b[end] != 0)
            {
                end++;
            }
            return Encoding.Default.GetString(b, start, end - start);
        }

        // NUL終端のUnicode文字列
        private static string ReadUnicodeZ(byte[] b, int start)
        {
            int end = start;
            while (end + 1 < b.Length && (b[end] != 0 || b[end + 1] != 0))
            {
                end += 2;
            }
            return Encoding.Unicode.GetString(b, start, end - start);
        }
    }
}
