/*
 * Converts fixed-layout records of eight kinds (RC, HC, HS, HY, YS, BT, CS, DM) into quoted SQL
 * value tuples and appends each tuple to a per-kind string field of Program. Each method follows
 * the same path. It picks a settings section from option and skips the record when the
 * .\\minolix.ini value for its kind is "0". On the first record of a new file it prints a progress
 * line and writes a FROMTIME checkpoint. It then hands the shared strBuff to a record object's
 * SetDataB, builds one row in bulk_ins, and joins that row onto its bulk_ins_* list with commas.
 * The caller must set strBuff, strFileName, nReadCount and prev_strFileName beforehand, because
 * none of these methods assigns prev_strFileName.
 */
using Npgsql;//PostgreSQLサーバー用
using MySqlConnector;//MySQLサーバ用
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;//代替テキストで使用するための名前空間

namespace ConsoleApp
{
    partial class Program
    {
        //レコードマスタ読み込み(RC)
        static private void RC(int option, string dataid)
        {
            //必要なデータか判別
            string section;
            // option chooses which ini section is consulted: 1 uses CHIKUSEKI, 2 uses KONSHU, and
            // every other value uses SETUP. That includes 3 and 4, which later also switch where
            // the FROMTIME checkpoint comes from.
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
            // Only the exact string "0" under key RC turns this kind off; any other returned
            // string lets parsing continue. On the off path the record is counted, JVSkip is
            // called on axjvLink, and nothing is added to bulk_ins_record_master.
            if (GetValueString(section, "RC", ".\\minolix.ini") == "0")
            {
                // The skip path bumps the counter on every call it handles, without the new-file
                // check used by the progress block below.
                downloadedFileno++;

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            // Progress and checkpoint work runs only when strFileName differs from
            // prev_strFileName, which is the first record of a file. Later records of the same
            // file go straight to parsing.
            if (strFileName != prev_strFileName)
            {
                //進捗度算出
                downloadedFileno += 1;
                // Casting to float before dividing avoids integer division. For example, with
                // nReadCount 8 and downloadedFileno at 3, the division gives 0.375, so
                // progress_percent is 37.5; integer division would have given 0. The printed
                // figure is rounded to one decimal, with halves rounded away from zero.
                progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                // The bar shows one '-' per full 10 percent: 37.5 / 10 is 3.75, which the int cast
                // truncates to 3 dashes, and 100 percent gives 10 dashes.
                progress_bar = new string('-', (int)(progress_percent / 10));

                //画面に表示
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                //最後に読み込んだファイルのタイムスタンプを記録
                if (option == 3 || option == 4)
                {
                    // For options 3 and 4 the checkpoint is cut from the file name. It takes the 8
                    // characters starting at index 4 and pads them with six zeros to 14
                    // characters, so a name whose characters 5 to 12 are "12345678" stores
                    // "12345678000000". strFileName must be at least 12 characters long or
                    // Substring throws.
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    // All other options store the timestamp that axjvLink reports for the current
                    // file, under the FROMTIME key named by dataid.
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            // bulk_ins is scratch space shared by every method here and overwritten on each call.
            // Only the bulk_ins_* list fields keep rows across calls.
            bulk_ins = "";
            // table_name is left holding this kind's table name; none of these methods reads it
            // back.
            table_name = "RECORD_MASTER";
            //データをセット
            recordInfo.SetDataB(ref strBuff);
            // racecode is formed with + from the id parts in the order Year, MonthDay, JyoCD,
            // Kaiji, Nichiji, RaceNum, read after SetDataB has been given strBuff. It is written
            // as its own column, ahead of those same parts written separately.
            racecode = recordInfo.id.Year + recordInfo.id.MonthDay + recordInfo.id.JyoCD + recordInfo.id.Kaiji + recordInfo.id.Nichiji + recordInfo.id.RaceNum;

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            // Every column is a single-quoted literal followed by a comma, so the row opens with
            // "('" and every value, numbers included, is sent as text.
            bulk_ins_sb.Append("('");
            // The first column is the local time of parsing in 24-hour form; the second is the
            // fixed all-zero datetime literal that follows.
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // Year, Month and Day are appended with no separator into one quoted value, so parts
            // "YYYY", "MM" and "DD" become "YYYYMMDD". The width of each part comes from the
            // record object, not from this code.
            bulk_ins_sb.Append(recordInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(recordInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(recordInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.RecInfoKubun);  //レコード識別区分
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(racecode);  //レースコード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.id.Year);  //開催年
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.id.MonthDay);  //開催月日
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.id.JyoCD);  //競馬場コード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.id.Kaiji);  //開催回
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.id.Nichiji);  //開催日目
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.id.RaceNum);  //競走番号
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.TokuNum);  //特別競走番号
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // Free text is escaped by doubling each single quote, so a name containing ' stays
            // inside its SQL literal, and TrimEnd then drops trailing whitespace. Replace runs on
            // the field itself, so a null field would throw here.
            bulk_ins_sb.Append(recordInfo.Hondai.Replace("'", "''").TrimEnd());  //競走名本題
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.GradeCD);  //グレードコード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.SyubetuCD);  //競走種別コード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.Kyori);  //距離
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.TrackCD);  //トラックコード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.RecKubun);  //レコード区分
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.RecTime);  //レコードタイム
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.TenkoBaba.TenkoCD);  //天候コード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.TenkoBaba.SibaBabaCD);  //芝馬場状態コード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(recordInfo.TenkoBaba.DirtBabaCD);  //ダート馬場状態コード
            bulk_ins_sb.Append("',");
            // Three RecUmaInfo entries, indexes 0 to 2, each add nine columns, so RecUmaInfo must
            // hold at least three elements. The row ends up with 24 fixed columns plus 27 from
            // this loop, 51 in all. Only Bamei, ChokyosiName and KisyuName are quote-doubled and
            // trimmed.
            for (int i = 0; i <= 2; i++)
            {
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].KettoNum);   //血統登録番号
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].Bamei.Replace("'", "''").TrimEnd());   //馬名
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].UmaKigoCD);   //馬記号コード
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].SexCD);   //性別コード
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].ChokyosiCode);   //調教師コード
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].ChokyosiName.Replace("'", "''").TrimEnd());   //調教師名
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].Futan);   //負担重量
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].KisyuCode);   //騎手コード
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(recordInfo.RecUmaInfo[i].KisyuName.Replace("'", "''").TrimEnd());   //騎手名
                bulk_ins_sb.Append("',");
            }
            bulk_ins = bulk_ins_sb.ToString();
            // Every column ended with "',", so the last character is a stray comma. Remove drops
            // it and ")" closes the tuple, giving "(...,'x')".
            bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
            bulk_ins += ")";

            // The first row starts the list and later rows are joined with a comma, producing
            // "(...),(...)" in the shape of a multi-row SQL VALUES list. These methods only append
            // to the list; none of them clears it.
            if (bulk_ins_record_master == "")
            {
                bulk_ins_record_master = bulk_ins;
            }
            else
            {
                bulk_ins_record_master = bulk_ins_record_master + "," + bulk_ins;
            }
        }

        //坂路調教読み込み(HC)
        static private void HC(int option, string dataid)
        {
            //必要なデータか判別
            string section;
            // This uses the same option-to-section mapping as RC; only the key looked up changes
            // to HC.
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
            // With HC set to "0" the record is counted and skipped before hanroInfo is touched, so
            // bulk_ins_hanro_chokyo stays as it was.
            if (GetValueString(section, "HC", ".\\minolix.ini") == "0")
            {
                downloadedFileno++;

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            // The first-record-of-file progress line and FROMTIME checkpoint work exactly as in
            // RC, keyed by the dataid passed to this call.
            if (strFileName != prev_strFileName)
            {
                //進捗度算出
                downloadedFileno += 1;
                progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                progress_bar = new string('-', (int)(progress_percent / 10));

                //画面に表示
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                //最後に読み込んだファイルのタイムスタンプを記録
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            // Rows here are meant for HANRO_CHOKYO. hanroInfo is reused for every record, so its
            // fields are read only after SetDataB receives the current strBuff.
            table_name = "HANRO_CHOKYO";
            //データをセット
            hanroInfo.SetDataB(ref strBuff);

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            // HC has no repeating group, so the row is a fixed 16 columns that closes with "')"
            // directly, and no trailing comma needs removing.
            bulk_ins_sb.Append("('");
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(hanroInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(hanroInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.TresenKubun);  //トレセン区分(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // ChokyoDate is packed the same way as MakeDate, as three parts with no separator in
            // one value. ChokyoTime follows as a separate column.
            bulk_ins_sb.Append(hanroInfo.ChokyoDate.Year);  //調教年月日(8)
            bulk_ins_sb.Append(hanroInfo.ChokyoDate.Month);
            bulk_ins_sb.Append(hanroInfo.ChokyoDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.ChokyoTime);  //調教時刻(4)　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.KettoNum);  //血統登録番号(10)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // The furlong times and laps are appended as returned, with no quote doubling or
            // trimming.
            bulk_ins_sb.Append(hanroInfo.HaronTime4);  //4ハロンタイム(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.LapTime4);  //4ハロンラップ(3)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.HaronTime3);  //3ハロンタイム(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.LapTime3);  //3ハロンラップ(3)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.HaronTime2);  //2ハロンタイム(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(hanroInfo.LapTime2);  //2ハロンラップ(3)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // LapTime1 is the last column, so it closes with "')" instead of "',"; adding a column
            // after it means changing that closing string.
            bulk_ins_sb.Append(hanroInfo.LapTime1);  //1ハロンラップ(3)
            bulk_ins_sb.Append("')");
            bulk_ins = bulk_ins_sb.ToString();

            // Rows of this kind collect in bulk_ins_hanro_chokyo, joined by commas after the
            // first.
            if (bulk_ins_hanro_chokyo == "")
            {
                bulk_ins_hanro_chokyo = bulk_ins;
            }
            else
            {
                bulk_ins_hanro_chokyo = bulk_ins_hanro_chokyo + "," + bulk_ins;
            }
        }

        //競走馬市場取引価格読み込み(HS)
        static private void HS(int option, string dataid)
        {
            //必要なデータか判別
            string section;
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
            // Key HS in the chosen section controls this kind; "0" counts the record and skips it
            // without parsing.
            if (GetValueString(section, "HS", ".\\minolix.ini") == "0")
            {
                downloadedFileno++;

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            if (strFileName != prev_strFileName)
            {
                //進捗度算出
                downloadedFileno += 1;
                progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                progress_bar = new string('-', (int)(progress_percent / 10));

                //画面に表示
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                //最後に読み込んだファイルのタイムスタンプを記録
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            // Rows are destined for KYOSOBA_TORIHIKI_KAKAKU2 and accumulate in
            // bulk_ins_kyosoba_torihiki_kakaku2.
            table_name = "KYOSOBA_TORIHIKI_KAKAKU2";
            //データをセット
            torihikiInfo.SetDataB(ref strBuff);

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            bulk_ins_sb.Append("('");
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(torihikiInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(torihikiInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.KettoNum);  //血統登録番号(10)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.HansyokuFNum);  //繁殖登録番号F(10)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.HansyokuMNum);  //繁殖登録番号M(10)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.BirthYear);  //生年(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.SaleCode);  //市場コード(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // SaleHostName and SaleName are the free-text columns of this kind, so only they are
            // quote-doubled and trimmed.
            bulk_ins_sb.Append(torihikiInfo.SaleHostName.Replace("'", "''").TrimEnd());  //主催者名(40)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.SaleName.Replace("'", "''").TrimEnd());  //市場名(20)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // The FromDate parts are appended one after another into one value, as with MakeDate.
            bulk_ins_sb.Append(torihikiInfo.FromDate.Year);  //取引年月日FROM(8)YYYYMMDD
            bulk_ins_sb.Append(torihikiInfo.FromDate.Month);
            bulk_ins_sb.Append(torihikiInfo.FromDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // The ToDate parts are combined with + inside a single Append rather than appended one
            // by one, so the column receives whatever that expression yields.
            bulk_ins_sb.Append(torihikiInfo.ToDate.Year + torihikiInfo.ToDate.Month + torihikiInfo.ToDate.Day);  //取引年月日TO(8)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(torihikiInfo.Barei);  //供用馬齢(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // Price closes the row, which has 16 columns in all.
            bulk_ins_sb.Append(torihikiInfo.Price);  //金額(9)
            bulk_ins_sb.Append("')");
            bulk_ins = bulk_ins_sb.ToString();

            // The first HS row starts bulk_ins_kyosoba_torihiki_kakaku2; later rows follow a
            // comma.
            if (bulk_ins_kyosoba_torihiki_kakaku2 == "")
            {
                bulk_ins_kyosoba_torihiki_kakaku2 = bulk_ins;
            }
            else
            {
                bulk_ins_kyosoba_torihiki_kakaku2 = bulk_ins_kyosoba_torihiki_kakaku2 + "," + bulk_ins;
            }
        }

        //馬名の意味由来読み込み(HY)
        static private void HY(int option, string dataid)
        {
            //必要なデータか判別
            string section;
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
            // Key HY in the chosen section decides whether this record is parsed or skipped.
            if (GetValueString(section, "HY", ".\\minolix.ini") == "0")
            {
                downloadedFileno++;

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            if (strFileName != prev_strFileName)
            {
                //進捗度算出
                downloadedFileno += 1;
                progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                progress_bar = new string('-', (int)(progress_percent / 10));

                //画面に表示
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                //最後に読み込んだファイルのタイムスタンプを記録
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            // Rows are destined for BAMEI_IMI_YURAI and accumulate in bulk_ins_bamei_imi_yurai.
            table_name = "BAMEI_IMI_YURAI";
            //データをセット
            yuraiInfo.SetDataB(ref strBuff);

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            // This is the shortest row in these methods: the five leading columns shared by every
            // kind plus KettoNum, Bamei and Origin, 8 in all.
            bulk_ins_sb.Append("('");
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(yuraiInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(yuraiInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(yuraiInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(yuraiInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(yuraiInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(yuraiInfo.KettoNum);  //血統登録番号(10)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // Bamei and Origin are both quote-doubled and trimmed, and Origin closes the tuple
            // with "')".
            bulk_ins_sb.Append(yuraiInfo.Bamei.Replace("'", "''").TrimEnd());  //馬名(36)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(yuraiInfo.Origin.Replace("'", "''").TrimEnd());  //意味由来(36)
            bulk_ins_sb.Append("')");
            bulk_ins = bulk_ins_sb.ToString();

            // The first HY row starts bulk_ins_bamei_imi_yurai; later rows are joined with a
            // comma.
            if (bulk_ins_bamei_imi_yurai == "")
            {
                bulk_ins_bamei_imi_yurai = bulk_ins;
            }
            else
            {
                bulk_ins_bamei_imi_yurai = bulk_ins_bamei_imi_yurai + "," + bulk_ins;
            }
        }

        //開催スケジュール読み込み（YS）
        static private void YS(int option, string dataid)
        {
            //必要なデータか判別
            string section;
            // YS adds a fifth case, where option 5 maps to JIKEIRETSU. Options 3, 4 and any other
            // value still use SETUP.
            if (option == 1)
            {
                section = "CHIKUSEKI";
            }
            else if (option == 2)
            {
                section = "KONSHU";
            }
            else if (option == 5)
            {
                section = "JIKEIRETSU";
            }
            else
            {
                section = "SETUP";
            }
            // The skip also requires option != 5, so under option 5 a YS record is always parsed
            // whatever JIKEIRETSU holds. Under the other options the YS key decides, as it does
            // for the other kinds.
            if (GetValueString(section, "YS", ".\\minolix.ini") == "0" && option != 5)
            {
                downloadedFileno++;

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            // Option 5 also reaches the progress block and, since it is neither 3 nor 4, stores
            // the axjvLink file timestamp as FROMTIME.
            if (strFileName != prev_strFileName)
            {
                //進捗度算出
                downloadedFileno += 1;
                progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                progress_bar = new string('-', (int)(progress_percent / 10));

                //画面に表示
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                //最後に読み込んだファイルのタイムスタンプを記録
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            // Rows are destined for KAISAI_SCHEDULE and accumulate in bulk_ins_kaisai_schedule.
            table_name = "KAISAI_SCHEDULE";
            //データをセット
            ysInfo.SetDataB(ref strBuff);
            // kaisaicode is formed like racecode but without RaceNum, from Year, MonthDay, JyoCD,
            // Kaiji and Nichiji in that order.
            kaisaicode = ysInfo.id.Year + ysInfo.id.MonthDay + ysInfo.id.JyoCD + ysInfo.id.Kaiji + ysInfo.id.Nichiji;

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            bulk_ins_sb.Append("('");
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(ysInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(ysInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(kaisaicode);  //開催コード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.id.Year);  //開催年(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // This MonthDay column sits between the year and the course code.
            bulk_ins_sb.Append(ysInfo.id.MonthDay);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.id.JyoCD);  //競馬場コード(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.id.Kaiji);  //開催回(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.id.Nichiji);  //開催日目(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(ysInfo.YoubiCD);  //曜日コード(1)
            bulk_ins_sb.Append("',");
            // Three JyusyoInfo entries, indexes 0 to 2, each add 12 columns. That gives 36 columns
            // on top of 12 fixed ones, 48 in all, and JyusyoInfo must hold at least three
            // elements.
            for (int i = 0; i <= 2; i++)
            {
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].TokuNum);   //特別競走番号(4)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                // The race name and its three short forms are free text, so they are escaped and
                // trimmed; the code and number fields in this loop are not.
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].Hondai.Replace("'", "''").TrimEnd());   //競走名本題(60)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].Ryakusyo10.Replace("'", "''").TrimEnd());   //競走略称10文字(20)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].Ryakusyo6.Replace("'", "''").TrimEnd());   //競走略称6文字(12)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].Ryakusyo3.Replace("'", "''").TrimEnd());   //競走略称3文字(6)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].Nkai);   //重賞回次[第N回](3)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].GradeCD);   //グレードコード(1)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].SyubetuCD);   //競走種別コード(2)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].KigoCD);   //競走記号コード(3)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].JyuryoCD);   //重量種別コード(1)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].Kyori);   //距離(4)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(ysInfo.JyusyoInfo[i].TrackCD);   //トラックコード(2)
                bulk_ins_sb.Append("',");
            }
            bulk_ins = bulk_ins_sb.ToString();
            // The loop leaves a trailing comma after its last column. That comma is stripped here
            // before ")" closes the tuple.
            bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
            bulk_ins += ")";

            // The first YS row starts bulk_ins_kaisai_schedule; later rows are joined with a
            // comma.
            if (bulk_ins_kaisai_schedule == "")
            {
                bulk_ins_kaisai_schedule = bulk_ins;
            }
            else
            {
                bulk_ins_kaisai_schedule = bulk_ins_kaisai_schedule + "," + bulk_ins;
            }
        }

        //系統情報読み込みBlood Type（BT）
        static private void BT(int option, string dataid)
        {
            //必要なデータか判別
            string section;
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
            // Key BT in the chosen section decides whether this record is parsed or skipped.
            if (GetValueString(section, "BT", ".\\minolix.ini") == "0")
            {
                downloadedFileno++;

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            if (strFileName != prev_strFileName)
            {
                //進捗度算出
                downloadedFileno += 1;
                progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                progress_bar = new string('-', (int)(progress_percent / 10));

                //画面に表示
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                //最後に読み込んだファイルのタイムスタンプを記録
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            // Rows are destined for KEITO_JOHO2 and accumulate in bulk_ins_keito_joho2.
            table_name = "KEITO_JOHO2";
            //データをセット
            keitoInfo.SetDataB(ref strBuff);

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            bulk_ins_sb.Append("('");
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(keitoInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(keitoInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(keitoInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(keitoInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(keitoInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(keitoInfo.HansyokuNum);  //繁殖登録番号(10)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // KeitoId is appended without escaping, unlike the name and explanation that follow
            // it.
            bulk_ins_sb.Append(keitoInfo.KeitoId);  //系統情報(120)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(keitoInfo.KeitoName.Replace("'", "''").TrimEnd());  //系統名(60)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // KeitoEx is quote-doubled but not trimmed, so any trailing spaces stay in the stored
            // text. It closes the row, which has 9 columns in all.
            bulk_ins_sb.Append(keitoInfo.KeitoEx.Replace("'", "''"));  //系統説明(2000)
            bulk_ins_sb.Append("')");
            bulk_ins = bulk_ins_sb.ToString();

            // The first BT row starts bulk_ins_keito_joho2; later rows follow a comma.
            if (bulk_ins_keito_joho2 == "")
            {
                bulk_ins_keito_joho2 = bulk_ins;
            }
            else
            {
                bulk_ins_keito_joho2 = bulk_ins_keito_joho2 + "," + bulk_ins;
            }
        }

        //コース情報
        static private void CS(int option, string dataid)
        {
            //必要なデータか判別
            string section;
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
            // Key CS in the chosen section decides whether this record is parsed or skipped.
            if (GetValueString(section, "CS", ".\\minolix.ini") == "0")
            {
                downloadedFileno++;

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            if (strFileName != prev_strFileName)
            {
                //進捗度算出
                downloadedFileno += 1;
                progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                progress_bar = new string('-', (int)(progress_percent / 10));

                //画面に表示
                Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");

                //最後に読み込んだファイルのタイムスタンプを記録
                if (option == 3 || option == 4)
                {
                    SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                }
                else
                {
                    SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                }
            }

            bulk_ins = "";
            // Rows are destined for COURSE_JOHO and accumulate in bulk_ins_course_joho.
            table_name = "COURSE_JOHO";
            //データをセット
            courseInfo.SetDataB(ref strBuff);

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            bulk_ins_sb.Append("('");
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(courseInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(courseInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(courseInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(courseInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(courseInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(courseInfo.JyoCD);  //競馬場コード(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(courseInfo.Kyori);  //距離(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(courseInfo.TrackCD);  //トラックコード(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // The KaishuDate parts are combined with + in one Append, the same way ToDate is
            // handled in HS, rather than appended part by part.
            bulk_ins_sb.Append(courseInfo.KaishuDate.Year + courseInfo.KaishuDate.Month + courseInfo.KaishuDate.Day);  //使用開始年月1900～2099(8YYYYMMDD)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // CourseEx is escaped but not trimmed, as KeitoEx is in BT, and closes the row, which
            // has 10 columns in all.
            bulk_ins_sb.Append(courseInfo.CourseEx.Replace("'", "''"));  //説明(1000)
            bulk_ins_sb.Append("')");
            bulk_ins = bulk_ins_sb.ToString();

            // The first CS row starts bulk_ins_course_joho; later rows are joined with a comma.
            if (bulk_ins_course_joho == "")
            {
                bulk_ins_course_joho = bulk_ins;
            }
            else
            {
                bulk_ins_course_joho = bulk_ins_course_joho + "," + bulk_ins;
            }
        }

        //データマイニング（DM）
        static private void DM(int option, string dataid)
        {
            //必要なデータか判別
            string section;
            // DM maps options 3 and 4 to SETUP and every value outside 1 to 4, such as 5, to
            // SOKUHO.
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
            // When DM is off, downloadedFileno is counted only for options 1 to 4. Other options
            // leave the counter untouched, but JVSkip is still called.
            if (GetValueString(section, "DM", ".\\minolix.ini") == "0")
            {
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    downloadedFileno++;
                }

                //非対象データなのでスキップ
                axjvLink.JVSkip();
                return;
            }

            if (strFileName != prev_strFileName)
            {
                // Options 1 to 4 get the usual progress line and FROMTIME checkpoint. Any other
                // option only prints "dataid:strFileName" and writes no FROMTIME.
                if (option == 1 || option == 2 || option == 3 || option == 4)
                {
                    //進捗度算出
                    downloadedFileno += 1;
                    progress_percent = (float)((float)downloadedFileno / nReadCount * 100.0);
                    progress_bar = new string('-', (int)(progress_percent / 10));

                    //画面に表示
                    Console.WriteLine(dataid + ":" + strFileName + " |" + progress_bar + "| " + downloadedFileno.ToString() + "/" + nReadCount.ToString() + "=" + Math.Round(progress_percent, 1, MidpointRounding.AwayFromZero).ToString() + "%");
                    //最後に読み込んだファイルのタイムスタンプを記録
                    if (option == 3 || option == 4)
                    {
                        SetValue("FROMTIME", dataid, strFileName.Substring(4, 8) + "000000", ".\\minolix.ini");
                    }
                    else
                    {
                        SetValue("FROMTIME", dataid, axjvLink.m_CurrentFileTimeStamp, ".\\minolix.ini");
                    }
                }
                else
                {
                    Console.WriteLine(dataid + ":" + strFileName);
                }
            }

            bulk_ins = "";
            // Rows are destined for DATA_MINING_TIME and accumulate in bulk_ins_data_mining_time.
            table_name = "DATA_MINING_TIME";
            //データをセット
            dmInfo.SetDataB(ref strBuff);
            // racecode is rebuilt from dmInfo.id in the same part order as in RC, overwriting the
            // shared field.
            racecode = dmInfo.id.Year + dmInfo.id.MonthDay + dmInfo.id.JyoCD + dmInfo.id.Kaiji + dmInfo.id.Nichiji + dmInfo.id.RaceNum;

            //SQL文生成
            StringBuilder bulk_ins_sb = new StringBuilder();
            bulk_ins_sb.Append("('");
            bulk_ins_sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append("0000-00-00 00:00:00"); //とりあえず初期値を入れる　
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.head.RecordSpec);  //レコード種別ID(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.head.DataKubun);  //データ種別(1)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.head.MakeDate.Year);  //データ作成日(8)
            bulk_ins_sb.Append(dmInfo.head.MakeDate.Month);
            bulk_ins_sb.Append(dmInfo.head.MakeDate.Day);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(racecode);              //レースコード
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.id.Year);  //開催年(4)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.id.MonthDay);
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.id.JyoCD);  //競馬場コード(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.id.Kaiji);  //開催回(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.id.Nichiji);  //開催日目(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            bulk_ins_sb.Append(dmInfo.id.RaceNum);  //競走番号(2)
            bulk_ins_sb.Append("',");
            bulk_ins_sb.Append("'");
            // The Hour and Minute of MakeHM are combined with + in one Append, like the other
            // single-expression dates here.
            bulk_ins_sb.Append(dmInfo.MakeHM.Hour + dmInfo.MakeHM.Minute);  //作成時分(4)
            bulk_ins_sb.Append("',");
            // Eighteen DMInfo entries, indexes 0 to 17, each add four columns. That gives 72
            // columns on top of 13 fixed ones, 85 in all, so DMInfo must hold at least 18
            // elements. None of these fields is escaped.
            for (int i = 0; i <= 17; i++)
            {
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(dmInfo.DMInfo[i].Umaban);   //馬番(2)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(dmInfo.DMInfo[i].DMTime);   //データマイニング予想走破タイム(5)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(dmInfo.DMInfo[i].DMGosaP);   //データマイニング予想走破タイム誤差（＋）(4)
                bulk_ins_sb.Append("',");
                bulk_ins_sb.Append("'");
                bulk_ins_sb.Append(dmInfo.DMInfo[i].DMGosaM);   //データマイニング予想走破タイム誤差（－）(4)
                bulk_ins_sb.Append("',");
            }
            bulk_ins = bulk_ins_sb.ToString();
            // The loop's trailing comma is removed here before ")" closes the tuple.
            bulk_ins = bulk_ins.Remove(bulk_ins.Length - 1);
            bulk_ins += ")";

            // The first DM row starts bulk_ins_data_mining_time; later rows are appended after a
            // comma.
            if (bulk_ins_data_mining_time == "")
            {
                bulk_ins_data_mining_time = bulk_ins;
            }
            else
            {
                bulk_ins_data_mining_time = bulk_ins_data_mining_time + "," + bulk_ins;
            }
        }
    }
}
