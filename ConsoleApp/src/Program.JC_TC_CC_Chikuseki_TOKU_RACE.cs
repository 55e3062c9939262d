/*
 * Loads race data from the axjvLink link object into database tables by turning each fixed-layout
 * record into a quoted row tuple. JC, TC and CC each parse the current record held in the shared
 * strBuff and append one tuple to their own accumulator string, gated by a SOKUHO flag in
 * minolix.ini. Chikuseki_TOKU and Chikuseki_RACE open a data spec from a FROMTIME start point and
 * pull records with JVRead, handing each to the handler named by its first two characters. At
 * every file boundary they pass each non-empty accumulator to koshinDB through the shared
 * table_name and bulk_ins fields, then clear it.
 */
using JVDTLabLib;
using MySqlConnector;
using Npgsql;
using System;

namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Converts the current record in strBuff into one row tuple for KISHU_HENKO and appends it
        /// to bulk_ins_kishu_henko. It reads strBuff directly, so it only makes sense after JVRead
        /// has filled strBuff with a record of the matching type. Nothing is written to the
        /// database here, so repeated calls just lengthen the pending list.
        /// </summary>
        static void JC()
        {
            string section = "SOKUHO";
            // Only a value of exactly "0" disables this record type; any other returned value lets
            // processing continue.
            if (GetValueString(section, "JC", ".\\minolix.ini") == "0")
                return;
            bulk_ins = "";
            // table_name is a shared field, and the flush loops overwrite it before each koshinDB
            // call, so this assignment alone does not decide where the accumulated rows are
            // written.
            table_name = "KISHU_HENKO";
            // SetDataB fills the parsed fields from the raw buffer, and every value read below
            // comes from this call, so it has to run before racecode and the tuple are built.
            kishuhenkoInfo.SetDataB(ref strBuff);
            // racecode is the six identifier parts joined with no separators; for example, Kaiji
            // "01", Nichiji "02" and RaceNum "11" supply the trailing "010211". The same parts are
            // also stored again as separate columns in the tuple.
            racecode = kishuhenkoInfo.id.Year + kishuhenkoInfo.id.MonthDay + kishuhenkoInfo.id.JyoCD
                                 + kishuhenkoInfo.id.Kaiji + kishuhenkoInfo.id.Nichiji + kishuhenkoInfo.id.RaceNum;

            // Builds a parenthesised, comma-separated list of single-quoted literals in fixed
            // column order: insertion time from the local clock, a fixed zero timestamp, header
            // fields, racecode, the separate identifier parts, the announcement time, Umaban and
            // Bamei, then the after and before jockey details. Names have each ' doubled and
            // trailing whitespace trimmed so the text stays inside its literal, e.g. A'B becomes
            // A''B. Date and time parts are joined without separators, so Month "05", Day "12",
            // Hour "14" and Minute "30" give "05121430".
            bulk_ins = "('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + "'" + "0000-00-00 00:00:00" + "'," + "'" + kishuhenkoInfo.head.RecordSpec + "'" + "," + "'"
                             + kishuhenkoInfo.head.DataKubun + "'" + "," + "'" + kishuhenkoInfo.head.MakeDate.Year + kishuhenkoInfo.head.MakeDate.Month + kishuhenkoInfo.head.MakeDate.Day
                             + "'" + "," + "'" + racecode + "'"
                             + "," + "'" + kishuhenkoInfo.id.Year + "'" + "," + "'" + kishuhenkoInfo.id.MonthDay + "'" + "," + "'" + kishuhenkoInfo.id.JyoCD + "'"
                             + "," + "'" + kishuhenkoInfo.id.Kaiji + "'" + "," + "'" + kishuhenkoInfo.id.Nichiji + "'" + "," + "'" + kishuhenkoInfo.id.RaceNum + "'"
                              + "," + "'" + kishuhenkoInfo.HappyoTime.Month + kishuhenkoInfo.HappyoTime.Day + kishuhenkoInfo.HappyoTime.Hour + kishuhenkoInfo.HappyoTime.Minute + "'"
                             + "," + "'" + kishuhenkoInfo.Umaban + "'" + "," + "'" + kishuhenkoInfo.Bamei.Replace("'", "''").TrimEnd() + "'"
                             + "," + "'" + kishuhenkoInfo.JCInfoAfter.Futan + "'" + "," + "'" + kishuhenkoInfo.JCInfoAfter.KisyuCode
                             + "'" + "," + "'" + kishuhenkoInfo.JCInfoAfter.KisyuName.Replace("'", "''").TrimEnd() + "'" + "," + "'" + kishuhenkoInfo.JCInfoAfter.MinaraiCD
                             + "'" + "," + "'" + kishuhenkoInfo.JCInfoBefore.Futan + "'" + "," + "'" + kishuhenkoInfo.JCInfoBefore.KisyuCode
                             + "'" + "," + "'" + kishuhenkoInfo.JCInfoBefore.KisyuName.Replace("'", "''").TrimEnd() + "'" + "," + "'" + kishuhenkoInfo.JCInfoBefore.MinaraiCD + "')";
            // Tuples are joined with commas so the accumulator forms one multi-row value list:
            // after two calls it reads "(...),(...)". Testing for the empty string keeps a leading
            // comma off the first row.
            if (bulk_ins_kishu_henko == "")
            {
                bulk_ins_kishu_henko = bulk_ins;
            }
            else
            {
                bulk_ins_kishu_henko = bulk_ins_kishu_henko + "," + bulk_ins;
            }
        }
        /// <summary>
        /// Same pattern as JC for HASSOJIKOKU_HENKO: parses strBuff, builds one tuple and appends
        /// it to bulk_ins_hassojikoku_henko without touching the database.
        /// </summary>
        static void TC()
        {
            string section = "SOKUHO";
            // As in JC, only an exact "0" for the TC key under [SOKUHO] returns early.
            if (GetValueString(section, "TC", ".\\minolix.ini") == "0")
                return;
            bulk_ins = "";
            table_name = "HASSOJIKOKU_HENKO";
            jikokuhenkoInfo.SetDataB(ref strBuff);
            racecode = jikokuhenkoInfo.id.Year + jikokuhenkoInfo.id.MonthDay + jikokuhenkoInfo.id.JyoCD
                                 + jikokuhenkoInfo.id.Kaiji + jikokuhenkoInfo.id.Nichiji + jikokuhenkoInfo.id.RaceNum;

            // The tuple has the same thirteen leading columns as JC's, from the insertion time
            // through HappyoTime, but ends with just two values: the after and before Ji and Fun
            // pairs, each joined, so Ji "15" and Fun "40" become "1540".
            bulk_ins = "('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + "'" + "0000-00-00 00:00:00" + "'," + "'" + jikokuhenkoInfo.head.RecordSpec + "'" + "," + "'"
                             + jikokuhenkoInfo.head.DataKubun + "'" + "," + "'" + jikokuhenkoInfo.head.MakeDate.Year + jikokuhenkoInfo.head.MakeDate.Month + jikokuhenkoInfo.head.MakeDate.Day
                             + "'" + "," + "'" + racecode + "'"
                             + "," + "'" + jikokuhenkoInfo.id.Year + "'" + "," + "'" + jikokuhenkoInfo.id.MonthDay + "'" + "," + "'" + jikokuhenkoInfo.id.JyoCD + "'"
                             + "," + "'" + jikokuhenkoInfo.id.Kaiji + "'" + "," + "'" + jikokuhenkoInfo.id.Nichiji + "'" + "," + "'" + jikokuhenkoInfo.id.RaceNum + "'"
                              + "," + "'" + jikokuhenkoInfo.HappyoTime.Month + jikokuhenkoInfo.HappyoTime.Day + jikokuhenkoInfo.HappyoTime.Hour + jikokuhenkoInfo.HappyoTime.Minute + "'"
                             + "," + "'" + jikokuhenkoInfo.TCInfoAfter.Ji + jikokuhenkoInfo.TCInfoAfter.Fun
                             + "'" + "," + "'" + jikokuhenkoInfo.TCInfoBefore.Ji + jikokuhenkoInfo.TCInfoBefore.Fun + "')";
            // The accumulator only grows here; it stays filled until some caller sends and clears
            // it.
            if (bulk_ins_hassojikoku_henko == "")
            {
                bulk_ins_hassojikoku_henko = bulk_ins;
            }
            else
            {
                bulk_ins_hassojikoku_henko = bulk_ins_hassojikoku_henko + "," + bulk_ins;
            }
        }

        /// <summary>
        /// Third variant of the pattern, producing one COURSE_HENKO tuple per call into
        /// bulk_ins_course_henko.
        /// </summary>
        static void CC()
        {
            string section = "SOKUHO";
            if (GetValueString(section, "CC", ".\\minolix.ini") == "0")
                return;
            bulk_ins = "";
            table_name = "COURSE_HENKO";   //初回挿入時に保存するテーブル
            coursehenkoInfo.SetDataB(ref strBuff);
            racecode = coursehenkoInfo.id.Year + coursehenkoInfo.id.MonthDay + coursehenkoInfo.id.JyoCD
                                 + coursehenkoInfo.id.Kaiji + coursehenkoInfo.id.Nichiji + coursehenkoInfo.id.RaceNum;

            // After the thirteen common leading columns come the after-change Kyori and TruckCd,
            // then the before-change pair, then JiyuCd; these values are inserted as returned,
            // without the quote doubling or trimming applied to names in JC.
            bulk_ins = "('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + "'" +
                             "0000-00-00 00:00:00" + "'," + "'" + coursehenkoInfo.head.RecordSpec + "'" + "," + "'"
                             + coursehenkoInfo.head.DataKubun + "'" + "," + "'" + coursehenkoInfo.head.MakeDate.Year + coursehenkoInfo.head.MakeDate.Month + coursehenkoInfo.head.MakeDate.Day
                             + "'" + "," + "'" + racecode + "'"

                             + "," + "'" + coursehenkoInfo.id.Year + "'" + "," + "'" + coursehenkoInfo.id.MonthDay + "'" + "," + "'" + coursehenkoInfo.id.JyoCD + "'"
                             + "," + "'" + coursehenkoInfo.id.Kaiji + "'" + "," + "'" + coursehenkoInfo.id.Nichiji + "'" + "," + "'" + coursehenkoInfo.id.RaceNum + "'"
                              + "," + "'" + coursehenkoInfo.HappyoTime.Month + coursehenkoInfo.HappyoTime.Day + coursehenkoInfo.HappyoTime.Hour + coursehenkoInfo.HappyoTime.Minute + "'"
                             + "," + "'" + coursehenkoInfo.CCInfoAfter.Kyori + "'" + "," + "'" + coursehenkoInfo.CCInfoAfter.TruckCd + "'"
                             + "," + "'" + coursehenkoInfo.CCInfoBefore.Kyori + "'" + "," + "'" + coursehenkoInfo.CCInfoBefore.TruckCd
                             + "'" + "," + "'" + coursehenkoInfo.JiyuCd + "')";

            // The first tuple becomes the accumulator; later ones are added after a comma.
            if (bulk_ins_course_henko == "")
            {
                bulk_ins_course_henko = bulk_ins;
            }
            else
            {
                bulk_ins_course_henko = bulk_ins_course_henko + "," + bulk_ins;
            }
        }

        /// <summary>
        /// Runs one full read pass over the TOKU data spec: checks the TK flag, validates the
        /// FROMTIME start value, opens the spec, then loops over JVRead results, dispatching TK
        /// records and flushing the two TOKUBETSU accumulators whenever a file boundary is
        /// reported. option chooses both the ini section consulted and the mode passed to JVOpen.
        /// </summary>
        static void Chikuseki_TOKU(Int32 option)
        {

            string section = "";
            string dataspec = "TOKU";
            // Mapping of option to section: 1 reads [CHIKUSEKI], 2 reads [KONSHU], and every other
            // value, including 0 or a negative, falls back to [SETUP].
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

            // Only the TK key gates this spec, matching the single record type the loop
            // dispatches; other records go to JVSkip.
            if (GetValueString(section, "TK", ".\\minolix.ini") == "0")
            {
                Console.WriteLine("TOKU:スキップ");
                return;
            }

            // The start point comes from [FROMTIME] under the key TOKU rather than from the
            // option-specific section, so all three modes share one start value.
            Ft.TOKU = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
            // Any length other than 14 characters, including an empty value, waits for Enter and
            // then ends the whole process with exit code 0; only the length is checked here.
            if (Ft.TOKU.Length != 14)
            {
                Console.WriteLine("エラー：[FROMTIME]TOKUの桁数が14ではありません．");
                Console.WriteLine("何かキーを押してください．");
                Console.ReadLine();
                Environment.Exit(0);
            }

            // nReadCount and nDownloadCount are passed by reference and strLastFileTimestamp as
            // out, so JVOpen leaves its counts and last timestamp in these shared fields.
            retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.TOKU, option, ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);
            downloadedFileno = 0;  // JVOpenでダウンロードしたファイル数を初期化
            // Only 0 goes on to reading. -1 closes and returns normally, -504 closes and
            // terminates the process, and any other code prints its value and returns to the
            // caller.
            switch (retValue_JVOpen)
            {
                case 0:
                    break;
                case -1://更新データがないとき
                    Console.WriteLine("TOKU:更新データ無し");
                    axjvLink.JVClose();
                    return;
                case -504:
                    Console.WriteLine("サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                    return;
                default:
                    Console.WriteLine("TOKUJVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    axjvLink.JVClose();
                    return;
            }

            // flg_exit is a shared field, so it must be reset here: a do-while runs its body once
            // before testing, and a true left over from an earlier pass would end this loop after
            // its first read.
            flg_exit = false;
            do
            {
                // Each call refills strBuff, nBuffSize and strFileName; handlers read the record
                // from the shared strBuff, so dispatch has to finish before the next JVRead
                // overwrites it.
                retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                switch (retValue_JVRead)
                {
                    case 0: //全レコード読み込み完了
                        Console.WriteLine("TOKU:更新終了");
                        flg_exit = true;
                        break;
                    case -1: //ファイルの区切り
                        // At each file boundary the pending rows are written. koshinDB takes no
                        // arguments, so table_name and bulk_ins are set first; afterwards both
                        // bulk_ins and the accumulator are cleared so the same rows are not sent
                        // again at the next boundary. An empty accumulator is skipped, so a file
                        // with no rows causes no database call.
                        if (bulk_ins_tokubetsu_torokuba != "")
                        {
                            table_name = "TOKUBETSU_TOROKUBA";
                            bulk_ins = bulk_ins_tokubetsu_torokuba;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_tokubetsu_torokuba = "";
                        }
                        if (bulk_ins_tokubetsu_torokubagoto_joho != "")
                        {
                            table_name = "TOKUBETSU_TOROKUBAGOTO_JOHO";
                            bulk_ins = bulk_ins_tokubetsu_torokubagoto_joho;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_tokubetsu_torokubagoto_joho = "";
                        }
                        break;
                    // -3 is ignored and the loop simply calls JVRead again.
                    case -3:
                        break;
                    // -201, -203 and -503 print a message and end the loop; the stream is closed
                    // by the JVClose after the loop.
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
                    default:
                        if (retValue_JVRead > 0)    //ダウンロード中ファイルをすべて読み込んだ場合は、0がかえる。
                        {
                            // The first two characters of the record pick its handler: TK goes to
                            // TK with the same option and spec, and any other type triggers
                            // JVSkip.
                            switch (strBuff.Substring(0, 2))
                            {
                                case "TK":
                                    TK(option, dataspec);
                                    break;
                                default:
                                    axjvLink.JVSkip();
                                    break;
                            }
                        }
                        else
                        {
                            // Any other negative code prints its value, closes the stream and ends
                            // the loop.
                            Console.WriteLine("TOKU:JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        break;
                }
                // prev_strFileName takes the file name from this read on every iteration,
                // whichever case ran.
                prev_strFileName = strFileName;
            } while (flg_exit == false);

            /****************************/
            /* マスタを閉じ処理を終了する */
            /**************************/
            axjvLink.JVClose();
        }
        /// <summary>
        /// Same read pass as Chikuseki_TOKU for the RACE data spec, but it dispatches thirteen
        /// record types and flushes twenty-six accumulators at each file boundary.
        /// </summary>
        static void Chikuseki_RACE(Int32 option)
        {

            string section = "";
            string dataspec = "RACE";
            // The option-to-section mapping matches Chikuseki_TOKU: 1 is CHIKUSEKI, 2 is KONSHU,
            // anything else SETUP.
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

            // The spec is skipped only when all thirteen keys read "0"; if even one is enabled,
            // the spec is opened and the loop below dispatches every listed type regardless of
            // that type's own key.
            if (GetValueString(section, "RA", ".\\minolix.ini") == "0" &&
                GetValueString(section, "SE", ".\\minolix.ini") == "0" &&
                GetValueString(section, "HR", ".\\minolix.ini") == "0" &&
                GetValueString(section, "H1", ".\\minolix.ini") == "0" &&
                GetValueString(section, "H6", ".\\minolix.ini") == "0" &&
                GetValueString(section, "O1", ".\\minolix.ini") == "0" &&
                GetValueString(section, "O2", ".\\minolix.ini") == "0" &&
                GetValueString(section, "O3", ".\\minolix.ini") == "0" &&
                GetValueString(section, "O4", ".\\minolix.ini") == "0" &&
                GetValueString(section, "O5", ".\\minolix.ini") == "0" &&
                GetValueString(section, "O6", ".\\minolix.ini") == "0" &&
                GetValueString(section, "WF", ".\\minolix.ini") == "0" &&
                GetValueString(section, "JG", ".\\minolix.ini") == "0")
            {
                Console.WriteLine("RACE:スキップ");
                return;
            }

            // The start point is read from [FROMTIME] under RACE and shared by all modes; the same
            // 14-character rule as in Chikuseki_TOKU applies, ending the process on any other
            // length.
            Ft.RACE = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
            if (Ft.RACE.Length != 14)
            {
                Console.WriteLine("エラー：[FROMTIME]RACEの桁数が14ではありません．");
                Console.WriteLine("何かキーを押してください．");
                Console.ReadLine();
                Environment.Exit(0);
            }
            // Opens with the same option value that chose the ini section, and refreshes the
            // shared count and timestamp fields as in Chikuseki_TOKU.
            retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.RACE, option, ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);
            downloadedFileno = 0;  // JVOpenでダウンロードしたファイル数を初期化
            // Return-code handling mirrors Chikuseki_TOKU: 0 reads, -1 returns, -504 exits the
            // process, and anything else returns after a RACE-prefixed message.
            switch (retValue_JVOpen)
            {
                case 0:
                    break;
                case -1://更新データがないとき
                    Console.WriteLine("RACE:更新データ無し");
                    axjvLink.JVClose();
                    return;
                case -504:
                    Console.WriteLine("RACE:サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                    return;
                default:
                    Console.WriteLine("RACE:JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    axjvLink.JVClose();
                    return;
            }

            // Reset for the same reason as in Chikuseki_TOKU: a stale true would stop the do-while
            // after one read.
            flg_exit = false;
            do
            {
                retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                switch (retValue_JVRead)
                {
                    case 0: //全レコード読み込み完了
                        Console.WriteLine("RACE:更新終了");
                        flg_exit = true;
                        break;
                    case -1: //ファイルの区切り
                        // Flushes in a fixed order, one koshinDB call per non-empty accumulator,
                        // each time setting table_name and bulk_ins before the call and clearing
                        // both after. For example, if only bulk_ins_race_shosai and bulk_ins_odds1
                        // hold rows, exactly two calls run: first for RACE_SHOSAI, then for ODDS1.
                        if (bulk_ins_race_shosai != "")
                        {
                            table_name = "RACE_SHOSAI";
                            bulk_ins = bulk_ins_race_shosai;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_race_shosai = "";
                        }
                        if (bulk_ins_kaisaibi != "")
                        {
                            table_name = "KAISAIBI";
                            bulk_ins = bulk_ins_kaisaibi;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_kaisaibi = "";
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
                        // Each block tests only its own accumulator, so HYOSU1_TANSHO and the
                        // other HYOSU1 tables are written even when HYOSU1 itself is empty.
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
                        // HYOSU6 and HYOSU6_SANRENTAN are likewise independent of each other.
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
                        // The ODDS blocks follow the same rule; ODDS1 being empty does not stop
                        // ODDS1_TANSHO or the later ODDS tables.
                        if (bulk_ins_odds1 != "")
                        {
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
                            table_name = "ODDS6_SANRENTAN";
                            bulk_ins = bulk_ins_odds6_sanrentan;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_odds6_sanrentan = "";
                        }
                        // WIN5 and WIN5_HARAIMODOSHI are flushed separately, in that order.
                        if (bulk_ins_win5 != "")
                        {
                            table_name = "WIN5";
                            bulk_ins = bulk_ins_win5;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_win5 = "";
                        }
                        if (bulk_ins_win5_haraimodoshi != "")
                        {
                            table_name = "WIN5_HARAIMODOSHI";
                            bulk_ins = bulk_ins_win5_haraimodoshi;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_win5_haraimodoshi = "";
                        }
                        // After this last block runs, every accumulator handled in this loop is
                        // empty again.
                        if (bulk_ins_kyosoba_jogai_joho != "")
                        {
                            table_name = "KYOSOBA_JOGAI_JOHO";
                            bulk_ins = bulk_ins_kyosoba_jogai_joho;

                            koshinDB();

                            bulk_ins = "";
                            bulk_ins_kyosoba_jogai_joho = "";
                        }
                        break;
                    // -3 is ignored and the loop reads again.
                    case -3:
                        break;
                    // -201, -203 and -503 print a message and end the loop; the JVClose after the
                    // loop closes the stream.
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
                    default:
                        if (retValue_JVRead > 0)    //ダウンロード中ファイルをすべて読み込んだ場合は、0がかえる。
                        {
                            // Each handler gets the option and data spec so it can apply its own
                            // settings. Types not listed here are skipped.
                            switch (strBuff.Substring(0, 2))
                            {
                                case "RA":
                                    RA(option, dataspec);
                                    break;
                                case "SE":
                                    SE(option, dataspec);
                                    break;
                                case "HR":
                                    HR(option, dataspec);
                                    break;
                                case "H1":
                                    H1(option, dataspec);
                                    break;
                                case "H6":
                                    H6(option, dataspec);
                                    break;
                                case "O1":
                                    O1(option, dataspec);
                                    break;
                                case "O2":
                                    O2(option, dataspec);
                                    break;
                                case "O3":
                                    O3(option, dataspec);
                                    break;
                                case "O4":
                                    O4(option, dataspec);
                                    break;
                                case "O5":
                                    O5(option, dataspec);
                                    break;
                                case "O6":
                                    O6(option, dataspec);
                                    break;
                                case "WF":
                                    WF(option, dataspec);
                                    break;
                                case "JG":
                                    JG(option, dataspec);
                                    break;
                                default:
                                    // JVSkip runs for every record type not listed, TK included,
                                    // since TK records are only handled in Chikuseki_TOKU.
                                    axjvLink.JVSkip();
                                    break;
                            }
                        }
                        else
                        {
                            // Any other negative code prints its value, closes the stream and ends
                            // the loop.
                            Console.WriteLine("RACEJVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        break;
                }
                // Updated on every iteration, whichever case ran, so it holds the file name from
                // the final read once the loop ends.
                prev_strFileName = strFileName;
            } while (flg_exit == false);

            /****************************/
            /* マスタを閉じ処理を終了する */
            /**************************/
            axjvLink.JVClose();
        }
    }
}
