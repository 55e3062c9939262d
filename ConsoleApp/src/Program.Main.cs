/*
 * Loads connection and run settings from minolix.ini in the working directory and builds a MySQL
 * and a PostgreSQL connection object from the same server, port, database, user and password
 * values. It then calls IniDB and initializes JV-Link before driving the data passes in a fixed
 * order: an optional setup pass with option 4 over twelve data kinds, the same twelve kinds with
 * option 1, this-week data, the 0B real-time kinds, time-series odds and Shobufuku. GetValueString
 * and SetValue parse and rewrite the INI file line by line with case-insensitive section and key
 * names, sharing the IniSection, IniKey and IniNameEquals helpers. The Program fields hold
 * connection, read-progress and per-table bulk-insert state for the whole partial class, while Ft
 * holds one FROMTIME string per data kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Npgsql;

namespace ConsoleApp
{
    //テーブル毎のカラム名一覧と主キー(IniDBで登録、koshinDBで使用)
    static class GlobalData
    {
        public static Dictionary<string, string> columnNames = new Dictionary<string, string>();
        public static Dictionary<string, string> primaryKeys = new Dictionary<string, string>();
    }

    //データ種別毎のFROMTIME
    static class Ft
    {
        /// <summary>
        /// Static strings without initializers, so each stays null, not empty, until assigned. The
        /// first fourteen names match the suffixes of the Chikuseki_ methods called in Main, and
        /// J0B41 and J0B42 follow the two time-series Sokuho_ calls.
        /// </summary>
        public static string TOKU, RACE, DIFN, BLDN, MING, SNPN, SLOP, YSCH, HOSN, HOYU, COMM, WOOD, TCVN, RCVN, J0B41, J0B42;
    }

    partial class Program
    {
        //データベース接続
        static string dbkind, server, port, database, user, pass;
        /// <summary>
        /// Used only in the MySQL connection string; the PostgreSQL string built in Main carries no
        /// character-set setting.
        /// </summary>
        static string charset = "utf8mb4";
        static string connstr2, connstrpg2;
        static MySqlConnector.MySqlConnection conn, conn2;
        static MySqlConnector.MySqlCommand cmd;
        static MySqlConnector.MySqlDataReader reader;
        static NpgsqlConnection connpg, connpg2;
        static NpgsqlCommand cmdpg;
        static NpgsqlDataReader readerpg;

        //JV-Link読込状態
        static string strBuff, strFileName, prev_strFileName = "", strLastFileTimestamp;
        static int nBuffSize, nReadCount, nDownloadCount, retValue_JVOpen, retValue_JVRead, downloadedFileno;
        static bool flg_exit;
        static float progress_percent;
        static string progress_bar;
        //挿入先テーブルと挿入値
        static string table_name = "", bulk_ins = "", racecode = "", kaisaicode = "";
        //テーブル毎の一括挿入バッファ
        static string bulk_ins_bamei_imi_yurai = "", bulk_ins_banushi_master = "", bulk_ins_bataiju = "", bulk_ins_chokyoshi_master = "",
            bulk_ins_course_henko = "", bulk_ins_course_joho = "", bulk_ins_data_mining_taisen = "", bulk_ins_data_mining_time = "",
            bulk_ins_hanro_chokyo = "", bulk_ins_hanshokuba_master2 = "", bulk_ins_haraimodoshi = "", bulk_ins_hassojikoku_henko = "",
            bulk_ins_hyosu1 = "", bulk_ins_hyosu1_fukusho = "", bulk_ins_hyosu1_sanrenpuku = "", bulk_ins_hyosu1_tansho = "", bulk_ins_hyosu1_umaren = "",
            bulk_ins_hyosu1_umatan = "", bulk_ins_hyosu1_wakuren = "", bulk_ins_hyosu1_wide = "", bulk_ins_hyosu6 = "",
            bulk_ins_hyosu6_sanrentan = "", bulk_ins_kaisai_schedule = "", bulk_ins_kaisaibi = "", bulk_ins_keito_joho2 = "",
            bulk_ins_kishu_henko = "", bulk_ins_kishu_master = "", bulk_ins_kyosoba_jogai_joho = "", bulk_ins_kyosoba_master2 = "",
            bulk_ins_kyosoba_torihiki_kakaku2 = "", bulk_ins_odds1 = "", bulk_ins_odds1_fukusho = "", bulk_ins_odds1_fukusho_jikeiretsu = "",
            bulk_ins_odds1_jikeiretsu = "", bulk_ins_odds1_tansho = "", bulk_ins_odds1_tansho_jikeiretsu = "", bulk_ins_odds1_wakuren = "",
            bulk_ins_odds1_wakuren_jikeiretsu = "", bulk_ins_odds2_umaren = "", bulk_ins_odds2_umaren_jikeiretsu = "",
            bulk_ins_odds3_wide = "", bulk_ins_odds4_umatan = "", bulk_ins_odds5_sanrenpuku = "", bulk_ins_odds6_sanrentan = "",
            bulk_ins_race_shosai = "", bulk_ins_record_master = "", bulk_ins_sanku_master2 = "", bulk_ins_seisansha_master2 = "",
            bulk_ins_shussobetsu_baba = "", bulk_ins_shussobetsu_banushi = "", bulk_ins_shussobetsu_chokyoshi = "",
            bulk_ins_shussobetsu_keibajo = "", bulk_ins_shussobetsu_kishu = "", bulk_ins_shussobetsu_kyori = "",
            bulk_ins_shussobetsu_seisansha2 = "", bulk_ins_shussotorikeshi_kyosojogai = "", bulk_ins_tenko_baba_jotai = "",
            bulk_ins_tokubetsu_torokuba = "", bulk_ins_tokubetsu_torokubagoto_joho = "", bulk_ins_umagoto_race_joho = "", bulk_ins_win5 = "",
            bulk_ins_win5_haraimodoshi = "", bulk_ins_woodchip_chokyo = "";

        /// <summary>
        /// Runs strictly in order: settings, IniDB, JVInit, then the data passes. Because IniDB
        /// comes before JVInit, the database step happens even when JVInit fails. A non-zero JVInit
        /// result returns at once, which also skips the PAUSE prompt at the end.
        /// </summary>
        static void Main(string[] args)
        {
            //設定読込
            dbkind = GetValueString("GENERAL", "DBKIND", ".\\minolix.ini");
            // Each GetValueString call reopens and rereads the whole file, so these six reads,
            // starting with DBKIND above, scan minolix.ini once each.
            server = GetValueString("GENERAL", "SERVER", ".\\minolix.ini");
            // The port key depends on an exact, case-sensitive match. DBKIND=MySQL reads MSPORT,
            // while any other value, including mysql or a missing key, reads PGPORT.
            port = GetValueString("GENERAL", dbkind == "MySQL" ? "MSPORT" : "PGPORT", ".\\minolix.ini");
            database = GetValueString("GENERAL", "DATABASE", ".\\minolix.ini");
            user = GetValueString("GENERAL", "USER", ".\\minolix.ini");
            pass = GetValueString("GENERAL", "PASS", ".\\minolix.ini");
            // Both connection objects are built whatever DBKIND says; constructing them with these
            // library classes does not open a connection.
            conn = new MySqlConnector.MySqlConnection(string.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};Charset={5}", server, port, database, user, pass, charset));
            // The placeholders are ordered differently from the MySQL string: here {2} is the user
            // and {3} the database, so the argument list must keep user before database.
            // Enlist=true lets Npgsql join an ambient System.Transactions transaction.
            connpg = new NpgsqlConnection(string.Format("Server={0};Port={1};USER ID={2};Database={3};Password={4};Enlist={5}", server, port, user, database, pass, "true"));

            //データベース初期化
            IniDB();

            //JV-Link初期化
            int retValue_JVInit = axjvLink.JVInit("UNKNOWN");
            // Any non-zero JVInit result counts as failure, and the code is printed unchanged.
            if (retValue_JVInit != 0)
            {
                Console.WriteLine("JVInitエラー:" + retValue_JVInit);
                return;
            }

            //セットアップ(ダイアログ無し)
            if (GetValueString("SETUP", "ALL", ".\\minolix.ini") == "1")
            {
                // Runs only when SETUP ALL is exactly "1". Each of the twelve kinds is called with
                // option 4 here and again with option 1 in the next block, in the same order.
                Chikuseki_TOKU(4); Chikuseki_RACE(4); Chikuseki_DIFN(4); Chikuseki_BLDN(4); Chikuseki_MING(4); Chikuseki_SNPN(4);
                Chikuseki_SLOP(4); Chikuseki_YSCH(4); Chikuseki_HOSN(4); Chikuseki_HOYU(4); Chikuseki_COMM(4); Chikuseki_WOOD(4);
            }

            //蓄積系
            Chikuseki_TOKU(1); Chikuseki_RACE(1); Chikuseki_DIFN(1); Chikuseki_BLDN(1); Chikuseki_MING(1); Chikuseki_SNPN(1);
            // With setup off, these twelve option-1 calls are the first data passes. TCVN and RCVN
            // take no option and appear only in the this-week block.
            Chikuseki_SLOP(1); Chikuseki_YSCH(1); Chikuseki_HOSN(1); Chikuseki_HOYU(1); Chikuseki_COMM(1); Chikuseki_WOOD(1);

            //今週データ
            Chikuseki_TOKU(2); Chikuseki_RACE(2); Chikuseki_TCVN(); Chikuseki_RCVN(); Chikuseki_BLDN(2); Chikuseki_SNPN(2);

            //速報系
            Sokuho_0B11(); Sokuho_0B12(); Sokuho_0B13(); Sokuho_0B14(); Sokuho_0B15(); Sokuho_0B17(); Sokuho_0B20(); Sokuho_0B30(); Sokuho_0B51();

            //時系列オッズ
            Sokuho_0B41(); Sokuho_0B42();

            //勝負服
            Shobufuku();

            //終了時に一時停止
            if (GetValueString("GENERAL", "PAUSE", ".\\minolix.ini") == "1")
            {
                // Shown only when PAUSE is exactly "1". Console.ReadKey throws
                // InvalidOperationException when standard input is redirected, so this setting
                // needs an interactive console.
                Console.WriteLine("終了しました。何かキーを押してください。");
                Console.ReadKey();
            }
        }

        //INIファイル読込(無いセクション・キーは"")
        static string GetValueString(string section, string key, string fileName)
        {
            // On systems whose separator is '/', the Windows-style .\minolix.ini becomes
            // ./minolix.ini; on Windows it is unchanged. Either way the path is resolved against
            // the working directory.
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
            // A missing file yields "" for every key. In Main that means DBKIND is empty, so the
            // PGPORT key is read, which also yields "".
            if (!File.Exists(path)) return "";
            // current stays null until the first section header, so key lines above any header
            // never match: IniNameEquals(null, section) is false for a non-null section.
            string current = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string l = line.Trim();
                if (IniSection(l) != null)
                {
                    current = IniSection(l);
                }
                else if (IniNameEquals(current, section) && IniNameEquals(IniKey(l), key))
                {
                    // Returns the text after the first '=', trimmed, so "PASS = a=b " gives "a=b".
                    // The first match wins. Scanning continues past the section's end, so a key
                    // missing from the first [GENERAL] block is still found in a later block with
                    // the same name.
                    return l.Substring(l.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        //INIファイル書込(キーを追加または置換し、他の行はそのまま)
        static void SetValue(string section, string key, string value, string fileName)
        {
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
            // A missing file starts as an empty list, so the section header and key are created
            // from scratch and the file is written new.
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            // end is the index where a new key line goes. It stays -1 when the section is not
            // found; otherwise it tracks the line after the header or after the section's last
            // non-blank line.
            int end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string l = lines[i].Trim();
                if (IniSection(l) != null)
                {
                    // Stops at the header that follows the target section, so unlike
                    // GetValueString only the first block of a repeated section is searched or
                    // extended.
                    if (inSection) break;
                    inSection = IniNameEquals(IniSection(l), section);
                    if (inSection) end = i + 1;
                }
                else if (inSection && IniNameEquals(IniKey(l), key))
                {
                    // The replaced line is rebuilt as key=value with the key spelled as passed, so
                    // that line's original spacing and letter case are lost. All other lines are
                    // written back as read.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines);
                    return;
                }
                else if (inSection && l != "")
                {
                    end = i + 1;
                }
            }
            // Example: for the lines [A], x=1, a blank line, [B], calling SetValue("A","y","2")
            // leaves end at 2 and gives [A], x=1, y=2, blank, [B]. For a section C that does not
            // exist, [C] and y=2 are appended at the end of the file.
            if (end < 0)
            {
                lines.Add("[" + section + "]");
                end = lines.Count;
            }
            lines.Insert(end, key + "=" + value);
            File.WriteAllLines(path, lines);
        }

        //INIの行が"[名前]"ならその名前、"キー=値"ならそのキー(どちらでもなければnull)
        static string IniSection(string l) => l.StartsWith("[") && l.EndsWith("]") ? l.Substring(1, l.Length - 2).Trim() : null;
        /// <summary>
        /// IniKey needs '=' after at least one character. "PORT = 5432" gives "PORT", while "=5432"
        /// and lines without '=' give null, which never equals a requested key.
        /// </summary>
        static string IniKey(string l) => l.IndexOf('=') > 0 ? l.Substring(0, l.IndexOf('=')).Trim() : null;
        //セクション名・キーは大文字小文字を区別しない
        static bool IniNameEquals(string name, string wanted) => string.Equals(name, wanted, StringComparison.OrdinalIgnoreCase);
    }
}
