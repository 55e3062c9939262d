/*
 * Checks the rules that decide which passes run and where they resume. It covers the this-week
 * pass, the setup pass gated on SETUP ALL, FROMTIME moving so a second run finds nothing, a zero
 * flag skipping one record type, a repeated key keeping one row, and a malformed FROMTIME stopping
 * the run. Each test edits its own minolix.ini through Set or SetAll before Exec, then inspects
 * the output text, the ini and table counts.
 */
using Xunit;
using static MinolixTests.Run;

namespace MinolixTests
{
    // セットアップ・今週データの各パスと、蓄積系が拠って立つ規則
    public class PassRuleTests
    {
        /// <summary>
        /// File names carry 20250105093000, the value FROMTIME is expected to take after a load
        /// outside the setup pass.
        /// </summary>
        const string D = "20250105", File = "VM20250105093000.jvd";

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void ThisWeekPass_LoadsTokuRaceTcvnRcvnBldnSnpnFromKonshuFlags(string kind)
        {
            using (var run = new Run(kind))
            {
                // With every SETUP and CHIKUSEKI flag at 0, any row in the tables below has to
                // come from the pass the test name ties to the this-week flags.
                run.SetAll("SETUP", "0");
                run.SetAll("CHIKUSEKI", "0");
                run.Write("TOKU", "TK" + File, Rec("TK", 21657, Race(D, "11", 656, "001", 659, "2021100001")));
                run.Write("RACE", "RA" + File, Rec("RA", 1272, Race(D, "11")));
                run.Write("TCVN", "UM" + File, Rec("UM", 1609, 12, "2021100001", 47, "ドウデュース"));
                run.Write("RCVN", "KS" + File, Rec("KS", 4173, 12, "01088", 42, "武豊"));
                run.Write("BLDN", "HN" + File, Rec("HN", 251, 12, "0000000001"));
                run.Write("SNPN", "CK" + File, Rec("CK", 6870, Race(D, "11", 28, "2021100001")));
                string output = run.Exec();
                // The output must report TOKU as skipped even though its table still receives a
                // row below.
                Assert.Contains("TOKU:スキップ", output);
                foreach (var t in new[] { "TOKUBETSU_TOROKUBA", "RACE_SHOSAI", "KYOSOBA_MASTER2", "KISHU_MASTER", "HANSHOKUBA_MASTER2", "SHUSSOBETSU_BABA" })
                    Assert.True(1 == run.Count(t), t);
                // FROMTIME for TCVN must move to the timestamp in the file name.
                Assert.Equal("20250105093000", run.Get("FROMTIME", "TCVN"));
            }
        }

        [Fact]
        public void SetupPass_RunsOnlyWhenAllIsSetAndTakesFromtimeFromFileName()
        {
            using (var run = new Run("MySQL"))
            {
                run.SetAll("CHIKUSEKI", "0");
                run.Set("SETUP", "ALL", "0");
                run.Write("YSCH", "YS" + File, Rec("YS", 382, 12, "2025", 16, "0105", 20, "05", 22, "01", 24, "01"));
                // With ALL=0 and every CHIKUSEKI flag at 0, the YSCH file is not loaded and the
                // table stays empty.
                run.Exec();
                Assert.Equal(0, run.Count("KAISAI_SCHEDULE"));

                run.Set("SETUP", "ALL", "1");
                run.Exec();
                Assert.Equal(1, run.Count("KAISAI_SCHEDULE"));
                // After the setup pass, FROMTIME keeps only the date 20250105 from the file name
                // with the time 000000, unlike the 093000 that the other passes store.
                Assert.Equal("20250105000000", run.Get("FROMTIME", "YSCH"));
            }
        }

        [Fact]
        public void SecondRun_LoadsNothingNewOnceFromtimeMoved()
        {
            using (var run = new Run("MySQL"))
            {
                run.Set("SETUP", "ALL", "0");
                run.Write("HOYU", "HY" + File, Rec("HY", 123, 12, "2021100001", 22, "ドウデュース"));
                // The first run must finish the update and move FROMTIME to the file's timestamp.
                // The second run, with the same file and the moved FROMTIME, must report no new
                // data.
                Assert.Contains("HOYU:更新終了", run.Exec());
                Assert.Equal("20250105093000", run.Get("FROMTIME", "HOYU"));
                Assert.Contains("HOYU:更新データ無し", run.Exec());
            }
        }

        [Fact]
        public void FlagZero_SkipsThatRecordType()
        {
            using (var run = new Run("PostgreSQL"))
            {
                run.Set("SETUP", "ALL", "0");
                // Only the SE flag is cleared, so the RA record in the same folder must still
                // load.
                run.Set("CHIKUSEKI", "SE", "0");
                run.Write("RACE", "RA" + File, Rec("RA", 1272, Race(D, "11")));
                run.Write("RACE", "SE" + File, Rec("SE", 555, Race(D, "11", 31, "2021100001")));
                run.Exec();
                Assert.Equal(1, run.Count("RACE_SHOSAI"));
                Assert.Equal(0, run.Count("UMAGOTO_RACE_JOHO"));
            }
        }

        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void SameKeyTwice_KeepsOneRow(string kind)
        {
            using (var run = new Run(kind))
            {
                run.Set("SETUP", "ALL", "0");
                // Two files for the same horse key, dated 0105 and 0106. The value from the
                // later-dated file must be the one kept, in a single row.
                run.Write("HOYU", "HYVM20250105093000.jvd", Rec("HY", 123, 12, "2021100001", 22, "旧馬名"));
                run.Write("HOYU", "HYVM20250106093000.jvd", Rec("HY", 123, 12, "2021100001", 22, "新馬名"));
                // 同じ開催日の二レース: 開催日は一行 (PostgreSQL では do nothing)
                run.Write("RACE", "RA" + File, Rec("RA", 1272, Race(D, "11")), Rec("RA", 1272, Race(D, "12")));
                run.Exec();
                Assert.Equal(1, run.Count("BAMEI_IMI_YURAI"));
                Assert.Equal("新馬名", run.Row("select BAMEI from BAMEI_IMI_YURAI")[0]);
                Assert.Equal(1, run.Count("KAISAIBI"));
                Assert.Equal(2, run.Count("RACE_SHOSAI"));
            }
        }

        [Fact]
        public void FromtimeOfWrongWidth_EndsRunWithMessage()
        {
            using (var run = new Run("MySQL"))
            {
                run.Set("SETUP", "ALL", "0");
                // A four-digit FROMTIME for TOKU must end the run with the width error before the
                // RACE type is processed, so no RACE: line appears.
                run.Set("FROMTIME", "TOKU", "2025");
                string output = run.Exec();
                Assert.Contains("エラー：[FROMTIME]TOKUの桁数が14ではありません", output);
                Assert.DoesNotContain("RACE:", output);
            }
        }
    }
}
