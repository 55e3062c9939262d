/*
 * Turns one fixed-layout odds record held in strBuff into SQL-style value tuples and appends them
 * to a string that collects rows for one table: O2J fills the one for ODDS2_UMAREN_JIKEIRETSU, and
 * O3 through O6 fill one table each. Each method first reads a switch from minolix.ini, and a
 * value of "0" makes it call axjvLink.JVSkip and parse nothing. Otherwise, on the first record of
 * a new file (strFileName differing from prev_strFileName), it logs the file name and may write a
 * FROMTIME value back to the ini. It then parses strBuff with SetDataB, emits one quoted tuple per
 * non-blank slot and joins them onto the collecting string with commas. Callers must load strBuff,
 * strFileName and nReadCount before each call. The methods share bulk_ins, table_name and racecode
 * as static state.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Handles one record for ODDS2_UMAREN_JIKEIRETSU. Unlike O3 to O6, its switch always comes
        /// from the JIKEIRETSU section whatever the option. It never advances downloadedFileno or
        /// prints a progress bar, and only option 5 writes FROMTIME.
        /// </summary>
        static void O2J(Int32 option, String dataid)
        { //馬連時系列オッズ
            // A "0" under key O2 disables import: the record is skipped through JVSkip and no
            // collecting string changes. Any other value takes the import path.
            if (GetValueString("JIKEIRETSU", "O2", @".\minolix.ini") == "0")
            {
                axjvLink.JVSkip();
            }
            else
            {
                // Only the first record seen from a file triggers the log line and the FROMTIME
                // update; later records of the same file go straight to parsing.
                if (strFileName != prev_strFileName)
                {
                    if (option == 5)
                    {
                        Console.WriteLine(dataid + ":" + strFileName);
                        // The date of the file timestamp plus "0000". For example
                        // "20220105123456" gives "20220105" + "0000" = "202201050000".
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp.Substring(0, 8) + "0000", @".\minolix.ini");
                    }
                    else
                    {
                        // Options other than 5 only log the file name and leave FROMTIME as it
                        // was.
                        Console.WriteLine(dataid + ":" + strFileName);
                    }
                }
                
                // bulk_ins and table_name are shared statics, reset and set on every enabled call.
                // After a record with no usable slots, bulk_ins is empty while table_name still
                // names this table.
                bulk_ins = "";
                table_name = "ODDS2_UMAREN_JIKEIRETSU";
                // SetDataB fills umarenInfo from the raw record in strBuff. Every field read below
                // comes from this call, so it must run before racecode and the loop.
                umarenInfo.SetDataB(ref strBuff);
                // racecode combines the six id fields in the order Year, MonthDay, JyoCD, Kaiji,
                // Nichiji, RaceNum, and is written as its own column beside those same fields.
                racecode = umarenInfo.id.Year + umarenInfo.id.MonthDay + umarenInfo.id.JyoCD + umarenInfo.id.Kaiji + umarenInfo.id.Nichiji + umarenInfo.id.RaceNum;
                StringBuilder sb = new StringBuilder();
                // Visits slots 0 to 152, so OddsUmarenInfo must hold at least 153 entries.
                for (Int32 i = 0; i <= 153 - 1; i++)
                {
                    // The pattern ^ +$ matches a Kumi made only of spaces, which marks an unused
                    // slot and produces no row. An empty Kumi does not match, so it would still
                    // produce a row.
                    if (Regex.IsMatch(umarenInfo.OddsUmarenInfo[i].Kumi, "^ +$") == false)
                    {
                        // Each tuple holds 20 quoted values. Their order fixes the column
                        // positions, so adding, dropping or moving one shifts every later column
                        // of every row.
                        sb.Append("('");
                        // DateTime.Now is read once per row, so rows from one record can carry
                        // different seconds if the loop crosses a second boundary. The value after
                        // it is the same literal in every row.
                        sb.Append((DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss")); sb.Append("',");
                        sb.Append("'"); sb.Append("0000-00-00 00:00:00"); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.head.RecordSpec); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.head.DataKubun); sb.Append("',");
                        // Year, month and day are appended back to back with no separator, giving
                        // one quoted value.
                        sb.Append("'"); sb.Append(umarenInfo.head.MakeDate.Year); sb.Append(umarenInfo.head.MakeDate.Month); sb.Append(umarenInfo.head.MakeDate.Day); sb.Append("',");
                        sb.Append("'"); sb.Append(racecode); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.id.Year); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.id.MonthDay); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.id.JyoCD); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.id.Kaiji); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.id.Nichiji); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.id.RaceNum); sb.Append("',");
                        // Month, day, hour and minute of HappyoTime are likewise joined with no
                        // separator into one value.
                        sb.Append("'"); sb.Append(umarenInfo.HappyoTime.Month); sb.Append(umarenInfo.HappyoTime.Day); sb.Append(umarenInfo.HappyoTime.Hour); sb.Append(umarenInfo.HappyoTime.Minute); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.TorokuTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.SyussoTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.UmarenFlag); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.OddsUmarenInfo[i].Kumi); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.OddsUmarenInfo[i].Odds); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.OddsUmarenInfo[i].Ninki); sb.Append("',");
                        sb.Append("'"); sb.Append(umarenInfo.TotalHyosuUmaren);
                        // Every tuple ends with a comma, the last one included; the step after the
                        // loop strips that final comma.
                        sb.Append("'),");
                    }
                }
                // When every slot was blank, nothing is appended and the collecting string for
                // this table is left as it was.
                if (sb.Length > 0)
                {
                    bulk_ins = sb.ToString();
                    // Drops the trailing comma, so "(a),(b)," becomes "(a),(b)".
                    bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                    // Rows build up across calls. The first non-empty batch is stored as is and
                    // later ones are joined with a comma, so "(a),(b)" plus "(c)" gives
                    // "(a),(b),(c)".
                    if (bulk_ins_odds2_umaren_jikeiretsu == "")
                    {
                        bulk_ins_odds2_umaren_jikeiretsu = bulk_ins;
                    }
                    else
                    {
                        bulk_ins_odds2_umaren_jikeiretsu = bulk_ins_odds2_umaren_jikeiretsu + "," + bulk_ins;
                    }
                }
            }
        }

        /// <summary>
        /// Handles one record for ODDS3_WIDE. Each slot carries a low and a high odds value, so its
        /// tuples have 21 values instead of the 20 used by the other methods here.
        /// </summary>
        static void O3(Int32 option, String dataid)
        { //ワイド
            // Maps option to the ini section that holds the switch: 1 gives CHIKUSEKI, 2 KONSHU, 3
            // or 4 SETUP, and any other value, 5 included, SOKUHO.
            string section = "";
            if (option == 1)
            {
                section = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                section = "KONSHU";
            }
            else if (option == 3 || option == 4)
            {
                section = "SETUP";
            }
            else
            {
                section = "SOKUHO";
            }
            // A "0" under key O3 in that section skips the record through JVSkip.
            if (GetValueString(section, "O3", @".\minolix.ini") == "0")
            {
                // For options 1 to 4 a disabled record still advances downloadedFileno, so the
                // count printed for later files includes it.
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno = downloadedFileno + 1;
                }
                axjvLink.JVSkip();
            }
            else
            {
                
                // Only the first record of a new file reaches the progress and FROMTIME logic.
                if (strFileName != prev_strFileName)
                {
                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        // When enabled, the counter advances here once per new file, matching the
                        // skip branch above.
                        downloadedFileno = downloadedFileno + 1;
                        // Percentage of nReadCount reached, computed in float; 3 of 8 files gives
                        // 37.5.
                        progress_percent = ((float)(downloadedFileno) / nReadCount) * 100;
                        // One dash per full ten percent: 37.5 / 10 = 3.75, which the cast
                        // truncates to 3 dashes.
                        progress_bar = new string('-', (Int32)(progress_percent / 10));
                        // The percentage is rounded to one decimal with midpoints away from zero,
                        // so 3 of 8 prints "|---| 3/8=37.5%".
                        Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + (Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero)) + "%");

                        // Options 3 and 4 derive FROMTIME from the file name: the eight characters
                        // starting at index 4, followed by "000000". If those characters are
                        // "12345678", the stored value is "12345678000000". A name shorter than 12
                        // characters makes Substring throw.
                        if (option == 3 || option == 4)
                        {
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", @".\minolix.ini");
                        }
                        else
                        {
                            // Options 1 and 2 store the current file's timestamp unchanged.
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, @".\minolix.ini");
                        }
                    }
                    else
                    {
                        // Other options only log the file name; FROMTIME and the counter stay as
                        // they were.
                        Console.WriteLine(dataid + ":" + strFileName);
                    }
                }
               
                bulk_ins = "";
                // table_name is overwritten by whichever method ran last, so it reflects only the
                // latest record.
                table_name = "ODDS3_WIDE";
                // SetDataB parses strBuff into wideInfo before any field below is read.
                wideInfo.SetDataB(ref strBuff);
                racecode = wideInfo.id.Year + wideInfo.id.MonthDay + wideInfo.id.JyoCD + wideInfo.id.Kaiji + wideInfo.id.Nichiji + wideInfo.id.RaceNum;
                StringBuilder sb = new StringBuilder();
                // Scans slots 0 to 152 of OddsWideInfo, the same count as O2J.
                for (Int32 i = 0; i <= 153 - 1; i++)
                {
                    // A Kumi of spaces only marks an empty slot and yields no row.
                    if (Regex.IsMatch(wideInfo.OddsWideInfo[i].Kumi, "^ +$") == false)
                    {
                        sb.Append("('");
                        sb.Append((DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss")); sb.Append("',");
                        sb.Append("'"); sb.Append("0000-00-00 00:00:00"); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.head.RecordSpec); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.head.DataKubun); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.head.MakeDate.Year + wideInfo.head.MakeDate.Month + wideInfo.head.MakeDate.Day); sb.Append("',");
                        sb.Append("'"); sb.Append(racecode); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.id.Year); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.id.MonthDay); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.id.JyoCD); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.id.Kaiji); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.id.Nichiji); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.id.RaceNum); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.HappyoTime.Month + wideInfo.HappyoTime.Day + wideInfo.HappyoTime.Hour + wideInfo.HappyoTime.Minute); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.TorokuTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.SyussoTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.WideFlag); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.OddsWideInfo[i].Kumi); sb.Append("',");
                        // OddsLow and OddsHigh take two columns where the other methods write a
                        // single Odds value, so every position from here on is one higher than
                        // theirs.
                        sb.Append("'"); sb.Append(wideInfo.OddsWideInfo[i].OddsLow); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.OddsWideInfo[i].OddsHigh); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.OddsWideInfo[i].Ninki); sb.Append("',");
                        sb.Append("'"); sb.Append(wideInfo.TotalHyosuWide);
                        sb.Append("'),");
                    }
                }
                if (sb.Length > 0)
                {
                    bulk_ins = sb.ToString();
                    // Strips the final comma so the batch can be joined cleanly.
                    bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                    // The first batch becomes the whole of bulk_ins_odds3_wide; later batches are
                    // added after a comma.
                    if (bulk_ins_odds3_wide == "")
                    {
                        bulk_ins_odds3_wide = bulk_ins;
                    }
                    else
                    {
                        bulk_ins_odds3_wide = bulk_ins_odds3_wide + "," + bulk_ins;
                    }
                }
            }
        }

        /// <summary>
        /// Handles one record for ODDS4_UMATAN. Option mapping, switch, progress and FROMTIME
        /// handling follow O3, but it scans 306 slots and writes 20 values per row.
        /// </summary>
        static void O4(Int32 option, String dataid)
        { //馬単
            string section = "";
            if (option == 1)
            {
                section = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                section = "KONSHU";
            }
            else if (option == 3 || option == 4)
            {
                section = "SETUP";
            }
            else
            {
                section = "SOKUHO";
            }
            // Key O4 in the chosen section; "0" skips the record.
            if (GetValueString(section, "O4", @".\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    // Counted even when skipped, as in O3, so the progress ratio stays in step
                    // with nReadCount.
                    downloadedFileno = downloadedFileno + 1;
                }
                axjvLink.JVSkip();
            }
            else
            {
                // Later records from the same file skip straight to parsing.
                if (strFileName != prev_strFileName)
                {
                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        downloadedFileno = downloadedFileno + 1;
                        // With 5 of 20 files this is 25, giving 2 dashes and the text "5/20=25%".
                        progress_percent = ((float)(downloadedFileno) / nReadCount) * 100;
                        progress_bar = new string('-', (Int32)(progress_percent / 10));
                        Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + (Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero)) + "%");

                        if (option == 3 || option == 4)
                        {
                            // The file name must be at least 12 characters for this Substring to
                            // succeed.
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", @".\minolix.ini");
                        }
                        else
                        {
                            // Options 1 and 2 keep the file timestamp exactly as axjvLink reports
                            // it.
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, @".\minolix.ini");
                        }
                    }
                    else
                    {
                        // Other options print the name without a progress bar.
                        Console.WriteLine(dataid + ":" + strFileName);
                    }
                }
              
                bulk_ins = "";
                // Rows built below are meant for ODDS4_UMATAN, and table_name says so until
                // another method runs.
                table_name = "ODDS4_UMATAN";
                // Parsing must precede racecode, since racecode reads fields SetDataB fills.
                umatanInfo.SetDataB(ref strBuff);
                racecode = umatanInfo.id.Year + umatanInfo.id.MonthDay + umatanInfo.id.JyoCD + umatanInfo.id.Kaiji + umatanInfo.id.Nichiji + umatanInfo.id.RaceNum;
                StringBuilder sb = new StringBuilder();
                // Slots 0 to 305, so OddsUmatanInfo must hold at least 306 entries.
                for (Int32 i = 0; i <= 306 - 1; i++)
                {
                    // Same blank check as the other methods: an all-space Kumi yields no row.
                    if (Regex.IsMatch(umatanInfo.OddsUmatanInfo[i].Kumi, "^ +$") == false)
                    {
                        // Row layout of 20 values, ending with Kumi, Odds, Ninki and
                        // TotalHyosuUmatan.
                        sb.Append("('");
                        sb.Append((DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss")); sb.Append("',");
                        sb.Append("'"); sb.Append("0000-00-00 00:00:00"); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.head.RecordSpec); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.head.DataKubun); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.head.MakeDate.Year); sb.Append(umatanInfo.head.MakeDate.Month); sb.Append(umatanInfo.head.MakeDate.Day); sb.Append("',");
                        sb.Append("'"); sb.Append(racecode); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.id.Year); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.id.MonthDay); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.id.JyoCD); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.id.Kaiji); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.id.Nichiji); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.id.RaceNum); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.HappyoTime.Month); sb.Append(umatanInfo.HappyoTime.Day); sb.Append(umatanInfo.HappyoTime.Hour); sb.Append(umatanInfo.HappyoTime.Minute); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.TorokuTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.SyussoTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.UmatanFlag); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.OddsUmatanInfo[i].Kumi); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.OddsUmatanInfo[i].Odds); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.OddsUmatanInfo[i].Ninki); sb.Append("',");
                        sb.Append("'"); sb.Append(umatanInfo.TotalHyosuUmatan);
                        sb.Append("'),");
                    }
                }
                // No row from this record leaves bulk_ins_odds4_umatan unchanged.
                if (sb.Length > 0)
                {
                    bulk_ins = sb.ToString();
                    // Removes the comma left after the last tuple.
                    bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                    // Appends to rows kept from earlier calls, with a comma only when some already
                    // exist.
                    if (bulk_ins_odds4_umatan == "")
                    {
                        bulk_ins_odds4_umatan = bulk_ins;
                    }
                    else
                    {
                        bulk_ins_odds4_umatan = bulk_ins_odds4_umatan + "," + bulk_ins;
                    }
                }
            }
        }

        /// <summary>
        /// Handles one record for ODDS5_SANRENPUKU. The flow matches O4 except for the switch key
        /// O5, the destination table and the 816-slot scan.
        /// </summary>
        static void O5(Int32 option, String dataid)
        { //3連複
            string section = "";
            if (option == 1)
            {
                section = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                section = "KONSHU";
            }
            else if (option == 3 || option == 4)
            {
                section = "SETUP";
            }
            else
            {
                section = "SOKUHO";
            }
            // "0" under key O5 disables this table for the chosen section.
            if (GetValueString(section, "O5", @".\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    // Keeps downloadedFileno counting disabled files too.
                    downloadedFileno = downloadedFileno + 1;
                }
                axjvLink.JVSkip();
            }
            else
            {
                // Acts once per file, on the record whose strFileName differs from
                // prev_strFileName.
                if (strFileName != prev_strFileName)
                {
                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        downloadedFileno = downloadedFileno + 1;
                        // With 3 of 4 files this is 75, giving 7 dashes and "3/4=75%".
                        progress_percent = ((float)(downloadedFileno) / nReadCount) * 100;
                        progress_bar = new string('-', (Int32)(progress_percent / 10));
                        Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + (Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero)) + "%");

                        if (option == 3 || option == 4)
                        {
                            // Same file-name-derived FROMTIME as O3 for setup options.
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", @".\minolix.ini");
                        }
                        else
                        {
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, @".\minolix.ini");
                        }
                    }
                    else
                    {
                        // Options outside 1 to 4 only log the name.
                        Console.WriteLine(dataid + ":" + strFileName);
                    }
                }
               
                bulk_ins = "";
                table_name = "ODDS5_SANRENPUKU";
                // Fills sanrenpukuInfo from strBuff before any field below is read.
                sanrenpukuInfo.SetDataB(ref strBuff);
                racecode = sanrenpukuInfo.id.Year + sanrenpukuInfo.id.MonthDay + sanrenpukuInfo.id.JyoCD + sanrenpukuInfo.id.Kaiji + sanrenpukuInfo.id.Nichiji + sanrenpukuInfo.id.RaceNum;
                StringBuilder sb = new StringBuilder();
                // Slots 0 to 815, so OddsSanrenInfo must hold at least 816 entries.
                for (Int32 i = 0; i <= 816 - 1; i++)
                {
                    // Slots whose Kumi is only spaces produce nothing.
                    if (Regex.IsMatch(sanrenpukuInfo.OddsSanrenInfo[i].Kumi, "^ +$") == false)
                    {
                        // 20 values per row in the same column order as O4.
                        sb.Append("('");
                        sb.Append((DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss")); sb.Append("',");
                        sb.Append("'"); sb.Append("0000-00-00 00:00:00"); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.head.RecordSpec); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.head.DataKubun); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.head.MakeDate.Year); sb.Append(sanrenpukuInfo.head.MakeDate.Month); sb.Append(sanrenpukuInfo.head.MakeDate.Day); sb.Append("',");
                        sb.Append("'"); sb.Append(racecode); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.id.Year); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.id.MonthDay); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.id.JyoCD); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.id.Kaiji); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.id.Nichiji); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.id.RaceNum); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.HappyoTime.Month); sb.Append(sanrenpukuInfo.HappyoTime.Day); sb.Append(sanrenpukuInfo.HappyoTime.Hour); sb.Append(sanrenpukuInfo.HappyoTime.Minute); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.TorokuTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.SyussoTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.SanrenpukuFlag); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.OddsSanrenInfo[i].Kumi); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.OddsSanrenInfo[i].Odds); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrenpukuInfo.OddsSanrenInfo[i].Ninki); sb.Append("',");
                        // The closing quote, parenthesis and comma share the line with the last
                        // value; the tuple still ends with a comma that is removed after the loop.
                        sb.Append("'"); sb.Append(sanrenpukuInfo.TotalHyosuSanrenpuku); sb.Append("'),");
                    }
                }
                // An empty builder means no row came from this record, and the collecting string
                // is left alone.
                if (sb.Length > 0)
                {
                    bulk_ins = sb.ToString();
                    // Removes the single trailing comma.
                    bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                    // First batch stored as is, later batches joined after a comma.
                    if (bulk_ins_odds5_sanrenpuku == "")
                    {
                        bulk_ins_odds5_sanrenpuku = bulk_ins;
                    }
                    else
                    {
                        bulk_ins_odds5_sanrenpuku = bulk_ins_odds5_sanrenpuku + "," + bulk_ins;
                    }
                }
            }
        }

        /// <summary>
        /// Handles one record for ODDS6_SANRENTAN. The flow matches O5, with key O6 and 4896 slots,
        /// by far the largest scan here, so one record can add up to 4896 tuples.
        /// </summary>
        static void O6(Int32 option, String dataid)
        { //3連単
            string section = "";
            if (option == 1)
            {
                section = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                section = "KONSHU";
            }
            else if (option == 3 || option == 4)
            {
                section = "SETUP";
            }
            else
            {
                section = "SOKUHO";
            }
            // "0" under key O6 skips the record without parsing it.
            if (GetValueString(section, "O6", @".\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    // Skipped files still advance the progress count for options 1 to 4.
                    downloadedFileno = downloadedFileno + 1;
                }
                axjvLink.JVSkip();
            }
            else
            {
                // The progress line and FROMTIME update happen only on a change of file.
                if (strFileName != prev_strFileName)
                {
                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        downloadedFileno = downloadedFileno + 1;
                        // Float division keeps fractions: 1 of 8 files gives 12.5, one dash,
                        // "1/8=12.5%".
                        progress_percent = ((float)(downloadedFileno) / nReadCount) * 100;
                        progress_bar = new string('-', (Int32)(progress_percent / 10));
                        Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + (Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero)) + "%");

                        if (option == 3 || option == 4)
                        {
                            // FROMTIME is taken from the eight characters at index 4 of the file
                            // name plus "000000".
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", @".\minolix.ini");
                        }
                        else
                        {
                            // Options 1 and 2 store the timestamp reported for the current file.
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, @".\minolix.ini");
                        }
                    }
                    else
                    {
                        // Other options log only dataid and file name.
                        Console.WriteLine(dataid + ":" + strFileName);
                    }
                }
                // bulk_ins is cleared before any slot is read, so it never carries rows from a
                // previous record.
                bulk_ins = "";
                table_name = "ODDS6_SANRENTAN";
                // SetDataB must run first; sanrentanInfo otherwise still holds the previous
                // record's fields.
                sanrentanInfo.SetDataB(ref strBuff);
                racecode = sanrentanInfo.id.Year + sanrentanInfo.id.MonthDay + sanrentanInfo.id.JyoCD + sanrentanInfo.id.Kaiji + sanrentanInfo.id.Nichiji + sanrentanInfo.id.RaceNum;
                StringBuilder sb = new StringBuilder();
                // Slots 0 to 4895, so OddsSanrentanInfo must hold at least 4896 entries.
                for (Int32 i = 0; i <= 4896 - 1; i++)
                {
                    // Blank slots are filtered by the all-space test on Kumi.
                    if (Regex.IsMatch(sanrentanInfo.OddsSanrentanInfo[i].Kumi, "^ +$") == false)
                    {
                        // Each row holds 20 values in the same order as O4 and O5.
                        sb.Append("('");
                        // The import time is read per row, in local time, formatted yyyy-MM-dd
                        // HH:mm:ss.
                        sb.Append((DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss")); sb.Append("',");
                        sb.Append("'"); sb.Append("0000-00-00 00:00:00"); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.head.RecordSpec); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.head.DataKubun); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.head.MakeDate.Year); sb.Append(sanrentanInfo.head.MakeDate.Month); sb.Append(sanrentanInfo.head.MakeDate.Day); sb.Append("',");
                        sb.Append("'"); sb.Append(racecode); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.id.Year); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.id.MonthDay); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.id.JyoCD); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.id.Kaiji); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.id.Nichiji); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.id.RaceNum); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.HappyoTime.Month); sb.Append(sanrentanInfo.HappyoTime.Day); sb.Append(sanrentanInfo.HappyoTime.Hour); sb.Append(sanrentanInfo.HappyoTime.Minute); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.TorokuTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.SyussoTosu); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.SanrentanFlag); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.OddsSanrentanInfo[i].Kumi); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.OddsSanrentanInfo[i].Odds); sb.Append("',");
                        sb.Append("'"); sb.Append(sanrentanInfo.OddsSanrentanInfo[i].Ninki); sb.Append("',");
                        // The last value closes the tuple and leaves a trailing comma for the step
                        // below to strip.
                        sb.Append("'"); sb.Append(sanrentanInfo.TotalHyosuSanrentan); sb.Append("'),");
                    }
                }
                // Nothing to add when every slot was blank.
                if (sb.Length > 0)
                {
                    bulk_ins = sb.ToString();
                    // "(x),(y)," becomes "(x),(y)" before joining.
                    bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                    // Adds the batch to bulk_ins_odds6_sanrentan, putting a comma in front only
                    // when earlier rows are already there.
                    if (bulk_ins_odds6_sanrentan == "")
                    {
                        bulk_ins_odds6_sanrentan = bulk_ins;
                    }
                    else
                    {
                        bulk_ins_odds6_sanrentan = bulk_ins_odds6_sanrentan + "," + bulk_ins;
                    }
                }
            }
        }
    }
}
