using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using JVDTLabLib;
using MySqlConnector;
using Npgsql;
using System.Text.RegularExpressions;
namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Turns one H1 record in strBuff into SQL value tuples. It appends one HYOSU1 row and
        /// child rows for win, place, bracket quinella, quinella, wide, exacta and trio to the
        /// bulk_ins_hyosu1* fields. Those fields keep growing across calls. Each new tuple is
        /// joined to them with a comma, so they must hold "" before the first call.
        /// </summary>
        private static void H1(int option, string dataid)
        {
            // Options 3 and 4 share the SETUP section, so one ini switch controls both. Any option
            // outside 1 to 4 reads SOKUHO.
            string section = "";
            if (option == 1)
                section = "CHIKUSEKI";
            else if (option == 2)
                section = "KONSHU";
            else if (option == 3 || option == 4)
                section = "SETUP";
            else
                section = "SOKUHO";

            // Only the exact value "0" turns this record type off. Any other value, including one
            // the ini lookup returns for a missing key, lets the record through.
            if (GetValueString(section, "H1", ".\\minolix.ini") == "0")
            {
                // Skipped records still advance downloadedFileno for options 1 to 4. This keeps
                // the ratio against nReadCount in the progress line moving when H1 is turned off.
                if (option == 1 ||
                    option == 2 ||
                    option == 3 ||
                    option == 4)
                {
                    //セットアップ、今週データの場合はカウントをする
                    downloadedFileno++;
                }

                // The skip must come before any parsing. The method returns here without touching
                // strBuff or any bulk_ins field.
                axjvLink.JVSkip();
                return;
            }

            // The header and FROMTIME update run only when the file name differs from
            // prev_strFileName. This method never assigns prev_strFileName, so it prints once per
            // file only when the value is advanced elsewhere.
            if (strFileName != prev_strFileName)
            {
                if (option == 1 ||
                    option == 2 ||
                    option == 3 ||
                    option == 4)
                {
                    //セットアップ、今週データの場合のみ進捗情報を更新する
                    // ダウンロード済みファイル数をカウントする
                    downloadedFileno++;

                    //進捗表示の文字列を生成する
                    progress_percent =
                        ((float)downloadedFileno / nReadCount) * 100;

                    // The float cast avoids integer division, which would give 0 until the last
                    // file. For example, 3 of 8 files gives 37.5 percent. The bar is (int)(37.5 /
                    // 10) = 3 dashes, and the line ends in "3/8=37.5%".
                    progress_bar = new String('-', (int)(progress_percent / 10));

                    // After this line, FROMTIME is saved. For options 3 and 4, the 8 characters at
                    // positions 4 to 11 of strFileName are followed by "000000" to make a
                    // 14-character timestamp, so the file name must be at least 12 characters
                    // long. Options 1 and 2 store the link's current file timestamp as it stands.
                    Console.WriteLine(dataid + ":" + strFileName + " |"
                        + progress_bar + "| "
                        + downloadedFileno.ToString() + "/" +
                        nReadCount.ToString() + "="
                        + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                    //今週データの場合はICHからの時刻を"FROMTIME"として保存
                    //次回の"FROMTIME"を準備
                    //"毎日"ICHを想定しているので、'ICHから当日の00:00:00'を指定
                    if (option == 3 || option == 4)
                        SetValue("FROMTIME", dataid,
                            strFileName.Substring(4, 8) + "000000",
                            ".\\minolix.ini");
                    else
                        SetValue("FROMTIME", dataid,
                            axjvLink.m_CurrentFileTimeStamp,
                            ".\\minolix.ini");
                }
                else
                {
                    // Options outside 1 to 4 only echo the file name. They do not change the
                    // counter or FROMTIME.
                    Console.WriteLine(dataid + ":" + strFileName);
                }
            }

            /*---------------*/
            /* SNAPSHOTDB    */
            /*---------------*/
            bulk_ins = "";
            table_name = "HYOSU1";
            // The record is parsed from strBuff only after the skip check. Everything below reads
            // the fields that SetDataB fills in.
            hyosuInfo.SetDataB(ref strBuff);
            // The race key is built once per record and repeated in every parent and child row.
            // This lets the child rows be matched back to their HYOSU1 row.
            racecode =
                hyosuInfo.id.Year + hyosuInfo.id.MonthDay +
                hyosuInfo.id.JyoCD + hyosuInfo.id.Kaiji +
                hyosuInfo.id.Nichiji + hyosuInfo.id.RaceNum;

            // The values go into the tuple by position, with no column names. Their order and
            // count must match the column list of the insert that consumes bulk_ins_hyosu1.
            StringBuilder sb = new StringBuilder(1000);
            sb.Append("(");
            sb.Append("'");
            // DateTime.Now is read again for each row. Rows from the same record can carry
            // different seconds if a second boundary passes while they are built.
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");
            sb.Append("'");
            // The second timestamp column always gets this fixed zero datetime literal.
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(hyosuInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            // Year, month and day are written with no separators into a single quoted value. With
            // zero-padded fields this gives an 8-character yyyyMMdd string.
            sb.Append(hyosuInfo.head.MakeDate.Year);
            sb.Append(hyosuInfo.head.MakeDate.Month);
            sb.Append(hyosuInfo.head.MakeDate.Day);
            sb.Append("',");
            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.id.RaceNum);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.TorokuTosu);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuInfo.SyussoTosu);
            sb.Append("',");
            //発売フラグ(単勝・複勝・枠連・馬連・馬単・3連複・3連単)
            for (int i = 0; i <= 7 - 1; i++)
            {
                // This loop writes exactly 7 sale flags, one column each. Changing the count
                // shifts every later column.
                sb.Append("'");
                sb.Append(hyosuInfo.HatubaiFlag[i]);
                sb.Append("',");
            }
            sb.Append("'");
            sb.Append(hyosuInfo.FukuChakuBaraiKey);
            sb.Append("',");
            // All 28 refund horse-number slots are written, including blank ones. The parent row
            // has a fixed width, unlike the child tables.
            for (int i = 0; i <= 28 - 1; i++)
            {
                // 返還馬番情報(馬番 01～28)
                sb.Append("'");
                sb.Append(hyosuInfo.HenkanUma[i]);
                sb.Append("',");
            }
            for (int i = 0; i <= 8 - 1; i++)
            {
                // 返還枠番情報(枠番 1～8)
                sb.Append("'");
                sb.Append(hyosuInfo.HenkanWaku[i]);
                sb.Append("',");
            }
            for (int i = 0; i <= 8 - 1; i++)
            {
                // 返還同枠番情報(枠番1～8)
                sb.Append("'");
                sb.Append(hyosuInfo.HenkanDoWaku[i]);
                sb.Append("',");
            }
            // All 14 totals are written. Only the last one closes the tuple with "')", so the loop
            // bound and the i == 14 - 1 test must change together.
            for (int i = 0; i <= 14 - 1; i++)
            {
                // '### 票数集計 ###
                // 票数(単勝)
                // 票数(複勝)
                // 票数(枠連)
                // 票数(馬連)
                // 票数(ワイド)
                // 票数(馬単)
                // 票数(３連複)
                // 票数(３連単
                sb.Append("'");
                sb.Append(hyosuInfo.HyoTotal[i]);
                // The parent tuple has no trailing comma, so, unlike the child blocks, it needs no
                // Remove.
                if (i == 14 - 1)
                {
                    sb.Append("')");
                }
                else
                {
                    sb.Append("',");
                }
            }
            // Exactly one parent tuple is produced per record. It goes to bulk_ins_hyosu1 even
            // when every child table turns out empty.
            bulk_ins = sb.ToString();

            // The empty-string test only works if the accumulator was reset to "" and not null. A
            // null accumulator would fail the test and produce a leading comma.
            if (bulk_ins_hyosu1 == "")
                bulk_ins_hyosu1 = bulk_ins;
            else
                bulk_ins_hyosu1 = bulk_ins_hyosu1 + "," + bulk_ins;

            bulk_ins = "";
            table_name = "HYOSU1_TANSHO";
            // The builder is reused for every child table. Clearing it before each loop keeps the
            // previous table's rows out of this one, so every block below must reset it the same
            // way.
            sb.Length = 0;
            // There are 28 win slots. The child tuples repeat the parent's leading columns, then
            // add the number, the vote count and the popularity rank.
            for (int i = 0; i <= (28 - 1); i++)
            {
                // Only slots made up entirely of spaces are skipped, because "^ +$" needs at least
                // one space. A zero-length Umaban does not match and is still written as a row
                // with an empty value.
                if (!Regex.IsMatch(hyosuInfo.HyoTansyo[i].Umaban, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.MakeDate.Year);
                    sb.Append(hyosuInfo.head.MakeDate.Month);
                    sb.Append(hyosuInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoTansyo[i].Umaban);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoTansyo[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoTansyo[i].Ninki);
                    // Every child row ends with "),". The trailing comma after the last row is
                    // removed once the loop finishes.
                    sb.Append("'),");
                }
            }
            // This guard matters when every slot is blank. Without it, an empty string would be
            // appended and leave a stray ", ," in the accumulator.
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                // Each row ends with "),", so the last comma is dropped here. The rows of this
                // record are then joined to the accumulator with one comma, giving "(...),(...)".
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu1_tansho == "")
                    bulk_ins_hyosu1_tansho = bulk_ins;
                else
                    bulk_ins_hyosu1_tansho = bulk_ins_hyosu1_tansho + "," + bulk_ins;
            }


            bulk_ins = "";
            sb.Length = 0;
            table_name = "HYOSU1_FUKUSHO";
            for (int i = 0; i <= (28 - 1); i++)
            {
                if (!Regex.IsMatch(hyosuInfo.HyoFukusyo[i].Umaban, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.MakeDate.Year);
                    sb.Append(hyosuInfo.head.MakeDate.Month);
                    sb.Append(hyosuInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoFukusyo[i].Umaban);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoFukusyo[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoFukusyo[i].Ninki);
                    sb.Append("'),");
                }
            }
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu1_fukusho == "")
                    bulk_ins_hyosu1_fukusho = bulk_ins;
                else
                    bulk_ins_hyosu1_fukusho = bulk_ins_hyosu1_fukusho + "," + bulk_ins;
            }

            bulk_ins = "";
            sb.Length = 0;
            table_name = "HYOSU1_WAKUREN";
            // 36 slots covers 8 × 7 / 2 = 28 pairs of different brackets plus 8 pairs within the
            // same bracket.
            for (int i = 0; i <= (36 - 1); i++)
            {
                if (!Regex.IsMatch(hyosuInfo.HyoWakuren[i].Umaban, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.MakeDate.Year);
                    sb.Append(hyosuInfo.head.MakeDate.Month);
                    sb.Append(hyosuInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoWakuren[i].Umaban);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoWakuren[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoWakuren[i].Ninki);
                    sb.Append("'),");
                }
            }
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu1_wakuren == "")
                    bulk_ins_hyosu1_wakuren = bulk_ins;
                else
                    bulk_ins_hyosu1_wakuren = bulk_ins_hyosu1_wakuren + "," + bulk_ins;
            }

            bulk_ins = "";
            sb.Length = 0;
            table_name = "HYOSU1_UMAREN";

            // 153 = 18 × 17 / 2, which is every unordered pair of 18 horse numbers. This table is
            // keyed by Kumi, not Umaban.
            for (int i = 0; i <= (153 - 1); i++)
            {
                if (!Regex.IsMatch(hyosuInfo.HyoUmaren[i].Kumi, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.MakeDate.Year);
                    sb.Append(hyosuInfo.head.MakeDate.Month);
                    sb.Append(hyosuInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoUmaren[i].Kumi);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoUmaren[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoUmaren[i].Ninki);
                    sb.Append("'),");
                }
            }
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu1_umaren == "")
                    bulk_ins_hyosu1_umaren = bulk_ins;
                else
                    bulk_ins_hyosu1_umaren = bulk_ins_hyosu1_umaren + "," + bulk_ins;
            }

            bulk_ins = "";
            sb.Length = 0;
            table_name = "HYOSU1_WIDE";
            // This uses the same 153 unordered pairs as the quinella block. Only the source array
            // and the accumulator differ.
            for (int i = 0; i <= (153 - 1); i++)
            {
                if (!Regex.IsMatch(hyosuInfo.HyoWide[i].Kumi, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.MakeDate.Year);
                    sb.Append(hyosuInfo.head.MakeDate.Month);
                    sb.Append(hyosuInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoWide[i].Kumi);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoWide[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoWide[i].Ninki);
                    sb.Append("'),");
                }
            }
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu1_wide == "")
                    bulk_ins_hyosu1_wide = bulk_ins;
                else
                    bulk_ins_hyosu1_wide = bulk_ins_hyosu1_wide + "," + bulk_ins;
            }


            bulk_ins = "";
            sb.Length = 0;
            table_name = "HYOSU1_UMATAN";
            // 306 = 18 × 17, the ordered pairs, because first and second place are distinct.
            for (int i = 0; i <= (306 - 1); i++)
            {
                if (!Regex.IsMatch(hyosuInfo.HyoUmatan[i].Kumi, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.MakeDate.Year);
                    sb.Append(hyosuInfo.head.MakeDate.Month);
                    sb.Append(hyosuInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoUmatan[i].Kumi);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoUmatan[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoUmatan[i].Ninki);
                    sb.Append("'),");
                }
            }
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu1_umatan == "")
                    bulk_ins_hyosu1_umatan = bulk_ins;
                else
                    bulk_ins_hyosu1_umatan = bulk_ins_hyosu1_umatan + "," + bulk_ins;
            }

            bulk_ins = "";
            sb.Length = 0;
            table_name = "HYOSU1_SANRENPUKU";
            // 816 = 18 × 17 × 16 / 6, every unordered triple. This is the last child table for H1,
            // and trifecta is handled by H6.
            for (int i = 0; i <= (816 - 1); i++)
            {
                if (!Regex.IsMatch(hyosuInfo.HyoSanrenpuku[i].Kumi, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.head.MakeDate.Year);
                    sb.Append(hyosuInfo.head.MakeDate.Month);
                    sb.Append(hyosuInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoSanrenpuku[i].Kumi);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoSanrenpuku[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuInfo.HyoSanrenpuku[i].Ninki);
                    sb.Append("'),");
                }
            }
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu1_sanrenpuku == "")
                    bulk_ins_hyosu1_sanrenpuku = bulk_ins;
                else
                    bulk_ins_hyosu1_sanrenpuku = bulk_ins_hyosu1_sanrenpuku + "," + bulk_ins;
            }
        }

        /// <summary>
        /// This is the H6 counterpart of H1. It writes one HYOSU6 row and up to 4896
        /// HYOSU6_SANRENTAN rows into bulk_ins_hyosu6 and bulk_ins_hyosu6_sanrentan. The same rules
        /// apply: the fields must start as "", and the tuples are positional and comma-joined.
        /// </summary>
        private static void H6(int option, string dataid)
        {
            string section = "";
            if (option == 1)
                section = "CHIKUSEKI";
            else if (option == 2)
                section = "KONSHU";
            else if (option == 3 || option == 4)
                section = "SETUP";
            else
                section = "SOKUHO";

            // The switch works like H1's but uses the separate key "H6". Either record type can be
            // turned off without affecting the other.
            if (GetValueString(section, "H6", ".\\minolix.ini") == "0")
            {
                if (option == 1 ||
                    option == 2 ||
                    option == 3 ||
                    option == 4)
                {
                    //セットアップ、今週データの場合はカウントをする
                    downloadedFileno++;
                }

                axjvLink.JVSkip();
                return;
            }

            // The per-file progress line and FROMTIME handling match H1. Both methods increment
            // the same downloadedFileno against the same nReadCount.
            if (strFileName != prev_strFileName)
            {
                if (option == 1 ||
                    option == 2 ||
                    option == 3 ||
                    option == 4)
                {
                    //セットアップ、今週データの場合のみ進捗情報を更新する
                    // ダウンロード済みファイル数をカウントする
                    downloadedFileno++;

                    //進捗表示の文字列を生成する
                    progress_percent =
                        ((float)downloadedFileno / nReadCount) * 100;

                    progress_bar = new String('-', (int)(progress_percent / 10));

                    Console.WriteLine(dataid + ":" + strFileName + " |"
                        + progress_bar + "| "
                        + downloadedFileno.ToString() + "/" +
                        nReadCount.ToString() + "="
                        + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");
                    //今週データの場合はICHからの時刻を"FROMTIME"として保存
                    //次回の"FROMTIME"を準備
                    //"毎日"ICHを想定しているので、'ICHから当日の00:00:00'を指定
                    if (option == 3 || option == 4)
                        SetValue("FROMTIME", dataid,
                            strFileName.Substring(4, 8) + "000000",
                            ".\\minolix.ini");
                    else
                        SetValue("FROMTIME", dataid,
                            axjvLink.m_CurrentFileTimeStamp,
                            ".\\minolix.ini");

                }
                else
                {
                    Console.WriteLine(dataid + ":" + strFileName);
                }
            }

            /*---------------*/
            /* SNAPSHOTDB    */
            /*---------------*/
            bulk_ins = "";
            table_name = "HYOSU6";
            // The record is parsed into hyosuSanrentanInfo, not hyosuInfo, so H1 and H6 records do
            // not overwrite each other's parsed fields.
            hyosuSanrentanInfo.SetDataB(ref strBuff);
            racecode =
                hyosuSanrentanInfo.id.Year + hyosuSanrentanInfo.id.MonthDay +
                hyosuSanrentanInfo.id.JyoCD + hyosuSanrentanInfo.id.Kaiji +
                hyosuSanrentanInfo.id.Nichiji + hyosuSanrentanInfo.id.RaceNum;

            StringBuilder sb = new StringBuilder(1000);
            sb.Append("(");
            sb.Append("'");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");
            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.head.MakeDate.Year);
            sb.Append(hyosuSanrentanInfo.head.MakeDate.Month);
            sb.Append(hyosuSanrentanInfo.head.MakeDate.Day);
            sb.Append("',");
            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.id.RaceNum);
            sb.Append("',");

            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.TorokuTosu);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.SyussoTosu);
            sb.Append("',");
            sb.Append("'");
            // Here HatubaiFlag is one value, not H1's 7-element array, so the parent tuple has a
            // different width.
            sb.Append(hyosuSanrentanInfo.HatubaiFlag);
            sb.Append("',");
            // Only 18 refund horse slots are written here, compared with 28 in H1.
            for (int i = 0; i <= 18 - 1; i++)
            {
                sb.Append("'");
                sb.Append(hyosuSanrentanInfo.HenkanUma[i]);
                sb.Append("',");
            }
            sb.Append("'");
            // Only two totals are written. The second one closes the tuple with "')".
            sb.Append(hyosuSanrentanInfo.HyoTotal[0]);
            sb.Append("',");
            sb.Append("'");
            sb.Append(hyosuSanrentanInfo.HyoTotal[1]);
            sb.Append("')");
            bulk_ins = sb.ToString();

            if (bulk_ins_hyosu6 == "")
                bulk_ins_hyosu6 = bulk_ins;
            else
                bulk_ins_hyosu6 = bulk_ins_hyosu6 + "," + bulk_ins;

            bulk_ins = "";
            table_name = "HYOSU6_SANRENTAN";
            sb.Length = 0;
            // 4896 = 18 × 17 × 16, every ordered triple. Blank Kumi slots are skipped, so the
            // number of rows depends on how many slots are filled.
            for (int i = 0; i <= (4896 - 1); i++)
            {
                if (!Regex.IsMatch(hyosuSanrentanInfo.HyoSanrentan[i].Kumi, "^ +$"))
                {
                    sb.Append("(");
                    sb.Append("'");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");
                    // This writes the same zero datetime literal as the other blocks, just as a
                    // single append.
                    sb.Append("'0000-00-00 00:00:00',");

                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.head.MakeDate.Year);
                    sb.Append(hyosuSanrentanInfo.head.MakeDate.Month);
                    sb.Append(hyosuSanrentanInfo.head.MakeDate.Day);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(racecode);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.id.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.id.MonthDay);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.id.JyoCD);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.id.Kaiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.id.Nichiji);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.id.RaceNum);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.HyoSanrentan[i].Kumi);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.HyoSanrentan[i].Hyo);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(hyosuSanrentanInfo.HyoSanrentan[i].Ninki);
                    sb.Append("'");
                    // The row is closed separately from the value's closing quote. The result is
                    // the same "')," ending that the Remove below relies on.
                    sb.Append("),");
                }
            }
            // When all 4896 slots are blank, nothing is added and the accumulator keeps its
            // previous contents.
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_hyosu6_sanrentan == "")
                    bulk_ins_hyosu6_sanrentan = bulk_ins;
                else
                    bulk_ins_hyosu6_sanrentan = bulk_ins_hyosu6_sanrentan + "," + bulk_ins;
            }
        }
    }
}
