/*
 * Turns raw records in strBuff into SQL value tuples for three master tables, one record per call
 * to BN, HN or SK. Each handler first reads an on/off flag for its record type from minolix.ini;
 * "0" makes it count the file, ask axjvLink to skip and return without parsing. Otherwise, when
 * strFileName differs from prev_strFileName, it prints a progress line and writes a FROMTIME
 * resume point. It then fills the shared record struct from strBuff, builds one parenthesised row
 * of quoted values and appends it to that table's accumulated string. The handlers share
 * downloadedFileno, nReadCount, bulk_ins and table_name with the rest of Program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JVData_Struct;
using MySqlConnector;
using Npgsql;

namespace ConsoleApp
{
    partial class Program
    {
        //馬主マスタ
        static void BN(int option, string dataid)
        {
            // The option picks the ini section: 1 reads CHIKUSEKI, 2 reads KONSHU, and every other
            // value, including 3 and 4, falls through to SETUP.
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
            string ret = GetValueString(section, "BN", @".\minolix.ini");
            // Only the exact string "0" disables the type; any other value, including an empty
            // one, lets the record be parsed and stored.
            if (ret == "0")
            {
                // Counting the skipped file keeps downloadedFileno moving toward nReadCount, so
                // the percentages shown for later files stay in step.
                downloadedFileno++;
                axjvLink.JVSkip();
                return;
            }
            // This block runs once per new file name rather than once per record, so progress and
            // the resume time advance per file.
            if (strFileName != prev_strFileName)
            {
                downloadedFileno++;
                // Worked example: 3 of 12 files gives 25.0, and the cast in the next line makes 25
                // / 10 = 2.5 into 2 dashes. The float cast keeps the integer division from
                // truncating to 0.
                progress_percent = (float)downloadedFileno / nReadCount * 100;
                progress_bar = new string('-', (int)(progress_percent / 10));
                System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");
                if (option == 3 || option == 4)
                {
                    // For options 3 and 4 the resume time is taken from the file name: the 8
                    // characters starting at index 4, padded with six zeros to 14 characters. The
                    // name must therefore be at least 12 characters long, or Substring throws.
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", @".\minolix.ini");
                }
                else
                {
                    // For the other options the timestamp axjvLink reports for the current file
                    // becomes the stored resume point.
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, @".\minolix.ini");
                }
            }
            bulk_ins = "";
            // table_name is shared state and is set before the row is built, so code that later
            // flushes bulk_ins_banushi_master knows which table it belongs to.
            table_name = "BANUSHI_MASTER";
            //馬主マスタ特有の項目
            banushiInfo.SetDataB(ref strBuff);

            System.Text.StringBuilder sb;
            sb = new System.Text.StringBuilder("(");
            // The row's first value is the local wall-clock time of this insert, and the second is
            // a fixed all-zero datetime literal.
            sb.Append("'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");//dataの反映日

            sb.Append("'" + "0000-00-00 00:00:00" + "',");//MakeHappyoTimeFrom
            sb.Append("'" + banushiInfo.head.RecordSpec + "',");
            sb.Append("'" + banushiInfo.head.DataKubun + "',");
            // Year, Month and Day are joined as text with no separators, so the column receives
            // one unbroken date string.
            sb.Append("'" + banushiInfo.head.MakeDate.Year + banushiInfo.head.MakeDate.Month + banushiInfo.head.MakeDate.Day + "',");

            sb.Append("'" + banushiInfo.BanusiCode + "',");
            // Single quotes are doubled for the SQL literal and trailing padding is trimmed. Code
            // fields such as BanusiCode are inserted as they are, with no escaping.
            sb.Append("'" + banushiInfo.BanusiName_Co.Replace("'", "''").TrimEnd() + "',");
            sb.Append("'" + banushiInfo.BanusiName.Replace("'", "''").TrimEnd() + "',");
            sb.Append("'" + banushiInfo.BanusiNameKana.Replace("'", "''").TrimEnd() + "',");
            sb.Append("'" + banushiInfo.BanusiNameEng.Replace("'", "''").TrimEnd() + "',");

            sb.Append("'" + banushiInfo.Fukusyoku.Replace("'", "''").TrimEnd() + "',");

            // Two cumulative blocks, each with 3 scalar values and 6 ChakuKaisu counts. Added to
            // the 11 values before them, that makes 29 values per row.
            for (int i = 0; i <= 1; i++)
            {
                sb.Append("'" + banushiInfo.HonRuikei[i].SetYear + "',");
                sb.Append("'" + banushiInfo.HonRuikei[i].HonSyokinTotal + "',");
                sb.Append("'" + banushiInfo.HonRuikei[i].FukaSyokin + "',");

                for (int j = 0; j <= 5; j++)
                {
                    sb.Append("'" + banushiInfo.HonRuikei[i].ChakuKaisu[j] + "',");
                }
            }
            bulk_ins = sb.ToString();
            // Every value was appended with a trailing comma, so the last comma is dropped before
            // the row is closed with ")".
            bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);//カンマを消す
            bulk_ins += ")";

            // Rows are joined with commas into one VALUES list, and the first row gets no leading
            // comma. The list keeps growing until other code consumes and resets it.
            if (bulk_ins_banushi_master == "")
            {
                bulk_ins_banushi_master = bulk_ins;
            }
            else
            {
                bulk_ins_banushi_master += "," + bulk_ins;
            }
        }

        //繁殖馬マスタ
        static void HN(int option, string dataid)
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
            string ret = GetValueString(section, "HN", @".\minolix.ini");
            if (ret == "0")
            {
                downloadedFileno++;
                axjvLink.JVSkip();
                return;
            }
            if (strFileName != prev_strFileName)
            {
                downloadedFileno++;
                progress_percent = (float)downloadedFileno / nReadCount * 100;
                progress_bar = new string('-', (int)(progress_percent / 10));
                System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", @".\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, @".\minolix.ini");
                }
            }
            bulk_ins = "";
            // The HANSHOKUBA_MASTER2 rows are gathered in bulk_ins_hanshokuba_master2 by the same
            // skip, progress and append flow as BN.
            table_name = "HANSHOKUBA_MASTER2";
            //繁殖馬マスタ特有の項目
            hanshokuInfo.SetDataB(ref strBuff);

            System.Text.StringBuilder sb;
            sb = new System.Text.StringBuilder("(");
            sb.Append("'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");//dataの反映日

            sb.Append("'" + "0000-00-00 00:00:00" + "',");//MakeHappyoTimeFrom
            sb.Append("'" + hanshokuInfo.head.RecordSpec + "',");
            sb.Append("'" + hanshokuInfo.head.DataKubun + "',");
            // As in BN, the three MakeDate parts are concatenated as text into one value.
            sb.Append("'" + hanshokuInfo.head.MakeDate.Year + hanshokuInfo.head.MakeDate.Month + hanshokuInfo.head.MakeDate.Day + "',");

            sb.Append("'" + hanshokuInfo.HansyokuNum + "',");
            sb.Append("'" + hanshokuInfo.KettoNum + "',");
            sb.Append("'" + hanshokuInfo.Bamei.Replace("'", "''").TrimEnd() + "',");
            sb.Append("'" + hanshokuInfo.BameiKana.Replace("'", "''").TrimEnd() + "',");
            sb.Append("'" + hanshokuInfo.BameiEng.Replace("'", "''").TrimEnd() + "',");
            sb.Append("'" + hanshokuInfo.BirthYear + "',");
            sb.Append("'" + hanshokuInfo.SexCD + "',");
            sb.Append("'" + hanshokuInfo.HinsyuCD + "',");
            sb.Append("'" + hanshokuInfo.KeiroCD + "',");
            sb.Append("'" + hanshokuInfo.HansyokuMochiKubun + "',");
            sb.Append("'" + hanshokuInfo.ImportYear + "',");
            sb.Append("'" + hanshokuInfo.SanchiName.Replace("'", "''").TrimEnd() + "',");
            sb.Append("'" + hanshokuInfo.HansyokuFNum + "',");
            // The last value closes the tuple itself, so unlike BN and SK no trailing comma has to
            // be removed. The row holds 19 values.
            sb.Append("'" + hanshokuInfo.HansyokuMNum + "')");

            bulk_ins = sb.ToString();//bulk_insert値格納

            // The accumulator starts out empty, so the first row is stored alone and each later
            // row is prefixed with a comma.
            if (bulk_ins_hanshokuba_master2 == "")
            {
                bulk_ins_hanshokuba_master2 = bulk_ins;
            }
            else
            {
                bulk_ins_hanshokuba_master2 += "," + bulk_ins;
            }
        }

        //産駒マスタ
        static void SK(int option, string dataid)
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
            string ret = GetValueString(section, "SK", @".\minolix.ini");
            if (ret == "0")
            {
                downloadedFileno++;
                axjvLink.JVSkip();
                return;
            }
            if (strFileName != prev_strFileName)
            {
                downloadedFileno++;
                progress_percent = (float)downloadedFileno / nReadCount * 100;
                progress_bar = new string('-', (int)(progress_percent / 10));
                System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", @".\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, @".\minolix.ini");
                }
            }
            bulk_ins = "";
            // SANKU_MASTER2 rows go into bulk_ins_sanku_master2, built by the same flow as BN.
            table_name = "SANKU_MASTER2";
            //産駒マスタ特有の項目
            sankuInfo.SetDataB(ref strBuff);

            System.Text.StringBuilder sb;
            sb = new System.Text.StringBuilder("(");
            sb.Append("'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");//dataの反映日

            sb.Append("'" + "0000-00-00 00:00:00" + "',");//MakeHappyoTimeFrom
            sb.Append("'" + sankuInfo.head.RecordSpec + "',");
            sb.Append("'" + sankuInfo.head.DataKubun + "',");
            sb.Append("'" + sankuInfo.head.MakeDate.Year + sankuInfo.head.MakeDate.Month + sankuInfo.head.MakeDate.Day + "',");

            sb.Append("'" + sankuInfo.KettoNum + "',");
            // BirthDate is flattened the same way as MakeDate: its three parts are joined as text
            // with no separator.
            sb.Append("'" + sankuInfo.BirthDate.Year + sankuInfo.BirthDate.Month + sankuInfo.BirthDate.Day + "',");
            sb.Append("'" + sankuInfo.SexCD + "',");
            sb.Append("'" + sankuInfo.HinsyuCD + "',");
            sb.Append("'" + sankuInfo.KeiroCD + "',");
            sb.Append("'" + sankuInfo.SankuMochiKubun + "',");
            sb.Append("'" + sankuInfo.ImportYear + "',");
            sb.Append("'" + sankuInfo.BreederCode + "',");
            sb.Append("'" + sankuInfo.SanchiName.Replace("'", "''").TrimEnd() + "',");

            // All 14 HansyokuNum entries, indices 0 to 13, become separate columns, giving 28
            // values per row together with the 14 before them.
            for (int i = 0; i <= 13; i++)
            {
                sb.Append("'" + sankuInfo.HansyokuNum[i] + "',");
            }

            bulk_ins = sb.ToString();//bulk_insert値格納
            // Removes the comma left after the last HansyokuNum value before the closing
            // parenthesis is added.
            bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);//カンマを消す
            bulk_ins += ")";

            if (bulk_ins_sanku_master2 == "")
            {
                bulk_ins_sanku_master2 = bulk_ins;
            }
            else
            {
                // Appends with the same comma-separated rule as the other two tables, using an
                // explicit concatenation instead of +=.
                bulk_ins_sanku_master2 = bulk_ins_sanku_master2 + "," + bulk_ins;
            }
        }
    }
}
