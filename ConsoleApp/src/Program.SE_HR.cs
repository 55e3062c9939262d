/*
 * SE and HR each take the record currently held in strBuff and turn it into one parenthesised SQL
 * value tuple. SE builds rows for UMAGOTO_RACE_JOHO in bulk_ins_umagoto_race_joho, and HR builds
 * rows for HARAIMODOSHI in bulk_ins_haraimodoshi. Both first read a per-record-type switch from
 * minolix.ini, in a section chosen by option, and skip the record through JVSkip when that switch
 * is "0". On the first record of each new file (strFileName differs from prev_strFileName), they
 * advance downloadedFileno, print a progress line against nReadCount and save a FROMTIME value for
 * dataid. Both rely on static state set elsewhere in Program: strBuff, strFileName,
 * prev_strFileName, nReadCount and the link object axjvLink.
 */
using System;

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Maps option to an ini section: 1 is CHIKUSEKI, 2 is KONSHU, 3 and 4 are SETUP, and every
        /// other value, including 0 or negatives, is SOKUHO. The SE key in that section decides
        /// whether the record is stored or skipped.
        /// </summary>
        private static void SE(int option,string dataid)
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

            // Only the exact string "0" turns the record type off; any other value lets the record
            // through to parsing.
            if (GetValueString(section, "SE", ".\\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    // Even when the data is skipped, options 1 to 4 still advance the counter, so
                    // skipped data counts toward downloadedFileno. This branch has no file-name
                    // check, so it advances once per call.
                    downloadedFileno++;
                }

                //対象外データはスキップ
                axjvLink.JVSkip();
            }
            else
            {
                // The progress output and the FROMTIME update happen only when the file name
                // changes, not once per record. prev_strFileName is not assigned here, so the
                // caller has to keep it in step.
                if (strFileName != prev_strFileName)
                {

                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        //レース馬ファイルを一つ読み込む毎に%計算を行うとおかしくなる為、レース馬ファイル１つを読み込んだ場合のみ%計算
                        downloadedFileno++;
                        // The float cast avoids integer division, which would give 0 until the
                        // last file. For example, 3 of 8 files gives 3/8*100 = 37.5.
                        progress_percent = ((float)downloadedFileno / nReadCount) * 100;
                        // Draws one dash per full 10 percent, so 37.5 gives (int)3.75 = 3 dashes
                        // and 100 gives 10.
                        progress_bar = new string('-', (int)(progress_percent / 10));
                        // Rounds to one decimal place with halves away from zero, so 37.5 prints
                        // as 37.5 and 33.333 prints as 33.3.
                        Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");

                        //差分取得日時を記録する
                        if (option == 3)
                        {
                            // Takes the 8 characters that follow the first 4 characters of the
                            // file name and appends six zeros to form a 14-character time value.
                            // Substring throws if the name is shorter than 12 characters. Options
                            // 3 and 4 store the same thing.
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                        }
                        else if (option == 4)
                        {
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                        }
                        else
                        {
                            // Options 1 and 2 store the timestamp the link object reports for the
                            // current file, not one taken from the name.
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                        }
                    }
                    else
                    {
                        // Options other than 1 to 4 only print the file name; they keep no counter
                        // and no FROMTIME.
                        Console.WriteLine(dataid + ":" + strFileName);
                    }

                }

                // table_name is left set to this record type's table for whatever code uses it
                // after this method returns.
                bulk_ins = "";
                table_name = "UMAGOTO_RACE_JOHO";

                // Parses the raw record text into the structure's fields. Every value appended
                // below comes from this parse.
                umagotoraceInfo.SetDataB(ref strBuff);
                
                // The race code is built from the six id fields in the same order in which they
                // also appear as separate columns below.
                racecode = umagotoraceInfo.id.Year + umagotoraceInfo.id.MonthDay + umagotoraceInfo.id.JyoCD + umagotoraceInfo.id.Kaiji + umagotoraceInfo.id.Nichiji + umagotoraceInfo.id.RaceNum;

                System.Text.StringBuilder bulk_ins_temp = new System.Text.StringBuilder();

                // The tuple opens with the current local time as the first column and a fixed
                // all-zero datetime as the second. Column order here must match the column list of
                // the INSERT that uses this buffer.
                bulk_ins_temp.Append("(" + "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                bulk_ins_temp.Append("'0000-00-00 00:00:00',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.head.RecordSpec + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.head.DataKubun + "',");
                // The make date is written as its year, month and day parts with no separator.
                bulk_ins_temp.Append("'" + umagotoraceInfo.head.MakeDate.Year + umagotoraceInfo.head.MakeDate.Month + umagotoraceInfo.head.MakeDate.Day + "',");
                bulk_ins_temp.Append("'" + racecode + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.id.Year + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.id.MonthDay + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.id.JyoCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.id.Kaiji + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.id.Nichiji + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.id.RaceNum + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Wakuban + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Umaban + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.KettoNum + "',");
                // Name-like fields double every single quote so the value stays inside its SQL
                // literal, and TrimEnd removes trailing padding. The other fields are inserted as
                // they come.
                bulk_ins_temp.Append("'" + umagotoraceInfo.Bamei.Replace("'","''").TrimEnd() + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.UmaKigoCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.SexCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.HinsyuCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.KeiroCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Barei + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.TozaiCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.ChokyosiCode + "',");
                // The abbreviated trainer name is escaped but not trimmed, so trailing padding is
                // kept.
                bulk_ins_temp.Append("'" + umagotoraceInfo.ChokyosiRyakusyo.Replace("'", "''") + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.BanusiCode + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.BanusiName.Replace("'","''").TrimEnd() + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Fukusyoku.Replace("'", "''").TrimEnd() + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Futan + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.FutanBefore + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Blinker + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.KisyuCode + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.KisyuCodeBefore + "',");
                // Both jockey abbreviations are escaped but not trimmed.
                bulk_ins_temp.Append("'" + umagotoraceInfo.KisyuRyakusyo.Replace("'", "''") + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.KisyuRyakusyoBefore.Replace("'", "''") + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.MinaraiCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.MinaraiCDBefore + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.BaTaijyu + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.ZogenFugo + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.ZogenSa + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.IJyoCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.NyusenJyuni + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.KakuteiJyuni + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.DochakuKubun + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.DochakuTosu + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Time + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.ChakusaCD + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.ChakusaCDP + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.ChakusaCDPP + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Jyuni1c + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Jyuni2c + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Jyuni3c + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Jyuni4c + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Odds + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Ninki + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Honsyokin + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.Fukasyokin + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.HaronTimeL4 + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.HaronTimeL3 + "',");

                // Appends exactly three ChakuUmaInfo entries, indexes 0 to 2, each giving a number
                // column and an escaped, trimmed name column.
                for (int i = 0; i <= 2; i++)
                {
                    bulk_ins_temp.Append("'" + umagotoraceInfo.ChakuUmaInfo[i].KettoNum + "',");
                    bulk_ins_temp.Append("'" + umagotoraceInfo.ChakuUmaInfo[i].Bamei.Replace("'", "''").TrimEnd() + "',");
                }

                bulk_ins_temp.Append("'" + umagotoraceInfo.TimeDiff + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.RecordUpKubun + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.DMKubun + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.DMTime + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.DMGosaP + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.DMGosaM + "',");
                bulk_ins_temp.Append("'" + umagotoraceInfo.DMJyuni + "',");
                // The last column has no trailing comma because the closing parenthesis follows
                // directly.
                bulk_ins_temp.Append("'" + umagotoraceInfo.KyakusituKubun + "'");
                bulk_ins_temp.Append(")");

                bulk_ins = bulk_ins_temp.ToString();

                // The first tuple is stored alone and later ones are joined with commas, giving
                // "(...),(...)" for a multi-row VALUES list. The buffer must hold "" to start a
                // batch: if it is null, the comparison fails and the result starts with a stray
                // comma.
                if (bulk_ins_umagoto_race_joho == "")
                {
                    bulk_ins_umagoto_race_joho = bulk_ins;
                }
                else
                {
                    bulk_ins_umagoto_race_joho = bulk_ins_umagoto_race_joho + "," + bulk_ins;
                }
            }
        }

        /// <summary>
        /// Same control flow and ini section mapping as SE, but it reads the HR key and builds one
        /// HARAIMODOSHI row per payout record.
        /// </summary>
        private static void HR(int option, string dataid)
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

            // As in SE, only the value "0" disables this record type.
            if (GetValueString(section, "HR", ".\\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    // Skipped records still advance the counter for options 1 to 4, once per call.
                    downloadedFileno++;
                }

                //対象外データはスキップ
                axjvLink.JVSkip();
            }
            else
            {
                // Progress and FROMTIME run once per new file name, with the same percentage and
                // bar arithmetic as SE.
                if (strFileName != prev_strFileName)
                {
                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        downloadedFileno++;
                        progress_percent = ((float)downloadedFileno / nReadCount) * 100;
                        progress_bar = new string('-', (int)(progress_percent / 10));
                        Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero) + "%");

                        //差分取得日時を記録する
                        if (option == 3)
                        {
                            // Options 3 and 4 take the 8 characters after the first 4 of the file
                            // name plus "000000"; names shorter than 12 characters make Substring
                            // throw.
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                        }
                        else if (option == 4)
                        {
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                        }
                        else
                        {
                            // Options 1 and 2 store the link's current file timestamp.
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                        }
                    }
                    else
                    {
                        // Options outside 1 to 4 only echo the file name.
                        Console.WriteLine(dataid + ":" + strFileName);
                    }
                }

                bulk_ins = "";
                table_name = "HARAIMODOSHI";

                // Fills payInfo from the raw record; everything appended below is read from it.
                payInfo.SetDataB(ref strBuff);
                
                // Built from the same six id fields that follow as separate columns.
                racecode = payInfo.id.Year + payInfo.id.MonthDay + payInfo.id.JyoCD + payInfo.id.Kaiji + payInfo.id.Nichiji + payInfo.id.RaceNum;
                
                System.Text.StringBuilder bulk_ins_temp = new System.Text.StringBuilder();

                // The same two leading timestamp columns as the SE row: the current local time,
                // then an all-zero datetime.
                bulk_ins_temp.Append("(" + "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                bulk_ins_temp.Append("'0000-00-00 00:00:00',");
                bulk_ins_temp.Append("'" + payInfo.head.RecordSpec + "',");
                bulk_ins_temp.Append("'" + payInfo.head.DataKubun + "',");
                bulk_ins_temp.Append("'" + payInfo.head.MakeDate.Year + payInfo.head.MakeDate.Month + payInfo.head.MakeDate.Day + "',");
                bulk_ins_temp.Append("'" + racecode + "',");
                bulk_ins_temp.Append("'" + payInfo.id.Year + "',");
                bulk_ins_temp.Append("'" + payInfo.id.MonthDay + "',");
                bulk_ins_temp.Append("'" + payInfo.id.JyoCD + "',");
                bulk_ins_temp.Append("'" + payInfo.id.Kaiji + "',");
                bulk_ins_temp.Append("'" + payInfo.id.Nichiji + "',");
                bulk_ins_temp.Append("'" + payInfo.id.RaceNum + "',");
                bulk_ins_temp.Append("'" + payInfo.TorokuTosu + "',");
                bulk_ins_temp.Append("'" + payInfo.SyussoTosu + "',");

                // The three flag arrays give 9 columns each (indexes 0 to 8). Each array must hold
                // at least that many entries or the indexer throws.
                for (int i = 0; i <= 8; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.FuseirituFlag[i] + "',");
                }
                for (int i = 0; i <= 8; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.TokubaraiFlag[i] + "',");
                }
                for (int i = 0; i <= 8; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.HenkanFlag[i] + "',");
                }
                // HenkanUma adds 28 columns, then HenkanWaku and HenkanDoWaku add 8 each, with
                // fixed counts.
                for (int i = 0; i <= 27; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.HenkanUma[i] + "',");
                }
                for (int i = 0; i <= 7; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.HenkanWaku[i] + "',");
                }
                for (int i = 0; i <= 7; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.HenkanDoWaku[i] + "',");
                }

                // Three win entries and then five place entries, each giving horse number, payout
                // and popularity columns.
                for (int i = 0; i <= 2; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.PayTansyo[i].Umaban + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayTansyo[i].Pay + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayTansyo[i].Ninki + "',");
                }

                for (int i = 0; i <= 4; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.PayFukusyo[i].Umaban + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayFukusyo[i].Pay + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayFukusyo[i].Ninki + "',");
                }

                for (int i = 0; i <= 2; i++)
                {
                    // The bracket pair is split into two one-character columns, so "37" becomes
                    // '3' and '7'. Umaban must be at least 2 characters long.
                    bulk_ins_temp.Append("'" + payInfo.PayWakuren[i].Umaban.Substring(0, 1) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayWakuren[i].Umaban.Substring(1, 1) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayWakuren[i].Pay + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayWakuren[i].Ninki + "',");
                }

                for (int i = 0; i <= 2; i++)
                {
                    // Two-horse combinations are split into two-character halves, so "0512"
                    // becomes '05' and '12'.
                    bulk_ins_temp.Append("'" + payInfo.PayUmaren[i].Kumi.Substring(0, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayUmaren[i].Kumi.Substring(2, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayUmaren[i].Pay + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayUmaren[i].Ninki + "',");
                }

                // Seven wide entries and then six exacta entries, each split the same way into two
                // horse numbers, payout and popularity.
                for (int i = 0; i <= 6; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.PayWide[i].Kumi.Substring(0, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayWide[i].Kumi.Substring(2, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayWide[i].Pay + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayWide[i].Ninki + "',");
                }

                for (int i = 0; i <= 5; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.PayUmatan[i].Kumi.Substring(0, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayUmatan[i].Kumi.Substring(2, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayUmatan[i].Pay + "',");
                    bulk_ins_temp.Append("'" + payInfo.PayUmatan[i].Ninki + "',");
                }

                for (int i = 0; i <= 2; i++)
                {
                    // Three-horse combinations split a 6-character Kumi into three two-character
                    // columns, so "010507" becomes '01', '05' and '07'.
                    bulk_ins_temp.Append("'" + payInfo.PaySanrenpuku[i].Kumi.Substring(0, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PaySanrenpuku[i].Kumi.Substring(2, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PaySanrenpuku[i].Kumi.Substring(4, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PaySanrenpuku[i].Pay + "',");
                    bulk_ins_temp.Append("'" + payInfo.PaySanrenpuku[i].Ninki + "',");
                }

                // Six trifecta entries; this group is the last one in the tuple.
                for (int i = 0; i <= 5; i++)
                {
                    bulk_ins_temp.Append("'" + payInfo.PaySanrentan[i].Kumi.Substring(0, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PaySanrentan[i].Kumi.Substring(2, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PaySanrentan[i].Kumi.Substring(4, 2) + "',");
                    bulk_ins_temp.Append("'" + payInfo.PaySanrentan[i].Pay + "',");

                    // Only the final entry, i == 5, closes the tuple with ")" instead of a comma.
                    // Changing the loop bound or adding groups after this one means changing this
                    // test too.
                    if (i == 5)
                    {
                        bulk_ins_temp.Append("'" + payInfo.PaySanrentan[i].Ninki + "')");
                    }
                    else
                    {
                        bulk_ins_temp.Append("'" + payInfo.PaySanrentan[i].Ninki + "',");
                    }
                }

                bulk_ins = bulk_ins_temp.ToString();

                // Joined into the payout buffer with commas, in the same way as the SE buffer; the
                // buffer must be "" rather than null at the start of a batch.
                if (bulk_ins_haraimodoshi == "")
                {
                    bulk_ins_haraimodoshi = bulk_ins;
                }
                else
                {
                    bulk_ins_haraimodoshi = bulk_ins_haraimodoshi + "," + bulk_ins;
                }

            }
        }
    }
}
