// JV-Link の代役: JRA-VAN サーバの代わりにデータフォルダのファイルを読む。
// (stand-in for the JV-Link COM library, reading JV-Data from files.)
// データフォルダは環境変数 JVLINK_DATA、無ければカレントの jvdata。
// ファイルは Shift-JIS、1 行 1 レコード (CR LF)、1 ファイル 1 レコード種別。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace JVDTLabLib
{
    public class JVLink
    {
        static readonly Encoding Sjis = Encoding.GetEncoding(932);
        // <レコード種別 2 文字><英字 2 文字><yyyyMMddHHmmss>.jvd
        static readonly Regex FileNamePattern = new Regex(@"^.{2}[A-Za-z]{2}(\d{14})\.jvd$");

        class FeedFile
        {
            public string Path;
            public string Name;
            public string TimeStamp;
        }

        List<FeedFile> files;   // 開いている読み込みのファイル (null: 何も開いていない)
        int fileIndex;          // 今のファイル
        List<string> records;   // 今のファイルのレコード (null: まだ読み込んでいない)
        int recordIndex;

        // 今のファイルのタイムスタンプ (yyyyMMddHHmmss)
        public string m_CurrentFileTimeStamp = "";

        static string DataFolder()
        {
            string dir = Environment.GetEnvironmentVariable("JVLINK_DATA");
            return string.IsNullOrEmpty(dir) ? Path.Combine(Directory.GetCurrentDirectory(), "jvdata") : dir;
        }

        /// <summary>
        /// The sid argument is ignored and 0 is always returned, whereas the real JV-Link JVInit
        /// can fail with a negative error code.
        /// </summary>
        public int JVInit(string sid)
        {
            return 0;
        }

        // fromtime より新しいファイルをタイムスタンプ順に開く。無ければ -1。
        public int JVOpen(string dataspec, string fromtime, int option, ref int readCount, ref int downloadCount, out string lastFileTimestamp)
        {
            // The option argument is never read and downloadCount always ends at 0, unlike the
            // real JVOpen, where option selects the kind of fetch and downloadCount reports the
            // files still to be downloaded from the server.
            Reset();
            readCount = 0;
            downloadCount = 0;
            lastFileTimestamp = "";
            string from = (fromtime ?? "").Length > 14 ? fromtime.Substring(0, 14) : (fromtime ?? "").PadRight(14, '0');
            string dir = Path.Combine(DataFolder(), dataspec ?? "");
            if (!Directory.Exists(dir))
                return -1;
            var found = new List<FeedFile>();
            foreach (string path in Directory.GetFiles(dir))
            {
                string name = Path.GetFileName(path);
                Match m = FileNamePattern.Match(name);
                if (m.Success && string.CompareOrdinal(m.Groups[1].Value, from) > 0)
                    found.Add(new FeedFile { Path = path, Name = name, TimeStamp = m.Groups[1].Value });
            }
            if (found.Count == 0)
                return -1;
            found.Sort((a, b) =>
            {
                int c = string.CompareOrdinal(a.TimeStamp, b.TimeStamp);
                return c != 0 ? c : string.CompareOrdinal(a.Name, b.Name);
            });
            files = found;
            readCount = found.Count;
            lastFileTimestamp = found[found.Count - 1].TimeStamp;
            return 0;
        }

        // <data>/<dataspec>/<key>.jvd だけを開く。タイムスタンプはファイルの更新日時。
        public int JVRTOpen(string dataspec, string key)
        {
            Reset();
            string path = Path.Combine(Path.Combine(DataFolder(), dataspec ?? ""), (key ?? "") + ".jvd");
            if (!File.Exists(path))
                return -1;
            files = new List<FeedFile>
            {
                new FeedFile
                {
                    Path = path,
                    Name = Path.GetFileName(path),
                    TimeStamp = File.GetLastWriteTime(path).ToString("yyyyMMddHHmmss"),
                },
            };
            return 0;
        }

        // 次のレコード (CR LF 付き) を返し、戻り値はその Shift-JIS バイト数。
        // ファイルの終わりで -1 (ファイルごとに 1 回)、全部読んだら 0、開いていなければ -203。
        public int JVRead(out string buff, out int size, out string fileName)
        {
            buff = "";
            size = 0;
            fileName = "";
            if (files == null)
                return -203;
            if (fileIndex >= files.Count)
                return 0;
            FeedFile file = files[fileIndex];
            if (records == null)
                Load(file);
            fileName = file.Name;
            if (recordIndex >= records.Count)
            {
                // このファイルは終わり。次の JVRead で次のファイルへ。
                fileIndex++;
                records = null;
                return -1;
            }
            buff = records[recordIndex++] + "\r\n";
            size = Sjis.GetByteCount(buff);
            return size;
        }

        // 今のファイルの残りを読み飛ばす (次の JVRead はこのファイルの -1)。
        public int JVSkip()
        {
            if (records != null)
                recordIndex = records.Count;
            return 0;
        }

        public int JVClose()
        {
            Reset();
            return 0;
        }

        // 勝負服の描画の代役 (plain stand-in, not a renderer): 白一色の 50x50 BMP を返すだけ。
        public int JVFuku(string pattern, ref object buff)
        {
            buff = BlankBmp(50, 50);
            return 0;
        }

        static byte[] BlankBmp(int width, int height)
        {
            int rowSize = (width * 3 + 3) / 4 * 4;   // 24 ビット、行は 4 バイト境界
            int imageSize = rowSize * height;
            int fileSize = 14 + 40 + imageSize;
            var bmp = new byte[fileSize];
            using (var w = new BinaryWriter(new MemoryStream(bmp)))
            {
                // BITMAPFILEHEADER
                w.Write((byte)'B');
                w.Write((byte)'M');
                w.Write(fileSize);
                w.Write(0);             // 予約
                w.Write(14 + 40);       // 画素データの位置
                // BITMAPINFOHEADER
                w.Write(40);
                w.Write(width);
                w.Write(height);
                w.Write((short)1);      // プレーン数
                w.Write((short)24);     // ビット数
                w.Write(0);             // 無圧縮
                w.Write(imageSize);
                w.Write(2835);          // 72 dpi
                w.Write(2835);
                w.Write(0);
                w.Write(0);
            }
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width * 3; x++)
                    bmp[54 + y * rowSize + x] = 0xFF;
            return bmp;
        }

        void Load(FeedFile file)
        {
            m_CurrentFileTimeStamp = file.TimeStamp;
            records = new List<string>();
            recordIndex = 0;
            string text = Sjis.GetString(File.ReadAllBytes(file.Path));
            foreach (string line in text.Split('\n'))
            {
                string record = line.TrimEnd('\r');
                if (record.Length > 0)
                    records.Add(record);
            }
        }

        void Reset()
        {
            files = null;
            fileIndex = 0;
            records = null;
            recordIndex = 0;
        }
    }
}
