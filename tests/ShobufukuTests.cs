/*
 * Runs the program against MySQL and PostgreSQL after writing two owner records. It checks that
 * each owner gets one SHOBUFUKU row holding a BMP, that a repeat run converts nothing, and that
 * setting SF to 0 skips the step.
 */
using System.Text;
using Xunit;
using static MinolixTests.Run;

namespace MinolixTests
{
    // 勝負服: 馬主マスタの服色から BMP を作って SHOBUFUKU に入れる
    public class ShobufukuTests
    {
        [Theory, InlineData("MySQL"), InlineData("PostgreSQL")]
        public void Owners_GetABmpEach_OnceOnly(string kind)
        {
            using (var run = new Run(kind))
            {
                run.Set("SETUP", "ALL", "0");
                run.Write("DIFN", "BNVM20250105093000.jvd",
                    Rec("BN", 477, 12, "000001", 82, "オーナーA", 296, "水色，赤襷"), Rec("BN", 477, 12, "000002", 82, "オーナーB", 296, "黒，青袖"));
                Assert.Contains("勝負服:変換終了", run.Exec());
                Assert.Equal(2, run.Count("SHOBUFUKU"));
                foreach (var code in new[] { "000001", "000002" })
                {
                    var bin = run.Bin($"select SHOBUFUKU_BIN from SHOBUFUKU where BANUSHI_CODE = '{code}'");
                    // Every BMP file begins with the two ASCII bytes "BM", so this checks that the
                    // stored binary is a bitmap.
                    Assert.Equal("BM", Encoding.ASCII.GetString(bin, 0, 2));
                }

                // Nothing new is written before this second Exec, so it must report no data
                // instead of converting the same owners again.
                Assert.Contains("勝負服:変換データ無し", run.Exec());
                run.Set("SHOBUFUKU", "SF", "0");
                Assert.Contains("勝負服:スキップ", run.Exec());
            }
        }
    }
}
