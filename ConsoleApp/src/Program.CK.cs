/*
 * Converts one parsed per-runner record into seven SQL value tuples for bulk insertion, after
 * first checking an ini switch that can skip this record kind entirely. The option argument picks
 * which section of .\minolix.ini holds the switch. Options 3 and 4 also change how the FROMTIME
 * resume mark is taken when a new source file begins. CK parses strBuff into shussoInfo once, then
 * reuses one StringBuilder to write, in a fixed order, one parenthesised tuple per target table.
 * Each tuple is appended to its own class-level accumulator, and those accumulators keep growing
 * across calls. The method also relies on other shared fields (strFileName, prev_strFileName,
 * nReadCount, axjvLink) and increments the shared counter downloadedFileno.
 */
using JVDTLabLib;
using MySqlConnector;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text;

namespace ConsoleApp
{
    partial class Program
    {
        // 出走別登録 BABA → KYORI → KEIBAJO → KISHU → CHOKYOSHI → BANUSHI → SEISANSHA2

        static void CK(int option, string dataid)
        {
            // Section choice: option 1 reads CHIKUSEKI, option 2 reads KONSHU, and every other
            // value falls to SETUP. That includes options 3 and 4, which read SETUP here but get
            // file-name-based FROMTIME marks further down.
            string section = "";
            switch (option)
            {
                case 1:
                    section = "CHIKUSEKI";
                    break;
                case 2:
                    section = "KONSHU";
                    break;
                default:
                    section = "SETUP";
                    break;
            }

            // Only an exact "0" under key CK disables processing. Any other result, such as "1" or
            // an empty value, leads to full parsing. The path is relative, so the ini file is
            // looked up in the current working directory.
            if (GetValueString(section, "CK", ".\\minolix.ini") == "0")
            {
                // In the disabled branch the counter rises on every call, with no file-name
                // comparison. Nothing is parsed, no accumulator grows, and FROMTIME is left
                // untouched before the link object is told to skip.
                downloadedFileno++;
                axjvLink.JVSkip();
            }
            else
            {
                // Progress output and the FROMTIME update happen only when strFileName differs
                // from prev_strFileName. This method reads prev_strFileName but never assigns it,
                // so the comparison depends on whatever value it already holds.
                if (strFileName != prev_strFileName)
                {
                    downloadedFileno++;
                    // The float cast forces floating-point division; if both operands are
                    // integers, 3 / 12 would give 0 instead of 0.25. Worked example: file 3 of 12
                    // gives 3 / 12 * 100 = 25.
                    progress_percent = (float)downloadedFileno / nReadCount * 100;
                    // One dash per full ten percent, because the int cast truncates. At 25% that
                    // is 2.5, truncated to 2, giving "--"; 100% gives ten dashes and 9.9% gives
                    // none.
                    progress_bar = new string('-', (int)(progress_percent / 10));
                    // The printed line looks like "dataid:file |--| 3/12=25%". The percentage is
                    // rounded to one decimal with ties away from zero, so 1 of 3 prints 33.3.
                    Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");
                    // For options 3 and 4, the resume mark is taken from the file name rather than
                    // from the link object.
                    if(option == 3 || option == 4)
                    {
                        // The mark is the eight characters starting at index 4 of the file name,
                        // followed by six zeros, giving 14 characters, and it is stored under key
                        // dataid in section FROMTIME. A file name shorter than 12 characters makes
                        // Substring throw ArgumentOutOfRangeException.
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        // All other options store the link object's timestamp for the current file
                        // unchanged.
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                // table_name is set before each of the seven blocks but is not read anywhere in
                // this method.
                bulk_ins = "";
                table_name = "SHUSSOBETSU_BABA";
                // SetDataB fills shussoInfo from the raw text in strBuff. Every value appended
                // below comes from shussoInfo, so this call must come before any of them.
                shussoInfo.SetDataB(ref strBuff);
                // racecode joins the six id fields in the order Year, MonthDay, JyoCD, Kaiji,
                // Nichiji, RaceNum. It is computed once and written into all seven tuples, each
                // time followed by the same six fields as separate values.
                racecode = shussoInfo.id.Year + shussoInfo.id.MonthDay + shussoInfo.id.JyoCD + shussoInfo.id.Kaiji + shussoInfo.id.Nichiji + shussoInfo.id.RaceNum;
                // Tuple layout: every value sits between single quotes and is followed by a comma,
                // counts and codes included, so every value is sent as a string literal. The
                // opening "('" supplies the first quote.
                StringBuilder new_value = new StringBuilder();
                new_value.Append("('");
                // DateTime.Now is read again for each of the seven tuples. The tuples of a single
                // record can therefore carry different first-column times if the clock passes a
                // second boundary between blocks.
                new_value.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                new_value.Append("',");
                new_value.Append("'");
                // The second column of every tuple is this fixed zero datetime literal, written
                // verbatim.
                new_value.Append("0000-00-00 00:00:00");
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.RecordSpec);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.DataKubun);
                new_value.Append("',");
                new_value.Append("'");
                // Year, Month and Day of MakeDate are appended back to back, with no separator,
                // inside one quoted value.
                new_value.Append(shussoInfo.head.MakeDate.Year);
                new_value.Append(shussoInfo.head.MakeDate.Month);
                new_value.Append(shussoInfo.head.MakeDate.Day);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(racecode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Year);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.MonthDay);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.JyoCD);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Kaiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Nichiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.RaceNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.KettoNum);
                new_value.Append("',");
                new_value.Append("'");
                // Doubling each single quote keeps a name that contains an apostrophe inside its
                // literal, and TrimEnd drops trailing padding. Only the name fields get this
                // treatment; codes and counts are appended unescaped.
                new_value.Append(shussoInfo.UmaChaku.Bamei.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                new_value.Append("'");
                // Six cumulative values follow in fixed order: Heiti, Syogai, then the Fuka pair,
                // then the Syutoku pair. The tuple is positional, so adding, removing or
                // reordering an Append shifts every later value.
                new_value.Append(shussoInfo.UmaChaku.RuikeiHonsyoHeiti);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.RuikeiHonsyoSyogai);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.RuikeiFukaHeichi);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.RuikeiFukaSyogai);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.RuikeiSyutokuHeichi);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.RuikeiSyutokuSyogai);
                new_value.Append("',");
                // Loop bounds are inclusive (<= 5), so ChakuSogo and then ChakuChuo each
                // contribute six counts, indices 0 through 5.
                for (int i = 0; i <= 5; i++)
                {
                    new_value.Append("'");
                    new_value.Append(shussoInfo.UmaChaku.ChakuSogo.ChakuKaisu[i]);
                    new_value.Append("',");
                }
                for (int i = 0; i <= 5; i++)
                {
                    new_value.Append("'");
                    new_value.Append(shussoInfo.UmaChaku.ChakuChuo.ChakuKaisu[i]);
                    new_value.Append("',");
                }
                // ChakuKaisuBa adds 7 entries of 6 counts, which is 42 values.
                for (int i = 0; i <= 6; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.UmaChaku.ChakuKaisuBa[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                // ChakuKaisuJyotai adds 12 entries of 6, which is 72. BABA total: 14 common
                // leading values + 6 + 12 + 42 + 72 = 146 values.
                for (int i = 0; i <= 11; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.UmaChaku.ChakuKaisuJyotai[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                bulk_ins = new_value.ToString();
                // Every value ended with "',", so removing the last character strips the trailing
                // comma before ")" closes the tuple. The result ends in ...'x').
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // The first tuple is assigned directly and later ones are joined with a comma,
                // giving "(...),(...),(...)". This field is never cleared in this method and grows
                // by one tuple per processed record.
                if (bulk_ins_shussobetsu_baba == "")
                {
                    bulk_ins_shussobetsu_baba = bulk_ins;
                }
                else
                {
                    bulk_ins_shussobetsu_baba = bulk_ins_shussobetsu_baba + "," + bulk_ins;
                }
                bulk_ins = "";
                table_name = "SHUSSOBETSU_KYORI";
                // Setting Length to 0 empties the builder so it can be reused for the next table.
                // Without it, the KYORI tuple would be appended onto the end of the BABA text.
                new_value.Length = 0;
                new_value.Append("('");
                new_value.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append("0000-00-00 00:00:00");
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.RecordSpec);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.DataKubun);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.MakeDate.Year);
                new_value.Append(shussoInfo.head.MakeDate.Month);
                new_value.Append(shussoInfo.head.MakeDate.Day);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(racecode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Year);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.MonthDay);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.JyoCD);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Kaiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Nichiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.RaceNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.KettoNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.Bamei.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                // KYORI writes 9 entries of 6 counts for ChakuKaisuSibaKyori, then the same for
                // ChakuKaisuDirtKyori. Total: 14 + 54 + 54 = 122 values.
                for (int i = 0; i <= 8; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.UmaChaku.ChakuKaisuSibaKyori[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                for (int i = 0; i <= 8; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.UmaChaku.ChakuKaisuDirtKyori[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                bulk_ins = new_value.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // Same accumulate-with-comma rule as BABA, but into the KYORI accumulator.
                if (bulk_ins_shussobetsu_kyori == "")
                {
                    bulk_ins_shussobetsu_kyori = bulk_ins;
                }
                else
                {
                    bulk_ins_shussobetsu_kyori = bulk_ins_shussobetsu_kyori + "," + bulk_ins;
                }
                bulk_ins = "";
                table_name = "SHUSSOBETSU_KEIBAJO";
                new_value.Length = 0;
                new_value.Append("('");
                new_value.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append("0000-00-00 00:00:00");
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.RecordSpec);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.DataKubun);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.MakeDate.Year);
                new_value.Append(shussoInfo.head.MakeDate.Month);
                new_value.Append(shussoInfo.head.MakeDate.Day);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(racecode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Year);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.MonthDay);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.JyoCD);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Kaiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Nichiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.RaceNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.KettoNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.Bamei.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                // KEIBAJO writes three arrays of 10 entries by 6 counts, in the order Siba, Dirt,
                // Syogai. That is 180 values, giving 194 so far.
                for (int i = 0; i <= 9; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.UmaChaku.ChakuKaisuJyoSiba[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                for (int i = 0; i <= 9; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.UmaChaku.ChakuKaisuJyoDirt[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                for (int i = 0; i <= 9; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.UmaChaku.ChakuKaisuJyoSyogai[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                // Four Kyakusitu values (indices 0 to 3) follow, then RaceCount, bringing the
                // KEIBAJO tuple to 199 values.
                for (int i = 0; i <= 3; i++)
                {
                    new_value.Append("'");
                    new_value.Append(shussoInfo.UmaChaku.Kyakusitu[i]);
                    new_value.Append("',");
                }
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.RaceCount);
                // The last value is closed with "')" directly instead of "',", which is why this
                // block has no Remove step. A value added after RaceCount would need the
                // trailing-comma pattern restored, plus the Remove and ")" steps.
                new_value.Append("')");
                bulk_ins = new_value.ToString();
                // Same accumulate-with-comma rule, into the KEIBAJO accumulator.
                if (bulk_ins_shussobetsu_keibajo == "")
                {
                    bulk_ins_shussobetsu_keibajo = bulk_ins;
                }
                else
                {
                    bulk_ins_shussobetsu_keibajo = bulk_ins_shussobetsu_keibajo + "," + bulk_ins;
                }
                bulk_ins = "";
                table_name = "SHUSSOBETSU_KISHU";
                new_value.Length = 0;
                new_value.Append("('");
                new_value.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append("0000-00-00 00:00:00");
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.RecordSpec);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.DataKubun);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.MakeDate.Year);
                new_value.Append(shussoInfo.head.MakeDate.Month);
                new_value.Append(shussoInfo.head.MakeDate.Day);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(racecode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Year);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.MonthDay);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.JyoCD);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Kaiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Nichiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.RaceNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.KettoNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.Bamei.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                new_value.Append("'");
                // KISHU adds the jockey code and the escaped KisyuName after the common 14 values,
                // giving 16 leading values.
                new_value.Append(shussoInfo.KisyuChaku.KisyuCode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.KisyuChaku.KisyuName.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                // HonRuikei is read at indices 0 and 1, and all values of entry 0 come before any
                // of entry 1. Each entry emits 5 scalars + 3×6 + 2×9×6 + 3×10×6 = 311 values, so
                // the KISHU tuple holds 16 + 622 = 638.
                for (int i = 0; i <= 1; i++)
                {
                    new_value.Append("'");
                    new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].SetYear);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].HonSyokinHeichi);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].HonSyokinSyogai);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].FukaSyokinHeichi);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].FukaSyokinSyogai);
                    new_value.Append("',");
                    // Per entry, three 6-count groups follow the scalars in the order Siba, Dirt,
                    // Syogai.
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuSiba.ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuDirt.ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuSyogai.ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                    // Then two 9-by-6 groups (SibaKyori, DirtKyori) and three 10-by-6 groups
                    // (JyoSiba, JyoDirt, JyoSyogai). This is the same order the KYORI and KEIBAJO
                    // tuples use for the horse-level arrays.
                    for (int j = 0; j <= 8; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuSibaKyori[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 8; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuDirtKyori[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuJyoSiba[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuJyoDirt[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.KisyuChaku.HonRuikei[i].ChakuKaisuJyoSyogai[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                }
                // Trailing comma removed and tuple closed, as in the BABA block.
                bulk_ins = new_value.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // Same accumulate-with-comma rule, into the KISHU accumulator.
                if (bulk_ins_shussobetsu_kishu == "")
                {
                    bulk_ins_shussobetsu_kishu = bulk_ins;
                }
                else
                {
                    bulk_ins_shussobetsu_kishu = bulk_ins_shussobetsu_kishu + "," + bulk_ins;
                }
                bulk_ins = "";
                table_name = "SHUSSOBETSU_CHOKYOSHI";
                new_value.Length = 0;
                new_value.Append("('");
                new_value.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append("0000-00-00 00:00:00");
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.RecordSpec);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.DataKubun);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.MakeDate.Year);
                new_value.Append(shussoInfo.head.MakeDate.Month);
                new_value.Append(shussoInfo.head.MakeDate.Day);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(racecode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Year);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.MonthDay);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.JyoCD);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Kaiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Nichiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.RaceNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.KettoNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.Bamei.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                new_value.Append("'");
                // CHOKYOSHI mirrors the KISHU layout exactly but reads ChokyoChaku, so it also
                // produces 16 leading values and 638 in total.
                new_value.Append(shussoInfo.ChokyoChaku.ChokyosiCode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.ChokyoChaku.ChokyosiName.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                // Same two-entry HonRuikei walk as KISHU, 311 values per entry. A change to one of
                // these blocks has to be made to the other as well if the two layouts are meant to
                // match.
                for (int i = 0; i <= 1; i++)
                {
                    new_value.Append("'");
                    new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].SetYear);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].HonSyokinHeichi);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].HonSyokinSyogai);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].FukaSyokinHeichi);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].FukaSyokinSyogai);
                    new_value.Append("',");
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuSiba.ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuDirt.ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuSyogai.ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                    for (int j = 0; j <= 8; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuSibaKyori[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 8; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuDirtKyori[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuJyoSiba[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuJyoDirt[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                    for (int j = 0; j <= 9; j++)
                    {
                        for (int k = 0; k <= 5; k++)
                        {
                            new_value.Append("'");
                            new_value.Append(shussoInfo.ChokyoChaku.HonRuikei[i].ChakuKaisuJyoSyogai[j].ChakuKaisu[k]);
                            new_value.Append("',");
                        }
                    }
                }
                // Trailing comma removed and tuple closed.
                bulk_ins = new_value.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // Same accumulate-with-comma rule, into the CHOKYOSHI accumulator.
                if (bulk_ins_shussobetsu_chokyoshi == "")
                {
                    bulk_ins_shussobetsu_chokyoshi = bulk_ins;
                }
                else
                {
                    bulk_ins_shussobetsu_chokyoshi = bulk_ins_shussobetsu_chokyoshi + "," + bulk_ins;
                }
                bulk_ins = "";
                table_name = "SHUSSOBETSU_BANUSHI";
                new_value.Length = 0;
                new_value.Append("('");
                new_value.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append("0000-00-00 00:00:00");
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.RecordSpec);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.DataKubun);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.MakeDate.Year);
                new_value.Append(shussoInfo.head.MakeDate.Month);
                new_value.Append(shussoInfo.head.MakeDate.Day);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(racecode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Year);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.MonthDay);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.JyoCD);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Kaiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Nichiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.RaceNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.KettoNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.Bamei.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                new_value.Append("'");
                // BANUSHI adds the code, then two escaped names in the order BanusiName_Co then
                // BanusiName, giving 17 leading values.
                new_value.Append(shussoInfo.BanusiChaku.BanusiCode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.BanusiChaku.BanusiName_Co.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.BanusiChaku.BanusiName.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                // Each of the two HonRuikei entries writes SetYear, HonSyokinTotal and FukaSyokin,
                // then six counts, which is 9 values. The BANUSHI tuple therefore totals 17 + 18 =
                // 35.
                for (int i = 0; i <= 1; i++)
                {
                    new_value.Append("'");
                    new_value.Append(shussoInfo.BanusiChaku.HonRuikei[i].SetYear);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.BanusiChaku.HonRuikei[i].HonSyokinTotal);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.BanusiChaku.HonRuikei[i].FukaSyokin);
                    new_value.Append("',");
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.BanusiChaku.HonRuikei[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                // Trailing comma removed and tuple closed.
                bulk_ins = new_value.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // Same accumulate-with-comma rule, into the BANUSHI accumulator.
                if (bulk_ins_shussobetsu_banushi == "")
                {
                    bulk_ins_shussobetsu_banushi = bulk_ins;
                }
                else
                {
                    bulk_ins_shussobetsu_banushi = bulk_ins_shussobetsu_banushi + "," + bulk_ins;
                }
                bulk_ins = "";
                // SEISANSHA2 has the same shape as BANUSHI but reads BreederChaku: code,
                // BreederName_Co, BreederName, then two 9-value entries, 35 values in all.
                table_name = "SHUSSOBETSU_SEISANSHA2";
                new_value.Length = 0;
                new_value.Append("('");
                new_value.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append("0000-00-00 00:00:00");
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.RecordSpec);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.DataKubun);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.head.MakeDate.Year);
                new_value.Append(shussoInfo.head.MakeDate.Month);
                new_value.Append(shussoInfo.head.MakeDate.Day);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(racecode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Year);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.MonthDay);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.JyoCD);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Kaiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.Nichiji);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.id.RaceNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.KettoNum);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.UmaChaku.Bamei.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.BreederChaku.BreederCode);
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.BreederChaku.BreederName_Co.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                new_value.Append("'");
                new_value.Append(shussoInfo.BreederChaku.BreederName.Replace("'", "''").TrimEnd());
                new_value.Append("',");
                // The loop runs over HonRuikei indices 0 and 1, exactly as in the BANUSHI block.
                for (int i = 0; i <= 1; i++)
                {
                    new_value.Append("'");
                    new_value.Append(shussoInfo.BreederChaku.HonRuikei[i].SetYear);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.BreederChaku.HonRuikei[i].HonSyokinTotal);
                    new_value.Append("',");
                    new_value.Append("'");
                    new_value.Append(shussoInfo.BreederChaku.HonRuikei[i].FukaSyokin);
                    new_value.Append("',");
                    for (int j = 0; j <= 5; j++)
                    {
                        new_value.Append("'");
                        new_value.Append(shussoInfo.BreederChaku.HonRuikei[i].ChakuKaisu[j]);
                        new_value.Append("',");
                    }
                }
                // Trailing comma removed and tuple closed.
                bulk_ins = new_value.ToString();
                bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
                bulk_ins += ")";
                // With this last append, every processed record has added exactly one tuple to
                // each of the seven accumulators. Their tuple counts therefore rise together,
                // record by record.
                if (bulk_ins_shussobetsu_seisansha2 == "")
                {
                    bulk_ins_shussobetsu_seisansha2 = bulk_ins;
                }
                else
                {
                    bulk_ins_shussobetsu_seisansha2 = bulk_ins_shussobetsu_seisansha2 + "," + bulk_ins;
                }
            }
        }
    }
}
