/*
 * Drives the program against a database that does not exist yet. The first Exec answers y to the
 * create prompt, and afterwards the database, the filled code tables and the empty data tables
 * must exist. A second Exec must reuse them without asking and without adding code rows. A wrong
 * password must end in an error with no database created, and the key-press prompt must appear
 * only when PAUSE is 1.
 */
using Xunit;

namespace MinolixTests
{
    // データベース準備 (IniDB) と終了時の一時停止
    public class StartTests
    {
        [Theory]
        [InlineData("MySQL")]
        [InlineData("PostgreSQL")]
        public void PrepareDatabase_CreatesDatabaseCodeTablesAndDataTables(string kind)
        {
            using (var run = new Run(kind))
            {
                string output = run.Exec("y\n");
                Assert.Contains("新規作成しますか", output);
                Assert.True(run.DatabaseExists());
                Assert.Equal("東京競馬場", run.Row("select JOMEI from KEIBAJO_CODE where CODE = '05'")[0]);
                Assert.Equal(0, run.Count("RACE_SHOSAI"));

                // 二回目は聞かずにそのまま使い、コード表の行は増えない
                int codes = run.Count("KEIBAJO_CODE");
                Assert.DoesNotContain("新規作成しますか", run.Exec(""));
                Assert.Equal(codes, run.Count("KEIBAJO_CODE"));
            }
        }

        [Theory]
        [InlineData("MySQL")]
        [InlineData("PostgreSQL")]
        public void WrongPassword_PrintsErrorAndEnds(string kind)
        {
            using (var run = new Run(kind))
            {
                run.Set("GENERAL", "PASS", "wrong");
                Assert.Contains("エラー: ", run.Exec("", 60));
                Assert.False(run.DatabaseExists());
            }
        }

        [Fact]
        public void Pause_WaitsForAKeyOnlyWhenSet()
        {
            using (var run = new Run("MySQL"))
            {
                // This run still creates the database, so it answers y and must end without
                // waiting because PAUSE is not set.
                Assert.DoesNotContain("何かキーを押してください", run.Exec("y\n"));
                run.Set("GENERAL", "PAUSE", "1");
                // The input "x" is the key the pause waits for, so the run can finish.
                Assert.Contains("何かキーを押してください", run.Exec("x"));
            }
        }
    }
}
