/*
 * Polls JV-Link through JVRTOpen for six data specs and passes each record, chosen by its first
 * two characters, to the handler with the matching two-letter name. At each file boundary it
 * writes buffered rows to the database. Each Sokuho_ method first reads its record-type settings
 * from the SOKUHO section of .\minolix.ini through GetValueString, and returns at once if every
 * one of them is "0". The race-level specs open one request per venue code and race number,
 * covering today or today plus two days, while 0B11 and 0B14 open a single request keyed by
 * today's date. All methods share class-level state: axjvLink, the JVRTOpen and JVRead result
 * fields, the read buffers, flg_exit, prev_strFileName, and the bulk_ins_* strings. Those strings
 * are flushed by setting table_name and bulk_ins and then calling koshinDB.
 */
using System;
using JVDTLabLib;
using MySqlConnector;
using Npgsql; // 2022/10/30 PsotgreSQLでDB作成するため

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Sends 120 JVRTOpen requests for spec 0B12, one per venue code 1–10 and race number 1–12
        /// of the current day. Each opened request is read until JVRead ends it, and RA, SE and HR
        /// records go to the handlers of those names. Buffered rows for RACE_SHOSAI,
        /// UMAGOTO_RACE_JOHO and HARAIMODOSHI are written through koshinDB each time JVRead returns
        /// -1. One summary line after all requests reports whether any record with a positive
        /// JVRead result arrived.
        /// </summary>
        static void Sokuho_0B12()
        {
            // data_spec is used for JVRTOpen, passed to every handler, and prefixed to most
            // console messages. Changing it here changes all three.
            string data_spec = "0B12";
            // data_option is handed unchanged to RA, SE and HR, and this method never alters it.
            int data_option = 0;  // ノーマル:1 今週:2
            string section = "SOKUHO";
            // The spec is skipped only when all three settings read back as exactly "0". If any
            // one has another value, such as "1", the whole spec is fetched, and the read loop
            // below calls RA, SE and HR without checking these settings again.
            if (GetValueString(section, "RA", ".\\minolix.ini") == "0" && GetValueString(section, "SE", ".\\minolix.ini") == "0" && GetValueString(section, "HR", ".\\minolix.ini") == "0")
            {
                // Returning here happens before any JVRTOpen call, so no request is opened and no
                // summary line is printed.
                Console.WriteLine(data_spec + ":スキップ");
                return;
            }
            int jyo_cd, race_num;

            // This flag spans all 120 requests and is read only after both loops finish. It turns
            // true on the first record with a positive JVRead result, even one that ends up in
            // JVSkip.
            bool new_data_flg = false;

            // jyo_cd runs 01 to 10 and race_num runs 01 to 12, so there are 10 × 12 = 120 keys
            // per day. Both are written as two digits: jyo_cd 3 and race_num 11 add "03" and
            // "11" to the 8-digit date, giving a 12-character key.
            for (jyo_cd = 1; jyo_cd < 11; jyo_cd++)
            {
                for (race_num = 1; race_num < 13; race_num++)
                {
                    // The date part comes from DateTime.Now on every iteration, so a run that
                    // passes midnight switches to the next day's keys partway through. The result
                    // goes into the shared retValue_JVOpen field that the switch reads.
                    retValue_JVOpen = axjvLink.JVRTOpen(data_spec, DateTime.Now.ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));
                    switch (retValue_JVOpen)
                    {
                        // -504 is the only open result that stops everything. The handle is closed
                        // and Environment.Exit(0) ends the process with exit code 0, so no further
                        // keys, and nothing after this method, run.
                        case -504:
                            Console.WriteLine(data_spec + ":サーバーメンテナンス中");
                            //このタイミングでJVCloseして
                            axjvLink.JVClose();
                            //終了。
                            System.Environment.Exit(0);
                            break;
                        // For -1 the handle is closed and the loops move to the next venue and
                        // race without logging and without touching new_data_flg.
                        case -1:
                            axjvLink.JVClose();
                            break;
                        //正常処理   
                        case 0:
                            //------------------------------------------
                            // オープンしたデータの読み込み        
                            //------------------------------------------
                            flg_exit = false;
                            // flg_exit is a shared field, so it is reset before each read loop. A
                            // do-while runs its body once before testing, so a value left true by
                            // an earlier loop would stop this one after a single read.
                            do
                            {
                                // JVRead fills the shared strBuff, nBuffSize and strFileName
                                // fields. The switch treats 0 and negative results as status codes
                                // and any positive result as a record now held in strBuff.
                                retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                                switch (retValue_JVRead)
                                {
                                    // The loop ends here without calling koshinDB; in this loop,
                                    // flushing happens only in the -1 case.
                                    case 0:
                                        // print "すべてのデータを読み込んだ"
                                        flg_exit = true;
                                        break;
                                    // Each non-empty buffer is written before reading continues,
                                    // one table at a time. koshinDB takes no arguments, so
                                    // table_name and bulk_ins must both be set before it is
                                    // called. Afterwards bulk_ins and the per-table buffer are
                                    // emptied so the same text is not sent again at the next -1.
                                    case -1:
                                        // print "継続してデータを読み込む" 
                                        if (bulk_ins_race_shosai != "")
                                        {
                                            // RACE_SHOSAI is written first, then
                                            // UMAGOTO_RACE_JOHO, then HARAIMODOSHI. A buffer that
                                            // is still empty skips its koshinDB call entirely.
                                            table_name = "RACE_SHOSAI";
                                            bulk_ins = bulk_ins_race_shosai;
                                            koshinDB();
                                            bulk_ins = "";
                                            // Emptying the per-table buffer lets rows gathered
                                            // after this point form the next batch for this table.
                                            bulk_ins_race_shosai = "";
                                        }
                                        if (bulk_ins_umagoto_race_joho != "")
                                        {
                                            table_name = "UMAGOTO_RACE_JOHO";
                                            bulk_ins = bulk_ins_umagoto_race_joho;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_umagoto_race_joho = "";
                                        }
                                        if (bulk_ins_haraimodoshi != "")
                                        {
                                            table_name = "HARAIMODOSHI";
                                            bulk_ins = bulk_ins_haraimodoshi;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_haraimodoshi = "";
                                        }
                                        break;
                                    // flg_exit stays false, so the do-while calls JVRead again
                                    // immediately, with no wait, until a different result comes
                                    // back.
                                    case -3:
                                        // print "ファイルがまだダウンロード中" 
                                        break;
                                    // These three codes only log and set flg_exit. The handle is
                                    // closed by the JVClose after the loop, and the outer loops
                                    // then continue with the next key.
                                    case -201:
                                        // print "JVInit が行われていません" 
                                        Console.WriteLine("JVInit が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -203:
                                        // print "JVOpen が行われていません"
                                        Console.WriteLine("JVOpen が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -503:
                                        // print "ファイルがありません" 
                                        Console.WriteLine(strFileName + "が存在しません。");
                                        flg_exit = true;
                                        break;
                                    default:
                                        // retが負数はエラーコード
                                        if (retValue_JVRead <= 0)
                                        {
                                            Console.WriteLine(data_spec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                            axjvLink.JVClose();
                                            flg_exit = true;
                                        }
                                        else
                                        {
                                            // The flag is set before the record type is examined,
                                            // so a record later passed to JVSkip still makes the
                                            // summary report new data.
                                            new_data_flg = true;
                                            // Substring(0, 2) throws ArgumentOutOfRangeException
                                            // if strBuff holds fewer than two characters. Example:
                                            // a record beginning "HR" calls HR(data_option,
                                            // data_spec).
                                            switch (strBuff.Substring(0, 2))
                                            {
                                                case "RA":
                                                    RA(data_option, data_spec);
                                                    break;
                                                case "SE":
                                                    SE(data_option, data_spec);
                                                    break;
                                                case "HR":
                                                    HR(data_option, data_spec);
                                                    break;
                                                default:
                                                    // Records of any other type are skipped with JVSkip,
                                                    // and the loop reads on.
                                                    axjvLink.JVSkip();
                                                    break;
                                            }
                                        }
                                        break;
                                }
                                // prev_strFileName is updated after every JVRead, whatever its
                                // result. Sokuho_0B11 and Sokuho_0B14 compare against this shared
                                // field, so the name left here is where their comparison starts.
                                prev_strFileName = strFileName;
                            } while (!flg_exit);
                            // Every request that opened with 0 is closed here, whether its loop
                            // ended on 0 or on one of the error codes.
                            axjvLink.JVClose();
                            break;
                        // Any other open result is logged with its code and the handle is closed.
                        // The loops then carry on with the next venue and race instead of
                        // stopping.
                        default:
                            // 上記以外の場合はJVOpen時のエラー
                            // 軽微なエラーの場合は継続
                            Console.WriteLine(data_spec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                            axjvLink.JVClose();
                            break;
                    }
                }
            }
            // Neither failed opens nor JVRead errors affect which line is printed; only whether at
            // least one positive-length record arrived does.
            if (new_data_flg)
                Console.WriteLine("0B12:更新終了");
            else
                Console.WriteLine("0B12:更新データ無し");
            // This closes once more after the loops, even though each case has already closed its
            // own request.
            axjvLink.JVClose();
        }

        /// <summary>
        /// Sends 120 JVRTOpen requests for spec 0B15 over the same day, venue and race keys as
        /// Sokuho_0B12. It dispatches RA, SE and HR records the same way and flushes into the same
        /// three tables. In this code the two methods differ only in the spec string given to
        /// JVRTOpen and the handlers, and in the label of the summary line.
        /// </summary>
        static void Sokuho_0B15()
        {
            string data_spec = "0B15";
            int data_option = 0;  // ノーマル:1 今週:2
            string section = "SOKUHO";
            // These are the same three keys Sokuho_0B12 checks, so setting RA, SE and HR all to
            // "0" skips both specs together.
            if (GetValueString(section, "RA", ".\\minolix.ini") == "0" && GetValueString(section, "SE", ".\\minolix.ini") == "0" && GetValueString(section, "HR", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(data_spec + ":スキップ");
                return;
            }

            // Both counters are reset by their for statements, so no value carries over between
            // requests.
            int jyo_cd, race_num;

            // new_data_flg is local, so the summary reflects only 0B15 records and not what
            // Sokuho_0B12 read.
            bool new_data_flg = false;

            // 10 × 12 = 120 keys of the form yyyyMMdd plus two-digit jyo_cd and race_num.
            for (jyo_cd = 1; jyo_cd < 11; jyo_cd++)
            {
                for (race_num = 1; race_num < 13; race_num++)
                {

                    // Example: jyo_cd 10 and race_num 1 append "1001" to the date. The < 11 and <
                    // 13 bounds make 10 and 12 the last values used.
                    retValue_JVOpen = axjvLink.JVRTOpen(data_spec, DateTime.Now.ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));
                    switch (retValue_JVOpen)
                    {
                        // The process ends here with exit code 0 after closing, so later venues,
                        // races and specs are not fetched.
                        case -504:
                            Console.WriteLine(data_spec + ":サーバーメンテナンス中");
                            //このタイミングでJVCloseして
                            axjvLink.JVClose();
                            //終了。
                            System.Environment.Exit(0);
                            break;
                        // No data for this key: the handle is closed silently and the loops
                        // advance.
                        case -1:
                            axjvLink.JVClose();
                            break;
                        //正常処理   
                        case 0:
                            //------------------------------------------
                            // オープンしたデータの読み込み        
                            //------------------------------------------
                            flg_exit = false;
                            // flg_exit is cleared first so that only a result inside this loop can
                            // end it.
                            do
                            {
                                // Each call overwrites the shared strBuff, nBuffSize and
                                // strFileName before the switch looks at the result.
                                retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                                switch (retValue_JVRead)
                                {
                                    case 0:
                                        // print "すべてのデータを読み込んだ"
                                        flg_exit = true;
                                        break;
                                    // File boundary: up to three koshinDB calls, in the fixed
                                    // order RACE_SHOSAI, UMAGOTO_RACE_JOHO, HARAIMODOSHI. Each
                                    // call is made only for a non-empty buffer, and both that
                                    // buffer and bulk_ins are emptied after it.
                                    case -1:
                                        // print "継続してデータを読み込む" 
                                        if (bulk_ins_race_shosai != "")
                                        {
                                            table_name = "RACE_SHOSAI";
                                            bulk_ins = bulk_ins_race_shosai;
                                            koshinDB();
                                            bulk_ins = "";
                                            // Clearing here keeps this batch from being written a
                                            // second time at the next -1.
                                            bulk_ins_race_shosai = "";
                                        }
                                        if (bulk_ins_umagoto_race_joho != "")
                                        {
                                            table_name = "UMAGOTO_RACE_JOHO";
                                            bulk_ins = bulk_ins_umagoto_race_joho;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_umagoto_race_joho = "";
                                        }
                                        if (bulk_ins_haraimodoshi != "")
                                        {
                                            table_name = "HARAIMODOSHI";
                                            bulk_ins = bulk_ins_haraimodoshi;
                                            koshinDB();
                                            bulk_ins = "";
                                            bulk_ins_haraimodoshi = "";
                                        }
                                        break;
                                    // With flg_exit left false, the loop polls JVRead again
                                    // straight away.
                                    case -3:
                                        // print "ファイルがまだダウンロード中" 
                                        break;
                                    // This, -203 and -503 each log one line and end the read loop,
                                    // and the handle is closed after the loop.
                                    case -201:
                                        // print "JVInit が行われていません" 
                                        Console.WriteLine("JVInit が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -203:
                                        // print "JVOpen が行われていません"
                                        Console.WriteLine("JVOpen が行われていません。");
                                        flg_exit = true;
                                        break;
                                    case -503:
                                        // print "ファイルがありません" 
                                        Console.WriteLine(strFileName + "が存在しません。");
                                        flg_exit = true;
                                        break;
                                    default:
                                        // retが負数はエラーコード
                                        if (retValue_JVRead <= 0)
                                        {
                                            Console.WriteLine(data_spec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                            axjvLink.JVClose();
                                            flg_exit = true;
                                        }
                                        else
                                        {

                                            //{ データがあった
                                            new_data_flg = true;
                                            // The first two characters of strBuff choose the
                                            // handler. Fewer than two characters would make
                                            // Substring throw.
                                            switch (strBuff.Substring(0, 2))
                                            {
                                                case "RA":
                                                    RA(data_option, data_spec);
                                                    break;
                                                case "SE":
                                                    SE(data_option, data_spec);
                                                    break;
                                                case "HR":
                                                    HR(data_option,data_spec);
                                                    break;
                                                default:
                                                    // Types other than RA, SE and HR are passed over
                                                    // with JVSkip.
                                                    axjvLink.JVSkip();
                                                    break;
                                            }
                                        }
                                        break;
                                }
                                // Stored after every read, including error results, for the name
                                // comparison made by Sokuho_0B11 and Sokuho_0B14.
                                prev_strFileName = strFileName;
                            } while (!flg_exit);
                            // This closes the request after its read loop, before the loops move
                            // to the next key.
                            axjvLink.JVClose();
                            break;
                        // Open errors other than -504 and -1 are logged and the loops continue.
                        default:
                            // 上記以外の場合はJVOpen時のエラー
                            // 軽微なエラーの場合は継続
                            Console.WriteLine(data_spec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                            axjvLink.JVClose();
                            break;
                    }
                }
            }
            // This reports once for all 120 keys, based only on whether a positive-length record
            // arrived.
            if (new_data_flg)
                Console.WriteLine("0B15:更新終了");
            else
                Console.WriteLine("0B15:更新データ無し");
            // This closing call after the loops runs on every path that does not return or exit
            // earlier.
            axjvLink.JVClose();
        }

        /// <summary>
        /// Fetches spec 0B30 for today and the next two days, which is 3 × 10 × 12 = 360 JVRTOpen
        /// requests keyed by shifted date, venue code and race number. Records starting O1 to O6 go
        /// to the handlers of those names. At each file boundary up to nine buffers are flushed in
        /// a fixed order, from ODDS1 to ODDS6_SANRENTAN.
        /// </summary>
        static void Sokuho_0B30()
        {
            string data_spec = "0B30";
            int data_option = 0;  // ノーマル:1 今週:2
            string section = "SOKUHO";

            // The spec is skipped only if all six of O1 to O6 read back as "0". Any other value
            // for any one of them fetches all six record types.
            if (GetValueString(section, "O1", ".\\minolix.ini") == "0" && GetValueString(section, "O2", ".\\minolix.ini") == "0" && GetValueString(section, "O3", ".\\minolix.ini") == "0" && GetValueString(section, "O4", ".\\minolix.ini") == "0" && GetValueString(section, "O5", ".\\minolix.ini") == "0" && GetValueString(section, "O6", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(data_spec + ":スキップ");
                return;
            }


            // plus_date is the number of days added to the current date for the outer loop.
            int plus_date;
            int jyo_cd, race_num;

            // One flag covers all 360 requests, so a single positive-length record on any day
            // makes the summary say data was updated.
            bool new_data_flg = false;

            // plus_date 0, 1 and 2 stand for today, tomorrow and the day after.
            for (plus_date = 0; plus_date < 3; plus_date++)
            {
                for (jyo_cd = 1; jyo_cd < 11; jyo_cd++)
                {
                    for (race_num = 1; race_num < 13; race_num++)
                    {
                        // AddDays handles month and year ends, so an offset of 2 near the end of a
                        // month gives a key dated in the following month. DateTime.Now is read
                        // again for every key.
                        retValue_JVOpen = axjvLink.JVRTOpen(data_spec, (DateTime.Now.AddDays(plus_date)).ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));
                        switch (retValue_JVOpen)
                        {
                            // Exit code 0 ends the process after closing, including any plus_date
                            // passes not yet made.
                            case -504:
                                Console.WriteLine(data_spec + ":サーバーメンテナンス中");
                                //このタイミングでJVCloseして
                                axjvLink.JVClose();
                                //終了。
                                System.Environment.Exit(0);
                                break;
                            // Keys with nothing to return are closed and skipped with no message.
                            case -1:
                                axjvLink.JVClose();
                                break;
                            //正常処理   
                            case 0:
                                //------------------------------------------
                                // オープンしたデータの読み込み        
                                //------------------------------------------
                                flg_exit = false;
                                // flg_exit is reset because it is shared with every other read
                                // loop in this class.
                                do
                                {
                                    // A positive result means strBuff holds a record; 0 and
                                    // negative results are status codes.
                                    retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                                    switch (retValue_JVRead)
                                    {
                                        case 0:
                                            // print "すべてのデータを読み込んだ"
                                            flg_exit = true;
                                            break;
                                        // Nine buffers are written in the listed order: ODDS1,
                                        // ODDS1_TANSHO, ODDS1_FUKUSHO, ODDS1_WAKUREN,
                                        // ODDS2_UMAREN, ODDS3_WIDE, ODDS4_UMATAN,
                                        // ODDS5_SANRENPUKU, ODDS6_SANRENTAN. Each one is sent only
                                        // if non-empty.
                                        case -1:
                                            // print "継続してデータを読み込む" 
                                            if (bulk_ins_odds1 != "")
                                            {
                                                // table_name and bulk_ins must be set before
                                                // koshinDB, which takes no arguments.
                                                table_name = "ODDS1";
                                                bulk_ins = bulk_ins_odds1;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds1 = "";
                                            }
                                            if (bulk_ins_odds1_tansho != "")
                                            {
                                                table_name = "ODDS1_TANSHO";
                                                bulk_ins = bulk_ins_odds1_tansho;
                                                koshinDB();
                                                bulk_ins = "";
                                                // Both strings are emptied, so the next block starts
                                                // with bulk_ins empty until it assigns its own
                                                // buffer.
                                                bulk_ins_odds1_tansho = "";

                                            }
                                            if (bulk_ins_odds1_fukusho != "")
                                            {
                                                table_name = "ODDS1_FUKUSHO";
                                                bulk_ins = bulk_ins_odds1_fukusho;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds1_fukusho = "";
                                            }
                                            if (bulk_ins_odds1_wakuren != "")
                                            {
                                                table_name = "ODDS1_WAKUREN";
                                                bulk_ins = bulk_ins_odds1_wakuren;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds1_wakuren = "";
                                            }
                                            if (bulk_ins_odds2_umaren != "")
                                            {
                                                table_name = "ODDS2_UMAREN";
                                                bulk_ins = bulk_ins_odds2_umaren;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds2_umaren = "";
                                            }
                                            if (bulk_ins_odds3_wide != "")
                                            {
                                                table_name = "ODDS3_WIDE";
                                                bulk_ins = bulk_ins_odds3_wide;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds3_wide = "";
                                            }
                                            if (bulk_ins_odds4_umatan != "")
                                            {
                                                table_name = "ODDS4_UMATAN";
                                                bulk_ins = bulk_ins_odds4_umatan;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds4_umatan = "";
                                            }
                                            if (bulk_ins_odds5_sanrenpuku != "")
                                            {
                                                table_name = "ODDS5_SANRENPUKU";
                                                bulk_ins = bulk_ins_odds5_sanrenpuku;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds5_sanrenpuku = "";
                                            }
                                            if (bulk_ins_odds6_sanrentan != "")
                                            {
                                                // This is the last table in the flush order; an
                                                // empty buffer here simply ends the case.
                                                table_name = "ODDS6_SANRENTAN";
                                                bulk_ins = bulk_ins_odds6_sanrentan;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_odds6_sanrentan = "";
                                            }

                                            break;
                                        // Download still running: the loop calls JVRead again
                                        // immediately.
                                        case -3:
                                            // print "ファイルがまだダウンロード中" 
                                            break;
                                        // This and the next two codes end the read loop without
                                        // calling JVClose inside the loop.
                                        case -201:
                                            // print "JVInit が行われていません" 
                                            Console.WriteLine("JVInit が行われていません。");
                                            flg_exit = true;
                                            break;
                                        case -203:
                                            // print "JVOpen が行われていません"
                                            Console.WriteLine("JVOpen が行われていません。");
                                            flg_exit = true;
                                            break;
                                        case -503:
                                            // print "ファイルがありません" 
                                            Console.WriteLine(strFileName + "が存在しません。");
                                            flg_exit = true;
                                            break;
                                        default:
                                            // retが負数はエラーコード
                                            if (retValue_JVRead <= 0)
                                            {
                                                Console.WriteLine(data_spec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                                axjvLink.JVClose();
                                                flg_exit = true;
                                            }
                                            else
                                            {

                                                //{ データがあった
                                                new_data_flg = true;
                                                // Example: a record starting "O4" calls
                                                // O4(data_option, data_spec). Substring throws if
                                                // strBuff is shorter than two characters.
                                                switch (strBuff.Substring(0, 2))
                                                {
                                                    case "O1":
                                                        O1(data_option,data_spec);
                                                        break;
                                                    case "O2":
                                                        O2(data_option, data_spec);
                                                        break;
                                                    case "O3":
                                                        O3(data_option, data_spec);
                                                        break;
                                                    case "O4":
                                                        O4(data_option, data_spec);
                                                        break;
                                                    case "O5":
                                                        O5(data_option, data_spec);
                                                        break;
                                                    case "O6":
                                                        O6(data_option, data_spec);
                                                        break;
                                                    default:
                                                        // Records of any other type are skipped without
                                                        // reaching a handler.
                                                        axjvLink.JVSkip();
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    // This runs after every JVRead, regardless of the result.
                                    prev_strFileName = strFileName;
                                } while (!flg_exit);
                                // This closes the request before the loops move on to the next key
                                // or day.
                                axjvLink.JVClose();
                                break;
                            // The code is logged and fetching continues with the next key.
                            default:
                                // 上記以外の場合はJVOpen時のエラー
                                // 軽微なエラーの場合は継続
                                Console.WriteLine(data_spec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                                axjvLink.JVClose();
                                break;
                        }
                    }
                }
            }
            // This prints one line for the whole 360-key run.
            if (new_data_flg)
                Console.WriteLine("0B30:更新終了");
            else
                Console.WriteLine("0B30:更新データ無し");
            // This closing call runs after all three days, on every path that does not exit early.
            axjvLink.JVClose();
        }

        /// <summary>
        /// Fetches spec 0B20 over the same 360 date, venue and race keys as Sokuho_0B30 and passes
        /// H1 and H6 records to the handlers of those names. At each file boundary it flushes up to
        /// ten buffers: HYOSU1 and its seven suffixed tables, then HYOSU6 and HYOSU6_SANRENTAN.
        /// </summary>
        static void Sokuho_0B20()
        {
            string data_spec = "0B20";
            int data_option = 0;  // ノーマル:1 今週:2
            string section = "SOKUHO";
            // The spec is skipped only when both H1 and H6 are "0". The message uses the literal
            // "0B20", which matches data_spec.
            if (GetValueString(section, "H1", ".\\minolix.ini") == "0" && GetValueString(section, "H6", ".\\minolix.ini") == "0")
            {
                Console.WriteLine("0B20:スキップ");
                return;
            }

            int plus_date;
            int jyo_cd, race_num;

            bool new_data_flg = false;

            // The offsets are 0, 1 and 2 days, so each venue and race number is requested three
            // times with different dates.
            for (plus_date = 0; plus_date < 3; plus_date++)
            {
                for (jyo_cd = 1; jyo_cd < 11; jyo_cd++)
                {
                    for (race_num = 1; race_num < 13; race_num++)
                    {
                        // Example: plus_date 1, jyo_cd 2 and race_num 12 give tomorrow's yyyyMMdd
                        // followed by "0212".
                        retValue_JVOpen = axjvLink.JVRTOpen(data_spec, (DateTime.Now.AddDays(plus_date)).ToString("yyyyMMdd") + jyo_cd.ToString("00") + race_num.ToString("00"));
                        switch (retValue_JVOpen)
                        {
                            // The process exits with code 0 after closing, so the remaining days
                            // and keys are not requested.
                            case -504:
                                Console.WriteLine(data_spec + ":サーバーメンテナンス中");
                                //このタイミングでJVCloseして
                                axjvLink.JVClose();
                                //終了。
                                System.Environment.Exit(0);
                                break;
                            // An empty key is closed and skipped silently.
                            case -1:
                                axjvLink.JVClose();
                                break;
                            //正常処理   
                            case 0:
                                //------------------------------------------
                                // オープンしたデータの読み込み        
                                //------------------------------------------
                                flg_exit = false;
                                // flg_exit was reset just before this, so only a result from this
                                // loop can end it.
                                do
                                {
                                    // The shared read fields are overwritten on every call.
                                    retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                                    switch (retValue_JVRead)
                                    {
                                        case 0:
                                            // print "すべてのデータを読み込んだ"
                                            flg_exit = true;
                                            break;
                                        // All eight HYOSU1 buffers are written first, then HYOSU6
                                        // and HYOSU6_SANRENTAN. Each non-empty one gets its own
                                        // koshinDB call with table_name set beforehand, and is
                                        // emptied afterwards.
                                        case -1:
                                            // print "継続してデータを読み込む" 
                                            if (bulk_ins_hyosu1 != "")
                                            {
                                                table_name = "HYOSU1";
                                                bulk_ins = bulk_ins_hyosu1;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1 = "";
                                            }
                                            if (bulk_ins_hyosu1_tansho != "")
                                            {
                                                table_name = "HYOSU1_TANSHO";
                                                bulk_ins = bulk_ins_hyosu1_tansho;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1_tansho = "";

                                            }
                                            if (bulk_ins_hyosu1_fukusho != "")
                                            {
                                                table_name = "HYOSU1_FUKUSHO";
                                                bulk_ins = bulk_ins_hyosu1_fukusho;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1_fukusho = "";
                                            }
                                            if (bulk_ins_hyosu1_wakuren != "")
                                            {
                                                table_name = "HYOSU1_WAKUREN";
                                                bulk_ins = bulk_ins_hyosu1_wakuren;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1_wakuren = "";
                                            }
                                            if (bulk_ins_hyosu1_umaren != "")
                                            {
                                                table_name = "HYOSU1_UMAREN";
                                                bulk_ins = bulk_ins_hyosu1_umaren;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1_umaren = "";
                                            }
                                            if (bulk_ins_hyosu1_wide != "")
                                            {
                                                table_name = "HYOSU1_WIDE";
                                                bulk_ins = bulk_ins_hyosu1_wide;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1_wide = "";
                                            }
                                            if (bulk_ins_hyosu1_umatan != "")
                                            {
                                                table_name = "HYOSU1_UMATAN";
                                                bulk_ins = bulk_ins_hyosu1_umatan;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1_umatan = "";
                                            }
                                            if (bulk_ins_hyosu1_sanrenpuku != "")
                                            {
                                                table_name = "HYOSU1_SANRENPUKU";
                                                bulk_ins = bulk_ins_hyosu1_sanrenpuku;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu1_sanrenpuku = "";
                                            }
                                            // The HYOSU6 group follows every HYOSU1 table, so
                                            // reordering these blocks changes the order of
                                            // database writes.
                                            if (bulk_ins_hyosu6 != "")
                                            {
                                                table_name = "HYOSU6";
                                                bulk_ins = bulk_ins_hyosu6;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu6 = "";
                                            }
                                            if (bulk_ins_hyosu6_sanrentan != "")
                                            {
                                                table_name = "HYOSU6_SANRENTAN";
                                                bulk_ins = bulk_ins_hyosu6_sanrentan;
                                                koshinDB();
                                                bulk_ins = "";
                                                bulk_ins_hyosu6_sanrentan = "";
                                            }
                                            break;
                                        // The loop keeps calling JVRead until the download status
                                        // changes.
                                        case -3:
                                            // print "ファイルがまだダウンロード中" 
                                            break;
                                        // This, -203 and -503 log and end the loop; the JVClose
                                        // after the loop closes the request.
                                        case -201:
                                            // print "JVInit が行われていません" 
                                            Console.WriteLine("JVInit が行われていません。");
                                            flg_exit = true;
                                            break;
                                        case -203:
                                            // print "JVOpen が行われていません"
                                            Console.WriteLine("JVOpen が行われていません。");
                                            flg_exit = true;
                                            break;
                                        case -503:
                                            // print "ファイルがありません" 
                                            Console.WriteLine(strFileName + "が存在しません。");
                                            flg_exit = true;
                                            break;
                                        default:
                                            // retが負数はエラーコード
                                            if (retValue_JVRead <= 0)
                                            {
                                                Console.WriteLine(data_spec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                                axjvLink.JVClose();
                                                flg_exit = true;
                                            }
                                            else
                                            {

                                                //{ データがあった
                                                new_data_flg = true;
                                                // Example: a record starting "H6" calls
                                                // H6(data_option, data_spec). Any type other than H1
                                                // and H6 goes to JVSkip.
                                                switch (strBuff.Substring(0, 2))
                                                {
                                                    case "H1":
                                                        H1(data_option, data_spec);
                                                        break;
                                                    case "H6":
                                                        H6(data_option, data_spec);
                                                        break;
                                                    default:
                                                        axjvLink.JVSkip();
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    // prev_strFileName is updated after every read, whatever the
                                    // result.
                                    prev_strFileName = strFileName;
                                } while (!flg_exit);
                                // This closes the request after its read loop ends.
                                axjvLink.JVClose();
                                break;
                            // Open errors other than -504 and -1 are logged, and the loops go on.
                            default:
                                // 上記以外の場合はJVOpen時のエラー
                                // 軽微なエラーの場合は継続
                                Console.WriteLine(data_spec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                                axjvLink.JVClose();
                                break;
                        }
                    }
                }
            }
            // The summary depends only on whether any positive-length record arrived across the
            // 360 keys.
            if (new_data_flg)
                Console.WriteLine("0B20:更新終了");
            else
                Console.WriteLine("0B20:更新データ無し");
            axjvLink.JVClose();
        }

        /// <summary>
        /// Fetches spec 0B11 with one JVRTOpen keyed by today's eight-character date alone, with no
        /// venue or race part. It passes WH records to WH and writes the BATAIJU buffer at each
        /// file boundary. It reports outcomes from inside the switch rather than through a flag: -1
        /// on open prints the no-data line, and a JVRead result of 0 prints the completion line. WH
        /// is called without arguments, and no data_option is used.
        /// </summary>
        static void Sokuho_0B11()
        {
            string data_spec = "0B11";
            string section = "SOKUHO";

            // This spec is controlled by the single WH setting, and only the exact value "0" skips
            // it.
            if (GetValueString(section, "WH", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(data_spec + ":スキップ");
                return;
            }

            // The key is today's date in yyyyMMdd form, read once, because only one request is
            // made.
            retValue_JVOpen = axjvLink.JVRTOpen(data_spec, (DateTime.Now).ToString("yyyyMMdd"));
            switch (retValue_JVOpen)
            {
                // Exit code 0 ends the process after closing; nothing after this call runs.
                case -504:
                    Console.WriteLine(data_spec + ":サーバーメンテナンス中");
                    //このタイミングでJVCloseして
                    axjvLink.JVClose();
                    //終了。
                    System.Environment.Exit(0);
                    break;
                // This path closes and returns directly, so the JVClose at the end of the method
                // is not reached.
                case -1:
                    Console.WriteLine(data_spec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                //正常処理   
                case 0:
                    //------------------------------------------
                    // オープンしたデータの読み込み        
                    //------------------------------------------
                    flg_exit = false;
                    // flg_exit is reset because earlier read loops in this class leave it true.
                    do
                    {

                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                        switch (retValue_JVRead)
                        {
                            // The completion line appears whenever JVRead reaches the end, even if
                            // no WH record arrived before it.
                            case 0:
                                // print "すべてのデータを読み込んだ"
                                Console.WriteLine(data_spec + ":更新終了");
                                flg_exit = true;
                                break;
                            // At a file boundary the BATAIJU buffer is written if non-empty, with
                            // table_name and bulk_ins set before koshinDB and both emptied
                            // afterwards.
                            case -1:
                                // print "継続してデータを読み込む" 
                                if (bulk_ins_bataiju != "")
                                {
                                    table_name = "BATAIJU";
                                    bulk_ins = bulk_ins_bataiju;
                                    koshinDB();
                                    bulk_ins = "";
                                    bulk_ins_bataiju = "";
                                }
                                break;
                            // The loop calls JVRead again immediately while the file is still
                            // downloading.
                            case -3:
                                // print "ファイルがまだダウンロード中" 
                                break;
                            // This, -203 and -503 log and end the loop; the closing happens after
                            // the switch.
                            case -201:
                                // print "JVInit が行われていません" 
                                Console.WriteLine("JVInit が行われていません。");
                                flg_exit = true;
                                break;
                            case -203:
                                // print "JVOpen が行われていません"
                                Console.WriteLine("JVOpen が行われていません。");
                                flg_exit = true;
                                break;
                            case -503:
                                // print "ファイルがありません" 
                                Console.WriteLine(strFileName + "が存在しません。");
                                flg_exit = true;
                                break;
                            default:
                                // retが負数はエラーコード
                                if (retValue_JVRead <= 0)
                                {
                                    Console.WriteLine(data_spec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                    axjvLink.JVClose();
                                    flg_exit = true;
                                }
                                else
                                {
                                    // A file name is printed each time it differs from the one
                                    // seen at the previous JVRead. Because prev_strFileName is
                                    // shared, the first name is printed unless it equals the name
                                    // left by an earlier read loop.
                                    if (strFileName != prev_strFileName)
                                        Console.WriteLine(data_spec + ":" + strFileName);
                                    // Substring(0, 2) throws if strBuff is shorter than two
                                    // characters. Any type other than WH goes to JVSkip.
                                    switch (strBuff.Substring(0, 2))
                                    {
                                        case "WH":
                                            WH();
                                            break;
                                        default:
                                            axjvLink.JVSkip();
                                            break;
                                    }
                                }
                                break;
                        }
                        // This is stored after every read so the next record can be compared with
                        // it.
                        prev_strFileName = strFileName;
                    } while (!flg_exit);
                    // No JVClose is made in this case; the call after the switch closes the
                    // request.
                    break;
                // Any other open result is logged and closed, then closed again after the switch.
                default:
                    // 上記以外の場合はJVOpen時のエラー
                    // 軽微なエラーの場合は継続
                    Console.WriteLine(data_spec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    break;
            }
            // This closes the request on every path except the -1 return and the -504 exit.
            axjvLink.JVClose();
        }

        /// <summary>
        /// Fetches spec 0B14 with one JVRTOpen keyed by today's date. It passes WE, AV, JC, TC and
        /// CC records to the handlers of those names, none of which takes arguments. At each file
        /// boundary it flushes five buffers, from TENKO_BABA_JOTAI to COURSE_HENKO. As in
        /// Sokuho_0B11, the no-data and completion lines are printed from inside the switch.
        /// </summary>
        static void Sokuho_0B14()
        {
            string data_spec = "0B14";
            string section = "SOKUHO";

            // The spec is skipped only when all five settings are "0". If any one is set, every
            // type among the five is dispatched.
            if (GetValueString(section, "WE", ".\\minolix.ini") == "0"  && GetValueString(section, "AV", ".\\minolix.ini") == "0"  && GetValueString(section, "JC", ".\\minolix.ini") == "0"  && GetValueString(section, "TC", ".\\minolix.ini") == "0"  && GetValueString(section, "CC", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(data_spec + ":スキップ");
                return;
            }

            // A single request covers the whole spec, so its key carries only today's yyyyMMdd
            // date.
            retValue_JVOpen = axjvLink.JVRTOpen(data_spec, (DateTime.Now).ToString("yyyyMMdd"));
            switch (retValue_JVOpen)
            {
                // The process exits with code 0 after closing.
                case -504:
                    Console.WriteLine(data_spec + ":サーバーメンテナンス中");
                    //このタイミングでJVCloseして
                    axjvLink.JVClose();
                    //終了。
                    System.Environment.Exit(0);
                    break;
                // This prints the no-data line, closes, and returns without reaching the final
                // JVClose.
                case -1:
                    Console.WriteLine(data_spec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                //正常処理   
                case 0:
                    //------------------------------------------
                    // オープンしたデータの読み込み        
                    //------------------------------------------
                    flg_exit = false;
                    // flg_exit was cleared just before the loop so that an earlier loop's value
                    // cannot end it after one read.
                    do
                    {

                        // Each call overwrites strBuff, nBuffSize and strFileName in the shared
                        // fields.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                        switch (retValue_JVRead)
                        {
                            // The completion line prints whenever the reader reaches the end,
                            // whether or not any records came before it.
                            case 0:
                                // print "すべてのデータを読み込んだ"
                                Console.WriteLine(data_spec + ":更新終了");
                                flg_exit = true;
                                break;
                            // Five buffers are written in this order: TENKO_BABA_JOTAI,
                            // SHUSSOTORIKESHI_KYOSOJOGAI, KISHU_HENKO, HASSOJIKOKU_HENKO,
                            // COURSE_HENKO. Empty ones are skipped, and each written buffer is
                            // emptied along with bulk_ins.
                            case -1:
                                // print "継続してデータを読み込む" 
                                if (bulk_ins_tenko_baba_jotai != "")
                                {
                                    table_name = "TENKO_BABA_JOTAI";
                                    bulk_ins = bulk_ins_tenko_baba_jotai;
                                    koshinDB();
                                    bulk_ins = "";
                                    bulk_ins_tenko_baba_jotai = "";
                                }
                                if (bulk_ins_shussotorikeshi_kyosojogai != "")
                                {
                                    table_name = "SHUSSOTORIKESHI_KYOSOJOGAI";
                                    bulk_ins = bulk_ins_shussotorikeshi_kyosojogai;
                                    koshinDB();
                                    bulk_ins = "";
                                    bulk_ins_shussotorikeshi_kyosojogai = "";
                                }
                                if (bulk_ins_kishu_henko != "")
                                {
                                    table_name = "KISHU_HENKO";
                                    bulk_ins = bulk_ins_kishu_henko;
                                    koshinDB();
                                    bulk_ins = "";
                                    bulk_ins_kishu_henko = "";
                                }
                                if (bulk_ins_hassojikoku_henko != "")
                                {
                                    table_name = "HASSOJIKOKU_HENKO";
                                    bulk_ins = bulk_ins_hassojikoku_henko;
                                    koshinDB();
                                    bulk_ins = "";
                                    bulk_ins_hassojikoku_henko = "";
                                }
                                if (bulk_ins_course_henko != "")
                                {
                                    table_name = "COURSE_HENKO";
                                    bulk_ins = bulk_ins_course_henko;
                                    koshinDB();
                                    bulk_ins = "";
                                    bulk_ins_course_henko = "";
                                }
                                break;
                            // JVRead is called again straight away while the download is
                            // unfinished.
                            case -3:
                                // print "ファイルがまだダウンロード中" 
                                break;
                            // This, -203 and -503 log and stop the loop, and the handle is closed
                            // after the switch.
                            case -201:
                                // print "JVInit が行われていません" 
                                Console.WriteLine("JVInit が行われていません。");
                                flg_exit = true;
                                break;
                            case -203:
                                // print "JVOpen が行われていません"
                                Console.WriteLine("JVOpen が行われていません。");
                                flg_exit = true;
                                break;
                            case -503:
                                // print "ファイルがありません" 
                                Console.WriteLine(strFileName + "が存在しません。");
                                flg_exit = true;
                                break;
                            default:
                                // retが負数はエラーコード
                                if (retValue_JVRead <= 0)
                                {
                                    Console.WriteLine(data_spec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                    axjvLink.JVClose();
                                    flg_exit = true;
                                }
                                else
                                {
                                    // The file name is printed only when it changes. The
                                    // comparison starts from whatever prev_strFileName the
                                    // previous read loop left.
                                    if (strFileName != prev_strFileName)
                                        Console.WriteLine(data_spec + ":" + strFileName);
                                    // Example: a record starting "JC" calls JC(). Substring throws
                                    // if strBuff has fewer than two characters.
                                    switch (strBuff.Substring(0, 2))
                                    {
                                        case "WE":
                                            WE();
                                            break;
                                        case "AV":
                                            AV();
                                            break;
                                        case "JC":
                                            JC();
                                            break;
                                        case "TC":
                                            TC();
                                            break;
                                        case "CC":
                                            CC();
                                            break;
                                        default:
                                            // Record types outside the five handled ones are
                                            // passed over with JVSkip.
                                            axjvLink.JVSkip();
                                            break;
                                    }
                                }
                                break;
                        }
                        // This is updated after every JVRead so the next comparison uses this file
                        // name.
                        prev_strFileName = strFileName;
                    } while (!flg_exit);
                    // No close happens in this case; the final JVClose covers it.
                    break;
                default:
                    // 上記以外の場合はJVOpen時のエラー
                    // 軽微なエラーの場合は継続
                    Console.WriteLine(data_spec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    // Other open errors are logged and closed, then closed again below.
                    axjvLink.JVClose();
                    break;
            }
            // This closes after every path except the early return on -1 and the -504 exit.
            axjvLink.JVClose();
        }
       
    }
}
