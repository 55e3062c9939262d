/*
 * Feeds fixed-width records through the accumulation folders and checks, on both MySQL and
 * PostgreSQL, that each record type lands in its tables. Each test builds records with Rec and
 * Race and writes them as files under the folder named by spec. It then runs minolix.exe once
 * through Load and reads back counts and single rows with Count and Row. Every file shares one
 * name suffix, so the time that should reach FROMTIME is known. Several values carry a single
 * quote, so such text must come back unchanged along with plain values.
 */
using System.Linq;
using Xunit;
using static MinolixTests.Run;

namespace MinolixTests
{
    // 蓄積系 (option 1): データ種別ごとにレコードを読み、テーブルに入れる
    public class FileFeedTests
    {
        /// <summary>
        /// D is the race day given to Race, and File follows the two-letter record type in every
        /// file name; its 14 digits 20250105093000 are what FROMTIME is expected to take. RC11 is
        /// the RACE_CODE that Race(D, "11") yields: year 2025, date 0105, track 05, 01, 01 and race
        /// 11 joined together.
        /// </summary>
        const string D = "20250105", File = "VM20250105093000.jvd", RC11 = "2025010505010111";

        // セットアップ無しで、spec のフォルダにレコード種別ごとのファイルを置いて一度走らせる
        static Run Load(string kind, string spec, params (string type, string[] recs)[] files)
        {
            var run = new Run(kind);
            // ALL=0 keeps the setup pass from reading these files, which PassRuleTests shows runs
            // only when ALL is set, so only the accumulation pass loads them.
            run.Set("SETUP", "ALL", "0");
            // Each tuple becomes one file, for example ("RA", records) under RACE becomes
            // RACE/RAVM20250105093000.jvd, with one CRLF-ended line per record.
            foreach (var f in files) run.Write(spec, f.type + File, f.recs);
            run.Exec();
            // The caller owns the returned run and must dispose it, which drops the test database.
            return run;
        }

        /// <summary>
        /// Builds two records of one type and byte length from two position/value lists, which is
        /// why most tests below expect exactly 2 rows per table.
        /// </summary>
        static (string, string[]) Two(string type, int len, object[] a, object[] b) => (type, new[] { Rec(type, len, a), Rec(type, len, b) });

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Toku_LoadsSpecialRegistrations(string kind)
        {
            // The first TK record carries two entries 70 bytes apart (656/659/669 and 726/729/739)
            // and the second only one. The per-entry table is therefore expected to get 2 + 1 = 3
            // rows, while the parent table gets one row per record.
            using (var run = Load(kind, "TOKU", Two("TK", 21657,
                Race(D, "11", 656, "001", 659, "2021100001", 669, "ドウデュース", 726, "002", 729, "2021100002", 739, "ジャック'ドール"),
                Race(D, "12", 656, "001", 659, "2021100003", 669, "イクイノックス"))))
            {
                Assert.Equal(2, run.Count("TOKUBETSU_TOROKUBA"));
                Assert.Equal(3, run.Count("TOKUBETSU_TOROKUBAGOTO_JOHO"));
                // Entry 002 of race 11 holds a name containing a single quote, which must be
                // stored and read back unchanged.
                Assert.Equal(new[] { "2021100002", "ジャック'ドール" }, run.Row($"select KETTO_TOROKU_BANGO, BAMEI from TOKUBETSU_TOROKUBAGOTO_JOHO where RACE_CODE = '{RC11}' and RENBAN = '002'"));
                // After the load, FROMTIME for TOKU must hold the timestamp taken from the file
                // name.
                Assert.Equal("20250105093000", run.Get("FROMTIME", "TOKU"));
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Race_LoadsRacesResultsPayoffsVotesOddsWin5AndExclusions(string kind)
        {
            // All thirteen record types go into the single RACE folder in one run. WF records are
            // not built with Race and carry only the year at 12 and the date at 16. Both JG
            // records belong to race 11 and differ only in the number at 28.
            using (var run = Load(kind, "RACE",
                Two("RA", 1272, Race(D, "11", 33, "ジャパン'カップ"), Race(D, "12", 33, "有馬記念")),
                Two("SE", 555, Race(D, "11", 31, "2021100001", 41, "ドウデュース"), Race(D, "11", 31, "2021100002", 41, "イクイノックス")),
                Two("HR", 719, Race(D, "11", 103, "01", 105, "000000150"), Race(D, "12", 103, "03", 105, "000000420")),
                Two("H1", 28955, Race(D, "11", 84, "01", 86, "00000001234"), Race(D, "12", 84, "02", 86, "00000005678")),
                Two("H6", 102890, Race(D, "11", 51, "010203", 57, "00000000567"), Race(D, "12", 51, "030201", 57, "00000000089")),
                Two("O1", 962, Race(D, "11", 44, "01", 46, "0015"), Race(D, "12", 44, "02", 46, "0230")),
                Two("O2", 2042, Race(D, "11", 41, "0102"), Race(D, "12", 41, "0103")),
                Two("O3", 2654, Race(D, "11", 41, "0102"), Race(D, "12", 41, "0103")),
                Two("O4", 4031, Race(D, "11", 41, "0102"), Race(D, "12", 41, "0201")),
                Two("O5", 12293, Race(D, "11", 41, "010203"), Race(D, "12", 41, "010204")),
                Two("O6", 83285, Race(D, "11", 41, "010203"), Race(D, "12", 41, "030201")),
                Two("WF", 7215, new object[] { 12, "2025", 16, "0105" }, new object[] { 12, "2025", 16, "0112" }),
                Two("JG", 80, Race(D, "11", 28, "2021100001", 38, "ドウデュース", 74, "001"), Race(D, "11", 28, "2021100002", 38, "イクイノックス", 74, "002"))))
            {
                Assert.Equal("ジャパン'カップ", run.Row($"select KYOSOMEI_HONDAI from RACE_SHOSAI where RACE_CODE = '{RC11}'")[0]);
                Assert.Equal("イクイノックス", run.Row($"select BAMEI from UMAGOTO_RACE_JOHO where KETTO_TOROKU_BANGO = '2021100002'")[0]);
                Assert.Equal(new[] { "01", "000000150" }, run.Row($"select TANSHO1_UMABAN, TANSHO1_HARAIMODOSHIKIN from HARAIMODOSHI where RACE_CODE = '{RC11}'"));
                // Each table in the loop below gets two rows from the same two records, so one H1
                // record fills both HYOSU1 and HYOSU1_TANSHO; H6 and O1 behave the same way.
                Assert.Equal(new[] { "01", "00000001234" }, run.Row($"select UMABAN, HYOSU from HYOSU1_TANSHO where RACE_CODE = '{RC11}'"));
                Assert.Equal(new[] { "010203", "00000000567" }, run.Row($"select KUMIBAN, HYOSU from HYOSU6_SANRENTAN where RACE_CODE = '{RC11}'"));
                Assert.Equal(new[] { "01", "0015" }, run.Row($"select UMABAN, ODDS from ODDS1_TANSHO where RACE_CODE = '{RC11}'"));
                // Every listed table must hold exactly one row per record written. The table name
                // is passed as the assertion message so a failure shows which table it was.
                foreach (var t in new[] { "RACE_SHOSAI", "UMAGOTO_RACE_JOHO", "HARAIMODOSHI", "HYOSU1", "HYOSU1_TANSHO", "HYOSU6", "HYOSU6_SANRENTAN", "ODDS1", "ODDS1_TANSHO",
                    "ODDS2_UMAREN", "ODDS3_WIDE", "ODDS4_UMATAN", "ODDS5_SANRENPUKU", "ODDS6_SANRENTAN", "WIN5", "KYOSOBA_JOGAI_JOHO" })
                    Assert.True(2 == run.Count(t), t);
                // The two WF records differ only in date, so ordering by KAISAI_GAPPI descending
                // must return the 0112 row first.
                Assert.Equal(new[] { "2025", "0112" }, run.Row("select KAISAI_NEN, KAISAI_GAPPI from WIN5 order by KAISAI_GAPPI desc"));
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Difn_LoadsMasters(string kind)
        {
            // Masters are keyed by the code at byte 12. The second CH record also fills three
            // counters at 749, 755 and 785. The RC records place the race key one byte later than
            // Race does (year at 13 through race number at 27), and only the first of them sets
            // bytes 12 and 102.
            using (var run = Load(kind, "DIFN",
                Two("UM", 1609, new object[] { 12, "2021100001", 47, "ドウデュース" }, new object[] { 12, "2021100002", 47, "ジャック'ドール" }),
                Two("KS", 4173, new object[] { 12, "01088", 42, "武豊" }, new object[] { 12, "01126", 42, "ルメール" }),
                Two("CH", 3862, new object[] { 12, "01061", 42, "友道康夫" }, new object[] { 12, "01126", 42, "木村哲也", 749, "000012", 755, "000034", 785, "000056" }),
                Two("BR", 545, new object[] { 12, "00000001", 92, "ノーザンファーム" }, new object[] { 12, "00000002", 92, "社台ファーム" }),
                Two("BN", 477, new object[] { 12, "000001", 82, "オーナー'ズ" }, new object[] { 12, "000002", 82, "シルク" }),
                Two("RC", 501, new object[] { 12, "2", 13, "2025", 17, "0105", 21, "05", 23, "01", 25, "01", 27, "11", 102, "1" }, new object[] { 13, "2025", 17, "0105", 21, "05", 23, "01", 25, "01", 27, "12" }),
                Two("RA", 1272, Race(D, "11", 33, "ジャパンカップ"), Race(D, "12", 33, "有馬記念")),
                Two("SE", 555, Race(D, "11", 31, "2021100001"), Race(D, "11", 31, "2021100002"))))
            {
                Assert.Equal("ジャック'ドール", run.Row("select BAMEI from KYOSOBA_MASTER2 where KETTO_TOROKU_BANGO = '2021100002'")[0]);
                Assert.Equal("武豊", run.Row("select KISHUMEI from KISHU_MASTER where KISHU_CODE = '01088'")[0]);
                Assert.Equal(new[] { "木村哲也", "000012", "000034", "000056" },
                    run.Row("select CHOKYOSHIMEI, HEICHI_1CHAKU_HONNEN, HEICHI_2CHAKU_HONNEN, SHOGAI_1CHAKU_HONNEN from CHOKYOSHI_MASTER where CHOKYOSHI_CODE = '01126'"));
                Assert.Equal("オーナー'ズ", run.Row("select BANUSHI_HOJINKAKU_NASHI from BANUSHI_MASTER where BANUSHI_CODE = '000001'")[0]);
                // The RC record for race 11 must still produce RACE_CODE RC11 even though its key
                // starts at 13. Its bytes 12 and 102 come back as the two kubun columns.
                Assert.Equal(new[] { "2", "1" }, run.Row($"select RECORD_SHIKIBETSU_KUBUN, RECORD_KUBUN from RECORD_MASTER where RACE_CODE = '{RC11}'"));
                // These tables are expected to hold two rows each from this run; RACE_SHOSAI and
                // UMAGOTO_RACE_JOHO are fed by the RA and SE files placed in DIFN.
                foreach (var t in new[] { "SEISANSHA_MASTER2", "RECORD_MASTER", "RACE_SHOSAI", "UMAGOTO_RACE_JOHO" })
                    Assert.True(2 == run.Count(t), t);
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Bldn_LoadsBreedingHorsesFoalsAndLines(string kind)
        {
            // HN and BT records share the ten-digit number at byte 12, while SK is keyed by the
            // horse number at 12 with an eight-digit code at 39.
            using (var run = Load(kind, "BLDN",
                Two("HN", 251, new object[] { 12, "0000000001", 41, "サンデー'サイレンス" }, new object[] { 12, "0000000002", 41, "キングカメハメハ" }),
                Two("SK", 208, new object[] { 12, "2021100001", 39, "00000001" }, new object[] { 12, "2021100002", 39, "00000002" }),
                Two("BT", 6889, new object[] { 12, "0000000001", 52, "ヘイルトゥリーズン系" }, new object[] { 12, "0000000002", 52, "ノーザンダンサー系" })))
            {
                Assert.Equal("サンデー'サイレンス", run.Row("select BAMEI from HANSHOKUBA_MASTER2 where HANSHOKU_TOROKU_BANGO = '0000000001'")[0]);
                Assert.Equal("00000002", run.Row("select SEISANSHA_CODE from SANKU_MASTER2 where KETTO_TOROKU_BANGO = '2021100002'")[0]);
                Assert.Equal("ノーザンダンサー系", run.Row("select KEITO_MEI from KEITO_JOHO2 where HANSHOKU_TOROKU_BANGO = '0000000002'")[0]);
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Ming_LoadsMiningForecasts(string kind)
        {
            // DM and TM use the same layout here, a horse number at 32 followed by a value at 34,
            // but each type must land in its own table.
            using (var run = Load(kind, "MING",
                Two("DM", 303, Race(D, "11", 32, "01", 34, "12345"), Race(D, "12", 32, "02", 34, "23456")),
                Two("TM", 141, Race(D, "11", 32, "01", 34, "0850"), Race(D, "12", 32, "02", 34, "0720"))))
            {
                Assert.Equal(new[] { "01", "12345" }, run.Row($"select UMABAN1, MINING_YOSO1_SOHA_TIME from DATA_MINING_TIME where RACE_CODE = '{RC11}'"));
                Assert.Equal(new[] { "01", "0850" }, run.Row($"select UMABAN1, MINING_YOSO1_SCORE from DATA_MINING_TAISEN where RACE_CODE = '{RC11}'"));
                Assert.Equal(2, run.Count("DATA_MINING_TAISEN"));
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Snpn_LoadsStartsByCategory(string kind)
        {
            // Both CK records are for race 11 and differ only in the horse number at 28.
            using (var run = Load(kind, "SNPN", Two("CK", 6870,
                Race(D, "11", 28, "2021100001", 38, "ドウデュース"), Race(D, "11", 28, "2021100002", 38, "ジャック'ドール"))))
            {
                // Each CK record is expected to produce one row in every one of these seven
                // tables, so all seven must hold two.
                foreach (var t in new[] { "SHUSSOBETSU_BABA", "SHUSSOBETSU_KYORI", "SHUSSOBETSU_KEIBAJO", "SHUSSOBETSU_KISHU", "SHUSSOBETSU_CHOKYOSHI", "SHUSSOBETSU_BANUSHI", "SHUSSOBETSU_SEISANSHA2" })
                    Assert.True(2 == run.Count(t), t);
                Assert.Equal("ジャック'ドール", run.Row("select BAMEI from SHUSSOBETSU_BABA where KETTO_TOROKU_BANGO = '2021100002'")[0]);
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Slop_Ysch_Hosn_Hoyu_Comm_Wood_LoadTheirTables(string kind)
        {
            // Each of these folders takes its own record type, so the files are written directly;
            // Load would put every file into a single folder.
            using (var run = new Run(kind))
            {
                run.Set("SETUP", "ALL", "0");
                // The two HC records differ at byte 12, and the second leaves byte 35 blank. Each
                // type below follows the same pattern, with one record filled further than the
                // other, so partly blank records must load too.
                run.Write("SLOP", "HC" + File, Rec("HC", 60, 12, "0", 13, "20250101", 21, "0600", 25, "2021100001", 35, "0520"), Rec("HC", 60, 12, "1", 13, "20250101", 21, "0600", 25, "2021100002"));
                run.Write("YSCH", "YS" + File, Rec("YS", 382, 12, "2025", 16, "0105", 20, "05", 22, "01", 24, "01"), Rec("YS", 382, 12, "2025", 16, "0106", 20, "06", 22, "01", 24, "02"));
                run.Write("HOSN", "HS" + File, Rec("HS", 200, 12, "2021100001", 46, "000001", 92, "セレクト'セール", 172, "20220711"), Rec("HS", 200, 12, "2021100002", 46, "000001", 172, "20220711"));
                run.Write("HOYU", "HY" + File, Rec("HY", 123, 12, "2021100001", 22, "ドウデュース", 58, "Do'Deuce"), Rec("HY", 123, 12, "2021100002", 22, "イクイノックス"));
                run.Write("COMM", "CS" + File, Rec("CS", 6829, 12, "05", 14, "2400", 18, "11", 20, "20021012", 28, "東京'芝"), Rec("CS", 6829, 12, "09", 14, "2200", 18, "11", 20, "20021012"));
                run.Write("WOOD", "WC" + File, Rec("WC", 105, 12, "0", 13, "20250101", 21, "0600", 25, "2021100001"), Rec("WC", 105, 12, "1", 13, "20250101", 21, "0600", 25, "2021100002"));
                run.Exec();
                // One Exec loads all six folders, and each target table must hold the two records
                // of its type.
                foreach (var t in new[] { "HANRO_CHOKYO", "KAISAI_SCHEDULE", "KYOSOBA_TORIHIKI_KAKAKU2", "BAMEI_IMI_YURAI", "COURSE_JOHO", "WOODCHIP_CHOKYO" })
                    Assert.True(2 == run.Count(t), t);
                Assert.Equal("0520", run.Row("select TIME_GOKEI_4FURLONG from HANRO_CHOKYO where KETTO_TOROKU_BANGO = '2021100001'")[0]);
                Assert.Equal("セレクト'セール", run.Row("select SHIJO_MEISHO from KYOSOBA_TORIHIKI_KAKAKU2 where KETTO_TOROKU_BANGO = '2021100001'")[0]);
                Assert.Equal("Do'Deuce", run.Row("select BAMEI_IMI_YURAI from BAMEI_IMI_YURAI where KETTO_TOROKU_BANGO = '2021100001'")[0]);
                Assert.Equal("東京'芝", run.Row("select COURSE_SETSUMEI from COURSE_JOHO where KEIBAJO_CODE = '05'")[0]);
            }
        }
    }
}
