/*
 * Fetches real-time data through the axjvLink object for five data specs and writes it to the
 * database through koshinDB. Sokuho_0B13, Sokuho_0B17 and Sokuho_0B51 open one key for today and
 * one for each of the next two days. Sokuho_0B41 and Sokuho_0B42 start from a twelve-character
 * FROMTIME value in minolix.ini and walk day by day up to today, skipping days that have no
 * KAISAIBI row, then sweep the next two days over jyo_cd 1 to 10 and race_num 1 to 12. Each key
 * that opens with 0 is drained in a JVRead loop, which passes each record to a handler chosen by
 * the record's first two characters. On a JVRead result of -1, that loop moves each non-empty
 * bulk_ins_* field into bulk_ins and calls koshinDB. The methods share static fields of Program
 * (flg_exit, strBuff, strFileName, prev_strFileName, table_name, bulk_ins), so each resets
 * flg_exit before reading and clears a buffer once it has been flushed.
 */
using System;
using System.Data;
using System.Linq;
using MySqlConnector;
using Npgsql;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Contexts;
using System.ComponentModel.Design;
using System.ServiceProcess;
using System.Security.Cryptography;
using JVData_Struct;
using static System.Net.Mime.MediaTypeNames;
using System.Data.Common;
using System.Security.Policy;
using System.Runtime.CompilerServices;
using System.Data.Odbc;

namespace ConsoleApp
{
    partial class Program
    {

        /// <summary>
        /// Fetches 0B13 data for today, tomorrow and the day after, passes each DM record to DM,
        /// and flushes bulk_ins_data_mining_time into DATA_MINING_TIME whenever JVRead reports -1.
        /// If the DM switch in the SOKUHO section is "0", nothing is opened.
        /// </summary>
        static void Sokuho_0B13()
        {

            const string dataspec = "0B13";
            // DM is always called with data_option 0 here. Only the JIKEIRETSU methods further
            // down use 5.
            int data_option = 0;

            // This is a relative path, so minolix.ini is looked up in the process's current
            // working directory, not necessarily beside the executable.
            string iniPath = ".\\minolix.ini"; 
            const string section = "SOKUHO";   


            // Only an exact "0" skips. Any other value, including an empty one, lets the fetch
            // run.
            if (GetValueString(section, "DM", iniPath) == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {

                int i;
                // This is set by any positive JVRead result on any of the three days. It decides
                // only which closing message is printed.
                bool flg_exist_data = false;
                // i takes the values 0, 1 and 2, so the keys are today's, tomorrow's and the day
                // after's dates. Each is opened and closed independently, and one day failing does
                // not stop the next.
                for (i = 0; i < 3; i++)
                {
                    
                    // The key is the local date in yyyyMMdd form. DateTime.Now is read again on
                    // each pass, so a run that crosses midnight can shift the later keys by one
                    // day.
                    retValue_JVOpen = axjvLink.JVRTOpen(dataspec, DateTime.Now.AddDays(i).ToString("yyyyMMdd"));

                    switch (retValue_JVOpen)
                    {
                        // -504 ends the whole process at once with exit code 0. Data specs that
                        // would have been fetched after this one in the same run are not reached,
                        // and the break after Exit is never executed.
                        case -504:
                            Console.WriteLine(dataspec+":サーバーメンテナンス中");
                            axjvLink.JVClose();
                            Environment.Exit(0);
                            break;
                        // -1 closes the link with no message and moves to the next day.
                        // flg_exist_data stays as it was.
                        case -1:
                            axjvLink.JVClose();
                            break;
                        case 0:
                            // flg_exit is a shared static field. It is still true from the
                            // previous day or from another method. Without this reset the do-while
                            // would stop after a single JVRead.
                            flg_exit = false;

                            do
                            {
                                // JVRead fills the shared strBuff, nBuffSize and strFileName
                                // fields. The return value drives the switch below, and positive
                                // values mean a record was read.
                                retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                                
                                switch (retValue_JVRead)
                                {
                                    // -1 does not end the loop. Pending rows are written, and
                                    // reading continues with the next JVRead because flg_exit is
                                    // left false.
                                    case -1:
                                        if (bulk_ins_data_mining_time != "")
                                        {
                                            // koshinDB takes no arguments, so the target table and
                                            // the pending text are put into table_name and
                                            // bulk_ins first. Both buffers are emptied afterwards
                                            // so that a later -1 does not write the same rows
                                            // again.
                                            table_name = "DATA_MINING_TIME";
                                            bulk_ins = bulk_ins_data_mining_time;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_data_mining_time = "";
                                        }
                                        break;
                                    // -201, -203 and -503 print a message and end this day's loop.
                                    // The JVClose after the loop still runs, and the next day is
                                    // tried.
                                    case -201:
                                        Console.WriteLine("JVInit が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -203:
                                        Console.WriteLine("JVOpen が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -503:
                                        Console.WriteLine(strFileName + "が存在しません。");
                                        flg_exit = true;
                                        break;
                                    // -3 takes no action and leaves flg_exit false, so JVRead is
                                    // simply called again.
                                    case -3:
                                        break;
                                    // 0 ends the loop for this key. Rows still held in
                                    // bulk_ins_data_mining_time at that point are flushed only by
                                    // a later -1, in this or another open.
                                    case 0:
                                        flg_exit = true;
                                        break;
                                    default:
                                        // The cases above already handle -1, -3, 0, -201, -203 and
                                        // -503, so this test catches every other negative code.
                                        // Anything greater than 0 continues below as a record.
                                        if (retValue_JVRead <= 0)
                                        {
                                            Console.WriteLine(dataspec+ "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                            axjvLink.JVClose();
                                            flg_exit = true;
                                            break;
                                        }

                                        // This is set for every positive read, even when the
                                        // record type is not DM and the record is skipped.
                                        flg_exist_data = true;
                                        // The file name is printed once per change rather than
                                        // once per record. prev_strFileName is shared, so the
                                        // first comparison can be against a name left by an
                                        // earlier method.
                                        if (strFileName != prev_strFileName)
                                        {
                                            Console.WriteLine(dataspec+":"+strFileName);
                                        }

                                        // The first two characters select the handler. A buffer
                                        // shorter than two characters would make Substring throw
                                        // ArgumentOutOfRangeException.
                                        switch (strBuff.Substring(0, 2))
                                        {
                                            case "DM":
                                                // DM receives only data_option and dataspec. The
                                                // record itself is in strBuff at this point.
                                                DM(data_option, dataspec);
                                                break;
                                            default:
                                                // Any record type other than DM is passed to JVSkip
                                                // instead of a handler.
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                        break;
                                }

                                // This assignment runs after every JVRead, including the negative
                                // ones, so the next comparison is always against the name from the
                                // latest call.
                                prev_strFileName = strFileName;
                            } while (flg_exit == false);
                            // Each day's key is closed before the next day's JVRTOpen.
                            axjvLink.JVClose();
                            break;

                        default:

                            // Open codes other than 0, -1 and -504 are reported with their number,
                            // and the loop goes on to the next day.
                            Console.WriteLine(dataspec+":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                            axjvLink.JVClose();
                            break;
                    }
                }
                // One summary line covers all three days. 更新終了 means the update finished and
                // 更新データ無し means there was no new data.
                if (flg_exist_data) { Console.WriteLine(dataspec+":更新終了"); }
                else { Console.WriteLine(dataspec + ":更新データ無し"); }
                axjvLink.JVClose();

            }
        }


        /// <summary>
        /// Fetches 0B17 for today and the next two days in the same way as Sokuho_0B13. TM records
        /// go to TM and are flushed into DATA_MINING_TAISEN. The switch read from minolix.ini is TM
        /// in the SOKUHO section.
        /// </summary>
        static void Sokuho_0B17()
        {

            const string dataspec = "0B17";
            int data_option = 0;

            string iniPath = ".\\minolix.ini"; 
            const string section = "SOKUHO";    


            // Only an exact "0" for TM skips this spec. The DM setting checked in Sokuho_0B13 has
            // no effect here.
            if (GetValueString(section, "TM", iniPath) == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {

                int i;
                bool flg_exist_data = false;
                // As in Sokuho_0B13, there are three independent opens, keyed by the yyyyMMdd of
                // today plus 0, 1 and 2 days.
                for (i = 0; i < 3; i++)
                {


                    retValue_JVOpen = axjvLink.JVRTOpen(dataspec, DateTime.Now.AddDays(i).ToString("yyyyMMdd"));

                    // The open results are handled exactly as in Sokuho_0B13: -504 ends the
                    // process, -1 is silent, 0 reads, and anything else is reported.
                    switch (retValue_JVOpen)
                    {
                        case -504:
                            Console.WriteLine(dataspec+":サーバーメンテナンス中");
                            axjvLink.JVClose();
                            Environment.Exit(0);
                            break;
                        case -1:
                            axjvLink.JVClose();
                            break;
                        case 0:

                            // This resets the shared flag left true by the previous loop, so that
                            // the do-while can keep reading.
                            flg_exit = false;

                            do
                            {
                                retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                                switch (retValue_JVRead)
                                {
                                    // bulk_ins_data_mining_taisen is written to DATA_MINING_TAISEN
                                    // and then emptied. The loop then reads on, because -1 does
                                    // not set flg_exit.
                                    case -1:
                                        if (bulk_ins_data_mining_taisen != "")
                                        {
                                            table_name = "DATA_MINING_TAISEN";
                                            bulk_ins = bulk_ins_data_mining_taisen;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_data_mining_taisen = "";
                                        }
                                        break;
                                    case -201:
                                        Console.WriteLine("JVInit が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -203:
                                        Console.WriteLine("JVOpen が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -503:
                                        Console.WriteLine(strFileName + "が存在しません。");
                                        flg_exit = true;
                                        break;
                                    // -3 leaves flg_exit false, so the next pass calls JVRead
                                    // again.
                                    case -3:
                                        break;
                                    case 0:
                                        flg_exit = true;
                                        break;
                                    default:
                                        // This catches negative codes not listed above. It closes
                                        // the link, ends the loop, and leaves flg_exist_data
                                        // unchanged.
                                        if (retValue_JVRead <= 0)
                                        {
                                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                            axjvLink.JVClose();
                                            flg_exit = true;
                                            break;
                                        }

                                        flg_exist_data = true;
                                        if (strFileName != prev_strFileName)
                                        {
                                            Console.WriteLine(dataspec+":"+strFileName);
                                        }
                                        
                                        // Only TM records reach a handler. Every other
                                        // two-character type is skipped through JVSkip.
                                        switch (strBuff.Substring(0, 2))
                                        {
                                            case "TM":
                                                TM(data_option, dataspec);
                                                break;
                                            default:
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                        break;
                                }

                                prev_strFileName = strFileName;
                            } while (flg_exit == false);
                            // This closes the current day's key before i moves to the next day.
                            axjvLink.JVClose();
                            break;

                        default:

                            Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                            axjvLink.JVClose();
                            break;
                    }
                }
                // One message covers all three days together, not each day separately.
                if (flg_exist_data) { Console.WriteLine(dataspec + ":更新終了"); }
                else { Console.WriteLine(dataspec + ":更新データ無し"); }
                axjvLink.JVClose();
            }
        }


        /// <summary>
        /// Fetches 0B51 for today and the next two days. WF records go to WF, and two buffers are
        /// flushed into WIN5 and WIN5_HARAIMODOSHI. The switch read from minolix.ini is WF in the
        /// SOKUHO section.
        /// </summary>
        static void Sokuho_0B51()
        {
            const string dataspec = "0B51";
            // WF is always given data_option 0.
            int data_option = 0;

            string iniPath = ".\\minolix.ini"; 
            const string section = "SOKUHO"; 


            // An exact "0" for WF skips this spec. The skip message has the spec name written out,
            // not built from dataspec.
            if (GetValueString(section, "WF", iniPath) == "0")
            {
                Console.WriteLine("0B51:スキップ");
            }
            else
            {
                int i;
                bool flg_exist_data = false;
                // There are three opens, one per day, as in the other SOKUHO methods. A -504 on
                // any of them ends the process.
                for (i = 0; i < 3; i++)
                {
                    
                    retValue_JVOpen = axjvLink.JVRTOpen(dataspec, DateTime.Now.AddDays(i).ToString("yyyyMMdd"));

                    switch (retValue_JVOpen)
                    {
                        case -504:
                            Console.WriteLine(dataspec + ": サーバーメンテナンス中");
                            axjvLink.JVClose();
                            Environment.Exit(0);
                            break;
                        case -1:
                            axjvLink.JVClose();
                            break;
                        case 0:

                            // This must be reset, because the shared flag is true after any
                            // earlier read loop has ended.
                            flg_exit = false;

                            do
                            {
                                retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                                switch (retValue_JVRead)
                                {
                                    // The two tables are flushed in a fixed order, WIN5 first and
                                    // then WIN5_HARAIMODOSHI. Each flush happens only if its own
                                    // buffer is non-empty, so either one can be written alone.
                                    case -1:
                                        if (bulk_ins_win5 != "")
                                        {
                                            table_name = "WIN5";
                                            bulk_ins = bulk_ins_win5;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_win5 = "";
                                        }
                                        // This reuses the same table_name and bulk_ins fields as
                                        // the block above. It sets them afresh before its own
                                        // koshinDB call.
                                        if (bulk_ins_win5_haraimodoshi != "")
                                        {
                                            table_name = "WIN5_HARAIMODOSHI";
                                            bulk_ins = bulk_ins_win5_haraimodoshi;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_win5_haraimodoshi = "";
                                        }
                                        break;
                                    case -201:
                                        Console.WriteLine("JVInit が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -203:
                                        Console.WriteLine("JVOpen が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -503:
                                        Console.WriteLine(strFileName + "が存在しません。");
                                        flg_exit = true;
                                        break;
                                    // -3 continues the loop without action.
                                    case -3:
                                        break;
                                    case 0:
                                        flg_exit = true;
                                        break;
                                    default:
                                        // Any negative code not handled above ends reading for
                                        // this day after closing the link.
                                        if (retValue_JVRead <= 0)
                                        {
                                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                            axjvLink.JVClose();
                                            flg_exit = true;
                                            break;
                                        }

                                        flg_exist_data = true;
                                        if (strFileName != prev_strFileName)
                                        {
                                            Console.WriteLine(dataspec+":"+strFileName);
                                        }
                                        
                                        switch (strBuff.Substring(0, 2))
                                        {
                                            // Only WF records are handled. Others go to JVSkip.
                                            case "WF":
                                                WF(data_option, dataspec);
                                                break;
                                            default:
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                        break;
                                }

                                prev_strFileName = strFileName;
                            } while (flg_exit == false);
                            // This closes this day's key. The loop over i then opens the next day.
                            axjvLink.JVClose();
                            break;

                        default:

                            Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                            axjvLink.JVClose();
                            break;
                    }
                }
                // Only the summary line follows the loop here. The last JVClose for this spec is
                // the one inside the loop.
                if (flg_exist_data) { Console.WriteLine(dataspec + ":更新終了"); }
                else { Console.WriteLine(dataspec + ":更新データ無し"); }

    
            }
        }

        /// <summary>
        /// Fetches 0B41 odds. It starts from the stored FROMTIME position and runs through today,
        /// covering only days that exist in KAISAIBI, then reads every race key for the next two
        /// days. O1 records go to O1J, and four buffers are flushed to their ODDS1 tables whenever
        /// JVRead returns -1.
        /// </summary>
        static void Sokuho_0B41()
        {
            const string dataspec = "0B41";
            // data_option is 5 during the stored-position pass and set to 0 before the pass over
            // the following two days. O1J receives whichever value is current.
            int data_option = 5;

            string iniPath = ".\\minolix.ini"; 
            // This spec's switch is in the JIKEIRETSU section, while its start position is in the
            // FROMTIME section.
            const string section = "JIKEIRETSU"; 


            // Only an exact "0" for O1 skips. Otherwise FROMTIME must be valid, or the process
            // stops.
            if (GetValueString(section, "O1", iniPath) == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                // The stored value is read under the key 0B41 and kept in Ft.J0B41.
                Ft.J0B41 = GetValueString("FROMTIME", dataspec, iniPath);

                // Only the length is checked here. Non-digit characters pass this test, and the
                // parsing below then throws a FormatException.
                if (Ft.J0B41.Length != 12)
                {
                    Console.WriteLine("エラー：[FROMTIME]J0B41の桁数が12ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    // Console.ReadLine waits for Enter, not for a single key, before the process
                    // exits with code 0.
                    Console.ReadLine();
                    Environment.Exit(0);
                }


                // The first eight characters are rebuilt as year/month/day and parsed. A length-12
                // value that is not a valid calendar date makes DateTime.Parse throw.
                var from_date = DateTime.Parse(Ft.J0B41.Substring(0, 4)+"/"+ Ft.J0B41.Substring(4, 2) + "/"+ Ft.J0B41.Substring(6, 2));
                // Characters at offsets 8 and 10 seed jyo_cd and race_num. A value ending in 0307
                // gives 3 and 7.
                var start_jyo_cd = int.Parse(Ft.J0B41.Substring(8, 2));
                var start_race_num = int.Parse(Ft.J0B41.Substring(10, 2));

                // plus_date is the offset in days from from_date. It is advanced both for days
                // missing from KAISAIBI and for days that were processed.
                var plus_date = 0;

                int jyo_cd, race_num;

                // This is set by a positive read in either the catch-up pass or the two-day sweep,
                // and it chooses the one closing message.
                bool flg_exist_data = false;

                jyo_cd = start_jyo_cd;
                race_num = start_race_num;

                // Dates are compared as yyyyMMdd integers, whose order follows the calendar
                // because year, month and day sit in fixed positions. A FROMTIME date after today
                // means the loop body never runs, and only the two-day sweep below happens.
                while (int.Parse(from_date.AddDays(plus_date).ToString("yyyyMMdd")) <= int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                {
                    //データベース上日付の存在チェック
                    if (dbkind == "MySQL")
                    {
                        // For MySQL, the shared conn is opened and closed around each day's
                        // lookup. Any other dbkind value takes the Npgsql branch.
                        conn.Open();
                        // The date is formatted as eight digits and placed inside the quotes.
                        // select 1 with limit 1 only tests whether at least one KAISAIBI row has
                        // that date.
                        string query = "select 1 from KAISAIBI where KAISAIBI = '" 
                            + from_date.AddDays(plus_date).ToString("yyyyMMdd")
                            + "' limit 1";
                        cmd = new MySqlCommand(query, conn);

                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            // If there is no row, the day is skipped. continue jumps past the
                            // jyo_cd and race_num resets, so the stored start position is still
                            // waiting for the first day that does exist.
                            if (!reader.Read())
                            {
                                plus_date++;

                                conn.Close();
                                continue;
                            }
                        }
                        conn.Close();
                    }
                    else
                    {
                        // This is the PostgreSQL path, running the same lookup on the shared
                        // connpg.
                        connpg.Open();
                        string query = "select 1 from KAISAIBI where KAISAIBI = '" 
                            + from_date.AddDays(plus_date).ToString("yyyyMMdd")
                            + "' limit 1";
                        cmdpg = new NpgsqlCommand(query, connpg);
                        using (NpgsqlDataReader reader = cmdpg.ExecuteReader(CommandBehavior.Default))
                        {
                            // This mirrors the MySQL branch: a missing day advances plus_date and
                            // keeps jyo_cd and race_num unchanged.
                            if (!reader.Read())
                            {
                                plus_date++;
                                connpg.Close();

                                continue;
                            }
                        }
                        connpg.Close();
                    }

                    // These loops have no initialiser, so on the first processed day they resume
                    // from start_jyo_cd and start_race_num, and the resets below make every later
                    // day start from 1. For example, a stored value ending in 0307 opens the keys
                    // ending 0307 to 0312, then 0401 to 0412, and so on up to 1012. That is 6 + 7
                    // × 12 = 90 opens on that day, and 10 × 12 = 120 opens on each later day. A
                    // start value above 10 or 12 skips the rest of that row or day.
                    for (; jyo_cd <= 10; ++jyo_cd)
                    {
                        for (; race_num <= 12; ++race_num)
                        {
                            // The key is the day's yyyyMMdd followed by jyo_cd and race_num as two
                            // digits each, twelve characters in all. This is the same layout as
                            // the stored FROMTIME value.
                            retValue_JVOpen = axjvLink.JVRTOpen(dataspec, from_date.AddDays(plus_date).ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));

                            // Each race key is opened and drained on its own. A result of -1 only
                            // closes the link, so most of the 120 keys per day can produce no data
                            // without any message.
                            switch (retValue_JVOpen)
                            {
                                // A -504 on any single race key ends the process. The rest of the
                                // days and keys are not fetched.
                                case -504:
                                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                                    axjvLink.JVClose();
                                    Environment.Exit(0);
                                    break;
                                case -1:
                                    axjvLink.JVClose();
                                    break;
                                case 0:

                                    // This resets the shared flag for each race key, because the
                                    // previous key's loop ended with it true.
                                    flg_exit = false;

                                    do
                                    {
                                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                                        switch (retValue_JVRead)
                                        {
                                            // Four ODDS1 buffers are checked in a fixed order.
                                            // Each non-empty one is written to its own table and
                                            // then emptied, so several tables can be written on
                                            // one -1.
                                            case -1:
                                                if (bulk_ins_odds1_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_jikeiretsu = "";
                                                }
                                                if (bulk_ins_odds1_tansho_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_TANSHO_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_tansho_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_tansho_jikeiretsu = "";
                                                }
                                                if (bulk_ins_odds1_fukusho_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_FUKUSHO_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_fukusho_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_fukusho_jikeiretsu = "";
                                                }
                                                if (bulk_ins_odds1_wakuren_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_WAKUREN_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_wakuren_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_wakuren_jikeiretsu = "";
                                                }
                                                break;
                                            case -201:
                                                Console.WriteLine("JVInit が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -203:
                                                Console.WriteLine("JVOpen が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -503:
                                                Console.WriteLine(strFileName + "が存在しません。");
                                                flg_exit = true;
                                                break;
                                            // -3 keeps the loop going with another JVRead.
                                            case -3:
                                                break;
                                            case 0:
                                                flg_exit = true;
                                                break;
                                            default:
                                                if (retValue_JVRead <= 0)
                                                {
                                                    Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                                    axjvLink.JVClose();
                                                    flg_exit = true;
                                                    break;
                                                }

                                                // Unlike the SOKUHO methods, this loop does not
                                                // print the file name when it changes.
                                                flg_exist_data = true;

                                                // O1 records go to O1J with the current data_option,
                                                // which is 5 in this pass. Other record types are
                                                // skipped.
                                                switch (strBuff.Substring(0, 2))
                                                {
                                                    case "O1":
                                                        O1J(data_option, dataspec);
                                                        break;
                                                    default:
                                                        axjvLink.JVSkip();
                                                        break;
                                                }
                                                break;
                                        }

                                        // prev_strFileName is not compared in this method, but it
                                        // is still updated, so a later method's first file-name
                                        // comparison sees the last name read here.
                                        prev_strFileName = strFileName;
                                    } while (flg_exit == false);
                                    // This closes the race key before race_num advances.
                                    axjvLink.JVClose();
                                    break;

                                default:

                                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                                    axjvLink.JVClose();
                                    break;
                            }
                        }
                        // race_num is reset only after the inner loop finishes, so start_race_num
                        // applies just to the first jyo_cd row of the first day.
                        race_num = 1;
                    }
                    // From the second processed day on, jyo_cd starts again at 1, and plus_date
                    // moves to the next calendar day.
                    jyo_cd = 1;
                    plus_date++;
                }
                
                // The days after today are always read in full from 01 01 with data_option 0,
                // whatever the stored position. They are not checked against KAISAIBI.
                data_option = 0;
                // plus_date now counts from DateTime.Now, not from_date, so this sweep covers
                // tomorrow and the day after. That is 2 × 10 × 12 = 240 opens.
                for (plus_date = 1; plus_date < 3; ++plus_date)
                {
                    for (jyo_cd = 1; jyo_cd < 11; ++jyo_cd)
                    {
                        for (race_num = 1; race_num < 13; ++race_num)
                        {
                            // The key layout is the same as in the catch-up pass, but it is built
                            // on the current date, with jyo_cd and race_num always starting at 01.
                            retValue_JVOpen = axjvLink.JVRTOpen(dataspec, DateTime.Now.AddDays(plus_date).ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));

                            // Open results are handled as in the first pass, including the process
                            // exit on -504.
                            switch (retValue_JVOpen)
                            {
                                case -504:
                                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                                    axjvLink.JVClose();
                                    Environment.Exit(0);
                                    break;
                                case -1:
                                    axjvLink.JVClose();
                                    break;
                                case 0:

                                    // This must be reset for every key, because the previous key's
                                    // read loop ended with flg_exit true.
                                    flg_exit = false;

                                    do
                                    {
                                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                                        switch (retValue_JVRead)
                                        {
                                            case -1:
                                                // The same four-table flush as in the catch-up pass,
                                                // in the same order.
                                                if (bulk_ins_odds1_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_jikeiretsu = "";
                                                }
                                                if (bulk_ins_odds1_tansho_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_TANSHO_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_tansho_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_tansho_jikeiretsu = "";
                                                }
                                                if (bulk_ins_odds1_fukusho_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_FUKUSHO_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_fukusho_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_fukusho_jikeiretsu = "";
                                                }
                                                if (bulk_ins_odds1_wakuren_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS1_WAKUREN_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds1_wakuren_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds1_wakuren_jikeiretsu = "";
                                                }
                                                break;
                                            case -201:
                                                Console.WriteLine("JVInit が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -203:
                                                Console.WriteLine("JVOpen が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -503:
                                                Console.WriteLine(strFileName + "が存在しません。");
                                                flg_exit = true;
                                                break;
                                            case -3:
                                                break;
                                            case 0:
                                                flg_exit = true;
                                                break;
                                            default:
                                                if (retValue_JVRead <= 0)
                                                {
                                                    Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                                    axjvLink.JVClose();
                                                    flg_exit = true;
                                                    break;
                                                }

                                                // Any positive read here also makes the final
                                                // message report that an update happened.
                                                flg_exist_data = true;

                                                // O1J now receives data_option 0.
                                                switch (strBuff.Substring(0, 2))
                                                {
                                                    case "O1":
                                                        O1J(data_option, dataspec);
                                                        break;
                                                    default:
                                                        axjvLink.JVSkip();
                                                        break;
                                                }
                                                break;
                                        }

                                        prev_strFileName = strFileName;
                                    } while (flg_exit == false);
                                    axjvLink.JVClose();
                                    break;

                                default:
                                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                                    axjvLink.JVClose();
                                    break;
                            }
                        }
                    }
                }
                // This single message covers both the catch-up pass and the two-day sweep.
                if (flg_exist_data) { Console.WriteLine("0B41:更新終了"); }
                else { Console.WriteLine("0B41:更新データ無し"); }
                // This is a final close after all race keys. Each key was already closed inside
                // the loops.
                axjvLink.JVClose();
            }
        }

        /// <summary>
        /// Fetches 0B42 odds with the same two passes as Sokuho_0B41: a catch-up from FROMTIME
        /// through today limited to KAISAIBI days, then a full sweep of the next two days. O2
        /// records go to O2J, and one buffer is flushed into ODDS2_UMAREN_JIKEIRETSU.
        /// </summary>
        static void Sokuho_0B42()
        {
            const string dataspec = "0B42";
            // data_option is 5 for the stored-position pass and 0 for the following two days.
            int data_option = 5;
          
            string iniPath = ".\\minolix.ini"; 
            // The switch O2 is read from the JIKEIRETSU section. The start position comes from the
            // FROMTIME section under the key 0B42.
            const string section = "JIKEIRETSU"; 


            if (GetValueString(section, "O2", iniPath) == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                Ft.J0B42 = GetValueString("FROMTIME", dataspec, iniPath);

                // Only the length is validated. Non-numeric content makes the parsing below throw
                // instead of printing this message.
                if (Ft.J0B42.Length != 12)
                {
                    Console.WriteLine("エラー：[FROMTIME]J0B42の桁数が12ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    // Waits for Enter, then ends the process with exit code 0, so no later spec in
                    // the run is fetched.
                    Environment.Exit(0);
                }

                // This uses the same layout as 0B41: yyyyMMdd, then two two-digit counters seeding
                // jyo_cd and race_num.
                var from_date = DateTime.Parse(Ft.J0B42.Substring(0, 4) + "/" + Ft.J0B42.Substring(4, 2) + "/" + Ft.J0B42.Substring(6, 2));
                // A two-character field like 07 parses to 7. Values above 10 or 12 are accepted
                // here, and they only cause the loops below to skip ahead.
                var start_jyo_cd = int.Parse(Ft.J0B42.Substring(8, 2));
                var start_race_num = int.Parse(Ft.J0B42.Substring(10, 2));

                var plus_date = 0;

                int jyo_cd, race_num;
          
                // This is shared by both passes and is read only by the closing message.
                bool flg_exist_data = false;

                jyo_cd = start_jyo_cd;
                race_num = start_race_num;

                // The yyyyMMdd integers are compared as in Sokuho_0B41. The loop stops after
                // today, and a start date in the future skips straight to the two-day sweep.
                while (int.Parse(from_date.AddDays(plus_date).ToString("yyyyMMdd")) <= int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                {
                    //データベース上日付の存在チェック
                    if (dbkind == "MySQL")
                    {
                        // The MySQL connection is opened and closed for each day's KAISAIBI
                        // lookup.
                        conn.Open();
                        string query = "select 1 from KAISAIBI where KAISAIBI = '"
                            + from_date.AddDays(plus_date).ToString("yyyyMMdd")
                            + "' limit 1";
                        cmd = new MySqlCommand(query, conn);
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (!reader.Read())
                            {
                                // For a missing day, the jyo_cd and race_num resets below are
                                // skipped, so the stored position carries over to the first
                                // existing day.
                                plus_date++;

                                conn.Close();
                                continue;
                            }
                        }
                        conn.Close();
                    }
                    else
                    {
                        // The Npgsql branch is used whenever dbkind is anything other than
                        // "MySQL".
                        connpg.Open();
                        string query = "select 1 from KAISAIBI where KAISAIBI = '"
                            + from_date.AddDays(plus_date).ToString("yyyyMMdd")
                            + "' limit 1";
                        cmdpg = new NpgsqlCommand(query, connpg);
                        using (NpgsqlDataReader reader = cmdpg.ExecuteReader(CommandBehavior.Default))
                        {
                            if (!reader.Read())
                            {
                                plus_date++;
                                connpg.Close();

                                continue;
                            }
                        }
                        connpg.Close();
                    }

                    // With no initialiser, only the first processed day resumes at start_jyo_cd and
                    // start_race_num. Later days run from 1 up to 10 and 12.
                    for (; jyo_cd <= 10; ++jyo_cd)
                    {
                        for (; race_num <= 12; ++race_num)
                        {
                            // The twelve-character key is the day's yyyyMMdd, then jyo_cd and
                            // race_num padded to two digits.
                            retValue_JVOpen = axjvLink.JVRTOpen(dataspec, from_date.AddDays(plus_date).ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));

                            // -504 ends the process, -1 closes silently, 0 reads, and other codes
                            // are printed. In every case except -504, the walk moves on to the
                            // next race key.
                            switch (retValue_JVOpen)
                            {
                                case -504:
                                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                                    axjvLink.JVClose();
                                    Environment.Exit(0);
                                    break;
                                case -1:
                                    axjvLink.JVClose();
                                    break;
                                case 0:

                                    // This is reset per key so that the do-while does not stop
                                    // after one read.
                                    flg_exit = false;

                                    do
                                    {
                                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                                        switch (retValue_JVRead)
                                        {
                                            case -1:
                                                // Only one table is flushed for this spec. The
                                                // buffer is emptied after koshinDB so its rows are
                                                // not written twice.
                                                if (bulk_ins_odds2_umaren_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS2_UMAREN_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds2_umaren_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds2_umaren_jikeiretsu = "";
                                                }
                                                break;
                                            case -201:
                                                Console.WriteLine("JVInit が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -203:
                                                Console.WriteLine("JVOpen が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -503:
                                                Console.WriteLine(strFileName + "が存在しません。");
                                                flg_exit = true;
                                                break;
                                            // -3 keeps reading.
                                            case -3:
                                                break;
                                            case 0:
                                                flg_exit = true;
                                                break;
                                            default:
                                                if (retValue_JVRead <= 0)
                                                {
                                                    Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                                    axjvLink.JVClose();
                                                    flg_exit = true;
                                                    break;
                                                }

                                                // There is no file-name print in this method. Only
                                                // the flag is set.
                                                flg_exist_data = true;

                                                // O2 records are passed to O2J with data_option 5 in
                                                // this pass. Others are skipped.
                                                switch (strBuff.Substring(0, 2))
                                                {
                                                    case "O2":
                                                        O2J(data_option, dataspec);
                                                        break;
                                                    default:
                                                        axjvLink.JVSkip();
                                                        break;
                                                }
                                                break;
                                        }

                                        prev_strFileName = strFileName;
                                    } while (flg_exit == false);
                                    // Each race key is closed before the next one is opened.
                                    axjvLink.JVClose();
                                    break;

                                default:

                                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                                    axjvLink.JVClose();
                                    break;
                            }
                        }
                        // Reset after the inner loop, so start_race_num applies only to the first
                        // jyo_cd row of the first day.
                        race_num = 1;
                    }
                    // Every day after the first processed one starts at jyo_cd 1. race_num was
                    // already set back to 1 inside the outer loop.
                    jyo_cd = 1;
                    // This moves to the next calendar day. Its KAISAIBI lookup happens at the top
                    // of the while loop.
                    plus_date++;
                }
                
                // The following two days are read in full with data_option 0, without a KAISAIBI
                // check.
                data_option = 0;
                // Two days after today, 10 jyo_cd values and 12 race_num values give 240 opens,
                // all with data_option 0 and no KAISAIBI check.
                for (plus_date = 1; plus_date < 3; ++plus_date)
                {
                    for (jyo_cd = 1; jyo_cd < 11; ++jyo_cd)
                    {
                        for (race_num = 1; race_num < 13; ++race_num)
                        {
                            // The base date here is DateTime.Now plus one or two days, independent
                            // of FROMTIME.
                            retValue_JVOpen = axjvLink.JVRTOpen(dataspec, DateTime.Now.AddDays(plus_date).ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));

                            // Open results are handled the same way as in the catch-up pass.
                            switch (retValue_JVOpen)
                            {
                                case -504:
                                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                                    axjvLink.JVClose();
                                    Environment.Exit(0);
                                    break;
                                case -1:
                                    axjvLink.JVClose();
                                    break;
                                case 0:

                                    // This resets the shared flag for each key of the sweep.
                                    flg_exit = false;

                                    do
                                    {
                                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
              
                                        switch (retValue_JVRead)
                                        {
                                            case -1:
                                                // This is the same single-table flush as in the
                                                // first pass.
                                                if (bulk_ins_odds2_umaren_jikeiretsu != "")
                                                {
                                                    table_name = "ODDS2_UMAREN_JIKEIRETSU";
                                                    bulk_ins = bulk_ins_odds2_umaren_jikeiretsu;
                                                    koshinDB();
                                                    bulk_ins = "";
                                                    bulk_ins_odds2_umaren_jikeiretsu = "";
                                                }
                                                break;
                                            case -201:
                                                Console.WriteLine("JVInit が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -203:
                                                Console.WriteLine("JVOpen が行われていません。");
                                                flg_exit = true;
                                                break;
                                            case -503:
                                                Console.WriteLine(strFileName + "が存在しません。");
                                                flg_exit = true;
                                                break;
                                            case -3:
                                                break;
                                            case 0:
                                                flg_exit = true;
                                                break;
                                            default:
                                                if (retValue_JVRead <= 0)
                                                {
                                                    Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                                    axjvLink.JVClose();
                                                    flg_exit = true;
                                                    break;
                                                }

                                                flg_exist_data = true;

                                                // O2J receives data_option 0 in this sweep.
                                                switch (strBuff.Substring(0, 2))
                                                {
                                                    case "O2":
                                                        O2J(data_option, dataspec);
                                                        break;
                                                    default:
                                                        axjvLink.JVSkip();
                                                        break;
                                                }
                                                break;
                                        }

                                        prev_strFileName = strFileName;
                                    } while (flg_exit == false);
                                    axjvLink.JVClose();
                                    break;

                                default:
                                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                                    axjvLink.JVClose();
                                    break;
                            }
                        }
                    }                }
                // One message reports whether either pass read any record.
                if (flg_exist_data) { Console.WriteLine("0B42:更新終了"); }
                else { Console.WriteLine("0B42:更新データ無し"); }
                // This is a last close after both passes, although each key was already closed
                // inside the loops.
                axjvLink.JVClose();

            }
        }

    }
}
