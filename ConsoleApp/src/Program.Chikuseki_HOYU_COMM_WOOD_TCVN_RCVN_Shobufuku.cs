/*
 * Five loaders each read one data spec through the axjvLink object. Each loader checks an on/off
 * key in minolix.ini, requires a 14-character FROMTIME value for its spec, calls JVOpen, then
 * loops on JVRead and passes each record to the handler named by the record's first two
 * characters. The loaders share static state with the handlers: strBuff holds the current record,
 * flg_exit ends the loop, and per-table bulk_ins_* strings are flushed through koshinDB (with
 * table_name and bulk_ins set first) whenever JVRead reports a file switch. TCVN and RCVN use the
 * same eight handlers and the same eight buffers, with option fixed at 2. Shobufuku works on the
 * database instead: it selects BANUSHI_MASTER rows with no matching SHOBUFUKU row, gets data from
 * JVFuku for each FUKUSHOKU_HYOJI value, and stores it as BMP bytes through MySQL or PostgreSQL,
 * chosen by dbkind.
 */
using System;
using System.Data;
using Npgsql;
using MySqlConnector;
using System.IO;
namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Reads the HOYU data spec through JV-Link and passes each HY record to HY. Option 1 takes
        /// the on/off switch from the CHIKUSEKI section of minolix.ini, and any other value takes
        /// it from SETUP. The same option is handed on to JVOpen and to HY.
        /// </summary>
        static void Chikuseki_HOYU(int option)
        {
            // The spec name is used for JVOpen, for the FROMTIME key and as the prefix of the
            // console messages, and it is handed to HY with every record.
            string dataspec = "HOYU";
            string section = "";
            if (option == 1) section = "CHIKUSEKI"; else section = "SETUP";
            // Only the exact string "0" skips the spec; any other string returned by
            // GetValueString lets the download go ahead.
            if (GetValueString(section, "HY", ".\\minolix.ini") == "0") { Console.WriteLine(dataspec + ":スキップ"); return; }
            // The start time is kept in the shared Ft.HOYU field, so other code can still read it
            // after this method returns.
            Ft.HOYU = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
            // Only the length is checked. A 14-character value passes whatever its characters are,
            // while a 12-character value stops the program before JVOpen is called.
            if (Ft.HOYU.Length != 14)
            {
                Console.WriteLine("エラー：[FROMTIME]HOYUの桁数が14ではありません．");
                Console.WriteLine("何かキーを押してください．");
                // ReadLine returns only after Enter is pressed. Exit(0) then ends the whole
                // process, so no later spec runs either.
                Console.ReadLine();
                Environment.Exit(0);
            }
            // JVOpen fills the shared nReadCount, nDownloadCount and strLastFileTimestamp fields.
            // The option that chose the ini section is passed unchanged as JVOpen's option
            // argument.
            retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.HOYU, option, ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);
            // downloadedFileno is a shared field and is set back to zero before each spec's read
            // loop.
            downloadedFileno = 0;
            switch (retValue_JVOpen)
            {
                case 0:     // 正常
                    {
                        // flg_exit is shared, and the previous loader's loop ended with it set to
                        // true. Without this reset, the do-while would stop after its first pass.
                        flg_exit = false;
                        // ファイルの終わりになるまで、軽量リードを繰り返す
                        do
                        {
                            // データ読込み
                            retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                            // A JVRead result is either a positive record length, 0 at the end, -1
                            // at a file switch, -3 which is passed over, or another negative code
                            // that ends the loop.
                            switch (retValue_JVRead)
                            {
                                case -503:    // ファイルが見つからない
                                    // strFileName is the name that this same JVRead call returned.
                                    Console.WriteLine(strFileName + "が存在しません。");
                                    flg_exit = true;
                                    // The error cases only stop the loop; JVClose is still reached
                                    // after the outer switch.
                                    break;
                                case -203:    // JVOpenが行われていない
                                    Console.WriteLine("JVOpen が行われていません。");
                                    flg_exit = true;
                                    break;
                                case -201:    // JVInitが行われていない
                                    Console.WriteLine("JVInit が行われていません。");
                                    flg_exit = true;
                                    break;
                                case 0:
                                    // ダウンロード完了
                                    Console.WriteLine(dataspec + ":更新終了");
                                    flg_exit = true;
                                    break;
                                case -1:
                                    // ファイル切り替わり
                                    if (bulk_ins_bamei_imi_yurai != "") { table_name = "BAMEI_IMI_YURAI"; bulk_ins = bulk_ins_bamei_imi_yurai; koshinDB(); bulk_ins = ""; bulk_ins_bamei_imi_yurai = ""; }
                                    break;
                                // -3 takes no action, and the loop calls JVRead again.
                                case -3:
                                    break;
                                default:
                                    // ０より大きい場合はレコード長とみなす
                                    if (retValue_JVRead > 0)
                                    {
                                        // レコードidは2バイトのため文字に変換する
                                        switch (strBuff.Substring(0, 2)) {
                                            case "HY":
                                                // HY receives only option and dataspec; the record
                                                // is in strBuff when it is called.
                                                HY(option, dataspec);
                                                break;
                                            default:
                                                // Any record type other than HY goes to JVSkip and
                                                // is not passed to a handler.
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Any other negative value is printed after the spec name
                                        // as a read error, and the reader is closed.
                                        Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                        // JVClose is called here and again after the outer switch,
                                        // so this path closes twice.
                                        axjvLink.JVClose();
                                        flg_exit = true;
                                    }
                                    break;
                            }
                            // prev_strFileName is updated on every pass, error passes included, so
                            // after the loop it holds the name from the last JVRead.
                            prev_strFileName = strFileName;
                        } while (!flg_exit);
                    }
                    break;
                // With no data for this spec, the method returns right after its own JVClose and
                // does not reach the close at the end.
                case -1:
                    // 該当データ無し
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                case -504:
                    // サーバメンテナンス中
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    // Exit(0) ends the process, so no later spec runs, and the break below is
                    // never reached.
                    Environment.Exit(0);
                    break;
                default:
                    // その他エラー
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    break;
            }
            // This close ends the normal path and the general-error path; the -1 and -504 paths
            // have already left the method.
            axjvLink.JVClose();
        }

        static void Chikuseki_COMM(int option)
        {
            // Runs the same steps as Chikuseki_HOYU for the COMM spec. CS is the ini key and the
            // only handled record type, and COURSE_JOHO is the table flushed on a file switch.
            string dataspec = "COMM";
            string section = "";
            if (option == 1) section = "CHIKUSEKI"; else section = "SETUP";
            // The section is CHIKUSEKI when option is 1 and SETUP otherwise, and only an exact "0"
            // under CS skips the spec.
            if (GetValueString(section, "CS", ".\\minolix.ini") == "0") { Console.WriteLine(dataspec + ":スキップ"); return; }
            Ft.COMM = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
            // A FROMTIME COMM value of any length other than 14 stops the whole process once Enter
            // is pressed.
            if (Ft.COMM.Length != 14)
            {
                Console.WriteLine("エラー：[FROMTIME]COMMの桁数が14ではありません．");
                Console.WriteLine("何かキーを押してください．");
                Console.ReadLine();
                Environment.Exit(0);
            }
            // The same shared count and timestamp fields that every loader uses are overwritten
            // here.
            retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.COMM, option, ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);
            downloadedFileno = 0;
            switch (retValue_JVOpen)
            {
                case 0:     // 正常
                    {
                        // Reset because the previous loop left the shared flag set to true.
                        flg_exit = false;
                        // ファイルの終わりになるまで、軽量リードを繰り返す
                        do
                        {
                            // データ読込み
                            retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                            switch (retValue_JVRead)
                            {
                                case -503:    // ファイルが見つからない
                                    Console.WriteLine(strFileName + "が存在しません。");
                                    flg_exit = true;
                                    break;
                                case -203:    // JVOpenが行われていない
                                    Console.WriteLine("JVOpen が行われていません。");
                                    flg_exit = true;
                                    break;
                                case -201:    // JVInitが行われていない
                                    Console.WriteLine("JVInit が行われていません。");
                                    flg_exit = true;
                                    break;
                                case 0:
                                    // ダウンロード完了
                                    Console.WriteLine(dataspec + ":更新終了");
                                    flg_exit = true;
                                    break;
                                case -1:
                                    // ファイル切り替わり
                                    if (bulk_ins_course_joho != "") { table_name = "COURSE_JOHO"; bulk_ins = bulk_ins_course_joho; koshinDB(); bulk_ins = ""; bulk_ins_course_joho = ""; }
                                    break;
                                case -3:
                                    break;
                                default:
                                    // ０より大きい場合はレコード長とみなす
                                    if (retValue_JVRead > 0)
                                    {
                                        // レコードidは2バイトのため文字に変換する
                                        switch (strBuff.Substring(0, 2)) {
                                            case "CS":
                                                // CS is called with option and dataspec; the record
                                                // is in strBuff at this point.
                                                CS(option, dataspec);
                                                break;
                                            default:
                                                // Record types other than CS are passed to JVSkip.
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                        // The reader is closed here and again at the end of the
                                        // method.
                                        axjvLink.JVClose();
                                        flg_exit = true;
                                    }
                                    break;
                            }
                            // This holds the file name from the latest JVRead, whatever the result
                            // was.
                            prev_strFileName = strFileName;
                        } while (!flg_exit);
                    }
                    break;
                case -1:
                    // 該当データ無し
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    // Returns early, so the final JVClose is not reached on this path.
                    return;
                case -504:
                    // サーバメンテナンス中
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    // Ends the process, so every later spec is skipped.
                    Environment.Exit(0);
                    break;
                default:
                    // その他エラー
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    break;
            }
            // Reached from the normal loop and from the general JVOpen error case.
            axjvLink.JVClose();
        }

        static void Chikuseki_WOOD(int option)
        {
            // Same flow as Chikuseki_HOYU for the WOOD spec. WC is both the ini key and the only
            // handled record type, and WOODCHIP_CHOKYO is the table flushed on a file switch.
            string dataspec = "WOOD";
            string section = "";
            if (option == 1) section = "CHIKUSEKI"; else section = "SETUP";
            // A value of "0" under WC, in the section chosen by option, skips this spec.
            if (GetValueString(section, "WC", ".\\minolix.ini") == "0") { Console.WriteLine(dataspec + ":スキップ"); return; }
            Ft.WOOD = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
            // The WOOD start time must be exactly 14 characters long, or the process ends.
            if (Ft.WOOD.Length != 14)
            {
                Console.WriteLine("エラー：[FROMTIME]WOODの桁数が14ではありません．");
                Console.WriteLine("何かキーを押してください．");
                Console.ReadLine();
                Environment.Exit(0);
            }
            // option is passed through to JVOpen, just as it is later passed to WC.
            retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.WOOD, option, ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);
            downloadedFileno = 0;
            switch (retValue_JVOpen)
            {
                case 0:     // 正常
                    {
                        // Cleared because flg_exit is shared with every other loader.
                        flg_exit = false;
                        // ファイルの終わりになるまで、軽量リードを繰り返す
                        do
                        {
                            // データ読込み
                            retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                            switch (retValue_JVRead)
                            {
                                case -503:    // ファイルが見つからない
                                    Console.WriteLine(strFileName + "が存在しません。");
                                    flg_exit = true;
                                    break;
                                case -203:    // JVOpenが行われていない
                                    Console.WriteLine("JVOpen が行われていません。");
                                    flg_exit = true;
                                    break;
                                case -201:    // JVInitが行われていない
                                    Console.WriteLine("JVInit が行われていません。");
                                    flg_exit = true;
                                    break;
                                case 0:
                                    // ダウンロード完了
                                    Console.WriteLine(dataspec + ":更新終了");
                                    flg_exit = true;
                                    break;
                                case -1:
                                    // ファイル切り替わり
                                    if (bulk_ins_woodchip_chokyo != "") { table_name = "WOODCHIP_CHOKYO"; bulk_ins = bulk_ins_woodchip_chokyo; koshinDB(); bulk_ins = ""; bulk_ins_woodchip_chokyo = ""; }
                                    break;
                                case -3:
                                    break;
                                default:
                                    // ０より大きい場合はレコード長とみなす
                                    if (retValue_JVRead > 0)
                                    {
                                        // レコードidは2バイトのため文字に変換する
                                        switch (strBuff.Substring(0, 2)) {
                                            case "WC":
                                                // WC gets option and dataspec, with the record in
                                                // strBuff.
                                                WC(option, dataspec);
                                                break;
                                            default:
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                        // Closes the reader before the loop ends; the final
                                        // JVClose runs afterwards as well.
                                        axjvLink.JVClose();
                                        flg_exit = true;
                                    }
                                    break;
                            }
                            prev_strFileName = strFileName;
                        } while (!flg_exit);
                    }
                    break;
                case -1:
                    // 該当データ無し
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    // No data: close and return, skipping the close at the end.
                    return;
                case -504:
                    // サーバメンテナンス中
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    // Ends the process with exit code 0.
                    Environment.Exit(0);
                    break;
                default:
                    // その他エラー
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    break;
            }
            // Final close for the normal and general-error paths.
            axjvLink.JVClose();
        }

        static void Chikuseki_TCVN() {
            // The method takes no option parameter. option is fixed at 2, and it is passed both to
            // JVOpen and to every handler.
            string dataspec = "TCVN";
            int option = 2;
            string section = "KONSHU";
            // The spec is skipped only when all eight KONSHU keys (UM, KS, CH, BR, BN, RC, RA and
            // SE) are exactly "0". If any one differs, for example UM=1 with the rest 0, the whole
            // spec is read, and this loop sends all eight record types to their handlers, because
            // it does not check the keys again per type.
            if (GetValueString(section, "UM", ".\\minolix.ini") == "0" && GetValueString(section, "KS", ".\\minolix.ini") == "0" && GetValueString(section, "CH", ".\\minolix.ini") == "0" && GetValueString(section, "BR", ".\\minolix.ini") == "0" && GetValueString(section, "BN", ".\\minolix.ini") == "0" && GetValueString(section, "RC", ".\\minolix.ini") == "0" && GetValueString(section, "RA", ".\\minolix.ini") == "0" && GetValueString(section, "SE", ".\\minolix.ini") == "0") { Console.WriteLine(dataspec + ":スキップ"); return; }
            Ft.TCVN = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
            // A TCVN FROMTIME value that is not 14 characters long stops the process.
            if (Ft.TCVN.Length != 14)
            {
                Console.WriteLine("エラー：[FROMTIME]TCVNの桁数が14ではありません．");
                Console.WriteLine("何かキーを押してください．");
                Console.ReadLine();
                Environment.Exit(0);
            }
            // JVOpen receives the fixed option 2 and the TCVN start time.
            retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.TCVN, option, ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);
            downloadedFileno = 0;
            switch (retValue_JVOpen)
            {
                case 0:     // 正常
                    {
                        // Must be cleared because an earlier loader may have left it true.
                        flg_exit = false;
                        // ファイルの終わりになるまで、軽量リードを繰り返す
                        do
                        {
                            // データ読込み
                            retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                            switch (retValue_JVRead)
                            {
                                case -503:    // ファイルが見つからない
                                    Console.WriteLine(strFileName + "が存在しません。");
                                    flg_exit = true;
                                    break;
                                case -203:    // JVOpenが行われていない
                                    Console.WriteLine("JVOpen が行われていません。");
                                    flg_exit = true;
                                    break;
                                case -201:    // JVInitが行われていない
                                    Console.WriteLine("JVInit が行われていません。");
                                    flg_exit = true;
                                    break;
                                case 0:
                                    // ダウンロード完了
                                    Console.WriteLine(dataspec + ":更新終了");
                                    flg_exit = true;
                                    break;
                                case -1:
                                    // ファイル切り替わり
                                    if (bulk_ins_kyosoba_master2 != "") { table_name = "KYOSOBA_MASTER2"; bulk_ins = bulk_ins_kyosoba_master2; koshinDB(); bulk_ins = ""; bulk_ins_kyosoba_master2 = ""; }
                                    if (bulk_ins_kishu_master != "") { table_name = "KISHU_MASTER"; bulk_ins = bulk_ins_kishu_master; koshinDB(); bulk_ins = ""; bulk_ins_kishu_master = ""; }
                                    if (bulk_ins_chokyoshi_master!="") { table_name = "CHOKYOSHI_MASTER"; bulk_ins = bulk_ins_chokyoshi_master; koshinDB(); bulk_ins = ""; bulk_ins_chokyoshi_master = ""; }
                                    if (bulk_ins_seisansha_master2!="") { table_name = "SEISANSHA_MASTER2"; bulk_ins = bulk_ins_seisansha_master2; koshinDB(); bulk_ins = ""; bulk_ins_seisansha_master2 = ""; }
                                    if (bulk_ins_banushi_master!="") { table_name = "BANUSHI_MASTER"; bulk_ins = bulk_ins_banushi_master; koshinDB(); bulk_ins = ""; bulk_ins_banushi_master = ""; }
                                    if (bulk_ins_record_master != "") { table_name = "RECORD_MASTER"; bulk_ins = bulk_ins_record_master; koshinDB(); bulk_ins = ""; bulk_ins_record_master = ""; }
                                    if (bulk_ins_race_shosai != "") { table_name = "RACE_SHOSAI"; bulk_ins = bulk_ins_race_shosai; koshinDB(); bulk_ins = ""; bulk_ins_race_shosai = ""; }
                                    if (bulk_ins_umagoto_race_joho != "") { table_name = "UMAGOTO_RACE_JOHO"; bulk_ins = bulk_ins_umagoto_race_joho; koshinDB(); bulk_ins = ""; bulk_ins_umagoto_race_joho = ""; }
                                    break;
                                case -3:
                                    break;
                                default:
                                    // ０より大きい場合はレコード長とみなす
                                    if (retValue_JVRead > 0)
                                    {
                                        // レコードidは2バイトのため文字に変換する
                                        switch (strBuff.Substring(0, 2))
                                        {
                                            case "UM":
                                                UM(option, dataspec);
                                                break;
                                            case "KS":
                                                KS(option, dataspec);
                                                break;
                                            case "CH":
                                                CH(option, dataspec);
                                                break;
                                            case "BR":
                                                BR(option, dataspec);
                                                break;
                                            case "BN":
                                                BN(option, dataspec);
                                                break;
                                            case "RC":
                                                RC(option, dataspec);
                                                break;
                                            case "RA":
                                                RA(option, dataspec);
                                                break;
                                            case "SE":
                                                SE(option, dataspec);
                                                break;
                                            default:
                                                // Types outside these eight are passed to JVSkip.
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                        // Any other negative code is printed, the reader is closed
                                        // and the loop ends; the close at the end runs as well.
                                        axjvLink.JVClose();
                                        flg_exit = true;
                                    }
                                    break;
                            }
                            // Kept up to date on every pass, error passes included.
                            prev_strFileName = strFileName;
                        } while (!flg_exit);
                    }
                    break;
                case -1:
                    // 該当データ無し
                    Console.WriteLine(dataspec + ":更新データ無し");
                    // No data: the method returns before the final close.
                    axjvLink.JVClose();
                    return;
                case -504:
                    // サーバメンテナンス中
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    // Ends the process; later steps do not run.
                    Environment.Exit(0);
                    break;
                default:
                    // その他エラー
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    break;
            }
            // Final close for the normal and general-error paths.
            axjvLink.JVClose();
        }

        static void Chikuseki_RCVN()
        {
            // Runs the same steps as Chikuseki_TCVN for RCVN, with option fixed at 2, the same
            // eight KONSHU keys and handlers, and the same eight shared bulk_ins_* buffers.
            string dataspec = "RCVN";
            int option = 2;
            string section = "KONSHU";
            // The skip message uses the literal RCVN, which is the same as dataspec.
            if (GetValueString(section, "UM", ".\\minolix.ini") == "0" && GetValueString(section, "KS", ".\\minolix.ini") == "0" && GetValueString(section, "CH", ".\\minolix.ini") == "0" && GetValueString(section, "BR", ".\\minolix.ini") == "0" && GetValueString(section, "BN", ".\\minolix.ini") == "0" && GetValueString(section, "RC", ".\\minolix.ini") == "0" && GetValueString(section, "RA", ".\\minolix.ini") == "0" && GetValueString(section, "SE", ".\\minolix.ini") == "0") { Console.WriteLine("RCVN:スキップ"); return; }
            Ft.RCVN = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
            // A FROMTIME RCVN value that is not 14 characters long stops the process after Enter
            // is pressed.
            if (Ft.RCVN.Length != 14)
            {
                Console.WriteLine("エラー：[FROMTIME]RCVNの桁数が14ではありません．");
                Console.WriteLine("何かキーを押してください．");
                Console.ReadLine();
                Environment.Exit(0);
            }
            // JVOpen is called with the RCVN start time, and its results go to the same shared
            // fields that every loader uses.
            retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.RCVN, option, ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);
            downloadedFileno = 0;
            switch (retValue_JVOpen)
            {
                case 0:
                    {
                        // Reset because flg_exit is shared across loaders.
                        flg_exit = false;
                        do
                        {
                            retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);
                            // Return codes are handled as in Chikuseki_TCVN: -503, -203 and -201
                            // stop the loop with a message, 0 ends the run, -1 flushes the
                            // buffers, -3 is passed over, a positive value is a record, and any
                            // other value is an error.
                            switch (retValue_JVRead)
                            {
                                case -503:
                                    Console.WriteLine(strFileName + "が存在しません。");
                                    flg_exit = true;
                                    break;
                                case -203:
                                    Console.WriteLine("JVOpen が行われていません。");
                                    flg_exit = true;
                                    break;
                                case -201:
                                    Console.WriteLine("JVInit が行われていません。");
                                    flg_exit = true;
                                    break;
                                case 0:
                                    Console.WriteLine(dataspec + ":更新終了");
                                    flg_exit = true;
                                    break;
                                case -1:
                                    // ファイル切り替わり
                                    if (bulk_ins_kyosoba_master2 != "") { table_name = "KYOSOBA_MASTER2"; bulk_ins = bulk_ins_kyosoba_master2; koshinDB(); bulk_ins = ""; bulk_ins_kyosoba_master2 = ""; }
                                    if (bulk_ins_kishu_master != "") { table_name = "KISHU_MASTER"; bulk_ins = bulk_ins_kishu_master; koshinDB(); bulk_ins = ""; bulk_ins_kishu_master = ""; }
                                    if (bulk_ins_chokyoshi_master != "") { table_name = "CHOKYOSHI_MASTER"; bulk_ins = bulk_ins_chokyoshi_master; koshinDB(); bulk_ins = ""; bulk_ins_chokyoshi_master = ""; }
                                    if (bulk_ins_seisansha_master2 != "") { table_name = "SEISANSHA_MASTER2"; bulk_ins = bulk_ins_seisansha_master2; koshinDB(); bulk_ins = ""; bulk_ins_seisansha_master2 = ""; }
                                    if (bulk_ins_banushi_master != "") { table_name = "BANUSHI_MASTER"; bulk_ins = bulk_ins_banushi_master; koshinDB(); bulk_ins = ""; bulk_ins_banushi_master = ""; }
                                    if (bulk_ins_record_master != "") { table_name = "RECORD_MASTER"; bulk_ins = bulk_ins_record_master; koshinDB(); bulk_ins = ""; bulk_ins_record_master = ""; }
                                    if (bulk_ins_race_shosai != "") { table_name = "RACE_SHOSAI"; bulk_ins = bulk_ins_race_shosai; koshinDB(); bulk_ins = ""; bulk_ins_race_shosai = ""; }
                                    if (bulk_ins_umagoto_race_joho != "") { table_name = "UMAGOTO_RACE_JOHO"; bulk_ins = bulk_ins_umagoto_race_joho; koshinDB(); bulk_ins = ""; bulk_ins_umagoto_race_joho = ""; }
                                    break;
                                case -3:
                                    break;
                                default:
                                    // A positive value is the record length, and the first two
                                    // characters of strBuff pick the handler.
                                    if (retValue_JVRead > 0)
                                    {
                                        switch (strBuff.Substring(0, 2))
                                        {
                                            case "UM":
                                                UM(option, dataspec);
                                                break;
                                            case "KS":
                                                KS(option, dataspec);
                                                break;
                                            case "CH":
                                                CH(option, dataspec);
                                                break;
                                            case "BR":
                                                BR(option, dataspec);
                                                break;
                                            case "BN":
                                                BN(option, dataspec);
                                                break;
                                            case "RC":
                                                RC(option, dataspec);
                                                break;
                                            case "RA":
                                                RA(option, dataspec);
                                                break;
                                            case "SE":
                                                SE(option, dataspec);
                                                break;
                                            default:
                                                // Unhandled record types go to JVSkip.
                                                axjvLink.JVSkip();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                                        // The reader is closed here and again after the outer
                                        // switch.
                                        axjvLink.JVClose();
                                        flg_exit = true;
                                    }
                                    break;
                            }
                            // After the loop, this holds the name from the last JVRead.
                            prev_strFileName = strFileName;
                        } while (!flg_exit);
                    }
                    break;
                case -1:
                    // No data: close and return without reaching the final close.
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                case -504:
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    // Ends the process with exit code 0.
                    Environment.Exit(0);
                    break;
                default:
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                    break;
            }
            // Final close for the normal and general-error paths.
            axjvLink.JVClose();
        }
        
        /// <summary>
        /// For each BANUSHI_MASTER row with no SHOBUFUKU row, JVFuku is called on its
        /// FUKUSHOKU_HYOJI text, the result is turned into a Bitmap and saved as BMP bytes, and
        /// those bytes are written with a connection opened per row. The MySQL and PostgreSQL
        /// branches do this with different SQL.
        /// </summary>
        static void Shobufuku()
        {
            // This step runs only when SF is exactly "1", the reverse of the loaders, which skip
            // on "0". Any other value prints the skip message.
            if (GetValueString("SHOBUFUKU", "SF", ".\\minolix.ini") == "1")
            {
                // dbkind picks the branch. Any value other than MySQL or PostgreSQL does nothing
                // and prints no message.
                if (dbkind == "MySQL")
                {
                    // The left join with the is-null test keeps only BANUSHI_MASTER rows that have
                    // no SHOBUFUKU row with both the same BANUSHI_CODE and the same
                    // FUKUSHOKU_HYOJI. For example, if SHOBUFUKU holds code A with text T1 and
                    // BANUSHI_MASTER now holds A with T2, A is selected again; if both hold A with
                    // T1, A is left out.
                    string strSQL = "select a.BANUSHI_CODE,a.FUKUSHOKU_HYOJI from BANUSHI_MASTER a left join SHOBUFUKU b on a.BANUSHI_CODE = b.BANUSHI_CODE and a.FUKUSHOKU_HYOJI = b.FUKUSHOKU_HYOJI where b.BANUSHI_CODE is null and b.FUKUSHOKU_HYOJI is null";
                    // varData starts as a byte array and is passed by ref to JVFuku for every row,
                    // so each call can replace it; one variable serves the whole loop.
                    object varData = new byte[7654];
                    // The shared conn is opened only for the Fill and closed right after, so the
                    // loop below can open and close it once per row.
                    conn.Open();
                    MySqlDataAdapter myAdapter = new MySqlDataAdapter(strSQL, conn);
                    DataTable dt = new DataTable();
                    myAdapter.Fill(dt);
                    conn.Close();
                    cmd.Dispose();
                    var insert_timestamp = "";
                    var update_timestamp = "";
                    var banushi_code = "";
                    var fukushoku_hyoji = "";
                    byte[] byteArray;
                    int flg_converted = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The insert time is local time in yyyy-MM-dd HH:mm:ss form, taken anew
                        // for each row. The update time is always the fixed string on the next
                        // line.
                        insert_timestamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        update_timestamp = "0000-00-00 00:00:00";
                        banushi_code = dr["BANUSHI_CODE"].ToString();
                        fukushoku_hyoji = dr["FUKUSHOKU_HYOJI"].ToString();
                        // JVFuku is given the FUKUSHOKU_HYOJI text and returns a code. Only 0 and
                        // -1 go on to conversion; any other code leaves the row without a
                        // SHOBUFUKU entry, so the query selects it again on the next run.
                        var retval = axjvLink.JVFuku(fukushoku_hyoji, ref varData);
                        if ((retval == 0) || (retval == -1))
                        {
                            // flg_converted only records that at least one row reached the conversion
                            // step. A later insert failure does not reset it.
                            flg_converted = 1;
                            // ImageConverter.ConvertFrom builds an image from the byte data in
                            // varData, and the cast requires that image to be a Bitmap. This
                            // conversion sits outside the try below, so an exception here ends the
                            // method rather than being caught.
                            System.Drawing.ImageConverter ic = new System.Drawing.ImageConverter();
                            using (System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)ic.ConvertFrom(varData))
                            using (var stream = new MemoryStream())
                            {
                                // Saving into a MemoryStream in BMP form gives the bytes stored in
                                // SHOBUFUKU_BIN; the bitmap and the stream are both disposed when
                                // the using blocks end.
                                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                                byteArray = stream.ToArray();
                            }
                            try
                            {
                                // The connection is opened for each row and closed in finally, so
                                // a failed row still leaves conn closed for the next one.
                                conn.Open();
                                // MySQL REPLACE deletes any existing row with the same primary or
                                // unique key before inserting, so a clash overwrites that row
                                // instead of raising a duplicate-key error.
                                strSQL = "replace into SHOBUFUKU (INSERT_TIMESTAMP, UPDATE_TIMESTAMP,BANUSHI_CODE, FUKUSHOKU_HYOJI, SHOBUFUKU_BIN) values (@itime,@utime,@banushi,@fukushoku, @bmp)";
                                using (var command = new MySqlCommand(strSQL, conn))
                                {
                                    command.Parameters.AddWithValue("@itime", insert_timestamp);
                                    command.Parameters.AddWithValue("@utime", update_timestamp);
                                    command.Parameters.AddWithValue("@banushi", banushi_code);
                                    command.Parameters.AddWithValue("@fukushoku", fukushoku_hyoji);
                                    // The image is bound as a Blob parameter, so the bytes are
                                    // sent as binary data and not as text.
                                    command.Parameters.Add("@bmp", MySqlDbType.Blob).Value = byteArray;
                                    command.ExecuteNonQuery();
                                }
                            }
                            catch (MySqlException e)
                            {
                                // Only MySqlException is caught. Its message is printed and the
                                // loop goes on to the next row; other exception types leave the
                                // method.
                                System.Console.WriteLine(e.Message);
                            }
                            finally
                            {
                                conn.Close();
                                cmd.Dispose();
                            }
                        }
                    }
                    // One summary line is printed after all rows; a query that returns no rows
                    // always leads to the no-data message.
                    if (flg_converted == 0)
                    {
                        Console.WriteLine("勝負服:変換データ無し");
                    }
                    else
                    {
                        Console.WriteLine("勝負服:変換終了");
                    }
                }
                else if (dbkind == "PostgreSQL")
                {
                    // Same anti-join query as the MySQL branch, run through connpg.
                    string strSQL = "select a.BANUSHI_CODE,a.FUKUSHOKU_HYOJI from BANUSHI_MASTER a left join SHOBUFUKU b on a.BANUSHI_CODE = b.BANUSHI_CODE and a.FUKUSHOKU_HYOJI = b.FUKUSHOKU_HYOJI where b.BANUSHI_CODE is null and b.FUKUSHOKU_HYOJI is null";
                    object varData = new byte[7654];
                    // connpg is opened only for the Fill and closed straight after it.
                    connpg.Open();
                    NpgsqlDataAdapter myAdapter = new NpgsqlDataAdapter(strSQL, connpg);
                    DataTable dt = new DataTable();
                    myAdapter.Fill(dt);
                    connpg.Close();
                    cmdpg.Dispose();
                    var insert_timestamp = "";
                    var update_timestamp = "";
                    var banushi_code = "";
                    var fukushoku_hyoji = "";
                    byte[] byteArray;
                    int flg_converted = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        insert_timestamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        update_timestamp = "0000-00-00 00:00:00";
                        // PostgreSQL reports unquoted identifiers in lower case, so the columns
                        // are read here as banushi_code and fukushoku_hyoji.
                        banushi_code = dr["banushi_code"].ToString();
                        fukushoku_hyoji = dr["fukushoku_hyoji"].ToString();
                        // Same JVFuku call and result check as in the MySQL branch, reusing
                        // varData for each row.
                        var retval = axjvLink.JVFuku(fukushoku_hyoji, ref varData);
                        if ((retval == 0) || (retval == -1))
                        {
                            flg_converted = 1;
                            // Conversion sits outside the try here too, so a failed ConvertFrom or
                            // cast ends the method.
                            System.Drawing.ImageConverter ic = new System.Drawing.ImageConverter();
                            using (System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)ic.ConvertFrom(varData))
                            using (var stream = new MemoryStream())
                            {
                                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                                byteArray = stream.ToArray();
                            }
                            try
                            {
                                // connpg is opened for each row and closed in finally, as in the
                                // MySQL branch.
                                connpg.Open();
                                // The delete removes every SHOBUFUKU row for this BANUSHI_CODE
                                // whatever its FUKUSHOKU_HYOJI, so a row kept under an older
                                // FUKUSHOKU_HYOJI is removed before the new one is inserted.
                                cmdpg = new NpgsqlCommand("delete from SHOBUFUKU where BANUSHI_CODE = @banushi", connpg);
                                cmdpg.Parameters.AddWithValue("@banushi", banushi_code);
                                cmdpg.ExecuteNonQuery();
                                cmdpg.ExecuteNonQuery();
                                // With on conflict do nothing, a row that still clashes with an
                                // existing key after the delete is not inserted, and no error is
                                // raised.
                                strSQL = "insert into SHOBUFUKU (INSERT_TIMESTAMP, UPDATE_TIMESTAMP, BANUSHI_CODE, FUKUSHOKU_HYOJI, SHOBUFUKU_BIN) values (@itime,@utime,@banushi,@fukushoku, @bmp) on conflict do nothing";
                                using (var command = new NpgsqlCommand(strSQL, connpg))
                                {
                                    command.Parameters.AddWithValue("@itime", insert_timestamp);
                                    command.Parameters.AddWithValue("@utime", update_timestamp);
                                    command.Parameters.AddWithValue("@banushi", banushi_code);
                                    command.Parameters.AddWithValue("@fukushoku", fukushoku_hyoji);
                                    // Bound as Bytea, so PostgreSQL stores the BMP bytes as
                                    // binary.
                                    command.Parameters.Add("@bmp", NpgsqlTypes.NpgsqlDbType.Bytea).Value = byteArray;
                                    command.ExecuteNonQuery();
                                }
                            }
                            catch (NpgsqlException e)
                            {
                                // Only NpgsqlException is caught and printed; the loop then
                                // continues with the next row.
                                System.Console.WriteLine(e.Message);
                            }
                            finally
                            {
                                connpg.Close();
                                // cmdpg refers to the delete command made for this row, and it is
                                // disposed here once per row.
                                cmdpg.Dispose();
                            }
                        }
                    }
                    // As in the MySQL branch, this message depends only on whether any JVFuku call
                    // returned 0 or -1, not on whether the inserts succeeded.
                    if (flg_converted == 0)
                    {
                        Console.WriteLine("勝負服:変換データ無し");
                    }
                    else
                    {
                        Console.WriteLine("勝負服:変換終了");
                    }
                }
            }
            else { Console.WriteLine("勝負服:スキップ"); }
        }

    }
}
