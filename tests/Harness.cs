/*
 * Drives minolix.exe under Mono against a throwaway database and a private working folder, and
 * gives tests helpers to prepare input and inspect results. The constructor picks a unique
 * database name, copies minolix.ini into a temp folder and points its GENERAL section at that
 * database. Set, SetAll and Get then edit or read that copy, while Write and Rec build Shift-JIS
 * record files under the JVLINK_DATA folder for Exec to run against. Row, Rows, Count and
 * DatabaseExists query the server through MySqlConnector or Npgsql. Dispose drops the database and
 * removes the folder, so every Run must be disposed.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Npgsql;

namespace MinolixTests
{
    // minolix.exe を利用者と同じく Mono で動かす: 一時フォルダに専用の minolix.ini と JVLINK_DATA を置き、終わったらデータベースを消す。
    public sealed class Run : IDisposable
    {
        /// <summary>
        /// Code page 932 is Shift-JIS; record files are written with it and the byte positions
        /// given to Rec count its bytes.
        /// </summary>
        public static readonly Encoding Sjis = Encoding.GetEncoding(932);
        static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "minolix.exe");
        public readonly string Kind, Db, Dir, Data;

        public Run(string kind)
        {
            Kind = kind;
            // The first ten hex digits of a new GUID give a per-run name of mt_ plus ten
            // characters, used both as the database name and as the temp folder name.
            Db = "mt_" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Dir = Path.Combine(Path.GetTempPath(), Db);
            Data = Path.Combine(Dir, "jvdata");
            Directory.CreateDirectory(Data);
            // The ini must be copied before the Set calls below, which read and rewrite this copy
            // only.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "minolix.ini"), Ini);
            Set("GENERAL", "DBKIND", kind);
            Set("GENERAL", "SERVER", "127.0.0.1");
            Set("GENERAL", "DATABASE", Db);
            Set("GENERAL", "PAUSE", "0");
        }

        string Ini => Path.Combine(Dir, "minolix.ini");

        // minolix.ini の [section] key を value にする
        public void Set(string section, string key, string value)
        {
            var lines = File.ReadAllLines(Ini).ToList();
            int s = lines.IndexOf("[" + section + "]");
            // The search starts after the header and stops at the first line that is either this
            // key or the next section header. A key of the same name in a later section is
            // therefore never touched.
            int i = lines.FindIndex(s + 1, l => l.StartsWith(key + "=") || l.StartsWith("["));
            // Matching on key + "=" keeps a key from matching a longer key with the same prefix.
            // When the key is absent from the section, the line is inserted directly after the
            // header.
            if (i >= 0 && lines[i].StartsWith(key + "=")) lines[i] = key + "=" + value;
            else lines.Insert(s + 1, key + "=" + value);
            File.WriteAllLines(Ini, lines);
        }

        public string Get(string section, string key)
        {
            var lines = File.ReadAllLines(Ini).ToList();
            // Lines are read from just after the header up to the next header. First throws if the
            // key is not in that section, and the value is everything after key=.
            return lines.Skip(lines.IndexOf("[" + section + "]") + 1).TakeWhile(l => !l.StartsWith("["))
                .First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        // 一つのセクションのフラグをすべて value にする
        public void SetAll(string section, string value)
        {
            var lines = File.ReadAllLines(Ini).ToList();
            // Every key=value line up to the next header keeps its key and gets the new value;
            // lines without = are left alone.
            for (int i = lines.IndexOf("[" + section + "]") + 1; i < lines.Count && !lines[i].StartsWith("["); i++)
                if (lines[i].Contains("=")) lines[i] = lines[i].Substring(0, lines[i].IndexOf('=') + 1) + value;
            File.WriteAllLines(Ini, lines);
        }

        // JVLINK_DATA/<folder>/<file> に Shift-JIS で一行一レコード
        public void Write(string folder, string file, params string[] records)
        {
            Directory.CreateDirectory(Path.Combine(Data, folder));
            // Each record gets a CRLF, and the whole file is rewritten, so a second Write to the
            // same name replaces the earlier records.
            File.WriteAllText(Path.Combine(Data, folder, file), string.Concat(records.Select(r => r + "\r\n")), Sjis);
        }

        // 長さ len の空白のレコードに、(1始まりのバイト位置, 値) を置く。先頭はレコード種別、データ区分 1、作成日
        public static string Rec(string type, int len, params object[] posValue) =>
            Rec(len, new object[] { 1, type, 3, "1", 4, "20250104" }.Concat(posValue).ToArray());

        // レース毎のid: 年 12, 月日 16, 競馬場 20, 回 22, 日目 24, レース番号 26 (RACE_CODE は 2025010505010101 のように)
        public static object[] Race(string day, string raceNum, params object[] posValue) =>
            new object[] { 12, day.Substring(0, 4), 16, day.Substring(4, 4), 20, "05", 22, "01", 24, "01", 26, raceNum }.Concat(posValue).ToArray();

        // 長さ len の空白のレコードに、(1始まりのバイト位置, 値) を置く
        public static string Rec(int len, params object[] posValue)
        {
            // Positions count bytes, not characters, so a Japanese character takes two bytes. A
            // value that runs past len makes Array.Copy throw.
            byte[] b = Enumerable.Repeat((byte)' ', len).ToArray();
            for (int i = 0; i < posValue.Length; i += 2)
            {
                // Pairs must be (int position, string value); a pair of any other shape throws an
                // InvalidCastException.
                byte[] v = Sjis.GetBytes((string)posValue[i + 1]);
                Array.Copy(v, 0, b, (int)posValue[i] - 1, v.Length);
            }
            // The bytes are turned back into a string so that Write can encode them again with the
            // same code page.
            return Sjis.GetString(b);
        }

        /// <summary>
        /// The input is written to the program's standard input, which is then closed. The timeout
        /// is in seconds, so the default allows five minutes.
        /// </summary>
        public string Exec(string input = "y\n", int timeoutSeconds = 300)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\"")
            {
                WorkingDirectory = Dir, UseShellExecute = false,
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            // JVLINK_DATA points the program at the folder tree that Write fills.
            psi.EnvironmentVariables["JVLINK_DATA"] = Data;
            using (var p = Process.Start(psi))
            {
                // Both streams are drained asynchronously before the wait, so a full pipe buffer
                // cannot stall the child and turn into a timeout.
                var err = p.StandardError.ReadToEndAsync();
                var outp = p.StandardOutput.ReadToEndAsync();
                p.StandardInput.Write(input);
                p.StandardInput.Close();
                if (!p.WaitForExit(timeoutSeconds * 1000))
                {
                    p.Kill();
                    throw new TimeoutException("minolix.exe did not end: " + outp.Result);
                }
                // Tests search this text for status and error lines, so standard output and
                // standard error are joined.
                return outp.Result + err.Result;
            }
        }

        // Kind のサーバーへ接続する。db が null ならサーバー全体 (MySQL はデータベース無し、PostgreSQL は postgres)
        DbConnection Open(string db)
        {
            DbConnection c = Kind == "MySQL"
                ? (DbConnection)new MySqlConnector.MySqlConnection("Server=127.0.0.1;Port=3306;Uid=minolix;Pwd=minolix;GuidFormat=None;Database=" + (db ?? ""))
                : new NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=minolix;Password=minolix;Database=" + (db ?? "postgres"));
            c.Open();
            return c;
        }

        // @n はこの走行のデータベース名
        object Scalar(string db, string sql)
        {
            using (var c = Open(db))
            {
                var cmd = c.CreateCommand();
                cmd.CommandText = sql;
                // The database name is bound as parameter @n rather than spliced into the SQL;
                // both providers accept the @ prefix.
                var n = cmd.CreateParameter();
                n.ParameterName = "n";
                n.Value = Db;
                cmd.Parameters.Add(n);
                return cmd.ExecuteScalar();
            }
        }

        // 一行目を文字列の配列で (行が無ければ null)
        public string[] Row(string sql) => Rows(sql).FirstOrDefault();

        public List<string[]> Rows(string sql)
        {
            var rows = new List<string[]>();
            using (var c = Open(Db))
            {
                var cmd = c.CreateCommand();
                cmd.CommandText = sql;
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        rows.Add(Enumerable.Range(0, r.FieldCount).Select(i => r.IsDBNull(i) ? null : Convert.ToString(r.GetValue(i)).TrimEnd()).ToArray());
            }
            return rows;
        }

        public byte[] Bin(string sql) => (byte[])Scalar(Db, sql);

        /// <summary>
        /// The table name is spliced into the SQL as given. The count comes back as the text of the
        /// first column and is parsed back to an int.
        /// </summary>
        public int Count(string table) => int.Parse(Row("select count(*) from " + table)[0]);

        public bool DatabaseExists() => Convert.ToInt32(Scalar(null, Kind == "MySQL"
            ? "select count(*) from information_schema.schemata where schema_name = @n"
            : "select count(*) from pg_database where datname = @n")) == 1;

        public void Dispose()
        {
            // Pooled Npgsql connections can still hold the test database open. Clearing them lets
            // the drop go ahead, and with (force) ends any other sessions on PostgreSQL.
            NpgsqlConnection.ClearAllPools();
            Scalar(null, Kind == "MySQL" ? "drop database if exists `" + Db + "`" : "drop database if exists \"" + Db + "\" with (force)");
            // A folder that cannot be deleted is left behind rather than failing the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
