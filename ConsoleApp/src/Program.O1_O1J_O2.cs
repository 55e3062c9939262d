/*
 * Parses odds records held in the shared strBuff into tanpukuInfo or umarenInfo and turns them
 * into single-quoted SQL value tuples. The tuples are appended to static bulk_ins_* strings that
 * keep growing across calls. O1 and O2 share a front part: they pick a minolix.ini section from
 * option and skip the record through axjvLink.JVSkip when the matching key is "0". Otherwise, on
 * the first record of a new file, they print progress and save a FROMTIME resume point for the
 * dataid. O1J does the same gating for the fixed JIKEIRETSU section and writes to the *_jikeiretsu
 * accumulators. strBuff, strFileName and prev_strFileName must already hold the current record and
 * file names when any of these is called.
 */
using System;
using System.Text;
using JVData_Struct;
using JVDTLabLib;
using MySqlConnector;
using Npgsql;
using System.Linq;

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Handles one O1 record: decides by option and minolix.ini whether to keep it, then
        /// appends one race-level tuple to bulk_ins_odds1 and per-entry tuples to the tansho,
        /// fukusho and wakuren accumulators.
        /// </summary>
        private static void O1(int option, string dataid)
        {
            // Option 1 maps to CHIKUSEKI, 2 to KONSHU, 3 and 4 to SETUP, and any other value,
            // including 5, falls through to SOKUHO.
            string section = "";
            if (option == 1) { section = "CHIKUSEKI"; }
            else if (option == 2) { section = "KONSHU"; }
            else if (option == 3 || option == 4) { section = "SETUP"; }
            else { section = "SOKUHO"; }

            //唯一の差異はここから
            if (GetValueString(section, "O1", ".\\minolix.ini") == "0")
            {
                // Only the exact value "0" disables O1 for this section. A skipped record still
                // counts toward downloadedFileno for options 1 to 4, here once per skipped record,
                // whereas the kept path below counts once per new file name. SOKUHO counts
                // nothing.
                if (option == 1 || option == 2 || option == 3 || option == 4) { downloadedFileno++; }
                // JV-Link is told to skip before returning, and no accumulator or FROMTIME is
                // touched for this record.
                axjvLink.JVSkip();
                return;
            }

            // True only on the first record of a file, when strFileName differs from
            // prev_strFileName; this method reads prev_strFileName but never updates it.
            if (strFileName != prev_strFileName)
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno++;
                    // Progress is files seen over nReadCount as a percentage. For example, 3 of 8
                    // gives 37.5, a bar of (int)37.5/10 = 3 dashes, and "37.5%" after rounding to
                    // one decimal with midpoints away from zero.
                    progress_percent = ((float)downloadedFileno / nReadCount) * 100.0f;
                    progress_bar = new string('-',(int)(progress_percent)/10);
                    Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| "  + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent,1,MidpointRounding.AwayFromZero) + "%");
                    if (option == 3 || option == 4)
                    {
                        // For SETUP options the resume point comes from the file name: eight
                        // characters starting at index 4 plus six zeros, giving a 14-character
                        // value. A name shorter than 12 characters makes Substring throw.
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        // For CHIKUSEKI and KONSHU, the JV-Link timestamp of the current file is
                        // stored unchanged as FROMTIME for this dataid.
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                else
                {
                    // SOKUHO only logs the file name and stores no FROMTIME.
                    Console.WriteLine(dataid + ":" + strFileName);
                }

                
            }
            //ここまでが差異

            bulk_ins = "";
            // Each section below first clears bulk_ins and sets table_name to the table its tuples
            // are meant for.
            table_name = "ODDS1";
            // Fills tanpukuInfo from the raw record in strBuff; every field read below comes from
            // this parse, so it must come before racecode.
            tanpukuInfo.SetDataB(ref strBuff);

            // racecode concatenates the six id fields in this order and is written into every
            // tuple as one combined key alongside the separate id columns.
            racecode = tanpukuInfo.id.Year + tanpukuInfo.id.MonthDay + tanpukuInfo.id.JyoCD + tanpukuInfo.id.Kaiji + tanpukuInfo.id.Nichiji + tanpukuInfo.id.RaceNum;

            // Each value is wrapped in single quotes and separated by commas inside one
            // parenthesised tuple; the column order is fixed purely by the order of these Append
            // calls.
            StringBuilder sb = new StringBuilder();
            sb.Append("('");
            // The first column is the local time at which this tuple is built; the second is
            // always the literal 0000-00-00 00:00:00.
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");
            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            // MakeDate's year, month and day are appended back to back with no separator, so they
            // fill one column.
            sb.Append(tanpukuInfo.head.MakeDate.Year);
            sb.Append(tanpukuInfo.head.MakeDate.Month);
            sb.Append(tanpukuInfo.head.MakeDate.Day);
            sb.Append("',");
            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.RaceNum);
            sb.Append("',");
            sb.Append("'");
            // HappyoTime's month, day, hour and minute are likewise joined without separators into
            // a single column.
            sb.Append(tanpukuInfo.HappyoTime.Month);
            sb.Append(tanpukuInfo.HappyoTime.Day);
            sb.Append(tanpukuInfo.HappyoTime.Hour);
            sb.Append(tanpukuInfo.HappyoTime.Minute);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TorokuTosu);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.SyussoTosu);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TansyoFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.FukusyoFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.WakurenFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.FukuChakuBaraiKey);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TotalHyosuTansyo);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TotalHyosuFukusyo);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TotalHyosuWakuren);
            // The race-level tuple is closed with ')' and no trailing comma, because exactly one
            // is built per call.
            sb.Append("')");

            bulk_ins = sb.ToString();
            // bulk_ins_odds1 grows across calls; a comma is inserted only when it already holds
            // tuples, so it stays a comma-separated list with no leading or trailing separator.
            if (bulk_ins_odds1 == "")
            {
                bulk_ins_odds1 = bulk_ins;
            }
            else
            {
                bulk_ins_odds1 = bulk_ins_odds1 + "," + bulk_ins;
            }
            
            bulk_ins = "";
            table_name = "ODDS1_TANSHO";
            // Setting Length to 0 reuses the same builder, so the tansho output does not contain
            // the race-level tuple.
            sb.Length = 0;
            // Walks all 28 tansho slots, indexes 0 to 27.
            for (int i=0; i <= 27; i++)
            {
                // A slot whose Umaban is only spaces is left out. The pattern needs at least one
                // space, so an empty Umaban would not be skipped.
                if (System.Text.RegularExpressions.Regex.IsMatch(tanpukuInfo.OddsTansyoInfo[i].Umaban, "^ +$"))
                {
                    continue;
                }

                sb.Append("('");
                // DateTime.Now is read again for each tuple, so tuples from one call can carry
                // different times if a second boundary passes.
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("',");
                sb.Append("'");
                sb.Append("0000-00-00 00:00:00");
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.RecordSpec);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.DataKubun);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.MakeDate.Year);
                sb.Append(tanpukuInfo.head.MakeDate.Month);
                sb.Append(tanpukuInfo.head.MakeDate.Day);
                sb.Append("',");
                sb.Append("'");
                sb.Append(racecode);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Year);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.MonthDay);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.RaceNum);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsTansyoInfo[i].Umaban);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsTansyoInfo[i].Odds);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsTansyoInfo[i].Ninki);
                // Each entry tuple ends with "),", so consecutive tuples chain; the final comma is
                // removed after the loop.
                sb.Append("'),");
            }
            // If every slot was blank the builder is empty, bulk_ins_odds1_tansho is left
            // untouched, and Remove is never called on an empty string.
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                // Drops the trailing comma of the last tuple, for example "(a),(b)," becomes
                // "(a),(b)".
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                // Same append rule as bulk_ins_odds1: the separator goes in only when earlier
                // tuples exist.
                if (bulk_ins_odds1_tansho == "")
                {
                    bulk_ins_odds1_tansho = bulk_ins;
                }
                else
                {
                    bulk_ins_odds1_tansho = bulk_ins_odds1_tansho + "," + bulk_ins;
                }
            }

            bulk_ins = "";
            // Fukusho uses the same 28 slots and the same all-spaces test on Umaban as tansho.
            table_name = "ODDS1_FUKUSHO";
            sb.Length = 0;
            for (int i = 0; i <= 27; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(tanpukuInfo.OddsFukusyoInfo[i].Umaban, "^ +$"))
                {
                    continue;
                }

                sb.Append("('");
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("',");
                sb.Append("'");
                sb.Append("0000-00-00 00:00:00");
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.RecordSpec);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.DataKubun);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.MakeDate.Year);
                sb.Append(tanpukuInfo.head.MakeDate.Month);
                sb.Append(tanpukuInfo.head.MakeDate.Day);
                sb.Append("',");
                sb.Append("'");
                sb.Append(racecode);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Year);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.MonthDay);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.RaceNum);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].Umaban);
                sb.Append("',");
                //50:配当済属性追加対応
                sb.Append("'");
                // Fukusho tuples carry two odds columns, OddsLow then OddsHigh, where tansho has a
                // single Odds column.
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].OddsLow);
                sb.Append("',");
                sb.Append("'");
                //ここ注意 http://www.jra.go.jp/kouza/jvdata/a6f7a9bbc48c49eae8e0deb1d14d7a87.html
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].OddsHigh);

                //50:ここまで
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].Ninki);
                sb.Append("'),");
            }
            if (sb.Length != 0)
            {
                // Same trim-and-append step as for tansho, feeding bulk_ins_odds1_fukusho.
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                if (bulk_ins_odds1_fukusho == "")
                {
                    bulk_ins_odds1_fukusho = bulk_ins;
                }
                else
                {
                    bulk_ins_odds1_fukusho = bulk_ins_odds1_fukusho + "," + bulk_ins;
                }
            }

            bulk_ins = "";
            table_name = "ODDS1_WAKUREN";
            sb.Length = 0;
            // Wakuren has 36 slots, 0 to 35, and blank entries are recognised by Kumi rather than
            // Umaban.
            for (int i = 0; i <= 35; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(tanpukuInfo.OddsWakurenInfo[i].Kumi, "^ +$"))
                {
                    continue;
                }

                sb.Append("('");
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("',");
                sb.Append("'");
                sb.Append("0000-00-00 00:00:00");
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.RecordSpec);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.DataKubun);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.MakeDate.Year);
                sb.Append(tanpukuInfo.head.MakeDate.Month);
                sb.Append(tanpukuInfo.head.MakeDate.Day);
                sb.Append("',");
                sb.Append("'");
                sb.Append(racecode);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Year);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.MonthDay);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.RaceNum);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsWakurenInfo[i].Kumi);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsWakurenInfo[i].Odds);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsWakurenInfo[i].Ninki);
                sb.Append("'),");
            }
            if (sb.Length != 0)
            {
                // Same trim-and-append step, feeding bulk_ins_odds1_wakuren.
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                if (bulk_ins_odds1_wakuren == "")
                {
                    bulk_ins_odds1_wakuren = bulk_ins;
                }
                else
                {
                    bulk_ins_odds1_wakuren = bulk_ins_odds1_wakuren + "," + bulk_ins;
                }
            }
        }
        /// <summary>
        /// Handles one O1 record for the JIKEIRETSU section. It uses the same parse as O1, but
        /// tuples go to the *_jikeiretsu accumulators, and neither downloadedFileno nor the
        /// progress bar is touched.
        /// </summary>
        private static void O1J(int option, string dataid)
        {
            //唯一の差異はここから
            if (GetValueString("JIKEIRETSU", "O1", ".\\minolix.ini") == "0")
            {
                // The gate here is key O1 in the fixed JIKEIRETSU section, whatever the option; a
                // skip leaves downloadedFileno unchanged.
                axjvLink.JVSkip();
                return;
            }

            if (strFileName != prev_strFileName)
            {
                // Only option 5 records a FROMTIME; both branches print the same dataid:file line.
                if (option == 5)
                {
                    Console.WriteLine(dataid + ":" + strFileName);
                    // Keeps the date (yyyyMMdd) of the JV-Link file timestamp and adds four zeros,
                    // so the stored value is the 12-character form that Sokuho_0B41 reads.
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp.Substring(0, 8) + "0000", ".\\minolix.ini");
                }
                else
                {
                    Console.WriteLine(dataid + ":" + strFileName);
                }
            }
            //ここまでが差異

            bulk_ins = "";
            table_name = "ODDS1_JIKEIRETSU";
            // The same parse of strBuff into tanpukuInfo as in O1, so an identical record yields
            // the same field values.
            tanpukuInfo.SetDataB(ref strBuff);

            // Built the same way as in O1 and repeated in every tuple below.
            racecode = tanpukuInfo.id.Year + tanpukuInfo.id.MonthDay + tanpukuInfo.id.JyoCD + tanpukuInfo.id.Kaiji + tanpukuInfo.id.Nichiji + tanpukuInfo.id.RaceNum;

            StringBuilder sb = new StringBuilder();
            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");
            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.head.MakeDate.Year + tanpukuInfo.head.MakeDate.Month + tanpukuInfo.head.MakeDate.Day);
            sb.Append("',");
            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.id.RaceNum);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.HappyoTime.Month);
            sb.Append(tanpukuInfo.HappyoTime.Day);
            sb.Append(tanpukuInfo.HappyoTime.Hour);
            sb.Append(tanpukuInfo.HappyoTime.Minute);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TorokuTosu);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.SyussoTosu);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TansyoFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.FukusyoFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.WakurenFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.FukuChakuBaraiKey);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TotalHyosuTansyo);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TotalHyosuFukusyo);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tanpukuInfo.TotalHyosuWakuren);
            sb.Append("')");

            bulk_ins = sb.ToString();
            // bulk_ins_odds1_jikeiretsu follows the same comma-joining rule as bulk_ins_odds1.
            if (bulk_ins_odds1_jikeiretsu == "")
            {
                bulk_ins_odds1_jikeiretsu = bulk_ins;
            }
            else
            {
                bulk_ins_odds1_jikeiretsu = bulk_ins_odds1_jikeiretsu + "," + bulk_ins;
            }

            bulk_ins = "";
            // Unlike ODDS1_TANSHO, these tuples have a HappyoTime column between RaceNum and
            // Umaban.
            table_name = "ODDS1_TANSHO_JIKEIRETSU";
            sb.Length = 0;
            for (int i = 0; i <= 27; i++)
            {
                // The same 28 slots and the same all-spaces skip as O1's tansho loop.
                if (System.Text.RegularExpressions.Regex.IsMatch(tanpukuInfo.OddsTansyoInfo[i].Umaban, "^ +$"))
                {
                    continue;
                }

                sb.Append("('");
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("',");
                sb.Append("'");
                sb.Append("0000-00-00 00:00:00");
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.RecordSpec);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.DataKubun);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.MakeDate.Year + tanpukuInfo.head.MakeDate.Month + tanpukuInfo.head.MakeDate.Day);
                sb.Append("',");
                sb.Append("'");
                sb.Append(racecode);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Year);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.MonthDay);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.RaceNum);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.HappyoTime.Month + tanpukuInfo.HappyoTime.Day + tanpukuInfo.HappyoTime.Hour + tanpukuInfo.HappyoTime.Minute);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsTansyoInfo[i].Umaban);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsTansyoInfo[i].Odds);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsTansyoInfo[i].Ninki);
                sb.Append("'),");
            }
            if (sb.Length != 0)
            {
                // Trailing comma removal and append, as in O1, but into
                // bulk_ins_odds1_tansho_jikeiretsu.
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                if (bulk_ins_odds1_tansho_jikeiretsu == "")
                {
                    bulk_ins_odds1_tansho_jikeiretsu = bulk_ins;
                }
                else
                {
                    bulk_ins_odds1_tansho_jikeiretsu = bulk_ins_odds1_tansho_jikeiretsu + "," + bulk_ins;
                }
            }

            bulk_ins = "";
            // Fukusho time-series tuples also carry HappyoTime, and keep the OddsLow and OddsHigh
            // pair.
            table_name = "ODDS1_FUKUSHO_JIKEIRETSU";
            sb.Length = 0;
            for (int i = 0; i <= 27; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(tanpukuInfo.OddsFukusyoInfo[i].Umaban, "^ +$"))
                {
                    continue;
                }

                sb.Append("('");
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("',");
                sb.Append("'");
                sb.Append("0000-00-00 00:00:00");
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.RecordSpec);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.DataKubun);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.MakeDate.Year);
                sb.Append(tanpukuInfo.head.MakeDate.Month);
                sb.Append(tanpukuInfo.head.MakeDate.Day);
                sb.Append("',");
                sb.Append("'");
                sb.Append(racecode);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Year);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.MonthDay);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.RaceNum);
                sb.Append("',");
                sb.Append("'");
                // Here the four HappyoTime parts are appended separately, joining into one column
                // without separators.
                sb.Append(tanpukuInfo.HappyoTime.Month);
                sb.Append(tanpukuInfo.HappyoTime.Day);
                sb.Append(tanpukuInfo.HappyoTime.Hour);
                sb.Append(tanpukuInfo.HappyoTime.Minute);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].Umaban);
                sb.Append("',");
                //50:配当済属性追加対応
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].OddsLow);
                sb.Append("',");
                sb.Append("'");
                //ここ注意 http://www.jra.go.jp/kouza/jvdata/a6f7a9bbc48c49eae8e0deb1d14d7a87.html
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].OddsHigh);
                //50:ここまで

                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsFukusyoInfo[i].Ninki);
                sb.Append("'),");
            }
            if (sb.Length != 0)
            {
                // Trim and append into bulk_ins_odds1_fukusho_jikeiretsu; nothing happens when
                // every slot was blank.
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                if (bulk_ins_odds1_fukusho_jikeiretsu == "")
                {
                    bulk_ins_odds1_fukusho_jikeiretsu = bulk_ins;
                }
                else
                {
                    bulk_ins_odds1_fukusho_jikeiretsu = bulk_ins_odds1_fukusho_jikeiretsu + "," + bulk_ins;
                }
            }

            bulk_ins = "";
            table_name = "ODDS1_WAKUREN_JIKEIRETSU";
            sb.Length = 0;
            // The same 36 wakuren slots and Kumi blank test as O1, with HappyoTime added to each
            // tuple.
            for (int i = 0; i <= 35; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(tanpukuInfo.OddsWakurenInfo[i].Kumi, "^ +$"))
                {
                    continue;
                }

                sb.Append("('");
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("',");
                sb.Append("'");
                sb.Append("0000-00-00 00:00:00");
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.RecordSpec);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.DataKubun);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.head.MakeDate.Year);
                sb.Append(tanpukuInfo.head.MakeDate.Month);
                sb.Append(tanpukuInfo.head.MakeDate.Day);
                sb.Append("',");
                sb.Append("'");
                sb.Append(racecode);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Year);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.MonthDay);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.id.RaceNum);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.HappyoTime.Month);
                sb.Append(tanpukuInfo.HappyoTime.Day);
                sb.Append(tanpukuInfo.HappyoTime.Hour);
                sb.Append(tanpukuInfo.HappyoTime.Minute);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsWakurenInfo[i].Kumi);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsWakurenInfo[i].Odds);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tanpukuInfo.OddsWakurenInfo[i].Ninki);
                sb.Append("'),");
            }
            if (sb.Length != 0)
            {
                // Trim and append into bulk_ins_odds1_wakuren_jikeiretsu.
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                if (bulk_ins_odds1_wakuren_jikeiretsu == "")
                {
                    bulk_ins_odds1_wakuren_jikeiretsu = bulk_ins;
                }
                else
                {
                    bulk_ins_odds1_wakuren_jikeiretsu = bulk_ins_odds1_wakuren_jikeiretsu + "," + bulk_ins;
                }
            }
        }
        /// <summary>
        /// Handles one O2 record with the same gating and progress logic as O1, keyed by O2 in the
        /// option's section, then turns each filled umaren slot into a tuple for
        /// bulk_ins_odds2_umaren.
        /// </summary>
        private static void O2(int option, string dataid)
        {
            string section = "";
            if (option == 1) { section = "CHIKUSEKI"; }
            else if (option == 2) { section = "KONSHU"; }
            else if (option == 3 || option == 4) { section = "SETUP"; }
            else { section = "SOKUHO"; }

            //唯一の差異はここから
            if (GetValueString(section, "O2", ".\\minolix.ini") == "0")
            {
                // As in O1, a skipped record counts toward downloadedFileno only for options 1 to
                // 4.
                if (option == 1 || option == 2 || option == 3 || option == 4) { downloadedFileno++; }
                axjvLink.JVSkip();
                return;
            }

            // Progress and FROMTIME are handled once per new file name, exactly as in O1.
            if (strFileName != prev_strFileName)
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno++;
                    progress_percent = ((float)downloadedFileno / nReadCount) * 100.0f;
                    progress_bar = new string('-', (int)(progress_percent) / 10);
                    Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1,MidpointRounding.AwayFromZero) + "%");
                    if (option == 3 || option == 4)
                    {
                        // The SETUP resume point is again characters 4 to 11 of the file name plus
                        // six zeros.
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                else
                {
                    Console.WriteLine(dataid + ":" + strFileName);
                }

            }
            //ここまでが差異

            bulk_ins = "";
            table_name = "ODDS2_UMAREN";
            // Parses strBuff into umarenInfo, which holds this record's race fields and umaren
            // slots.
            umarenInfo.SetDataB(ref strBuff);

            racecode = umarenInfo.id.Year + umarenInfo.id.MonthDay + umarenInfo.id.JyoCD + umarenInfo.id.Kaiji + umarenInfo.id.Nichiji + umarenInfo.id.RaceNum;

            // O2 builds no separate race-level tuple: each entry tuple repeats the race fields,
            // including TorokuTosu, SyussoTosu, UmarenFlag and TotalHyosuUmaren, around the
            // entry's Kumi, Odds and Ninki.
            StringBuilder sb = new StringBuilder();
            // Walks 153 slots, indexes 0 to 152.
            for (int i = 0; i <= 152; i++)
            {
                // Slots whose Kumi is only spaces are skipped, so only filled combinations produce
                // tuples.
                if (System.Text.RegularExpressions.Regex.IsMatch(umarenInfo.OddsUmarenInfo[i].Kumi, "^ +$"))
                {
                    continue;
                }

                sb.Append("('");
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("',");
                sb.Append("'");
                sb.Append("0000-00-00 00:00:00");
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.head.RecordSpec);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.head.DataKubun);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.head.MakeDate.Year);
                sb.Append(umarenInfo.head.MakeDate.Month);
                sb.Append(umarenInfo.head.MakeDate.Day);
                sb.Append("',");
                sb.Append("'");
                sb.Append(racecode);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.id.Year);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.id.MonthDay);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.id.JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.id.Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.id.Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.id.RaceNum);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.HappyoTime.Month);
                sb.Append(umarenInfo.HappyoTime.Day);
                sb.Append(umarenInfo.HappyoTime.Hour);
                sb.Append(umarenInfo.HappyoTime.Minute);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.TorokuTosu);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.SyussoTosu);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.UmarenFlag);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.OddsUmarenInfo[i].Kumi);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.OddsUmarenInfo[i].Odds);
                sb.Append("',");
                sb.Append("'");
                sb.Append(umarenInfo.OddsUmarenInfo[i].Ninki);
                sb.Append("',");
                sb.Append("'");
                // TotalHyosuUmaren is a race-level value, so every tuple of one record carries the
                // same number.
                sb.Append(umarenInfo.TotalHyosuUmaren);
                sb.Append("'),");
            }
            // If no slot was filled nothing is appended; otherwise the trailing comma is dropped
            // and the tuples are comma-joined onto bulk_ins_odds2_umaren.
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                if (bulk_ins_odds2_umaren == "")
                {
                    bulk_ins_odds2_umaren = bulk_ins;
                }
                else
                {
                    bulk_ins_odds2_umaren = bulk_ins_odds2_umaren + "," + bulk_ins;
                }
            }
        }

    }
}
