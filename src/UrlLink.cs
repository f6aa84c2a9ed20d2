/*
 * Scans a .url file line by line and keeps the first URL= value found under an [InternetShortcut]
 * header. Key and header are matched without regard to case, and without such a line URL stays
 * empty.
 */
using System;
using System.IO;

namespace Darjeeling2
{
    // インターネットショートカット(.url)からURLを読み取るクラス
    class UrlLink
    {
        private string url = "";

        public UrlLink(string file)
        {
            // [InternetShortcut]セクションの URL= の値を取り出す
            bool inSection = false;
            foreach (string line in File.ReadAllLines(file))
            {
                string buf = line.Trim();
                if (buf.StartsWith("["))
                {
                    // Every new header resets the flag, so a URL= line under any other section is
                    // skipped.
                    inSection = buf.Equals("[InternetShortcut]", StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && buf.StartsWith("URL=", StringComparison.OrdinalIgnoreCase))
                {
                    url = buf.Substring(4).Trim();
                    break;
                }
            }
        }

        // リンク先のURL
        public string URL
        {
            get { return url; }
        }
    }
}
