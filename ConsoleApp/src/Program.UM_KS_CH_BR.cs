/*
 * Turns records of four kinds into quoted SQL value tuples and collects each kind's tuples in its
 * own accumulator string, one static method per kind on the shared Program class. Each method
 * first reads an on/off switch for its kind from .\minolix.ini, under a section chosen by option.
 * When the switch is "0", the method counts the record and calls axjvLink.JVSkip(). Otherwise the
 * first record under a new strFileName advances the file counter, prints a console progress bar
 * and writes a FROMTIME value keyed by dataid. The record in strBuff is then loaded into the
 * kind's info struct, rendered as one parenthesized row, and comma-joined onto
 * bulk_ins_kyosoba_master2, bulk_ins_kishu_master, bulk_ins_chokyoshi_master or
 * bulk_ins_seisansha_master2.
 */
using System;
using System.Text;
using MySqlConnector;
using Npgsql;

using JVData_Struct;

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Handles the record now in strBuff as a UM record. It adds one 228-column tuple to
        /// bulk_ins_kyosoba_master2, or skips the record when UM is switched off for the chosen
        /// section. dataid appears only as the prefix of the progress line and as the key written
        /// under FROMTIME.
        /// </summary>
        static void UM(int option, string dataid)
        {
            String section;
            // Option 1 selects CHIKUSEKI and option 2 selects KONSHU. Every other value, including
            // 3, 4, 0 and negatives, falls through to SETUP, so options 3 and 4 read the same
            // switch.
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
            // The switch is compared as text, so only a returned value of exactly "0" turns this
            // kind off. Any other string, such as "1", " 0" or an empty one, lets the record be
            // parsed.
            if (GetValueString(section, "UM", ".\\minolix.ini") == "0")
            {
                // On the skip path downloadedFileno rises on every call, without the file-name
                // check used on the other path. Nothing is printed and no FROMTIME value is
                // written.
                downloadedFileno++;
                axjvLink.JVSkip();
            }
            else
            {
                // Progress and FROMTIME are handled once per change of file name. This method
                // reads prev_strFileName but never assigns it, so the comparison only holds back
                // repeats if that field is kept current outside this method.
                if (strFileName != prev_strFileName)
                {
                    downloadedFileno++;
                    // The float cast comes before the division, so the fraction is kept. For
                    // example, 3 of 8 gives 37.5, where integer division would have given 0.
                    progress_percent = (float)downloadedFileno / nReadCount * 100f;
                    // Draws one dash per full ten percent, truncated. 37.5 gives 3 dashes, 99.9
                    // gives 9, and 100 gives 10.
                    progress_bar = new string('-', (int)(progress_percent / 10f));
                    // For 3 of 8 the line reads dataid, a colon, the file name, then " |---|
                    // 3/8=37.5%". The percentage is rounded to one decimal with AwayFromZero, so
                    // an exact 12.25 is shown as 12.3.
                    System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");
                    // Options 3 and 4 take FROMTIME from the file name. All other options,
                    // including 1, 2 and values that fell through to SETUP, use the link's current
                    // file timestamp.
                    if (option == 3 || option == 4)
                    {
                        // Substring(4, 8) takes the characters at indexes 4 through 11, and six
                        // zeros are appended to make a 14-character value. A strFileName shorter
                        // than 12 characters makes Substring throw ArgumentOutOfRangeException
                        // before anything is written.
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        // The timestamp is stored exactly as axjvLink reports it, under the same
                        // FROMTIME section and dataid key as the file-name branch.
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                // bulk_ins is shared scratch space across all four handlers. It is reset here and
                // replaced by this record's finished tuple once the builder is done.
                bulk_ins = "";
                // Leaves the shared table_name set to this kind's table; the value stays until
                // another handler overwrites it.
                table_name = "KYOSOBA_MASTER2";
                // Must run before any field below is read, because every column value is taken
                // from umaInfo after it has been given strBuff by reference.
                umaInfo.SetDataB(ref strBuff);
                // Every column is written as a quote, the value, and a closing quote with a comma.
                // UM ends its last column without the comma, while KS, CH and BR append the comma
                // and strip it afterwards.
                StringBuilder val = new StringBuilder();
                val.Append("(");
                val.Append("'");
                // The first two columns are the local build time, formatted as yyyy-MM-dd
                // HH:mm:ss, and a fixed all-zero datetime literal. Both are text, quoted like
                // every other column.
                val.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                val.Append("',");
                val.Append("'");
                val.Append("0000-00-00 00:00:00");
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.head.RecordSpec);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.head.DataKubun);
                val.Append("',");
                val.Append("'");
                // Year, Month and Day are appended back to back with no separator, so the three
                // parts form one digit string in a single column. Its width is just the sum of
                // whatever the three fields hold.
                val.Append(umaInfo.head.MakeDate.Year);
                val.Append(umaInfo.head.MakeDate.Month);
                val.Append(umaInfo.head.MakeDate.Day);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.KettoNum);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.DelKubun);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.RegDate.Year);
                val.Append(umaInfo.RegDate.Month);
                val.Append(umaInfo.RegDate.Day);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.DelDate.Year);
                val.Append(umaInfo.DelDate.Month);
                val.Append(umaInfo.DelDate.Day);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.BirthDate.Year);
                val.Append(umaInfo.BirthDate.Month);
                val.Append(umaInfo.BirthDate.Day);
                val.Append("',");
                val.Append("'");
                // Each single quote is doubled so that it stays inside the SQL string literal;
                // TrimEnd then drops trailing whitespace. The same pair of calls is used on every
                // free-text field of this record.
                val.Append(umaInfo.Bamei.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.BameiKana.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.BameiEng.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.ZaikyuFlag);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.UmaKigoCD);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.SexCD);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.HinsyuCD);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.KeiroCD);
                val.Append("',");
                // Indexes 0 through 13 cover 14 Ketto3Info entries at two columns each,
                // HansyokuNum then Bamei, giving 28 columns. These are columns 19 to 46 of the
                // row.
                for (int i = 0; i <= 13; i++)
                {
                    val.Append("'");
                    val.Append(umaInfo.Ketto3Info[i].HansyokuNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(umaInfo.Ketto3Info[i].Bamei.Replace("'", "''").TrimEnd());
                    val.Append("',");
                }
                val.Append("'");
                val.Append(umaInfo.TozaiCD);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.ChokyosiCode);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.ChokyosiRyakusyo.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.Syotai.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.BreederCode);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.BreederName.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.SanchiName.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.BanusiCode);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.BanusiName.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.RuikeiHonsyoHeiti);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.RuikeiHonsyoSyogai);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.RuikeiFukaHeichi);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.RuikeiFukaSyogai);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.RuikeiSyutokuHeichi);
                val.Append("',");
                val.Append("'");
                val.Append(umaInfo.RuikeiSyutokuSyogai);
                val.Append("',");
                // ChakuSogo and ChakuChuo each add six counts, making columns 62 to 73. The nested
                // blocks that follow are emitted row-major, so all six counts of entry i come
                // before entry i+1.
                for (int i = 0; i <= 5; i++)
                {
                    val.Append("'");
                    val.Append(umaInfo.ChakuSogo.ChakuKaisu[i]);
                    val.Append("',");
                }
                for (int i = 0; i <= 5; i++)
                {
                    val.Append("'");
                    val.Append(umaInfo.ChakuChuo.ChakuKaisu[i]);
                    val.Append("',");
                }
                // ChakuKaisuBa has 7 entries of 6 counts, 42 columns. ChakuKaisuJyotai has 12
                // entries of 6, 72 columns, and ChakuKaisuKyori has 6 entries of 6, 36 columns.
                for (int i = 0; i <= 6; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(umaInfo.ChakuKaisuBa[i].ChakuKaisu[j]);
                        val.Append("',");
                    }
                }
                for (int i = 0; i <= 11; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(umaInfo.ChakuKaisuJyotai[i].ChakuKaisu[j]);
                        val.Append("',");
                    }
                }
                for (int i = 0; i <= 5; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(umaInfo.ChakuKaisuKyori[i].ChakuKaisu[j]);
                        val.Append("',");
                    }
                }
                // Four Kyakusitu values come next, bringing the total to 227 columns before
                // RaceCount.
                for (int i = 0; i <= 3; i++)
                {
                    val.Append("'");
                    val.Append(umaInfo.Kyakusitu[i]);
                    val.Append("',");
                }
                // RaceCount is column 228. Its closing quote has no comma, and the ")" ends the
                // tuple, so UM needs no trailing-comma removal.
                val.Append("'");
                val.Append(umaInfo.RaceCount);
                val.Append("'");
                val.Append(")");
                bulk_ins = val.ToString();
                // The first tuple becomes the accumulator as it is, and each later one is joined
                // with a comma, giving "(...),(...),(...)". Only an exactly empty string takes
                // this branch; any other value, null included, is concatenated with a leading
                // comma.
                if (bulk_ins_kyosoba_master2 == "")
                {
                    bulk_ins_kyosoba_master2 = bulk_ins;
                    return;
                }
                bulk_ins_kyosoba_master2 = bulk_ins_kyosoba_master2 + "," + bulk_ins;
            }
        }
        /// <summary>
        /// Handles the record in strBuff as a KS record, with the same switch, progress and
        /// FROMTIME steps as UM. It builds a 587-column tuple for bulk_ins_kishu_master.
        /// </summary>
        static void KS(int option, string dataid)
        {
            String section;
            // The option-to-section mapping is the same as in UM: 1 gives CHIKUSEKI, 2 gives
            // KONSHU, and anything else gives SETUP.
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
            // KS has its own key in the chosen section, so it can be switched off while UM, CH and
            // BR stay on.
            if (GetValueString(section, "KS", ".\\minolix.ini") == "0")
            {
                // As in UM, skipped records each advance downloadedFileno without the file-name
                // check.
                downloadedFileno++;
                axjvLink.JVSkip();
            }
            else
            {
                // Reads prev_strFileName without assigning it, as UM does.
                if (strFileName != prev_strFileName)
                {
                    downloadedFileno++;
                    progress_percent = (float)downloadedFileno / nReadCount * 100f;
                    progress_bar = new string('-', (int)(progress_percent / 10f));
                    System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");
                    if (option == 3 || option == 4)
                    {
                        // A strFileName shorter than 12 characters throws here, as it does in UM.
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                // Shares the bulk_ins scratch field with the other handlers.
                bulk_ins = "";
                table_name = "KISHU_MASTER";
                // kishuInfo must be filled from strBuff before the builder reads any field.
                kishuInfo.SetDataB(ref strBuff);
                StringBuilder val = new StringBuilder();
                val.Append("(");
                val.Append("'");
                val.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                val.Append("',");
                val.Append("'");
                val.Append("0000-00-00 00:00:00");
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.head.RecordSpec);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.head.DataKubun);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.head.MakeDate.Year);
                val.Append(kishuInfo.head.MakeDate.Month);
                val.Append(kishuInfo.head.MakeDate.Day);
                val.Append("',");
                val.Append("'");
                // Column 6 holds KisyuCode. The first five columns (two datetimes, RecordSpec,
                // DataKubun and the compact MakeDate) follow the same layout as UM.
                val.Append(kishuInfo.KisyuCode);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.DelKubun);
                val.Append("',");
                val.Append("'");
                // IssueDate, DelDate and BirthDate are each compacted to one separator-free digit
                // string, one column apiece.
                val.Append(kishuInfo.IssueDate.Year);
                val.Append(kishuInfo.IssueDate.Month);
                val.Append(kishuInfo.IssueDate.Day);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.DelDate.Year);
                val.Append(kishuInfo.DelDate.Month);
                val.Append(kishuInfo.DelDate.Day);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.BirthDate.Year);
                val.Append(kishuInfo.BirthDate.Month);
                val.Append(kishuInfo.BirthDate.Day);
                val.Append("',");
                val.Append("'");
                // The four name variants are escaped and trimmed, becoming columns 11 to 14.
                val.Append(kishuInfo.KisyuName.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.KisyuNameKana.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.KisyuRyakusyo.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.KisyuNameEng.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.SexCD);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.SikakuCD);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.MinaraiCD);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.TozaiCD);
                val.Append("',");
                val.Append("'");
                // Syotai and ChokyosiRyakusyo are escaped but not passed through TrimEnd, so any
                // trailing whitespace they hold is kept in the value.
                val.Append(kishuInfo.Syotai.Replace("'", "''"));
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.ChokyosiCode);
                val.Append("',");
                val.Append("'");
                val.Append(kishuInfo.ChokyosiRyakusyo.Replace("'", "''"));
                val.Append("',");
                // Two HatuKiJyo entries of six columns each. The first column joins the six id
                // parts, Year, MonthDay, JyoCD, Kaiji, Nichiji and RaceNum, into one string with
                // no separator.
                for (int i = 0; i <= 1; i++)
                {
                    val.Append("'");
                    val.Append(kishuInfo.HatuKiJyo[i].Hatukijyoid.Year);
                    val.Append(kishuInfo.HatuKiJyo[i].Hatukijyoid.MonthDay);
                    val.Append(kishuInfo.HatuKiJyo[i].Hatukijyoid.JyoCD);
                    val.Append(kishuInfo.HatuKiJyo[i].Hatukijyoid.Kaiji);
                    val.Append(kishuInfo.HatuKiJyo[i].Hatukijyoid.Nichiji);
                    val.Append(kishuInfo.HatuKiJyo[i].Hatukijyoid.RaceNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuKiJyo[i].SyussoTosu);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuKiJyo[i].KettoNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuKiJyo[i].Bamei.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuKiJyo[i].KakuteiJyuni);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuKiJyo[i].IJyoCD);
                    val.Append("',");
                }
                // Two HatuSyori entries of four columns each: the same concatenated id, then
                // SyussoTosu, KettoNum and Bamei. With the block above this makes 20 columns, so
                // the row has reached 41.
                for (int i = 0; i <= 1; i++)
                {
                    val.Append("'");
                    val.Append(kishuInfo.HatuSyori[i].Hatukijyoid.Year);
                    val.Append(kishuInfo.HatuSyori[i].Hatukijyoid.MonthDay);
                    val.Append(kishuInfo.HatuSyori[i].Hatukijyoid.JyoCD);
                    val.Append(kishuInfo.HatuSyori[i].Hatukijyoid.Kaiji);
                    val.Append(kishuInfo.HatuSyori[i].Hatukijyoid.Nichiji);
                    val.Append(kishuInfo.HatuSyori[i].Hatukijyoid.RaceNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuSyori[i].SyussoTosu);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuSyori[i].KettoNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HatuSyori[i].Bamei.Replace("'", "''").TrimEnd());
                    val.Append("',");
                }
                // Three SaikinJyusyo entries of nine columns each: the concatenated id, Hondai and
                // three Ryakusyo variants, GradeCD, SyussoTosu, KettoNum and Bamei. That is 27
                // columns, bringing the row to 68.
                for (int i = 0; i <= 2; i++)
                {
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].SaikinJyusyoid.Year);
                    val.Append(kishuInfo.SaikinJyusyo[i].SaikinJyusyoid.MonthDay);
                    val.Append(kishuInfo.SaikinJyusyo[i].SaikinJyusyoid.JyoCD);
                    val.Append(kishuInfo.SaikinJyusyo[i].SaikinJyusyoid.Kaiji);
                    val.Append(kishuInfo.SaikinJyusyo[i].SaikinJyusyoid.Nichiji);
                    val.Append(kishuInfo.SaikinJyusyo[i].SaikinJyusyoid.RaceNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].Hondai.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].Ryakusyo10.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].Ryakusyo6.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].Ryakusyo3.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].GradeCD);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].SyussoTosu);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].KettoNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.SaikinJyusyo[i].Bamei.Replace("'", "''").TrimEnd());
                    val.Append("',");
                }
                // Three HonZenRuikei entries follow. Each has five scalar columns, 12 Heichi and
                // Syogai counts, 120 ChakuKaisuJyo counts and 36 ChakuKaisuKyori counts, so the
                // three entries add 519 columns.
                for (int i = 0; i <= 2; i++)
                {
                    val.Append("'");
                    val.Append(kishuInfo.HonZenRuikei[i].SetYear);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HonZenRuikei[i].HonSyokinHeichi);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HonZenRuikei[i].HonSyokinSyogai);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HonZenRuikei[i].FukaSyokinHeichi);
                    val.Append("',");
                    val.Append("'");
                    val.Append(kishuInfo.HonZenRuikei[i].FukaSyokinSyogai);
                    val.Append("',");
                    // All six Heichi counts are written before the six Syogai counts, as in CH.
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(kishuInfo.HonZenRuikei[i].ChakuKaisuHeichi.ChakuKaisu[j]);
                        val.Append("',");
                    }
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(kishuInfo.HonZenRuikei[i].ChakuKaisuSyogai.ChakuKaisu[j]);
                        val.Append("',");
                    }
                    // 20 ChakuKaisuJyo entries times 6 counts gives 120 columns, row-major by
                    // entry.
                    for (int j = 0; j <= 19; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            val.Append("'");
                            val.Append(kishuInfo.HonZenRuikei[i].ChakuKaisuJyo[j].ChakuKaisu[k]);
                            val.Append("',");
                        }
                    }
                    // 6 ChakuKaisuKyori entries times 6 counts gives 36 columns, and they close
                    // each year's block.
                    for (int j = 0; j <= 5; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            val.Append("'");
                            val.Append(kishuInfo.HonZenRuikei[i].ChakuKaisuKyori[j].ChakuKaisu[k]);
                            val.Append("',");
                        }
                    }
                }
                // Every KS column ends with a quote and a comma, so the built string ends in a
                // comma. Remove(Length - 1) drops it before ")" is appended; for example
                // "('a','b'," becomes "('a','b')". The result has 68 + 519 = 587 columns.
                bulk_ins = val.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // Same joining rule as UM: an exactly empty accumulator takes the tuple as is, and
                // anything else gets a comma and the new tuple.
                if (bulk_ins_kishu_master == "")
                {
                    bulk_ins_kishu_master = bulk_ins;
                    return;
                }
                bulk_ins_kishu_master = bulk_ins_kishu_master + "," + bulk_ins;
            }
        }
        /// <summary>
        /// Handles the record in strBuff as a CH record through the same switch, progress and
        /// FROMTIME steps. It builds a 563-column tuple for bulk_ins_chokyoshi_master.
        /// </summary>
        static void CH(int option, string dataid)
        {
            String section;
            // The section is chosen as in UM and KS, with options other than 1 and 2 sharing
            // SETUP.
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
            // CH is read as its own key, so it can be turned off on its own.
            if (GetValueString(section, "CH", ".\\minolix.ini") == "0")
            {
                // A skipped CH record still advances downloadedFileno.
                downloadedFileno++;
                axjvLink.JVSkip();
            }
            else
            {
                // The file-name check works as in UM and KS and does not update prev_strFileName.
                if (strFileName != prev_strFileName)
                {
                    downloadedFileno++;
                    progress_percent = (float)downloadedFileno / nReadCount * 100f;
                    progress_bar = new string('-', (int)(progress_percent / 10f));
                    System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");
                    if (option == 3 || option == 4)
                    {
                        // Option 3 or 4 derives the 14-character FROMTIME value from the file
                        // name, as in UM.
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                // Uses the same shared scratch field as the other three handlers.
                bulk_ins = "";
                table_name = "CHOKYOSHI_MASTER";
                // chokyoshiInfo must receive strBuff before the builder reads any field.
                chokyoshiInfo.SetDataB(ref strBuff);
                StringBuilder val = new StringBuilder();
                val.Append("(");
                val.Append("'");
                val.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                val.Append("',");
                val.Append("'");
                val.Append("0000-00-00 00:00:00");
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.head.RecordSpec);
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.head.DataKubun);
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.head.MakeDate.Year);
                val.Append(chokyoshiInfo.head.MakeDate.Month);
                val.Append(chokyoshiInfo.head.MakeDate.Day);
                val.Append("',");
                val.Append("'");
                // After the same five header-style columns, ChokyosiCode is column 6, then
                // DelKubun and three compacted dates bring the row to 10 columns.
                val.Append(chokyoshiInfo.ChokyosiCode);
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.DelKubun);
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.IssueDate.Year);
                val.Append(chokyoshiInfo.IssueDate.Month);
                val.Append(chokyoshiInfo.IssueDate.Day);
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.DelDate.Year);
                val.Append(chokyoshiInfo.DelDate.Month);
                val.Append(chokyoshiInfo.DelDate.Day);
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.BirthDate.Year);
                val.Append(chokyoshiInfo.BirthDate.Month);
                val.Append(chokyoshiInfo.BirthDate.Day);
                val.Append("',");
                val.Append("'");
                // The four name variants fill columns 11 to 14, each escaped and trimmed.
                val.Append(chokyoshiInfo.ChokyosiName.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.ChokyosiNameKana.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.ChokyosiRyakusyo.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.ChokyosiNameEng.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.SexCD);
                val.Append("',");
                val.Append("'");
                val.Append(chokyoshiInfo.TozaiCD);
                val.Append("',");
                val.Append("'");
                // Syotai is escaped but not trimmed, so trailing whitespace is kept. It is column
                // 17.
                val.Append(chokyoshiInfo.Syotai.Replace("'", "''"));
                val.Append("',");
                // Three SaikinJyusyo entries with the same nine-column layout as KS, adding 27
                // columns to reach 44.
                for (int i = 0; i <= 2; i++)
                {
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].SaikinJyusyoid.Year);
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].SaikinJyusyoid.MonthDay);
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].SaikinJyusyoid.JyoCD);
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].SaikinJyusyoid.Kaiji);
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].SaikinJyusyoid.Nichiji);
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].SaikinJyusyoid.RaceNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].Hondai.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].Ryakusyo10.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].Ryakusyo6.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].Ryakusyo3.Replace("'", "''").TrimEnd());
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].GradeCD);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].SyussoTosu);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].KettoNum);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.SaikinJyusyo[i].Bamei.Replace("'", "''").TrimEnd());
                    val.Append("',");
                }
                // Same block size and count order as KS, 173 columns per year.
                for (int i = 0; i <= 2; i++)
                {
                    val.Append("'");
                    val.Append(chokyoshiInfo.HonZenRuikei[i].SetYear);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.HonZenRuikei[i].HonSyokinHeichi);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.HonZenRuikei[i].HonSyokinSyogai);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.HonZenRuikei[i].FukaSyokinHeichi);
                    val.Append("',");
                    val.Append("'");
                    val.Append(chokyoshiInfo.HonZenRuikei[i].FukaSyokinSyogai);
                    val.Append("',");
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(chokyoshiInfo.HonZenRuikei[i].ChakuKaisuHeichi.ChakuKaisu[j]);
                        val.Append("',");
                    }
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(chokyoshiInfo.HonZenRuikei[i].ChakuKaisuSyogai.ChakuKaisu[j]);
                        val.Append("',");
                    }
                    for (int j = 0; j <= 19; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            val.Append("'");
                            val.Append(chokyoshiInfo.HonZenRuikei[i].ChakuKaisuJyo[j].ChakuKaisu[k]);
                            val.Append("',");
                        }
                    }
                    for (int j = 0; j <= 5; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            val.Append("'");
                            val.Append(chokyoshiInfo.HonZenRuikei[i].ChakuKaisuKyori[j].ChakuKaisu[k]);
                            val.Append("',");
                        }
                    }
                }
                // The HonZenRuikei years add 519 columns, giving a total of 563. As in KS, the
                // trailing comma is dropped before ")" closes the tuple.
                bulk_ins = val.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // The first CH row starts the accumulator; later rows are comma-joined after it.
                if (bulk_ins_chokyoshi_master == "")
                {
                    bulk_ins_chokyoshi_master = bulk_ins;
                    return;
                }
                bulk_ins_chokyoshi_master = bulk_ins_chokyoshi_master + "," + bulk_ins;
            }
        }
        /// <summary>
        /// Handles the record in strBuff as a BR record through the same switch, progress and
        /// FROMTIME steps. It builds a 29-column tuple for bulk_ins_seisansha_master2.
        /// </summary>
        static void BR(int option, string dataid)
        {
            String section;
            // The option-to-section mapping is the same as in the other three handlers.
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
            // BR is switched by its own key in the chosen section.
            if (GetValueString(section, "BR", ".\\minolix.ini") == "0")
            {
                // A skipped BR record still advances downloadedFileno and writes no FROMTIME
                // value.
                downloadedFileno++;
                axjvLink.JVSkip();
            }
            else
            {
                // As in the other handlers, the check reads prev_strFileName but never assigns it.
                if (strFileName != prev_strFileName)
                {
                    downloadedFileno++;
                    progress_percent = (float)downloadedFileno / nReadCount * 100f;
                    progress_bar = new string('-', (int)(progress_percent / 10f));
                    System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");
                    if (option == 3 || option == 4)
                    {
                        // A strFileName shorter than 12 characters makes Substring throw here as
                        // well.
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                // Shares the same scratch field with the other three handlers.
                bulk_ins = "";
                table_name = "SEISANSHA_MASTER2";
                // seisanInfo is filled from strBuff before any field is read.
                seisanInfo.SetDataB(ref strBuff);
                StringBuilder val = new StringBuilder();
                val.Append("(");
                val.Append("'");
                val.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                val.Append("',");
                val.Append("'");
                val.Append("0000-00-00 00:00:00");
                val.Append("',");
                val.Append("'");
                val.Append(seisanInfo.head.RecordSpec);
                val.Append("',");
                val.Append("'");
                val.Append(seisanInfo.head.DataKubun);
                val.Append("',");
                val.Append("'");
                val.Append(seisanInfo.head.MakeDate.Year);
                val.Append(seisanInfo.head.MakeDate.Month);
                val.Append(seisanInfo.head.MakeDate.Day);
                val.Append("',");
                val.Append("'");
                // BreederCode is column 6, after the two datetimes, RecordSpec, DataKubun and the
                // compact MakeDate.
                val.Append(seisanInfo.BreederCode);
                val.Append("',");
                val.Append("'");
                // Five free-text fields follow, from BreederName_Co through Address, each escaped
                // and trimmed. They fill columns 7 to 11.
                val.Append(seisanInfo.BreederName_Co.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(seisanInfo.BreederName.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(seisanInfo.BreederNameKana.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(seisanInfo.BreederNameEng.Replace("'", "''").TrimEnd());
                val.Append("',");
                val.Append("'");
                val.Append(seisanInfo.Address.Replace("'", "''").TrimEnd());
                val.Append("',");
                // Two HonRuikei entries of nine columns each: SetYear, HonSyokinTotal, FukaSyokin
                // and six ChakuKaisu counts read straight off the entry. That adds 18 columns, for
                // 29 in all.
                for (int i = 0; i <= 1; i++)
                {
                    val.Append("'");
                    val.Append(seisanInfo.HonRuikei[i].SetYear);
                    val.Append("',");
                    val.Append("'");
                    val.Append(seisanInfo.HonRuikei[i].HonSyokinTotal);
                    val.Append("',");
                    val.Append("'");
                    val.Append(seisanInfo.HonRuikei[i].FukaSyokin);
                    val.Append("',");
                    for (int j = 0; j <= 5; j++)
                    {
                        val.Append("'");
                        val.Append(seisanInfo.HonRuikei[i].ChakuKaisu[j]);
                        val.Append("',");
                    }
                }
                // The builder ends with a quote and a comma, so the last character is removed
                // before ")" is appended, as in KS and CH.
                bulk_ins = val.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // The first BR tuple starts the accumulator; later tuples are joined with a comma,
                // as in the other handlers.
                if (bulk_ins_seisansha_master2 == "")
                {
                    bulk_ins_seisansha_master2 = bulk_ins;
                    return;
                }
                bulk_ins_seisansha_master2 = bulk_ins_seisansha_master2 + "," + bulk_ins;
            }
        }
    }
}
