/*
 * Checks the quick-report and time-series specs, whose files are named by date rather than by a
 * full timestamp, using the local date so the files match the current day. Start gives a run with
 * the setup pass off. Each test writes files into a spec folder such as 0B12, executes once and
 * reads back rows keyed by RC. The later tests cover time-series odds, which load only days that
 * have a KAISAIBI row, then all-zero flags and a malformed FROMTIME.
 */
using System;
using Xunit;
using static MinolixTests.Run;

namespace MinolixTests
{
    // 速報系 (JVRTOpen): 今日の日付、または日付 + 競馬場 + レース番号のキーでファイルを開く
    public class RealtimeTests
    {
        /// <summary>
        /// RC is Today followed by track 05, kai 01, day 01 and race 11, the same code that
        /// Race(Today, "11") produces.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");
        static readonly string RC = Today + "05010111";

        static Run Start(string kind)
        {
            var run = new Run(kind);
            run.Set("SETUP", "ALL", "0");
            return run;
        }

        [Theory]
        [InlineData("0B12", "MySQL"), InlineData("0B12", "PostgreSQL"), InlineData("0B15", "MySQL"), InlineData("0B15", "PostgreSQL")]
        public void RaceSpecs_LoadRaceRunnersAndPayoffs(string spec, string kind)
        {
            using (var run = Start(kind))
            {
                // The file name is the date, track 05 and race 11, and one file holds the RA, SE
                // and HR records for that race.
                run.Write(spec, Today + "0511.jvd", Rec("RA", 1272, Race(Today, "11", 33, "ジャパン'カップ")),
                    Rec("SE", 555, Race(Today, "11", 31, "2021100001", 41, "ドウデュース")), Rec("HR", 719, Race(Today, "11", 103, "01", 105, "000000150")));
                run.Exec();
                Assert.Equal("ジャパン'カップ", run.Row($"select KYOSOMEI_HONDAI from RACE_SHOSAI where RACE_CODE = '{RC}'")[0]);
                Assert.Equal("ドウデュース", run.Row($"select BAMEI from UMAGOTO_RACE_JOHO where RACE_CODE = '{RC}'")[0]);
                Assert.Equal("000000150", run.Row($"select TANSHO1_HARAIMODOSHIKIN from HARAIMODOSHI where RACE_CODE = '{RC}'")[0]);
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Spec0B11_LoadsHorseWeights(string kind)
        {
            using (var run = Start(kind))
            {
                // 0B11 files are named by date alone. The eight digits at 28 come back as
                // HAPPYO_TSUIKIHI_JIFUN.
                run.Write("0B11", Today + ".jvd", Rec("WH", 847, Race(Today, "11", 28, "12140930", 36, "01", 38, "ドウデュース", 74, "480", 77, "+", 78, "004")));
                run.Exec();
                Assert.Equal(1, run.Count("BATAIJU"));
                // The whole row is searched, so the assertion passes if any column holds 480.
                Assert.Contains("480", run.Row($"select * from BATAIJU where RACE_CODE = '{RC}'"));
                Assert.Equal("12140930", run.Row($"select HAPPYO_TSUIKIHI_JIFUN from BATAIJU where RACE_CODE = '{RC}'")[0]);
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Spec0B14_LoadsWeatherScratchesJockeyTimeAndCourseChanges(string kind)
        {
            using (var run = Start(kind))
            {
                // The WE record has no race number: byte 26 holds an eight-digit time instead, so
                // it is keyed only by the day and the track.
                run.Write("0B14", Today + ".jvd",
                    Rec("WE", 42, 12, Today.Substring(0, 4), 16, Today.Substring(4), 20, "05", 22, "01", 24, "01", 26, "01051000", 34, "1", 35, "121"),
                    Rec("AV", 78, Race(Today, "11", 28, "01050900", 36, "03", 38, "ジャック'ドール", 74, "001")),
                    Rec("JC", 161, Race(Today, "11", 28, "01050930", 36, "01", 38, "ドウデュース", 77, "01088", 82, "武豊", 120, "01126", 125, "ルメール")),
                    Rec("TC", 45, Race(Today, "11", 28, "01051000", 36, "1540", 40, "1530")),
                    Rec("CC", 50, Race(Today, "11", 28, "01051000", 36, "2400", 40, "11", 42, "2500", 46, "12", 48, "1")));
                run.Exec();
                foreach (var t in new[] { "TENKO_BABA_JOTAI", "SHUSSOTORIKESHI_KYOSOJOGAI", "KISHU_HENKO", "HASSOJIKOKU_HENKO", "COURSE_HENKO" })
                    Assert.True(1 == run.Count(t), t);
                Assert.Equal("ジャック'ドール", run.Row("select BAMEI from SHUSSOTORIKESHI_KYOSOJOGAI")[0]);
                // Bytes 36 and 42 of the CC record come back as HENKOGO_KYORI and HENKOMAE_KYORI
                // respectively.
                Assert.Equal(new[] { "2400", "2500" }, run.Row("select HENKOGO_KYORI, HENKOMAE_KYORI from COURSE_HENKO"));
            }
        }

        [Theory]
        [InlineData("0B13", "DM", 303, "DATA_MINING_TIME", "MySQL"), InlineData("0B13", "DM", 303, "DATA_MINING_TIME", "PostgreSQL")]
        [InlineData("0B17", "TM", 141, "DATA_MINING_TAISEN", "MySQL"), InlineData("0B17", "TM", 141, "DATA_MINING_TAISEN", "PostgreSQL")]
        public void MiningSpecs_LoadTodayAndTheNextDays(string spec, string type, int len, string table, string kind)
        {
            // A file dated two days ahead must load as well as today's, which gives two rows; only
            // today's row matches RC.
            string next = DateTime.Now.AddDays(2).ToString("yyyyMMdd");
            using (var run = Start(kind))
            {
                run.Write(spec, Today + ".jvd", Rec(type, len, Race(Today, "11", 32, "01")));
                run.Write(spec, next + ".jvd", Rec(type, len, Race(next, "11", 32, "01")));
                run.Exec();
                Assert.Equal(2, run.Count(table));
                Assert.Equal("01", run.Row($"select UMABAN1 from {table} where RACE_CODE = '{RC}'")[0]);
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Spec0B51_LoadsWin5(string kind)
        {
            using (var run = Start(kind))
            {
                run.Write("0B51", Today + ".jvd", Rec("WF", 7215, 12, Today.Substring(0, 4), 16, Today.Substring(4), 22, "05", 24, "01", 26, "01", 28, "11"));
                run.Exec();
                Assert.Equal(new[] { "05", "11" }, run.Row("select KEIBAJO_CODE1, RACE_BANGO1 from WIN5"));
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Spec0B20_LoadsVotes(string kind)
        {
            using (var run = Start(kind))
            {
                run.Write("0B20", Today + "0511.jvd", Rec("H1", 28955, Race(Today, "11", 84, "01", 86, "00000001234")), Rec("H6", 102890, Race(Today, "11", 51, "010203", 57, "00000000567")));
                run.Exec();
                Assert.Equal("00000001234", run.Row($"select HYOSU from HYOSU1_TANSHO where RACE_CODE = '{RC}'")[0]);
                Assert.Equal("010203", run.Row($"select KUMIBAN from HYOSU6_SANRENTAN where RACE_CODE = '{RC}'")[0]);
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Spec0B30_LoadsOdds(string kind)
        {
            // The odds file is dated tomorrow and must still load into every odds table.
            string tomorrow = DateTime.Now.AddDays(1).ToString("yyyyMMdd");
            using (var run = Start(kind))
            {
                run.Write("0B30", tomorrow + "0511.jvd", Rec("O1", 962, Race(tomorrow, "11", 44, "01", 46, "0015")), Rec("O2", 2042, Race(tomorrow, "11", 41, "0102")),
                    Rec("O3", 2654, Race(tomorrow, "11", 41, "0102")), Rec("O4", 4031, Race(tomorrow, "11", 41, "0102")),
                    Rec("O5", 12293, Race(tomorrow, "11", 41, "010203")), Rec("O6", 83285, Race(tomorrow, "11", 41, "010203")));
                run.Exec();
                Assert.Equal("0015", run.Row("select ODDS from ODDS1_TANSHO")[0]);
                foreach (var t in new[] { "ODDS1", "ODDS2_UMAREN", "ODDS3_WIDE", "ODDS4_UMATAN", "ODDS5_SANRENPUKU", "ODDS6_SANRENTAN" })
                    Assert.True(1 == run.Count(t), t);
            }
        }

        // 時系列オッズ: KAISAIBI のある日 (同じ走行で RA から入る) だけを FROMTIME から今日まで読む
        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void TimeSeries_LoadsOnlyDaysWithAKaisaibiRow(string kind)
        {
            // FROMTIME here has twelve digits, the date plus 0101. Files for both days are
            // written, but only today gets a KAISAIBI row, from the RA record in the RACE folder
            // loaded in the same run.
            string yesterday = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
            using (var run = Start(kind))
            {
                run.Set("FROMTIME", "0B41", yesterday + "0101");
                run.Set("FROMTIME", "0B42", yesterday + "0101");
                run.Write("RACE", "RAVM20250105093000.jvd", Rec("RA", 1272, Race(Today, "11")));
                foreach (var day in new[] { yesterday, Today })
                {
                    run.Write("0B41", day + "0511.jvd", Rec("O1", 962, Race(day, "11", 28, "01051000", 44, "01", 46, "0015")));
                    run.Write("0B42", day + "0511.jvd", Rec("O2", 2042, Race(day, "11", 28, "01051000", 41, "0102", 45, "000123")));
                }
                run.Exec();
                // Yesterday's files are skipped, leaving the single row from today.
                Assert.Equal(1, run.Count("ODDS1_JIKEIRETSU"));
                Assert.Equal(new[] { RC, "0015" }, run.Row("select RACE_CODE, ODDS from ODDS1_TANSHO_JIKEIRETSU"));
                Assert.Equal(new[] { RC, "0102" }, run.Row("select RACE_CODE, KUMIBAN from ODDS2_UMAREN_JIKEIRETSU"));
                // 読んだファイルの日付から再開する
                Assert.Equal(Today + "0000", run.Get("FROMTIME", "0B41"));
                Assert.Equal(Today + "0000", run.Get("FROMTIME", "0B42"));
                // A second run must still print a line for 0B42.
                Assert.Contains("0B42:", run.Exec());
            }
        }

        [Fact]
        public void SpecsWithAllFlagsZero_PrintSkipAndOpenNothing()
        {
            using (var run = Start("MySQL"))
            {
                // Clearing every SOKUHO and JIKEIRETSU flag must make each of the eleven specs
                // print a skip line. The 0B11 file written just before is not loaded.
                run.SetAll("SOKUHO", "0");
                run.SetAll("JIKEIRETSU", "0");
                run.Write("0B11", Today + ".jvd", Rec("WH", 847, Race(Today, "11", 36, "01")));
                string output = run.Exec();
                foreach (var spec in new[] { "0B11", "0B12", "0B13", "0B14", "0B15", "0B17", "0B20", "0B30", "0B51", "0B41", "0B42" })
                    Assert.Contains(spec + ":スキップ", output);
                Assert.Equal(0, run.Count("BATAIJU"));
            }
        }

        [Fact]
        public void FromtimeOfWrongWidth_EndsTimeSeriesRunWithMessage()
        {
            using (var run = Start("PostgreSQL"))
            {
                // An eight-digit FROMTIME for 0B41 must be rejected with a message naming J0B41
                // and width 12, and the run must end before 0B42.
                run.Set("FROMTIME", "0B41", "20250101");
                string output = run.Exec();
                Assert.Contains("エラー：[FROMTIME]J0B41の桁数が12ではありません", output);
                Assert.DoesNotContain("0B42:", output);
            }
        }
    }
}
