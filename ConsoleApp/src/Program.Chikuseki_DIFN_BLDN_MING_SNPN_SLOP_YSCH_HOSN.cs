/*
 * Loads stored data for seven data specs, DIFN, BLDN, MING, SNPN, SLOP, YSCH and HOSN, with one
 * method per spec that follows the same sequence. Each method picks an ini section from its option
 * argument and skips the spec when every record-type switch in minolix.ini reads "0". Otherwise it
 * takes a 14-character start time from [FROMTIME] and passes it to axjvLink.JVOpen. It then loops
 * on JVRead, handing each data record to the handler named by its two-character type ID, and it
 * flushes the per-table insert buffers through koshinDB whenever JVRead returns -1. All of the
 * methods work through shared static fields of Program, such as axjvLink, strBuff, flg_exit,
 * table_name, bulk_ins and the bulk_ins_* buffers, so two of them running at once would overwrite
 * each other's state.
 */
using System;
using System.Data.SqlTypes;


namespace ConsoleApp
{
    partial class Program
    {
        /// <summary>
        /// Reads the DIFN spec and routes its UM, KS, CH, BR, BN, RC, RA and SE records. The same
        /// option value picks the ini section, is passed to JVOpen and is handed to every record
        /// handler.
        /// </summary>
        private static void Chikuseki_DIFN(int option)
        {
            string dataspec = "DIFN";
            string iniSection = "";

            // Only option 1 selects [CHIKUSEKI]. Option 2 and every other value read [SETUP] here,
            // unlike the BLDN and SNPN readers, which give option 2 its own [KONSHU] section. For
            // example, option 2 here reads the eight switches from [SETUP].
            if (option == 1)
            {
                iniSection = "CHIKUSEKI";
            }
            else
            {
                iniSection = "SETUP";
            }
            // The spec is skipped only when all eight switches return exactly "0". Any other
            // returned text, an empty string included, counts as enabled, so UM set to "1" with
            // the other seven at "0" opens DIFN. The switches only decide whether the spec is
            // opened: the switch below does not consult them, so a UM record still reaches UM even
            // when UM is "0".
            if (GetValueString(iniSection, "UM", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "KS", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "CH", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "BR", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "BN", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "RC", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "RA", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "SE", ".\\minolix.ini") == "0")
            {
                Console.WriteLine("DIFN:スキップ");
            }
            else
            {
                // The start time is kept in Ft.DIFN and is the value passed to JVOpen. Only its
                // length is checked: any 14-character value passes whatever its characters, while
                // a 12-character value stops the process before JVOpen is called.
                Ft.DIFN = GetValueString("FROMTIME", "DIFN", ".\\minolix.ini");
                if (Ft.DIFN.Length != 14)
                {
                    Console.WriteLine("エラー：[FROMTIME]DIFNの桁数が14ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    // Reached once Console.ReadLine returns, that is, after a line of input is
                    // entered. The process then ends without opening the spec.
                    Environment.Exit(0);
                }

                //JVOpen
                retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.DIFN, option,
                                                  ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);

                // JVOpen received the option as its third argument and filled nReadCount,
                // nDownloadCount and strLastFileTimestamp, which this method does not read again.
                // downloadedFileno is set back to 0 each time a spec is opened.
                downloadedFileno = 0;

                // -504 ends the whole process, not just this spec, after printing a maintenance
                // message and closing. -1 closes and returns, so no read loop runs. Any other
                // nonzero code is printed and closed, but because that branch does not return,
                // control goes on to the JVClose after the if chain. Only 0 enters the read loop.
                if (retValue_JVOpen == -504)
                {
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                }
                // 該当レコード無し
                else if (retValue_JVOpen == -1)
                {
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                }
                // その他エラー
                else if (retValue_JVOpen != 0)
                {
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                }
                else
                {
                    //読込処理
                    flg_exit = false;
                    // flg_exit is a shared field. Every branch that ends the loop sets it to true,
                    // while -1, -3 and positive results leave it false so that another JVRead
                    // follows.
                    do
                    {
                        // Each call refills strBuff, nBuffSize and strFileName. -201, -203, -503
                        // and 0 print a message and stop the loop. -1 flushes the buffers, -3 does
                        // nothing and reads again, and a positive value is a data record. Any
                        // other value, for example -2, falls to the final else, which prints,
                        // closes and stops.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                        // JvInitが行われていない場合
                        if (retValue_JVRead == -201)
                        {
                            Console.WriteLine("JVInit が行われていません。");
                            flg_exit = true;
                        }
                        // JVOpenが行われていない場合
                        else if (retValue_JVRead == -203)
                        {
                            Console.WriteLine("JVOpen が行われていません。");
                            flg_exit = true;
                        }
                        // ファイルが存在しない場合
                        else if (retValue_JVRead == -503)
                        {
                            Console.WriteLine(strFileName + "が存在しません。");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == 0)
                        {
                            // Ending on 0 makes no koshinDB call in this branch; flushing happens
                            // only in the -1 branch below.
                            Console.WriteLine(dataspec + ":更新終了");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == -1)
                        {
                            // 一区切り毎のバルクインサートを実行する
                            if (bulk_ins_kyosoba_master2 != "")
                            {
                                // Each non-empty buffer is flushed in the fixed order listed. The
                                // table name and the buffer's text are placed in the shared
                                // table_name and bulk_ins fields, koshinDB is called, and then
                                // both bulk_ins and that buffer are emptied. Emptying the buffer
                                // keeps the same text from being sent again at the next -1. A
                                // buffer that is still empty is skipped, so a segment with no rows
                                // for a table makes no koshinDB call for it.
                                table_name = "KYOSOBA_MASTER2";
                                bulk_ins = bulk_ins_kyosoba_master2;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_kyosoba_master2 = "";
                            }
                            if (bulk_ins_kishu_master != "")
                            {
                                table_name = "KISHU_MASTER";
                                bulk_ins = bulk_ins_kishu_master;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_kishu_master = "";
                            }
                            if (bulk_ins_chokyoshi_master != "")
                            {
                                table_name = "CHOKYOSHI_MASTER";
                                bulk_ins = bulk_ins_chokyoshi_master;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_chokyoshi_master = "";
                            }
                            if (bulk_ins_seisansha_master2 != "")
                            {
                                table_name = "SEISANSHA_MASTER2";
                                bulk_ins = bulk_ins_seisansha_master2;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_seisansha_master2 = "";
                            }
                            if (bulk_ins_banushi_master != "")
                            {
                                table_name = "BANUSHI_MASTER";
                                bulk_ins = bulk_ins_banushi_master;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_banushi_master = "";
                            }
                            if (bulk_ins_record_master != "")
                            {
                                table_name = "RECORD_MASTER";
                                bulk_ins = bulk_ins_record_master;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_record_master = "";
                            }
                            if (bulk_ins_race_shosai != "")
                            {
                                table_name = "RACE_SHOSAI";
                                bulk_ins = bulk_ins_race_shosai;
                                koshinDB();
                                bulk_ins = "";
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
                        }
                        else if (retValue_JVRead == -3)
                        {
                        }
                        //データレコードの場合
                        else if (retValue_JVRead > 0)
                        {
                            //データ種別IDにより処理を分ける
                            switch (strBuff.Substring(0, 2))
                            {
                                // strBuff.Substring(0, 2) is the record-type ID. Each handler gets
                                // the option and "DIFN" as its arguments, and the record itself
                                // stays in the shared strBuff.
                                case "UM": // 競走馬マスタ             
                                    UM(option, dataspec);
                                    break;
                                case "KS": // 騎手マスタ             
                                    KS(option, dataspec);
                                    break;
                                case "CH": // 調教師マスタ
                                    CH(option, dataspec);
                                    break;
                                case "BR": // 生産者マスタ
                                    BR(option, dataspec);
                                    break;
                                case "BN": // 馬主マスタ
                                    BN(option, dataspec);
                                    break;
                                case "RC": // レコードマスタ
                                    RC(option, dataspec);
                                    break;
                                case "RA": // レース詳細
                                    RA(option, dataspec);
                                    break;
                                case "SE": // 馬毎レース情報
                                    SE(option, dataspec);
                                    break;
                                default:
                                    // Only IDs not listed above reach JVSkip. A record starting
                                    // "XX", for example, is passed over without any handler being
                                    // called.
                                    axjvLink.JVSkip(); //ファイルポインタを次のレコードへ移動する
                                    break;
                            }
                        }
                        else
                        {
                            // Setting flg_exit only leaves the loop, so the JVClose after the loop
                            // still runs after this one.
                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        //現在のファイル名を保存
                        prev_strFileName = strFileName;
                    } while (flg_exit == false);
                }

                // Reached after the read loop ends and also after a JVOpen failure other than -504
                // and -1. prev_strFileName is updated on every pass, the last one included, so at
                // this point it holds the final strFileName that JVRead returned.
                axjvLink.JVClose();
            }
        }

        /// <summary>
        /// Reads the BLDN spec and routes its HN, SK and BT records through the same open, read and
        /// flush sequence as the DIFN reader.
        /// </summary>
        private static void Chikuseki_BLDN(int option)
        {
            string dataspec = "BLDN";
            string iniSection = "";

            // option 1 reads the switches from [CHIKUSEKI], 2 from [KONSHU]. Every other value
            // reads them from [SETUP].
            if (option == 1)
            {
                iniSection = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                iniSection = "KONSHU";
            }
            else
            {
                iniSection = "SETUP";
            }
            // BLDN is skipped only when HN, SK and BT all return exactly "0". With option 2 these
            // switches come from [KONSHU], so [CHIKUSEKI] and [SETUP] have no effect on that run.
            if (GetValueString(iniSection, "HN", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "SK", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "BT", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                // The [FROMTIME] key is taken from dataspec, so it reads BLDN. The length test
                // that follows is the same 14-character rule, and a failure ends the process
                // before JVOpen.
                Ft.BLDN = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
                if (Ft.BLDN.Length != 14)
                {
                    Console.WriteLine("エラー：[FROMTIME]BLDNの桁数が14ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    Environment.Exit(0);
                }

                //JVOpen
                retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.BLDN, option,
                                                  ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);

                downloadedFileno = 0;

                // The results are handled as in the DIFN reader: -504 exits the process, -1
                // returns early, and any other nonzero code is printed and then falls through to
                // the closing call at the end.
                if (retValue_JVOpen == -504)
                {
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                }
                // 該当レコード無し
                else if (retValue_JVOpen == -1)
                {
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                }
                // その他エラー
                else if (retValue_JVOpen != 0)
                {
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                }
                else
                {
                    //読込処理
                    flg_exit = false;
                    do
                    {
                        // Uses the same result codes and the same shared flg_exit loop control as
                        // the other readers; only the flushed tables and the dispatched IDs
                        // differ.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                        // JvInitが行われていない場合
                        if (retValue_JVRead == -201)
                        {
                            Console.WriteLine("JVInit が行われていません。");
                            flg_exit = true;
                        }
                        // JVOpenが行われていない場合
                        else if (retValue_JVRead == -203)
                        {
                            Console.WriteLine("JVOpen が行われていません。");
                            flg_exit = true;
                        }
                        // ファイルが存在しない場合
                        else if (retValue_JVRead == -503)
                        {
                            Console.WriteLine(strFileName + "が存在しません。");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == 0)
                        {
                            Console.WriteLine(dataspec + ":更新終了");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == -1)
                        {
                            // 一区切り毎のバルクインサートを実行する
                            if (bulk_ins_hanshokuba_master2 != "")
                            {
                                // The three BLDN buffers are flushed in the order
                                // HANSHOKUBA_MASTER2, SANKU_MASTER2, KEITO_JOHO2. Each one is
                                // emptied after its koshinDB call, so a later -1 sends only text
                                // added since this flush.
                                table_name = "HANSHOKUBA_MASTER2";
                                bulk_ins = bulk_ins_hanshokuba_master2;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_hanshokuba_master2 = "";
                            }
                            if (bulk_ins_sanku_master2 != "")
                            {
                                table_name = "SANKU_MASTER2";
                                bulk_ins = bulk_ins_sanku_master2;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_sanku_master2 = "";
                            }
                            if (bulk_ins_keito_joho2 != "")
                            {
                                table_name = "KEITO_JOHO2";
                                bulk_ins = bulk_ins_keito_joho2;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_keito_joho2 = "";
                            }
                        }
                        else if (retValue_JVRead == -3)
                        {
                        }
                        //データレコードの場合
                        else if (retValue_JVRead > 0)
                        {
                            //データ種別IDにより処理を分ける
                            switch (strBuff.Substring(0, 2))
                            {
                                // Only HN, SK and BT have handlers here. The three ini switches
                                // are not checked again, so with HN at "0" and SK at "1", HN
                                // records still reach HN.
                                case "HN": // 繁殖馬マスタ              
                                    HN(option, dataspec);
                                    break;
                                case "SK": // 産駒マスタ              
                                    SK(option, dataspec);
                                    break;
                                case "BT": // 系統情報              
                                    BT(option, dataspec);
                                    break;
                                default:
                                    // Records with any other ID, including IDs handled by other
                                    // readers, are skipped here.
                                    axjvLink.JVSkip(); //ファイルポインタを次のレコードへ移動する
                                    break;
                            }
                        }
                        else
                        {
                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        //現在のファイル名を保存
                        prev_strFileName = strFileName;
                    } while (flg_exit == false);
                }

                // Runs after the loop ends or after an open error that did not return. Either way
                // the link is closed before the method returns.
                axjvLink.JVClose();
            }
        }

        /// <summary>
        /// Reads the MING spec and routes its DM and TM records, flushing two tables at each -1.
        /// </summary>
        private static void Chikuseki_MING(int option)
        {
            string dataspec = "MING";
            string iniSection = "";

            // As in the DIFN reader, only option 1 maps to [CHIKUSEKI]; every other option, 2
            // included, reads [SETUP].
            if (option == 1)
            {
                iniSection = "CHIKUSEKI";
            }
            else
            {
                iniSection = "SETUP";
            }
            // MING is opened unless both DM and TM return exactly "0". DM "0" with TM "1", for
            // example, still opens it.
            if (GetValueString(iniSection, "DM", ".\\minolix.ini") == "0" &&
                GetValueString(iniSection, "TM", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                // The start time goes into Ft.MING and must be 14 characters long, or the process
                // ends after a line of input.
                Ft.MING = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
                if (Ft.MING.Length != 14)
                {
                    Console.WriteLine("エラー：[FROMTIME]MINGの桁数が14ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    Environment.Exit(0);
                }

                //JVOpen
                retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.MING, option,
                                                  ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);

                downloadedFileno = 0;

                // -504 stops the whole program here, so any spec that would be read after MING is
                // not reached in this run.
                if (retValue_JVOpen == -504)
                {
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                }
                // 該当レコード無し
                else if (retValue_JVOpen == -1)
                {
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                }
                // その他エラー
                else if (retValue_JVOpen != 0)
                {
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                }
                else
                {
                    //読込処理
                    flg_exit = false;
                    do
                    {
                        // Reads the next MING record or status into the shared strBuff, nBuffSize
                        // and strFileName.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                        // JvInitが行われていない場合
                        if (retValue_JVRead == -201)
                        {
                            Console.WriteLine("JVInit が行われていません。");
                            flg_exit = true;
                        }
                        // JVOpenが行われていない場合
                        else if (retValue_JVRead == -203)
                        {
                            Console.WriteLine("JVOpen が行われていません。");
                            flg_exit = true;
                        }
                        // ファイルが存在しない場合
                        else if (retValue_JVRead == -503)
                        {
                            Console.WriteLine(strFileName + "が存在しません。");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == 0)
                        {
                            Console.WriteLine(dataspec + ":更新終了");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == -1)
                        {
                            // 一区切り毎のバルクインサートを実行する
                            if (bulk_ins_data_mining_time != "")
                            {
                                // DATA_MINING_TIME is flushed before DATA_MINING_TAISEN. Both use
                                // the same table_name and bulk_ins handoff to koshinDB and are
                                // cleared afterwards.
                                table_name = "DATA_MINING_TIME";
                                bulk_ins = bulk_ins_data_mining_time;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_data_mining_time = "";
                            }
                            if (bulk_ins_data_mining_taisen != "")
                            {
                                table_name = "DATA_MINING_TAISEN";
                                bulk_ins = bulk_ins_data_mining_taisen;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_data_mining_taisen = "";
                            }
                        }
                        else if (retValue_JVRead == -3)
                        {
                        }
                        //データレコードの場合
                        else if (retValue_JVRead > 0)
                        {
                            //データ種別IDにより処理を分ける
                            switch (strBuff.Substring(0, 2))
                            {
                                // DM and TM records are the only ones given to a handler, each
                                // with the option and "MING".
                                case "DM": // データマイニング予想
                                    DM(option, dataspec);
                                    break;
                                case "TM": // タイム型データマイニング予想
                                    TM(option, dataspec);
                                    break;
                                default:
                                    axjvLink.JVSkip(); //ファイルポインタを次のレコードへ移動する
                                    break;
                            }
                        }
                        else
                        {
                            // Unlisted negative results end the MING loop after printing the code,
                            // for example "MINGJVReadエラー(-2)".
                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        //現在のファイル名を保存
                        prev_strFileName = strFileName;
                    } while (flg_exit == false);
                }

                // Closes the link after the read loop, or after an open error other than -504 and
                // -1.
                axjvLink.JVClose();
            }
        }

        /// <summary>
        /// Reads the SNPN spec, where CK is the only dispatched record type, but seven tables are
        /// flushed.
        /// </summary>
        private static void Chikuseki_SNPN(int option)
        {
            string dataspec = "SNPN";

            string iniSection;
            // As in the BLDN reader, option 2 has its own section, [KONSHU]. 1 maps to
            // [CHIKUSEKI], and every other value maps to [SETUP].
            if (option == 1)
            {
                iniSection = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                iniSection = "KONSHU";
            }
            else
            {
                iniSection = "SETUP";
            }

            // A single switch controls SNPN: only an exact "0" for CK skips it, and any other
            // value opens the spec.
            if (GetValueString(iniSection, "CK", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                // The start time is stored in Ft.SNPN and passed to JVOpen. A value of any length
                // other than 14 ends the process.
                Ft.SNPN = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
                if (Ft.SNPN.Length != 14)
                {
                    Console.WriteLine("エラー：[FROMTIME]SNPNの桁数が14ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    Environment.Exit(0);
                }

                //JVOpen
                retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.SNPN, option,
                                                  ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);

                downloadedFileno = 0;

                // The open result follows the same rules as the other readers: -504 exits, -1
                // returns, other nonzero codes fall through to the final close, and 0 reads.
                if (retValue_JVOpen == -504)
                {
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                }
                // 該当レコード無し
                else if (retValue_JVOpen == -1)
                {
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                }
                // その他エラー
                else if (retValue_JVOpen != 0)
                {
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                }
                else
                {
                    //読込処理
                    flg_exit = false;
                    do
                    {
                        // Reads the next SNPN record or status, using the same exit codes as the
                        // other loops.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                        // JvInitが行われていない場合
                        if (retValue_JVRead == -201)
                        {
                            Console.WriteLine("JVInit が行われていません。");
                            flg_exit = true;
                        }
                        // JVOpenが行われていない場合
                        else if (retValue_JVRead == -203)
                        {
                            Console.WriteLine("JVOpen が行われていません。");
                            flg_exit = true;
                        }
                        // ファイルが存在しない場合
                        else if (retValue_JVRead == -503)
                        {
                            Console.WriteLine(strFileName + "が存在しません。");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == 0)
                        {
                            Console.WriteLine(dataspec + ":更新終了");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == -1)
                        {
                            // 一区切り毎のバルクインサートを実行する
                            if (bulk_ins_shussobetsu_baba != "")
                            {
                                // Seven buffers are checked here, although only CK records are
                                // dispatched in this loop. Each non-empty one is sent through
                                // table_name and bulk_ins to koshinDB in the order listed and then
                                // emptied.
                                table_name = "SHUSSOBETSU_BABA";
                                bulk_ins = bulk_ins_shussobetsu_baba;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_shussobetsu_baba = "";
                            }
                            if (bulk_ins_shussobetsu_kyori != "")
                            {
                                table_name = "SHUSSOBETSU_KYORI";
                                bulk_ins = bulk_ins_shussobetsu_kyori;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_shussobetsu_kyori = "";
                            }
                            if (bulk_ins_shussobetsu_keibajo != "")
                            {
                                table_name = "SHUSSOBETSU_KEIBAJO";
                                bulk_ins = bulk_ins_shussobetsu_keibajo;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_shussobetsu_keibajo = "";
                            }
                            if (bulk_ins_shussobetsu_kishu != "")
                            {
                                table_name = "SHUSSOBETSU_KISHU";
                                bulk_ins = bulk_ins_shussobetsu_kishu;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_shussobetsu_kishu = "";
                            }
                            if (bulk_ins_shussobetsu_chokyoshi != "")
                            {
                                table_name = "SHUSSOBETSU_CHOKYOSHI";
                                bulk_ins = bulk_ins_shussobetsu_chokyoshi;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_shussobetsu_chokyoshi = "";
                            }
                            if (bulk_ins_shussobetsu_banushi != "")
                            {
                                table_name = "SHUSSOBETSU_BANUSHI";
                                bulk_ins = bulk_ins_shussobetsu_banushi;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_shussobetsu_banushi = "";
                            }
                            if (bulk_ins_shussobetsu_seisansha2 != "")
                            {
                                table_name = "SHUSSOBETSU_SEISANSHA2";
                                bulk_ins = bulk_ins_shussobetsu_seisansha2;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_shussobetsu_seisansha2 = "";
                            }
                        }
                        else if (retValue_JVRead == -3)
                        {
                        }
                        //データレコードの場合
                        else if (retValue_JVRead > 0)
                        {
                            //データ種別IDにより処理を分ける
                            switch (strBuff.Substring(0, 2))
                            {
                                // CK records go to CK with the option and "SNPN". Every other ID
                                // is skipped with JVSkip.
                                case "CK": // 出走別着度数
                                    CK(option, dataspec);
                                    break;
                                default:
                                    axjvLink.JVSkip(); //ファイルポインタを次のレコードへ移動する
                                    break;
                            }
                        }
                        else
                        {
                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        //現在のファイル名を保存
                        prev_strFileName = strFileName;
                    } while (flg_exit == false);
                }

                // Closes the link once the loop has ended, or after an open error that did not
                // return.
                axjvLink.JVClose();
            }
        }

        /// <summary>
        /// Reads the SLOP spec and routes its HC records, flushing the HANRO_CHOKYO buffer at each
        /// -1.
        /// </summary>
        private static void Chikuseki_SLOP(int option)
        {
            string dataspec = "SLOP";
            string iniSection = "";

            // Option 1 reads [CHIKUSEKI]; any other option, 2 included, reads [SETUP].
            if (option == 1)
            {
                iniSection = "CHIKUSEKI";
            }
            else
            {
                iniSection = "SETUP";
            }
            // SLOP is skipped only when HC returns exactly "0".
            if (GetValueString(iniSection, "HC", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                // The value from [FROMTIME] SLOP becomes Ft.SLOP and is checked for 14 characters
                // before it is passed to JVOpen.
                Ft.SLOP = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
                if (Ft.SLOP.Length != 14)
                {
                    Console.WriteLine("エラー：[FROMTIME]SLOPの桁数が14ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    Environment.Exit(0);
                }

                //JVOpen
                retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.SLOP, option,
                                                  ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);

                downloadedFileno = 0;

                if (retValue_JVOpen == -504)
                {
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                }
                // 該当レコード無し
                else if (retValue_JVOpen == -1)
                {
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                }
                // その他エラー
                else if (retValue_JVOpen != 0)
                {
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                }
                else
                {
                    //読込処理
                    flg_exit = false;
                    do
                    {
                        // Reads the next SLOP record or status into the shared buffers.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                        // JvInitが行われていない場合
                        if (retValue_JVRead == -201)
                        {
                            Console.WriteLine("JVInit が行われていません。");
                            flg_exit = true;
                        }
                        // JVOpenが行われていない場合
                        else if (retValue_JVRead == -203)
                        {
                            Console.WriteLine("JVOpen が行われていません。");
                            flg_exit = true;
                        }
                        // ファイルが存在しない場合
                        else if (retValue_JVRead == -503)
                        {
                            Console.WriteLine(strFileName + "が存在しません。");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == 0)
                        {
                            Console.WriteLine(dataspec + ":更新終了");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == -1)
                        {
                            // 一区切り毎のバルクインサートを実行する
                            if (bulk_ins_hanro_chokyo != "")
                            {
                                // There is a single buffer here: when it is non-empty it is sent
                                // as HANRO_CHOKYO and then cleared, so each -1 sends only rows
                                // added since the previous one.
                                table_name = "HANRO_CHOKYO";
                                bulk_ins = bulk_ins_hanro_chokyo;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_hanro_chokyo = "";
                            }
                        }
                        else if (retValue_JVRead == -3)
                        {
                        }
                        //データレコードの場合
                        else if (retValue_JVRead > 0)
                        {
                            //データ種別IDにより処理を分ける
                            switch (strBuff.Substring(0, 2))
                            {
                                // HC records go to HC with the option and "SLOP"; any other ID is
                                // skipped.
                                case "HC": // 坂路調教
                                    HC(option, dataspec);
                                    break;
                                default:
                                    axjvLink.JVSkip(); //ファイルポインタを次のレコードへ移動する
                                    break;
                            }
                        }
                        else
                        {
                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        //現在のファイル名を保存
                        prev_strFileName = strFileName;
                    } while (flg_exit == false);
                }

                // Closes the link after the read loop, or after an open error other than -504 and
                // -1.
                axjvLink.JVClose();
            }
        }

        /// <summary>
        /// Reads the YSCH spec and routes its YS records, flushing the KAISAI_SCHEDULE buffer at
        /// each -1.
        /// </summary>
        private static void Chikuseki_YSCH(int option)
        {
            string dataspec = "YSCH";
            string iniSection = "";

            // Option 1 reads [CHIKUSEKI]; every other option reads [SETUP].
            if (option == 1)
            {
                iniSection = "CHIKUSEKI";
            }
            else
            {
                iniSection = "SETUP";
            }
            // YSCH is skipped only when YS returns exactly "0".
            if (GetValueString(iniSection, "YS", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                // The [FROMTIME] YSCH value is stored in Ft.YSCH. A length other than 14, such as
                // 8 characters, ends the process after a line of input.
                Ft.YSCH = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
                if (Ft.YSCH.Length != 14)
                {
                    Console.WriteLine("エラー：[FROMTIME]YSCHの桁数が14ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    Environment.Exit(0);
                }

                //JVOpen
                retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.YSCH, option,
                                                  ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);

                downloadedFileno = 0;

                if (retValue_JVOpen == -504)
                {
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                }
                // 該当レコード無し
                else if (retValue_JVOpen == -1)
                {
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                }
                // その他エラー
                else if (retValue_JVOpen != 0)
                {
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                }
                else
                {
                    //読込処理
                    flg_exit = false;
                    do
                    {
                        // Reads the next YSCH record or status, using the same exit codes as the
                        // other loops.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                        // JvInitが行われていない場合
                        if (retValue_JVRead == -201)
                        {
                            Console.WriteLine("JVInit が行われていません。");
                            flg_exit = true;
                        }
                        // JVOpenが行われていない場合
                        else if (retValue_JVRead == -203)
                        {
                            Console.WriteLine("JVOpen が行われていません。");
                            flg_exit = true;
                        }
                        // ファイルが存在しない場合
                        else if (retValue_JVRead == -503)
                        {
                            Console.WriteLine(strFileName + "が存在しません。");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == 0)
                        {
                            Console.WriteLine(dataspec + ":更新終了");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == -1)
                        {
                            // 一区切り毎のバルクインサートを実行する
                            if (bulk_ins_kaisai_schedule != "")
                            {
                                // KAISAI_SCHEDULE is the only table flushed for YSCH. Its buffer
                                // is cleared after koshinDB, so an empty buffer at a later -1
                                // makes no call.
                                table_name = "KAISAI_SCHEDULE";
                                bulk_ins = bulk_ins_kaisai_schedule;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_kaisai_schedule = "";
                            }
                        }
                        else if (retValue_JVRead == -3)
                        {
                        }
                        //データレコードの場合
                        else if (retValue_JVRead > 0)
                        {
                            //データ種別IDにより処理を分ける
                            switch (strBuff.Substring(0, 2))
                            {
                                // YS records go to YS with the option and "YSCH"; all other IDs
                                // are passed over with JVSkip.
                                case "YS": // 開催スケジュール
                                    YS(option, dataspec);
                                    break;
                                default:
                                    axjvLink.JVSkip(); //ファイルポインタを次のレコードへ移動する
                                    break;
                            }
                        }
                        else
                        {
                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        //現在のファイル名を保存
                        prev_strFileName = strFileName;
                    } while (flg_exit == false);
                }

                // Closes the link after the read loop ends, or after an open error that did not
                // return.
                axjvLink.JVClose();
            }
        }

        /// <summary>
        /// Reads the HOSN spec and routes its HS records, flushing the KYOSOBA_TORIHIKI_KAKAKU2
        /// buffer at each -1.
        /// </summary>
        private static void Chikuseki_HOSN(int option)
        {
            string dataspec = "HOSN";
            string iniSection = "";

            // Option 1 reads [CHIKUSEKI]; every other option reads [SETUP].
            if (option == 1)
            {
                iniSection = "CHIKUSEKI";
            }
            else
            {
                iniSection = "SETUP";
            }
            // HOSN is skipped only when HS returns exactly "0".
            if (GetValueString(iniSection, "HS", ".\\minolix.ini") == "0")
            {
                Console.WriteLine(dataspec + ":スキップ");
            }
            else
            {
                // Ft.HOSN holds the 14-character start time read from [FROMTIME] HOSN. Any other
                // length ends the process before JVOpen.
                Ft.HOSN = GetValueString("FROMTIME", dataspec, ".\\minolix.ini");
                if (Ft.HOSN.Length != 14)
                {
                    Console.WriteLine("エラー：[FROMTIME]HOSNの桁数が14ではありません．");
                    Console.WriteLine("何かキーを押してください．");
                    Console.ReadLine();
                    Environment.Exit(0);
                }

                //JVOpen
                retValue_JVOpen = axjvLink.JVOpen(dataspec, Ft.HOSN, option,
                                                  ref nReadCount, ref nDownloadCount, out strLastFileTimestamp);

                downloadedFileno = 0;

                if (retValue_JVOpen == -504)
                {
                    Console.WriteLine(dataspec + ":サーバーメンテナンス中");
                    axjvLink.JVClose();
                    Environment.Exit(0);
                }
                // 該当レコード無し
                else if (retValue_JVOpen == -1)
                {
                    Console.WriteLine(dataspec + ":更新データ無し");
                    axjvLink.JVClose();
                    return;
                }
                // その他エラー
                else if (retValue_JVOpen != 0)
                {
                    Console.WriteLine(dataspec + ":JVOpenエラー(" + retValue_JVOpen.ToString() + ")");
                    axjvLink.JVClose();
                }
                else
                {
                    //読込処理
                    flg_exit = false;
                    do
                    {
                        // Reads the next HOSN record or status into the shared buffers.
                        retValue_JVRead = axjvLink.JVRead(out strBuff, out nBuffSize, out strFileName);

                        // JvInitが行われていない場合
                        if (retValue_JVRead == -201)
                        {
                            Console.WriteLine("JVInit が行われていません。");
                            flg_exit = true;
                        }
                        // JVOpenが行われていない場合
                        else if (retValue_JVRead == -203)
                        {
                            Console.WriteLine("JVOpen が行われていません。");
                            flg_exit = true;
                        }
                        // ファイルが存在しない場合
                        else if (retValue_JVRead == -503)
                        {
                            Console.WriteLine(strFileName + "が存在しません。");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == 0)
                        {
                            Console.WriteLine(dataspec + ":更新終了");
                            flg_exit = true;
                        }
                        else if (retValue_JVRead == -1)
                        {
                            // 一区切り毎のバルクインサートを実行する
                            if (bulk_ins_kyosoba_torihiki_kakaku2 != "")
                            {
                                // The KYOSOBA_TORIHIKI_KAKAKU2 buffer is handed to koshinDB
                                // through table_name and bulk_ins, and then both are emptied.
                                table_name = "KYOSOBA_TORIHIKI_KAKAKU2";
                                bulk_ins = bulk_ins_kyosoba_torihiki_kakaku2;
                                koshinDB();
                                bulk_ins = "";
                                bulk_ins_kyosoba_torihiki_kakaku2 = "";
                            }
                        }
                        else if (retValue_JVRead == -3)
                        {
                        }
                        //データレコードの場合
                        else if (retValue_JVRead > 0)
                        {
                            //データ種別IDにより処理を分ける
                            switch (strBuff.Substring(0, 2))
                            {
                                // HS records go to HS with the option and "HOSN"; any other ID is
                                // skipped.
                                case "HS": // 取引価格
                                    HS(option, dataspec);
                                    break;
                                default:
                                    axjvLink.JVSkip(); //ファイルポインタを次のレコードへ移動する
                                    break;
                            }
                        }
                        else
                        {
                            Console.WriteLine(dataspec + "JVReadエラー(" + retValue_JVRead.ToString() + ")");
                            axjvLink.JVClose();
                            flg_exit = true;
                        }
                        //現在のファイル名を保存
                        prev_strFileName = strFileName;
                    } while (flg_exit == false);
                }

                // Closes the link after the HOSN loop, or after an open error other than -504 and
                // -1.
                axjvLink.JVClose();
            }
        }
    }
}
