/*
 * Parses fixed-layout records held in strBuff into multi-row SQL VALUES text and writes such text
 * to MySQL or PostgreSQL as an upsert. TK and RA each check a per-section switch in minolix.ini.
 * They then either skip the record through axjvLink, or log progress, parse the buffer into
 * tokuInfo or raceInfo and append one quoted tuple per row to the bulk_ins_* string fields for
 * their tables. koshinDB works only from the shared static fields table_name and bulk_ins, so its
 * caller must load those two first. Progress and FROMTIME bookkeeping rely on the shared fields
 * strFileName, prev_strFileName, downloadedFileno and nReadCount.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Text;
using System.Text.RegularExpressions;
using JVData_Struct;
using JVDTLabLib;
using Npgsql;
using MySqlConnector;

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Sends one INSERT for table_name with bulk_ins as its VALUES list. The column list comes
        /// from GlobalData.columnNames[table_name] and must match every tuple in bulk_ins in count
        /// and order. An empty bulk_ins leaves nothing after 'values', so the statement needs at
        /// least one tuple.
        /// </summary>
        static void koshinDB()
        {
            // The match is exact and case-sensitive: a dbkind other than 'MySQL' or 'PostgreSQL'
            // makes the method return without touching either connection.
            if (dbkind == "MySQL")
            {
                try
                {
                    // The connection is opened here and closed in finally, so every call has its
                    // own open/close cycle and leaves the shared conn closed afterward.
                    conn.Open();
                    // Every run of word characters in the column list is rewritten, so 'a,b'
                    // becomes 'a = values(a),b = values(b)'. In MySQL's ON DUPLICATE KEY UPDATE,
                    // values(col) yields the value this INSERT tried to store, so on a key clash
                    // every listed column takes the new row's value.
                    string update_column = Regex.Replace(GlobalData.columnNames[table_name], "\\w+", "$0 = values($0)");
                    // Under MySQL every table takes this overwrite path; the keep-existing choice
                    // for certain tables is made only in the PostgreSQL branch.
                    cmd = new MySqlCommand("insert into " + table_name + " (" + GlobalData.columnNames[table_name] + ") values " + bulk_ins + " on duplicate key update " + update_column, conn);
                    cmd.ExecuteNonQuery();
                }
                catch (MySqlException e)
                {
                    // Only MySqlException is caught and printed, and the method then returns
                    // normally with no signal to the caller. Other exception types propagate after
                    // finally has run.
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    conn.Close();
                    // cmd is a shared field; the null-conditional call covers the case where it
                    // was never assigned.
                    cmd?.Dispose();
                }
            }
            else if (dbkind == "PostgreSQL")
            {
                try
                {
                    connpg.Open();
                    // Same rewrite as the MySQL branch, producing 'a = EXCLUDED.a,b = EXCLUDED.b'
                    // for the input 'a,b'.
                    string update_column = Regex.Replace(GlobalData.columnNames[table_name], "\\w+", "$0 = EXCLUDED.$0");  // EXCLUDED: INSERT値を参照（ON CONFLICT DO UPDATE時のみ）
                    // For these six tables a conflicting key leaves the stored row untouched. ON
                    // CONFLICT DO NOTHING also tolerates two tuples with the same key inside one
                    // VALUES list, whereas DO UPDATE raises an error when one statement would
                    // change the same row twice.
                    if (table_name == "KAISAIBI" || table_name == "ODDS1_JIKEIRETSU" || table_name == "ODDS1_TANSHO_JIKEIRETSU" || table_name == "ODDS1_FUKUSHO_JIKEIRETSU" || table_name == "ODDS1_WAKUREN_JIKEIRETSU" || table_name == "ODDS2_UMAREN_JIKEIRETSU")
                    {
                        // PostgreSQL needs an explicit conflict target, taken from
                        // GlobalData.primaryKeys[table_name]. The table name is lowercased, while
                        // the column list is used as stored.
                        cmdpg = new NpgsqlCommand("insert into " + table_name.ToLower() + " (" + GlobalData.columnNames[table_name] + ") values " + bulk_ins + " on conflict (" + GlobalData.primaryKeys[table_name] + ") do nothing", connpg);
                    }
                    else
                    {
                        cmdpg = new NpgsqlCommand("insert into " + table_name.ToLower() + " (" + GlobalData.columnNames[table_name] + ") values " + bulk_ins + " on conflict (" + GlobalData.primaryKeys[table_name] + ") do update set " + update_column, connpg);
                    }
                    cmdpg.ExecuteNonQuery();
                }
                catch (NpgsqlException e)
                {
                    // As with MySQL, only NpgsqlException is caught and printed; connpg is closed
                    // in finally either way.
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    connpg.Close();
                    cmdpg?.Dispose();
                }
            }
        }

        /// <summary>
        /// Handles one TK record. It either skips the record or parses strBuff into tokuInfo, then
        /// appends one TOKUBETSU_TOROKUBA tuple plus one tuple per used TokuUmaInfo slot to the two
        /// matching bulk_ins fields. It writes nothing to the database itself, because koshinDB is
        /// not called here.
        /// </summary>
        static void TK(int option, string dataid)
        {
            string section = "";
            // Option 1 reads CHIKUSEKI and 2 reads KONSHU; 3, 4 and any other value all read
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
            // Only the exact string '0' turns the record off; any other value lets processing
            // continue.
            if (GetValueString(section, "TK", ".\\minolix.ini") == "0")
            {
                // Skipped records still advance downloadedFileno for options 1 to 4, counting
                // toward the downloadedFileno/nReadCount ratio. Unlike the logging path below,
                // this count is taken on every call without comparing file names.
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno++;
                }
                // The skip happens before strBuff is parsed, so tokuInfo and all bulk_ins fields
                // keep their previous contents.
                axjvLink.JVSkip();
            }
            else
            {
                // ファイル一つ読み込んだらログ
                if (strFileName != prev_strFileName)
                {
                    // Progress and FROMTIME are handled only for options 1 to 4; any other option
                    // prints just the data id and file name.
                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        downloadedFileno++;
                        // Worked case: downloadedFileno 3 and nReadCount 8 give 37.5, a bar of
                        // (int)3.75 = 3 dashes, and '3/8=37.5%' in the log line. The float cast
                        // keeps the integer division from truncating to 0.
                        progress_percent = (float)downloadedFileno / nReadCount * 100;
                        progress_bar = new string('-', (int)(progress_percent / 10));
                        System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + (Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero)) + "%");
                        // The value saved under section FROMTIME, key dataid, is built from
                        // characters 4 to 11 of strFileName followed by six zeros, a 14-character
                        // value. The file name must therefore have at least 12 characters, or
                        // Substring throws.
                        if (option == 3 || option == 4)
                        {
                            // JVOpenのオプションが3と4の場合はタイムスタンプが格納されないため
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                        }
                        else
                        {
                            // Other options store the timestamp axjvLink reports for the current
                            // file.
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                        }
                    }
                    else
                    {
                        System.Console.WriteLine(dataid + ":" + strFileName);
                    }
                }

                // Tokubetsu_Torokuba
                bulk_ins = "";
                // table_name and bulk_ins are the shared fields koshinDB reads. Here they are
                // reset and set per table, so after this method they name
                // TOKUBETSU_TOROKUBAGOTO_JOHO and hold its latest tuples, or '' if none were
                // built.
                table_name = "TOKUBETSU_TOROKUBA";
                // 特別登録馬 構造体格納
                tokuInfo.SetDataB(ref strBuff);
                // race_code
                racecode = tokuInfo.id.Year + tokuInfo.id.MonthDay + tokuInfo.id.JyoCD + tokuInfo.id.Kaiji +tokuInfo.id.Nichiji + tokuInfo.id.RaceNum;

                // Builds one parenthesised tuple in the exact column order of
                // GlobalData.columnNames for TOKUBETSU_TOROKUBA. Every value is written as
                // single-quoted text, leaving type conversion to the database.
                StringBuilder strb = new StringBuilder();
                // racecode(年 [4] + 月日 [4] + 競馬場コード [2] + 開催回数 [2] + 開催日目 [2] + レース番号 [2])
                strb.Append("(");
                strb.Append("'");
                // The first value is the local time of processing, not a field of the record. Each
                // tuple calls DateTime.Now separately, so rows in one batch can differ by a
                // second.
                strb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                strb.Append("',");
                // The second value is always this fixed literal.
                strb.Append("'0000-00-00 00:00:00',");
                strb.Append("'");
                strb.Append(tokuInfo.head.RecordSpec);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.head.DataKubun);
                strb.Append("',");
                strb.Append("'");
                // Year, Month and Day are joined with no separator, so parts '2020', '09' and '13'
                // would give '20200913'.
                strb.Append(tokuInfo.head.MakeDate.Year);
                strb.Append(tokuInfo.head.MakeDate.Month);
                strb.Append(tokuInfo.head.MakeDate.Day);
                strb.Append("',");
                strb.Append("'");
                // racecode is the six id parts concatenated; the same parts follow as separate
                // columns.
                strb.Append(racecode);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.id.Year);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.id.MonthDay);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.id.JyoCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.id.Kaiji);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.id.Nichiji);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.id.RaceNum);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.YoubiCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.TokuNum);
                strb.Append("',");
                strb.Append("'");
                // Free-text fields double any single quote so it stays inside the SQL literal, and
                // TrimEnd drops trailing padding. The code fields are inserted untrimmed.
                strb.Append(tokuInfo.RaceInfo.Hondai.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.Fukudai.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.Kakko.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.HondaiEng.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.FukudaiEng.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.KakkoEng.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.Ryakusyo10.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.Ryakusyo6.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.Ryakusyo3.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.Kubun);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.RaceInfo.Nkai);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.GradeCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.JyokenInfo.SyubetuCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.JyokenInfo.KigoCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.JyokenInfo.JyuryoCD);
                strb.Append("',");
                // Exactly five JyokenCD entries, indexes 0 to 4, each filling its own column.
                for (int i = 0; i <= 4; i++)
                {
                    strb.Append("'");
                    strb.Append(tokuInfo.JyokenInfo.JyokenCD[i]);
                    strb.Append("',");
                }
                strb.Append("'");
                strb.Append(tokuInfo.Kyori);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.TrackCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(tokuInfo.CourseKubunCD);
                strb.Append("',");
                strb.Append("'");
                // HandiDate is joined into one value the same way as MakeDate.
                strb.Append(tokuInfo.HandiDate.Year);
                strb.Append(tokuInfo.HandiDate.Month);
                strb.Append(tokuInfo.HandiDate.Day);
                strb.Append("',");
                strb.Append("'");
                // The last value carries no trailing comma and closes the tuple.
                strb.Append(tokuInfo.TorokuTosu);
                strb.Append("'");
                strb.Append(")");
                bulk_ins = strb.ToString();

                // The first tuple is stored as it is and later ones are appended after a comma, so
                // across records this field grows into one multi-row VALUES list. Nothing in this
                // method clears it.
                if (bulk_ins_tokubetsu_torokuba == "")
                {
                    bulk_ins_tokubetsu_torokuba = bulk_ins;
                }
                else
                {
                    bulk_ins_tokubetsu_torokuba = bulk_ins_tokubetsu_torokuba + "," + bulk_ins;
                }

                // Tokubetsu_Torokubagoto_Joho
                bulk_ins = "";
                table_name = "TOKUBETSU_TOROKUBAGOTO_JOHO";
                // Setting Length to 0 reuses the builder; its earlier content has already been
                // copied into bulk_ins_tokubetsu_torokuba.
                strb.Length = 0;

                // Scans all 300 TokuUmaInfo slots and emits a tuple only where Num is not made up
                // solely of spaces; a Num that is empty or holds any non-space character is kept.
                // Each tuple ends with '),' so the tuples chain into one string.
                for(int i = 0; i <= 299; i++)
                {
                    if(!Regex.IsMatch(tokuInfo.TokuUmaInfo[i].Num, @"^ +$"))
                    {
                        strb.Append("(");
                        strb.Append("'");
                        strb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        strb.Append("',");
                        strb.Append("'0000-00-00 00:00:00',");
                        strb.Append("'");
                        strb.Append(tokuInfo.head.RecordSpec);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.head.DataKubun);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.head.MakeDate.Year);
                        strb.Append(tokuInfo.head.MakeDate.Month);
                        strb.Append(tokuInfo.head.MakeDate.Day);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(racecode);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.id.Year);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.id.MonthDay);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.id.JyoCD);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.id.Kaiji);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.id.Nichiji);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.id.RaceNum);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].Num);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].KettoNum);
                        strb.Append("',");
                        strb.Append("'");
                        // Bamei and ChokyosiRyakusyo get the same quote doubling and trimming as
                        // the race text fields; KettoNum, Futan and the code fields are untrimmed.
                        strb.Append(tokuInfo.TokuUmaInfo[i].Bamei.Replace("'", "''").TrimEnd());
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].UmaKigoCD);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].SexCD);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].TozaiCD);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].ChokyosiCode);
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].ChokyosiRyakusyo.Replace("'", "''").TrimEnd());
                        strb.Append("',");
                        strb.Append("'");
                        strb.Append(tokuInfo.TokuUmaInfo[i].Futan);
                        strb.Append("',");
                        // Koryu is appended in the same call as its opening quote; the text
                        // produced matches the split form used for the other values.
                        strb.Append("'" + tokuInfo.TokuUmaInfo[i].Koryu);
                        strb.Append("'");
                        strb.Append("),");
                    }
                }

                // If no slot qualified, strb is empty, bulk_ins stays '' and the accumulated field
                // is left unchanged.
                if (strb.Length != 0)
                {
                    // Two kept slots give '(…),(…),', which the next line cuts to '(…),(…)'.
                    bulk_ins = strb.ToString();
                    bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);     // 最後の","取る
                    // Accumulates like bulk_ins_tokubetsu_torokuba, adding all of this record's
                    // tuples after a single comma.
                    if (bulk_ins_tokubetsu_torokubagoto_joho == "")
                    {
                        bulk_ins_tokubetsu_torokubagoto_joho = bulk_ins;
                    }
                    else
                    {
                        bulk_ins_tokubetsu_torokubagoto_joho = bulk_ins_tokubetsu_torokubagoto_joho + "," + bulk_ins;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as TK for one RA record, but only options 3 and 4 read SETUP; any option other
        /// than 1 to 4 reads SOKUHO, so RA can be switched per section. A kept record yields one
        /// RACE_SHOSAI tuple and one KAISAIBI tuple, appended to bulk_ins_race_shosai and
        /// bulk_ins_kaisaibi.
        /// </summary>
        static void RA(int option, string dataid)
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
            // As in TK, '0' skips the record, counting it first for options 1 to 4.
            if (GetValueString(section, "RA", ".\\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno++;
                }
                axjvLink.JVSkip();
            }
            else
            {
                // ファイル一つ読み込んだらログ
                if (strFileName != prev_strFileName)
                {
                    // Options outside 1 to 4, which read SOKUHO, get a plain log line with no
                    // progress or FROMTIME update.
                    if (option == 1 || option == 2 || option == 3 || option == 4)
                    {
                        downloadedFileno++;
                        progress_percent = (float)downloadedFileno / nReadCount * 100;
                        progress_bar = new string('-', (int)(progress_percent / 10));
                        // For example, 10 of 40 files gives 25, a bar of (int)2.5 = 2 dashes, and
                        // '10/40=25%'.
                        System.Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno + "/" + nReadCount + "=" + (Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero)) + "%");
                        if (option == 3 || option == 4)
                        {
                            // JVOpenのオプションが3と4の場合はタイムスタンプが格納されないため
                            SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");  // fn(4) 20200913(8) 000000
                        }
                        else
                        {
                            // Non-setup options store the timestamp axjvLink reports for the
                            // current file.
                            SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                        }
                    }
                    else
                    {
                        System.Console.WriteLine(dataid + ":" + strFileName);
                    }
                }
                // Race_Shosai
                bulk_ins = "";
                // After this method, table_name names KAISAIBI and bulk_ins holds only the latest
                // KAISAIBI tuple, not the accumulated lists.
                table_name = "RACE_SHOSAI";
                // レース詳細 構造体格納
                raceInfo.SetDataB(ref strBuff);
                // race_code
                racecode = raceInfo.id.Year + raceInfo.id.MonthDay + raceInfo.id.JyoCD + raceInfo.id.Kaiji + raceInfo.id.Nichiji + raceInfo.id.RaceNum;

                // The RACE_SHOSAI tuple starts with the same leading columns as
                // TOKUBETSU_TOROKUBA. Each ...Before value sits right after its current
                // counterpart (grade, distance, track, course, start time); the prize arrays come
                // before their ...Before arrays.
                StringBuilder strb = new StringBuilder();
                strb.Append("(");
                strb.Append("'");
                strb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                strb.Append("',");
                strb.Append("'0000-00-00 00:00:00',");
                strb.Append("'");
                strb.Append(raceInfo.head.RecordSpec);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.head.DataKubun);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.head.MakeDate.Year);
                strb.Append(raceInfo.head.MakeDate.Month);
                strb.Append(raceInfo.head.MakeDate.Day);
                strb.Append("',");
                strb.Append("'");
                strb.Append(racecode);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.id.Year);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.id.MonthDay);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.id.JyoCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.id.Kaiji);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.id.Nichiji);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.id.RaceNum);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.YoubiCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.TokuNum);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Hondai.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Fukudai.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Kakko.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.HondaiEng.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.FukudaiEng.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.KakkoEng.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Ryakusyo10.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Ryakusyo6.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Ryakusyo3.Replace("'", "''").TrimEnd());
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Kubun);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.RaceInfo.Nkai);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.GradeCD);
                strb.Append("',");
                strb.Append("'");
                // GradeCDBefore directly follows GradeCD, one of the columns this table has beyond
                // TOKUBETSU_TOROKUBA.
                strb.Append(raceInfo.GradeCDBefore);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.JyokenInfo.SyubetuCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.JyokenInfo.KigoCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.JyokenInfo.JyuryoCD);
                strb.Append("',");
                for (int i = 0; i <= 4; i++)
                {
                    strb.Append("'");
                    strb.Append(raceInfo.JyokenInfo.JyokenCD[i]);
                    strb.Append("',");
                }
                strb.Append("'");
                // JyokenName gets quote doubling but no TrimEnd, so its trailing spaces are
                // stored, unlike the other text fields.
                strb.Append(raceInfo.JyokenName.Replace("'", "''"));
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.Kyori);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.KyoriBefore);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.TrackCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.TrackCDBefore);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.CourseKubunCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.CourseKubunCDBefore);
                strb.Append("',");
                // Array columns are written element by element: 7 Honsyokin, 5 HonsyokinBefore, 5
                // Fukasyokin and 3 FukasyokinBefore values. The column list must hold exactly
                // these counts in this order.
                for (int i = 0; i <= 6; i++)
                {
                    strb.Append("'");
                    strb.Append(raceInfo.Honsyokin[i]);
                    strb.Append("',");
                }
                for (int i = 0; i <= 4; i++)
                {
                    strb.Append("'");
                    strb.Append(raceInfo.HonsyokinBefore[i]);
                    strb.Append("',");
                }
                for (int i = 0; i <= 4; i++)
                {
                    strb.Append("'");
                    strb.Append(raceInfo.Fukasyokin[i]);
                    strb.Append("',");
                }
                for (int i = 0; i <= 2; i++)
                {
                    strb.Append("'");
                    strb.Append(raceInfo.FukasyokinBefore[i]);
                    strb.Append("',");
                }
                strb.Append("'");
                // HassoTime and HassoTimeBefore are copied as they stand, with no quote doubling
                // or trimming.
                strb.Append(raceInfo.HassoTime);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.HassoTimeBefore);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.TorokuTosu);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.SyussoTosu);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.NyusenTosu);
                strb.Append("',");
                strb.Append("'");
                // The TenkoBaba code fields are three separate columns: TenkoCD, SibaBabaCD,
                // DirtBabaCD.
                strb.Append(raceInfo.TenkoBaba.TenkoCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.TenkoBaba.SibaBabaCD);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.TenkoBaba.DirtBabaCD);
                strb.Append("',");
                // 25 LapTime values, indexes 0 to 24, one column each.
                for (int i = 0; i <= 24; i++)
                {
                    strb.Append("'");
                    strb.Append(raceInfo.LapTime[i]);
                    strb.Append("',");
                }
                strb.Append("'");
                strb.Append(raceInfo.SyogaiMileTime);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.HaronTimeS3);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.HaronTimeS4);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.HaronTimeL3);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.HaronTimeL4);
                strb.Append("',");
                // Four CornerInfo entries, each adding Corner, Syukaisu and Jyuni in that order,
                // 12 columns in all.
                for (int i = 0; i <= 3; i++)
                {
                    strb.Append("'");
                    strb.Append(raceInfo.CornerInfo[i].Corner);
                    strb.Append("',");
                    strb.Append("'");
                    strb.Append(raceInfo.CornerInfo[i].Syukaisu);
                    strb.Append("',");
                    strb.Append("'");
                    strb.Append(raceInfo.CornerInfo[i].Jyuni);
                    strb.Append("',");
                }
                strb.Append("'");
                // RecordUpKubun is the last column and carries no trailing comma.
                strb.Append(raceInfo.RecordUpKubun);
                strb.Append("'");
                strb.Append(")");
                bulk_ins = strb.ToString();

                // Accumulates across records with commas, like the other bulk_ins_* lists.
                if (bulk_ins_race_shosai == "")
                {
                    bulk_ins_race_shosai = bulk_ins;
                }
                else
                {
                    bulk_ins_race_shosai = bulk_ins_race_shosai + "," + bulk_ins;
                }


                // Kaisaibi
                bulk_ins = "";
                // Built from the same raceInfo, so every kept RA record adds a KAISAIBI tuple,
                // even when earlier records gave the same Year and MonthDay. koshinDB's PostgreSQL
                // branch sends KAISAIBI with DO NOTHING on conflict.
                table_name = "KAISAIBI";
                strb.Length = 0;
                strb.Append("(");
                strb.Append("'");
                strb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                strb.Append("',");
                // Unlike the other tables, the fixed literal here is appended between separate
                // quote calls; the output text is the same.
                strb.Append("'");
                strb.Append("0000-00-00 00:00:00");
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.head.RecordSpec);
                strb.Append("',");
                strb.Append("'");
                strb.Append(raceInfo.head.DataKubun);
                strb.Append("',");
                strb.Append("'");
                // Year and MonthDay form one value, so '2020' and '0913' give '20200913'.
                strb.Append(raceInfo.id.Year);
                strb.Append(raceInfo.id.MonthDay);
                strb.Append("'");
                strb.Append(")");
                bulk_ins = strb.ToString();

                // Appended like the other lists; repeated dates within this list are kept as
                // separate tuples.
                if (bulk_ins_kaisaibi == "")
                {
                    bulk_ins_kaisaibi = bulk_ins;
                }
                else
                {
                    bulk_ins_kaisaibi = bulk_ins_kaisaibi + "," + bulk_ins;
                }
            }
        }
    }
}
