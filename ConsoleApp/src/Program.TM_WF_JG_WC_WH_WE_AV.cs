/*
 * Turns parsed data records of seven kinds into SQL value tuples and queues each one in a string
 * accumulator for its table. Each method parses the shared raw text strBuff into its own record
 * object through SetDataB. It then formats the fields as a parenthesised list of single-quoted
 * values and appends that list to its accumulator with a comma separator, so each accumulator
 * grows into a multi-row VALUES list. TM, WF, JG and WC take an option and a data id. They check a
 * per-kind switch in minolix.ini under a section chosen by option, count files for the progress
 * line, and save a FROMTIME resume point whenever strFileName differs from prev_strFileName. WH,
 * WE and AV check only the SOKUHO switch and do no counting, skipping or resume bookkeeping. None
 * of these methods clears the accumulators or assigns prev_strFileName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JVDTLabLib;
using Npgsql;
using System.Text.RegularExpressions; 

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Queues one row for DATA_MINING_TAISEN from the record in strBuff. option picks the ini
        /// section and whether files are counted, and dataid is both the FROMTIME key and the
        /// prefix of the console lines.
        /// </summary>
        static void TM(int option, String dataid)
        {
            string section = "";
            // Options 3 and 4 share SETUP. Any value outside 1 to 4 falls to SOKUHO, which also
            // turns off the file counting and FROMTIME saving below.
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

            // A value of exactly "0" under key TM turns this record kind off, and any other value
            // lets it through. For options 1 to 4 a skipped record still advances
            // downloadedFileno, so the progress ratio keeps pace. JVSkip is called before
            // returning, so nothing is parsed or queued.
            if (GetValueString(section, "TM", ".\\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 ||option==4)
                {
                    downloadedFileno += 1;
                }
                axjvLink.JVSkip();
                return;
            }
            // Progress and the resume point are handled only when the current file name differs
            // from the previous one; later records from the same file go straight to parsing.
            // prev_strFileName is not assigned here.
            if (strFileName != prev_strFileName)
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno += 1;
                    // Percentage of files read: 3 of 8 gives 37.5. The bar gets one dash per full
                    // 10 percent, so 37.5 gives three dashes. The printed figure is rounded to one
                    // decimal, with halves going away from zero.
                    progress_percent = (float)downloadedFileno / nReadCount * 100;
                    progress_bar = new String('-', (int)(progress_percent / 10));
                    Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");

                    // For options 3 and 4 the resume point comes from the file name: the eight
                    // characters starting at index 4, followed by six zeros, give a 14-character
                    // value, so the name must be at least 12 characters long. Options 1 and 2
                    // store the link's current file timestamp instead.
                    if (option == 3 || option == 4)
                    {
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                else
                {
                    // Options other than 1 to 4 only print the data id and file name.
                    Console.WriteLine(dataid + ":" + strFileName);
                }
            }

            // bulk_ins and table_name are shared statics overwritten for every record; the row
            // text is always rebuilt from scratch.
            bulk_ins = "";
            table_name = "DATA_MINING_TAISEN";

            // Parses the raw record into tmInfo. Every field read below comes from this call, so
            // it has to run before the row is built.
            tmInfo.SetDataB(ref strBuff);

            // Race key joined with + from six id parts in the order Year, MonthDay, JyoCD, Kaiji,
            // Nichiji, RaceNum. It is written as its own column ahead of the same parts as
            // separate columns.
            racecode = tmInfo.id.Year + tmInfo.id.MonthDay + tmInfo.id.JyoCD + tmInfo.id.Kaiji + tmInfo.id.Nichiji + tmInfo.id.RaceNum;

            StringBuilder sb = new StringBuilder();

            // Every row starts with the current local time as the first value and a fixed all-zero
            // timestamp as the second, the same two leading columns used by every method here.
            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");

            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(tmInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tmInfo.head.DataKubun);
            sb.Append("',");
            // MakeDate's year, month and day are appended one after another into a single quoted
            // value with no separators.
            sb.Append("'");
            sb.Append(tmInfo.head.MakeDate.Year);
            sb.Append(tmInfo.head.MakeDate.Month);
            sb.Append(tmInfo.head.MakeDate.Day);
            sb.Append("',");

            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");

            sb.Append("'");
            sb.Append(tmInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tmInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tmInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tmInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tmInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tmInfo.id.RaceNum);
            sb.Append("',");

            sb.Append("'");
            // Hour and Minute are combined with + into one quoted value.
            sb.Append(tmInfo.MakeHM.Hour + tmInfo.MakeHM.Minute);
            sb.Append("',");

            // Eighteen entries, indexes 0 to 17, each adding two columns. The row holds 13 leading
            // values plus 36 here, 49 in all, and TMInfo must have at least 18 elements.
            for (int i = 0; i <= 17; i++)
            {
                sb.Append("'");
                sb.Append(tmInfo.TMInfo[i].Umaban);
                sb.Append("',");
                sb.Append("'");
                sb.Append(tmInfo.TMInfo[i].TMScore);
                sb.Append("',");
            }

            // Every value was written with a trailing comma, so the last comma is cut off and the
            // closing parenthesis added: ...,'x', becomes ...,'x').
            bulk_ins = sb.ToString();
            bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
            bulk_ins += ")";

            // The first row goes in as is, and later rows are joined with a comma, so the
            // accumulator reads (row1),(row2),... in multi-row VALUES form.
            if (bulk_ins_data_mining_taisen == "")
            {
                bulk_ins_data_mining_taisen = bulk_ins;
            }
            else
            {
                bulk_ins_data_mining_taisen = bulk_ins_data_mining_taisen + "," + bulk_ins;
            }
        }

        /// <summary>
        /// Queues one row for WIN5 and zero or more rows for WIN5_HARAIMODOSHI from the same
        /// record. The section choice, skip switch (key WF), file counting and FROMTIME handling
        /// match TM.
        /// </summary>
        static void WF(int option, string dataid)
        {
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

            // Same switch rule as TM, read from key WF; a disabled record is skipped through
            // JVSkip before any parsing.
            if (GetValueString(section, "WF", ".\\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno += 1;
                }
                axjvLink.JVSkip();
                return;
            }
            // Only a change of file name triggers the progress line and resume point, as in TM.
            if (strFileName != prev_strFileName)
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno += 1;
                    progress_percent = (float)downloadedFileno / nReadCount * 100;
                    progress_bar = new String('-', (int)(progress_percent / 10));
                    Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");

                    if (option == 3 || option == 4)
                    {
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

            bulk_ins = "";
            // table_name is reassigned further down for the payout rows, so after this method it
            // holds WIN5_HARAIMODOSHI.
            table_name = "WIN5";

            // Fills win5Info from strBuff; both the WIN5 row and every payout row read from it.
            win5Info.SetDataB(ref strBuff);

            StringBuilder sb = new StringBuilder();

            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");

            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(win5Info.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(win5Info.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            sb.Append(win5Info.head.MakeDate.Year);
            sb.Append(win5Info.head.MakeDate.Month);
            sb.Append(win5Info.head.MakeDate.Day);
            sb.Append("',");

            sb.Append("'");
            // KaisaiDate is split into a year column and a month-day column.
            sb.Append(win5Info.KaisaiDate.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(win5Info.KaisaiDate.Month);
            sb.Append(win5Info.KaisaiDate.Day);
            sb.Append("',");

            // Five races, indexes 0 to 4. Each adds a combined race key built from KaisaiDate plus
            // that race's JyoCD, Kaiji, Nichiji and RaceNum, then the same four parts again as
            // separate columns, 25 columns in all.
            for (int i = 0; i <= 4; i++)
            {
                sb.Append("'");
                sb.Append(win5Info.KaisaiDate.Year);
                sb.Append(win5Info.KaisaiDate.Month);
                sb.Append(win5Info.KaisaiDate.Day);
                sb.Append(win5Info.WFRaceInfo[i].JyoCD);
                sb.Append(win5Info.WFRaceInfo[i].Kaiji);
                sb.Append(win5Info.WFRaceInfo[i].Nichiji);
                sb.Append(win5Info.WFRaceInfo[i].RaceNum);
                sb.Append("',");

                sb.Append("'");
                sb.Append(win5Info.WFRaceInfo[i].JyoCD);
                sb.Append("',");
                sb.Append("'");
                sb.Append(win5Info.WFRaceInfo[i].Kaiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(win5Info.WFRaceInfo[i].Nichiji);
                sb.Append("',");
                sb.Append("'");
                sb.Append(win5Info.WFRaceInfo[i].RaceNum);
                sb.Append("',");
            }

            sb.Append("'");
            sb.Append(win5Info.Hatsubai_Hyo);
            sb.Append("',");

            // One Yuko_Hyo value per race, five in all.
            for (int i = 0; i <= 4; i++)
            {
                sb.Append("'");
                sb.Append(win5Info.WFYukoHyoInfo[i].Yuko_Hyo);
                sb.Append("',");
            }

            sb.Append("'");
            sb.Append(win5Info.HenkanFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(win5Info.FuseiritsuFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(win5Info.TekichunashiFlag);
            sb.Append("',");
            sb.Append("'");
            sb.Append(win5Info.COShoki);
            sb.Append("',");
            sb.Append("'");
            sb.Append(win5Info.COZanDaka);
            // The last value closes the row with "')" directly, so no trailing comma has to be
            // removed. The WIN5 row has 43 values.
            sb.Append("')");

            bulk_ins = sb.ToString();

            if (bulk_ins_win5 == "")
            {
                bulk_ins_win5 = bulk_ins;
            }
            else
            {
                bulk_ins_win5 = bulk_ins_win5 + "," + bulk_ins;
            }

            // The builder is emptied with Length = 0 and reused to collect all payout rows of this
            // record into one string.
            bulk_ins = "";
            table_name = "WIN5_HARAIMODOSHI";
            sb.Length = 0;

            // There are 243 payout slots, indexes 0 to 242. Slots whose Kumiban is made only of
            // spaces count as empty and are skipped, so the number of rows varies from record to
            // record.
            for (int i = 0; i <= 242; i++)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(win5Info.WFPayInfo[i].Kumiban, "^ +$"))
                {
                    sb.Append("('");
                    sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append("0000-00-00 00:00:00");
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.head.RecordSpec);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(win5Info.head.DataKubun);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(win5Info.head.MakeDate.Year);
                    sb.Append(win5Info.head.MakeDate.Month);
                    sb.Append(win5Info.head.MakeDate.Day);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.KaisaiDate.Year);
                    sb.Append("',");
                    sb.Append("'");
                    sb.Append(win5Info.KaisaiDate.Month);
                    sb.Append(win5Info.KaisaiDate.Day);
                    sb.Append("',");

                    sb.Append("'");
                    // Kumiban is cut into five two-character pieces at offsets 0, 2, 4, 6 and 8,
                    // one per race, so a non-blank Kumiban must be at least 10 characters long.
                    sb.Append(win5Info.WFPayInfo[i].Kumiban.Substring(0, 2));
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.WFPayInfo[i].Kumiban.Substring(2, 2));
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.WFPayInfo[i].Kumiban.Substring(4, 2));
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.WFPayInfo[i].Kumiban.Substring(6, 2));
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.WFPayInfo[i].Kumiban.Substring(8, 2));
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.WFPayInfo[i].Pay);
                    sb.Append("',");

                    sb.Append("'");
                    sb.Append(win5Info.WFPayInfo[i].Tekichu_Hyo);
                    // Each payout row ends with "')," so the rows run together as (..),(..), in
                    // the builder.
                    sb.Append("'),");
                }
            }

            // When every slot was blank the builder is empty and nothing is queued. Otherwise the
            // final comma is dropped and the whole group is joined onto the accumulator as one
            // piece with the usual comma rule; three rows, for example, arrive together.
            if (sb.Length != 0)
            {
                bulk_ins = sb.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);

                if (bulk_ins_win5_haraimodoshi == "")
                {
                    bulk_ins_win5_haraimodoshi = bulk_ins;
                }
                else
                {
                    bulk_ins_win5_haraimodoshi = bulk_ins_win5_haraimodoshi + "," + bulk_ins;
                }
            }
        }

        /// <summary>
        /// Queues one row for KYOSOBA_JOGAI_JOHO. There is no SOKUHO case: option 1 uses CHIKUSEKI,
        /// 2 uses KONSHU and every other value uses SETUP. Files are counted and FROMTIME saved for
        /// any option.
        /// </summary>
        static void JG(int option, string dataid)
        {
            string section = "";
            if (option == 1)
            {
                section = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                section = "KONSHU";
            }
            else 
            {
                section = "SETUP";
            }


            // With key JG set to "0" the record is skipped, and downloadedFileno is raised
            // whatever the option.
            if (GetValueString(section, "JG", ".\\minolix.ini") == "0")
            {
                downloadedFileno += 1;
                axjvLink.JVSkip();
                return;
            }
            if (strFileName != prev_strFileName)
            {
                // Counted and reported once per new file name, with the same percentage and bar
                // arithmetic as TM.
                downloadedFileno += 1;
                progress_percent = (float)downloadedFileno / nReadCount * 100;
                progress_bar = new String('-', (int)(progress_percent / 10));
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");

                // Options 3 and 4 take FROMTIME from the file name and the rest take the link's
                // timestamp; since there is no SOKUHO branch, options above 4 also end up in the
                // timestamp branch.
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            table_name = "KYOSOBA_JOGAI_JOHO";

            // Parsing comes after the switch and progress steps, so a skipped record never reaches
            // jogaibaInfo.
            jogaibaInfo.SetDataB(ref strBuff);

            racecode = jogaibaInfo.id.Year + jogaibaInfo.id.MonthDay + jogaibaInfo.id.JyoCD + jogaibaInfo.id.Kaiji + jogaibaInfo.id.Nichiji + jogaibaInfo.id.RaceNum;

            StringBuilder sb = new StringBuilder();

            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");

            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(jogaibaInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(jogaibaInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            sb.Append(jogaibaInfo.head.MakeDate.Year);
            sb.Append(jogaibaInfo.head.MakeDate.Month);
            sb.Append(jogaibaInfo.head.MakeDate.Day);
            sb.Append("',");

            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");

            sb.Append("'");
            sb.Append(jogaibaInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(jogaibaInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(jogaibaInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(jogaibaInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(jogaibaInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(jogaibaInfo.id.RaceNum);
            sb.Append("',");

            sb.Append("'");
            sb.Append(jogaibaInfo.KettoNum);
            sb.Append("',");

            sb.Append("'");
            // Single quotes in the name are doubled so the value stays one SQL string literal, and
            // trailing spaces are trimmed; a name containing one ' ends up with ''.
            sb.Append(jogaibaInfo.Bamei.Replace("'", "''").TrimEnd());
            sb.Append("',");

            sb.Append("'");
            sb.Append(jogaibaInfo.ShutsubaTohyoJun);
            sb.Append("',");

            sb.Append("'");
            sb.Append(jogaibaInfo.ShussoKubun);
            sb.Append("',");

            sb.Append("'");
            sb.Append(jogaibaInfo.JogaiJotaiKubun);
            // The row ends with "')" and holds 17 values.
            sb.Append("')");

            bulk_ins = sb.ToString();
            if (bulk_ins_kyosoba_jogai_joho == "")
            {
                bulk_ins_kyosoba_jogai_joho = bulk_ins;
            }
            else
            {
                bulk_ins_kyosoba_jogai_joho = bulk_ins_kyosoba_jogai_joho + "," + bulk_ins;
            }
        }

        /// <summary>
        /// Queues one row for woodchip_chokyo. The section choice, skip switch (key WC), file
        /// counting and FROMTIME follow JG. The record has no race id, so no racecode is built.
        /// </summary>
        static void WC(int option, string dataid)
        {
            string section = "";
            if (option == 1)
            {
                section = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                section = "KONSHU";
            }
            else
            {
                section = "SETUP";
            }

            if (GetValueString(section, "WC", ".\\minolix.ini") == "0")
            {
                downloadedFileno += 1;
                axjvLink.JVSkip();
                return;
            }
            if (strFileName != prev_strFileName)
            {
                // Same once-per-file counting and progress line as JG.
                downloadedFileno += 1;
                progress_percent = (float)downloadedFileno / nReadCount * 100;
                progress_bar = new String('-', (int)(progress_percent / 10));
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");

                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            table_name = "woodchip_chokyo";

            // Fills woodInfo from strBuff; all the columns below read from it.
            woodInfo.SetDataB(ref strBuff);

            StringBuilder sb = new StringBuilder();

            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");

            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(woodInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            sb.Append(woodInfo.head.MakeDate.Year);
            sb.Append(woodInfo.head.MakeDate.Month);
            sb.Append(woodInfo.head.MakeDate.Day);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.TresenKubun);
            sb.Append("',");

            sb.Append("'");
            // ChokyoDate year, month and day form one value with no separators.
            sb.Append(woodInfo.ChokyoDate.Year);
            sb.Append(woodInfo.ChokyoDate.Month);
            sb.Append(woodInfo.ChokyoDate.Day);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.ChokyoTime);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.KettoNum);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.Course);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.BabaAround);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.reserved);
            sb.Append("',");

            // Timing values run from the tenth segment down: a HaronTime and LapTime pair for each
            // of 10 through 2, then LapTime1 alone, which closes the row with "')". The row holds
            // 31 values.
            sb.Append("'");
            sb.Append(woodInfo.HaronTime10);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime10);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime9);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime9);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime8);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime8);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime7);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime7);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime6);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime6);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime5);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime5);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime4);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime4);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime3);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime3);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.HaronTime2);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime2);
            sb.Append("',");

            sb.Append("'");
            sb.Append(woodInfo.LapTime1);
            sb.Append("')");

            bulk_ins = sb.ToString();

            if (bulk_ins_woodchip_chokyo == "")
            {
                bulk_ins_woodchip_chokyo = bulk_ins;
            }
            else
            {
                bulk_ins_woodchip_chokyo = bulk_ins_woodchip_chokyo + "," + bulk_ins;
            }
        }

        /// <summary>
        /// Queues one row for BATAIJU. Only the SOKUHO section is consulted, and there is no
        /// option, file counter, FROMTIME or JVSkip: when key WH is "0" the method simply returns.
        /// </summary>
        static void WH()
        {
            string section = "SOKUHO";

            if (GetValueString(section, "WH", ".\\minolix.ini") == "0")
            {
                return;
            }

            bulk_ins = "";
            table_name = "BATAIJU";


            // Parsing happens after the switch check, so a disabled kind never reads strBuff.
            bataijuInfo.SetDataB(ref strBuff);

            // Six-part race key built the same way as in TM.
            racecode = bataijuInfo.id.Year + bataijuInfo.id.MonthDay + bataijuInfo.id.JyoCD + bataijuInfo.id.Kaiji + bataijuInfo.id.Nichiji + bataijuInfo.id.RaceNum;

            StringBuilder sb = new StringBuilder();

            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");

            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(bataijuInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(bataijuInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            sb.Append(bataijuInfo.head.MakeDate.Year);
            sb.Append(bataijuInfo.head.MakeDate.Month);
            sb.Append(bataijuInfo.head.MakeDate.Day);
            sb.Append("',");

            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");

            sb.Append("'");
            sb.Append(bataijuInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(bataijuInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(bataijuInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(bataijuInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(bataijuInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(bataijuInfo.id.RaceNum);
            sb.Append("',");

            sb.Append("'");
            // HappyoTime month, day, hour and minute are joined into one value with no separators.
            sb.Append(bataijuInfo.HappyoTime.Month);
            sb.Append(bataijuInfo.HappyoTime.Day);
            sb.Append(bataijuInfo.HappyoTime.Hour);
            sb.Append(bataijuInfo.HappyoTime.Minute);
            sb.Append("',");

            // Eighteen horse entries, indexes 0 to 17, each adding five columns: Umaban, the
            // escaped and trimmed Bamei, BaTaijyu, ZogenFugo and ZogenSa. That is 90 columns after
            // the 13 leading ones, and BataijyuInfo needs at least 18 elements.
            for (int i = 0; i <= 17; i++)
            {
                sb.Append("'");
                sb.Append(bataijuInfo.BataijyuInfo[i].Umaban);
                sb.Append("',");

                sb.Append("'");
                sb.Append(bataijuInfo.BataijyuInfo[i].Bamei.Replace("'", "''").TrimEnd());
                sb.Append("',");

                sb.Append("'");
                sb.Append(bataijuInfo.BataijyuInfo[i].BaTaijyu);
                sb.Append("',");

                sb.Append("'");
                sb.Append(bataijuInfo.BataijyuInfo[i].ZogenFugo);
                sb.Append("',");

                sb.Append("'");
                sb.Append(bataijuInfo.BataijyuInfo[i].ZogenSa);
                sb.Append("',");
            }

            // Same closing step as TM: the final comma is dropped and ")" is appended.
            bulk_ins = sb.ToString();
            bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
            bulk_ins += ")";

            if (bulk_ins_bataiju == "")
            {
                bulk_ins_bataiju = bulk_ins;
            }
            else
            {
                bulk_ins_bataiju = bulk_ins_bataiju + "," + bulk_ins;
            }
        }

        /// <summary>
        /// Queues one row for TENKO_BABA_JOTAI, gated only by key WE in SOKUHO, like WH.
        /// </summary>
        static void WE()
        {
            string section = "SOKUHO";

            if (GetValueString(section, "WE", ".\\minolix.ini") == "0")
            {
                return;
            }

            bulk_ins = "";
            table_name = "TENKO_BABA_JOTAI";


            tenkoInfo.SetDataB(ref strBuff);

            // This key joins only five id parts and stops at Nichiji. No RaceNum column is written
            // either, so the row is keyed without a race number.
            racecode = tenkoInfo.id.Year + tenkoInfo.id.MonthDay + tenkoInfo.id.JyoCD + tenkoInfo.id.Kaiji + tenkoInfo.id.Nichiji;

            StringBuilder sb = new StringBuilder();

            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");

            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(tenkoInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            // The three MakeDate parts are combined with + inside a single Append, not appended
            // one by one as in TM.
            sb.Append(tenkoInfo.head.MakeDate.Year + tenkoInfo.head.MakeDate.Month + tenkoInfo.head.MakeDate.Day);
            sb.Append("',");

            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");

            sb.Append("'");
            sb.Append(tenkoInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.HappyoTime.Month);
            sb.Append(tenkoInfo.HappyoTime.Day);
            sb.Append(tenkoInfo.HappyoTime.Hour);
            sb.Append(tenkoInfo.HappyoTime.Minute);
            sb.Append("',");

            sb.Append("'");
            // HenkoID is followed by the current TenkoBaba codes and then the TenkoBabaBefore
            // codes, three each in the same order, for 19 values per row.
            sb.Append(tenkoInfo.HenkoID);
            sb.Append("',");

            sb.Append("'");
            sb.Append(tenkoInfo.TenkoBaba.TenkoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.TenkoBaba.SibaBabaCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.TenkoBaba.DirtBabaCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.TenkoBabaBefore.TenkoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.TenkoBabaBefore.SibaBabaCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(tenkoInfo.TenkoBabaBefore.DirtBabaCD);
            sb.Append("')");

            bulk_ins = sb.ToString();
            if (bulk_ins_tenko_baba_jotai == "")
            {
                bulk_ins_tenko_baba_jotai = bulk_ins;
            }
            else
            {
                bulk_ins_tenko_baba_jotai = bulk_ins_tenko_baba_jotai + "," + bulk_ins;
            }
        }

        /// <summary>
        /// Queues one row for SHUSSOTORIKESHI_KYOSOJOGAI, gated by key AV in SOKUHO like WH and WE.
        /// </summary>
        static void AV()
        {
            string section = "SOKUHO";

            if (GetValueString(section, "AV", ".\\minolix.ini") == "0")
            {
                return;
            }

            bulk_ins = "";
            table_name = "SHUSSOTORIKESHI_KYOSOJOGAI";


            torikeshiInfo.SetDataB(ref strBuff);

            // Full six-part race key, unlike WE.
            racecode = torikeshiInfo.id.Year + torikeshiInfo.id.MonthDay + torikeshiInfo.id.JyoCD + torikeshiInfo.id.Kaiji + torikeshiInfo.id.Nichiji + torikeshiInfo.id.RaceNum;
            StringBuilder sb = new StringBuilder();

            sb.Append("('");
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("',");

            sb.Append("'");
            sb.Append("0000-00-00 00:00:00");
            sb.Append("',");

            sb.Append("'");
            sb.Append(torikeshiInfo.head.RecordSpec);
            sb.Append("',");
            sb.Append("'");
            sb.Append(torikeshiInfo.head.DataKubun);
            sb.Append("',");
            sb.Append("'");
            // MakeDate parts are combined with + in one Append, as in WE.
            sb.Append(torikeshiInfo.head.MakeDate.Year + torikeshiInfo.head.MakeDate.Month + torikeshiInfo.head.MakeDate.Day);
            sb.Append("',");

            sb.Append("'");
            sb.Append(racecode);
            sb.Append("',");

            sb.Append("'");
            sb.Append(torikeshiInfo.id.Year);
            sb.Append("',");
            sb.Append("'");
            sb.Append(torikeshiInfo.id.MonthDay);
            sb.Append("',");
            sb.Append("'");
            sb.Append(torikeshiInfo.id.JyoCD);
            sb.Append("',");
            sb.Append("'");
            sb.Append(torikeshiInfo.id.Kaiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(torikeshiInfo.id.Nichiji);
            sb.Append("',");
            sb.Append("'");
            sb.Append(torikeshiInfo.id.RaceNum);
            sb.Append("',");
            sb.Append("'");
            sb.Append(torikeshiInfo.HappyoTime.Month);
            sb.Append(torikeshiInfo.HappyoTime.Day);
            sb.Append(torikeshiInfo.HappyoTime.Hour);
            sb.Append(torikeshiInfo.HappyoTime.Minute);
            sb.Append("',");

            sb.Append("'");
            sb.Append(torikeshiInfo.Umaban);
            sb.Append("',");

            sb.Append("'");
            // Name escaped and trimmed the same way as in JG.
            sb.Append(torikeshiInfo.Bamei.Replace("'", "''").TrimEnd());
            sb.Append("',");

            sb.Append("'");
            sb.Append(torikeshiInfo.JiyuKubun);
            sb.Append("')");

            bulk_ins = sb.ToString();
            // Same first-row and comma-join rule as the other accumulators; each row here has 16
            // values.
            if (bulk_ins_shussotorikeshi_kyosojogai == "")
            {
                bulk_ins_shussotorikeshi_kyosojogai = bulk_ins;
            }
            else
            {
                bulk_ins_shussotorikeshi_kyosojogai = bulk_ins_shussotorikeshi_kyosojogai + "," + bulk_ins;
            }
        }
    }
}
