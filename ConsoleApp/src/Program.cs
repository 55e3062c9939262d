/*
 * Sets up the database the program writes to, on MySQL when dbkind is exactly "MySQL" and on
 * PostgreSQL for any other value. IniDB first checks on a side connection that the target database
 * exists and, if the user agrees, creates it. It then opens the main connection, creates and seeds
 * the code lookup tables, and creates each data table with create table if not exists. For every
 * data table it also stores the comma-separated column list and key in GlobalData.columnNames and
 * GlobalData.primaryKeys, building the list in step with the create text so both keep the same
 * order. Every statement passes through the one sql string and the cmd or cmdpg field, and the
 * main connection is closed at the end.
 */
using Npgsql;
using System;
using System.Collections.Generic;

namespace ConsoleApp {
	partial class Program {
		//データベース接続初期化
		private static void IniDB() {
			// IniDB first makes sure the configured database exists and offers to create it if
			// not. It then opens the shared connection, creates and seeds the code tables, and
			// creates the data tables, recording each one's column list and key in GlobalData.
			// dbexist only becomes true when the server returns a name exactly equal to database.
			bool dbexist = false;
			// sql is reused for every statement in the method. Each block starts with a plain
			// assignment that throws the previous text away. A block that began with += would
			// carry the earlier statement into the new one.
			string sql = "";
            // These arrays only feed generated column names. Each entry becomes part of an
            // unquoted identifier, so it must use only letters, digits and underscores. The order
            // of entries fixes the column order of every table built from them.
            string[] lshibadirt = { "SHIBA", "DIRT" };
            // Three direction parts. Paired with lshibadirt they give the 2 × 3 × 6 = 36 direction
            // columns of KYOSOBA_MASTER2 and the same 36 in SHUSSOBETSU_BABA, such as
            // SHIBA_MIGI_2CHAKU. One more entry would add 12 columns to each of those two tables.
            string[] lmawari = { "CHOKU", "MIGI", "HIDARI" };
            // Four parts. Each one is used twice per table: once after SHIBA or DIRT (2 × 4 × 6 =
            // 48 columns) and once after a SHOGAI_ prefix (4 × 6 = 24 columns). This happens in
            // KYOSOBA_MASTER2 and in SHUSSOBETSU_BABA, so one more entry adds 18 columns to each.
            string[] lbabajotai = { "RYO", "YAYAOMO", "OMO", "FURYO" };
            // Three distance parts with no digits in them, unlike lkyoritai. They give 36 columns
            // in KYOSOBA_MASTER2 and 36 per period in KISHU_MASTER and CHOKYOSHI_MASTER, where the
            // period name comes last, as in SHIBA_LONG_1CHAKU_HONNEN.
            string[] lkyori = { "SHORT", "MIDDLE", "LONG" };
            // These entries begin with a digit, which an unquoted identifier cannot, so they are
            // only ever placed after a SHIBA_ or DIRT_ prefix, as in SHIBA_1200_IKA_1CHAKU. Nine
            // bands × 2 × 6 gives 108 columns each time they are used.
            string[] lkyoritai = { "1200_IKA", "1201_1400", "1401_1600", "1601_1800", "1801_2000", "2001_2200",
				"2201_2400", "2401_2800", "2801_IJO" };
            // In order, the ten entries match the JOMEI_ENG values seeded below for KEIBAJO_CODE
            // rows 01 to 10, but nothing in the code ties the two lists together. Each entry adds
            // 36 columns to KISHU_MASTER and to CHOKYOSHI_MASTER (2 × 6 per period, three
            // periods). It adds 18 to SHUSSOBETSU_KEIBAJO and 36 to SHUSSOBETSU_KISHU and to
            // SHUSSOBETSU_CHOKYOSHI. Generated names stay under 63 characters, the length past
            // which PostgreSQL cuts an identifier short.
            string[] lbasho = { "SAPPORO", "HAKODATE", "FUKUSHIMA", "NIIGATA", "TOKYO", "NAKAYAMA", "CHUKYO", "KYOTO",
				"HANSHIN", "KOKURA" };
            // Three period suffixes, used only by KISHU_MASTER and CHOKYOSHI_MASTER. Each suffix
            // repeats the whole 173-column per-period block, so the order here fixes which third
            // of those tables each period fills: HONNEN first and RUIKEI last.
            string[] lsettei = { "HONNEN", "ZENNEN", "RUIKEI" };
            // Two of the three lsettei suffixes. They drive the per-period blocks of six tables:
            // SEISANSHA_MASTER2, BANUSHI_MASTER, SHUSSOBETSU_KISHU, SHUSSOBETSU_CHOKYOSHI,
            // SHUSSOBETSU_BANUSHI and SHUSSOBETSU_SEISANSHA2. A change here changes all six at
            // once.
            string[] lsogo = { "HONNEN", "RUIKEI" };
            // Used only in KISHU_MASTER and CHOKYOSHI_MASTER. Each entry appears on its own (2 × 6
            // = 12 columns per period) and after each venue (10 × 2 × 6 = 120 columns per period).
            string[] lhc = { "HEICHI", "SHOGAI" };
            //データベース存在確認
            if (dbkind == "MySQL") {
                // Database is left blank so the connection can open before the target database
                // exists. show databases works at server level and needs no current database.
                connstr2 = string.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};Charset={5}", server, port, "", user, pass, charset);
                // conn2 is used only for the existence check and for creation. Tables are created
                // later through conn.
                conn2 = new MySqlConnector.MySqlConnection(connstr2);
                // show databases lists only the databases this account has some right to see. A
                // database that exists but is hidden from the account reads as missing here, and
                // the create offered below would then be refused by the server because the name is
                // taken.
                sql = "show databases";
                // Only the existence check is inside this try. A connection or query failure here
                // is reported and ends the program through the catch below.
                try {
                    // A server that cannot be reached, or credentials that are refused, make this
                    // Open throw MySqlException, which the catch below handles.
                    conn2.Open();
                    // cmd is shared by every MySQL statement in the method. Each assignment
                    // replaces it, so after any step it refers only to the most recent command.
                    cmd = new MySqlConnector.MySqlCommand(sql, conn2);
                    // Every database on the server is listed and compared in C#. The loop reads
                    // all rows even after a match.
                    reader = cmd.ExecuteReader();
                    while (reader.Read()) {
                        // == is an ordinal, case-sensitive comparison. A database whose name
                        // differs only in letter case counts as missing, and creation is offered.
                        if ((string)reader["Database"] == database) {
                            dbexist = true;
                        }
                    }
                    // The connection is closed as soon as the check is done, so the creation step
                    // below has to open it again before it can send CREATE DATABASE.
                    conn2.Close();
                } catch (MySqlConnector.MySqlException ex) {
                    // Only MySqlException is caught. Any other exception type raised in the try
                    // block is not handled here and leaves IniDB.
                    Console.WriteLine("エラー: " + ex.Message);
                    Console.WriteLine("エラー発生。何かキーを押してください。\n");
                    // ReadKey blocks until a key is pressed, which keeps the error text on screen
                    // before the process ends.
                    Console.ReadKey();
                    // The process ends here with exit code 0 and IniDB never returns, so none of
                    // the table creation below runs after a failed check.
                    Environment.Exit(0);
                }
                //データベースがなかったら、データベースを一つ作る。
                if (dbexist == false) {
                    // The prompt is shown in yellow. Afterwards the color is set to Gray rather
                    // than restored to a saved value.
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    // Write leaves the cursor on the same line, so the user's answer appears right
                    // after (y/n).
                    Console.Write(database + "データベースがありません．新規作成しますか？(y/n)");
                    Console.ForegroundColor = ConsoleColor.Gray;
                    // ReadLine returns null at end of input. Null, "Y", "yes" or any answer other
                    // than exactly "y" skips creation, and the method carries on with the table
                    // setup.
                    string answer = Console.ReadLine();
                    if (answer == "y") {
                        // This Open is outside the try above, so a connection error here is not
                        // handled by it.
                        conn2.Open();
                        // An identifier cannot be sent as a parameter, so the name is written
                        // between backticks with each backtick inside it doubled. For example, a`b
                        // becomes `a``b`.
                        sql = "create database `" + database?.Replace("`", "``") + "`";
                        // CREATE DATABASE runs on conn2, which has no current database, and none
                        // is needed. The statement names no character set, so the new database
                        // takes the server's default. The Charset given in connstr2 only affects
                        // this client connection.
                        cmd = new MySqlConnector.MySqlCommand(sql, conn2);
                        // A refused create, for example for lack of privilege, throws here. No
                        // catch surrounds this call, so the exception leaves IniDB.
                        cmd.ExecuteNonQuery();
                        // conn2 is not used after this point. It stays closed for the rest of the
                        // method.
                        conn2.Close();
                        // Reached only when ExecuteNonQuery returned normally. A failed create
                        // throws before this line, so the message is never shown for a database
                        // that was not made.
                        Console.WriteLine(database + "データベース作成．\n");
                    }
                }
            } else {
                // The target database may not exist yet, so the check connects to the postgres
                // maintenance database that a standard PostgreSQL installation provides.
                connstrpg2 = string.Format("Server={0};Port={1};USER ID={2};Database={3};Password={4};Enlist={5}", server, port, user, "postgres", pass, "true");
                // The string just built points at the postgres database, not at the target. Npgsql
                // accepts Server, USER ID and Password as its host, user name and password keys.
                // Enlist=true makes the connection join an ambient System.Transactions transaction
                // if one is active when it opens.
                connpg2 = new NpgsqlConnection(connstrpg2);
                // The name is passed as a parameter, so quotes inside it need no escaping here. At
                // most one row comes back, because datname is unique in pg_database.
                sql = "SELECT datname FROM pg_database WHERE datname = @datname";
                // Only the open, the query and the read are guarded. The creation step further
                // down is outside this try.
                try {
                    // A refused login, a server that cannot be reached, or a missing postgres
                    // database makes this throw NpgsqlException. The catch below reports it and
                    // ends the program.
                    connpg2.Open();
                    // cmdpg is shared by every PostgreSQL statement in the method and is replaced
                    // each time a new one is built.
                    cmdpg = new NpgsqlCommand(sql, connpg2);
                    // ?? keeps the parameter value non-null when database is null.
                    cmdpg.Parameters.AddWithValue("datname", database ?? "");
                    // CommandBehavior.Default gives the same behavior as calling ExecuteReader
                    // with no argument.
                    readerpg = cmdpg.ExecuteReader(System.Data.CommandBehavior.Default);
                    while (readerpg.Read()) {
                        // This repeats the WHERE test with an ordinal comparison. PostgreSQL
                        // database names are case-sensitive as stored, so both tests agree on
                        // letter case.
                        if ((string)readerpg["datname"] == database) {
                            dbexist = true;
                        }
                    }
                    // Closed straight after the check, so the creation step must open connpg2
                    // again.
                    connpg2.Close();
                } catch (NpgsqlException ex) {
                    // Only NpgsqlException is caught. Any other exception type from the try block
                    // leaves IniDB unhandled.
                    Console.WriteLine("エラー: " + ex.Message);
                    Console.WriteLine("エラー発生。何かキーを押してください。\n");
                    Console.ReadKey();
                    // Exit code 0 ends the process here, and IniDB does not return, so no table is
                    // created after a failed check.
                    Environment.Exit(0);
                }
                //データベースがなかったら、データベースを一つ作る。
                if (dbexist == false) {
                    // The PostgreSQL prompt uses the same text and colors as the MySQL one, so the
                    // user sees no difference between the two paths.
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.Write(database + "データベースがありません．新規作成しますか？(y/n)");
                    Console.ForegroundColor = ConsoleColor.Gray;
                    // The same rule as the MySQL branch applies: only an exact "y" creates the
                    // database. This path prints no confirmation line afterwards.
                    string answer = Console.ReadLine();
                    if (answer == "y") {
                        // This Open is not covered by the try above, so a failure here leaves
                        // IniDB as an exception.
                        connpg2.Open();
                        // Double quotes keep the name's letter case exactly as given, and each
                        // double quote inside it is doubled, so a"b becomes "a""b". Unquoted,
                        // PostgreSQL would fold the name to lower case, and the case-sensitive
                        // datname check above would not find a mixed-case name on the next run.
                        sql = "create database \"" + database?.Replace("\"", "\"\"") + "\"";
                        // The command runs on connpg2, which is connected to postgres, because a
                        // database cannot be created from inside itself before it exists.
                        cmdpg = new NpgsqlCommand(sql, connpg2);
                        // PostgreSQL does not accept CREATE DATABASE inside a transaction block,
                        // so it is sent alone, with no other statement in the same command.
                        cmdpg.ExecuteNonQuery();
                        connpg2.Close();
                    }
                }
            }
            //テーブルをまず開いてみる。なかったら作る。
            if (dbkind == "MySQL") conn.Open(); else connpg.Open();
            //変換コードマスターを作る

            //競馬場コード
            sql = "create table if not exists KEIBAJO_CODE (CODE char(2) not null primary key, JOMEI varchar(120),JORYAKU1 char(2),JORYAKU2 varchar(4),JORYAKU3 varchar(6),JOMEI_ENG varchar(120),JOMEI_ENG_RYAKU varchar(3));";
            // Every table in this method is created with if not exists, so running it again does
            // no harm. An existing table is never altered, though. A column added to one of these
            // strings, or one whose size changes, reaches only databases created after the edit,
            // while older ones keep the shape they were first built with.
            if (dbkind == "MySQL") {
                // This method begins no transaction of its own, so each create and insert is sent
                // by itself. If one fails part way, the tables made so far stay in place, and
                // because every create uses if not exists, the next run picks up from them.
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                // Every create and insert below follows this same two-way branch on dbkind,
                // sending one string either through cmd on conn or through cmdpg on connpg.
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes 01 to 10, 30 to 61 and the lettered codes A0 to N2 share one table, with 00 as
            // the blank row. JORYAKU1 is not unique: 福 is used by 03 and 53, and 中 by 06, 57 and
            // F1. Look rows up by CODE. char and varchar lengths count characters in both
            // databases, so the Japanese names are sized by character count.
            sql = "insert into KEIBAJO_CODE values " +
                "('00', '','','','','',''),('01', '札幌競馬場','札','札幌','札幌','SAPPORO',''),('02', '函館競馬場','函','函館','函館','HAKODATE',''),('03', '福島競馬場','福','福島','福島','FUKUSHIMA',''),('04', '新潟競馬場','新','新潟','新潟','NIIGATA',''),('05', '東京競馬場','東','東京','東京','TOKYO',''),('06', '中山競馬場','中','中山','中山','NAKAYAMA',''),('07', '中京競馬場','名','中京','中京','CHUKYO',''),('08', '京都競馬場','京','京都','京都','KYOTO',''),('09', '阪神競馬場','阪','阪神','阪神','HANSHIN',''),('10', '小倉競馬場','小','小倉','小倉','KOKURA',''),"+
                "('30', '門別競馬場','門','門別','門別','MONBETSU',''),('31', '北見競馬場','北','北見','北見','KITAMI',''),('32', '岩見沢競馬場','岩','岩見','岩見沢','IWAMIZAWA',''),('33', '帯広競馬場','帯','帯広','帯広','OBIHIRO',''),('34', '旭川競馬場','旭','旭川','旭川','ASAHIKAWA',''),('35', '盛岡競馬場','盛','盛岡','盛岡','MORIOKA',''),('36', '水沢競馬場','水','水沢','水沢','MIZUSAWA',''),('37', '上山競馬場','上','上山','上山','KAMINOYAMA',''),('38', '三条競馬場','三','三条','三条','SANJYO',''),('39', '足利競馬場','足','足利','足利','ASHIKAGA',''),('40', '宇都宮競馬場','宇','宇都','宇都宮','UTSUNOMIYA',''),('41', '高崎競馬場','高','高崎','高崎','TAKASAKI',''),"+
                "('42', '浦和競馬場','浦','浦和','浦和','URAWA',''),('43', '船橋競馬場','船','船橋','船橋','FUNABASHI',''),('44', '大井競馬場','大','大井','大井','OHI',''),('45', '川崎競馬場','川','川崎','川崎','KAWASAKI',''),('46', '金沢競馬場','金','金沢','金沢','KANAZAWA',''),('47', '笠松競馬場','笠','笠松','笠松','KASAMATSU',''),('48', '名古屋競馬場','古','名古','名古屋','NAGOYA',''),('49', '紀三井寺競馬場','紀','紀三','紀三寺','KIMIIDERA',''),('50', '園田競馬場','園','園田','園田','SONODA',''),('51', '姫路競馬場','姫','姫路','姫路','HIMEJI',''),('52', '益田競馬場','益','益田','益田','MASUDA',''),('53', '福山競馬場','福','福山','福山','FUKUYAMA',''),('54', '高知競馬場','高','高知','高知','KOCHI',''),('55', '佐賀競馬場','佐','佐賀','佐賀','SAGA',''),('56', '荒尾競馬場','荒','荒尾','荒尾','ARAO',''),('57', '中津競馬場','中','中津','中津','NAKATSU',''),"+
                "('58', '札幌競馬場(地方競馬)','札幌','札幌','札幌','SAPPORO(NAR)',''),('59', '函館競馬場(地方競馬)','函館','函館','函館','HAKODATE(NAR)',''),('60', '新潟競馬場(地方競馬)','新潟','新潟','新潟','NIIGATA(NAR)',''),('61', '中京競馬場(地方競馬)','中京','中京','中京','CHUKYO(NAR)',''),"+
                "('A0', '他外国','外','他外','他外国','',''),('A2', '日本','日','日本','日本','Japan','JPN'),('A4', 'アメリカ','米','アメ','アメリ','United States of America','USA'),('A6', 'イギリス','英','イギ','イギリ','Great Britain','GB'),('A8', 'フランス','仏','フラ','フラ','France','FR'),('B0', 'インド','印','イン','インド','India','IND'),('B2', 'アイルランド','愛','アイ','アイル','Ireland','IRE'),('B4', 'ニュージーランド','新','ニュ','ニュー','New Zealand','NZ'),"+
                "('B6', 'オーストラリア','豪','オー','オース','Australia','AUS'),('B8', 'カナダ','加','カナ','カナダ','Canada','CAN'),('C0', 'イタリア','伊','イタ','イタリ','Italy','ITY'),('C2', 'ドイツ','独','ドイ','ドイツ','Germany','GER'),('C5', 'オマーン','オ','オマ','オマー','Oman','OMN'),('C6', 'イラク','イ','イラ','イラク','Iraq','IRQ'),('C7', 'アラブ首長国連邦','首','ア首','アラブ','United Arab Emirates','UAE'),('C8', 'シリア','叙','シリ','シリア','Syrian','SYR'),('D0', 'スウェーデン','瑞','スウ','スウェ','Sweden','SWE'),('D2', 'ハンガリー','洪','ハン','ハンガ','Hungary','HUN'),('D4', 'ポルトガル','葡','ポル','ポルト','Portugal','POR'),('D6', 'ロシア','露','ロシ','ロシア','Russia','RUS'),('D8', 'ウルグアイ','宇','ウル','ウルグ','Uruguay','URU'),('E0', 'ペルー','秘','ペル','ペルー','Peru','PER'),('E2', 'アルゼンチン','亜','アル','アルゼ','Argentina','ARG'),('E4', 'ブラジル','伯','ブラ','ブラジ','Brazil','BRZ'),('E6', 'ベルギー','白','ベル','ベルギ','Belgium','BEL'),('E8', 'トルコ','土','トル','トルコ','Turkey','TUR'),('F0', '韓国','韓','韓国','韓国','Korea','KOR'),('F1', '中国','中','中国','中国','China','CHN'),('F2', 'チリ','智','チリ','チリ','Chile','CHI'),('F8', 'パナマ','巴','パナ','パナマ','Panama','PAN'),('G0', '香港','香','香港','香港','Hong Kong','HK'),('G2', 'スペイン','西','スペ','スペイ','Spain','SPA'),('H0', '西ドイツ','独','西独','西独','West Germany','GER'),('H2', '南アフリカ','南','南ア','南アフ','South Africa','SAF'),('H4', 'スイス','ス','スイ','スイス','Switzerland','SWI'),('H6', 'モナコ','モ','モナ','モナコ','Monaco','MCO'),('H8', 'フィリピン','比','フィ','フィリ','Philippines','PHI'),('I0', 'プエルトリコ','プ','プエ','プエル','Puerto Rico','PUE'),('I2', 'コロンビア','コ','コロ','コロン','Colombia','COL'),('I4', 'チェコスロバキア','チ','チェ','チェコ','Czechoslovakia','CZE'),('I6', 'チェコ','チ','チェ','チェコ','Czech Republic','CZE'),('I8', 'スロバキア','ス','スロ','スロバ','Slovakia','SLO'),('J0', 'エクアドル','エ','エク','エクア','Ecuador','ECU'),('J2', 'ギリシャ','ギ','ギリ','ギリシ','Greece','GR'),('J4', 'マレーシア','馬','マレ','マレー','Malaysia','MAL'),('J6', 'メキシコ','墨','メキ','メキシ','Mexico','MEX'),('J8', 'モロッコ','摩','モロ','モロッ','Morocco','MOR'),('K0', 'パキスタン','基','パキ','パキス','Pakistan','PAK'),('K2', 'ポーランド','波','ポー','ポーラ','Poland','POL'),('K4', 'パラグアイ','拉','パラ','パラグ','Paraguay','PRY'),('K6', 'サウジアラビア','サ','サウ','サウジ','Saudi Arabia','SDA'),('K8', 'キプロス','キ','キプ','キプロ','Cyprus','CYP'),('L0', 'タイ','泰','タイ','タイ','Thailand','THA'),('L2', 'ウクライナ','烏','ウク','ウクラ','Ukraine','UKR'),('L4', 'ベネズエラ','ベ','ベネ','ベネズ','Venezuela','VEN'),('L6', 'ユーゴスラビア','ユ','ユー','ユーゴ','Yugoslavia','YUG'),('L8', 'デンマーク','丁','デン','デンマ','Denmark','DEN'),('M0', 'シンガポール','嘉','シン','シンガ','Singapore','SIN'),('M2', 'マカオ','澳','澳門','マカオ','Macau','MAC'),('M4', 'オーストリア','墺','墺','墺国','Austria','AUT'),('M6', 'ヨルダン','約','約','ヨルダ','Jordan','JOR'),('M8', 'カタール','華','華','カタル','Qatar','QAT'),('N0', '東ドイツ','独','東独','東独','East Germany','GER'),('N2', 'バーレーン','巴','巴林','バーレ','Bahrain','BHR')";
            // Both dialects skip rows whose key is already present, which lets a second run finish
            // without a duplicate-key error. MySQL does this with insert ignore and PostgreSQL
            // with on conflict do nothing. Stored rows are never updated, so changing a name in
            // the list above does not replace a value that is already in the table.
            if (dbkind == "MySQL") {
                // Replace rewrites every occurrence of the lower-case text "insert" anywhere in
                // the statement, not only the keyword. The seeded values must therefore never
                // contain that text. MySQL insert ignore also turns some other errors, such as a
                // value too long for its column, into warnings, so such a row is stored cut short
                // rather than rejected.
                sql = sql.Replace("insert", "insert ignore");
                // The whole seed list goes to the server in one round trip. JOMEI_ENG_RYAKU is
                // varchar(3), and the longest seeded values, such as USA or JPN, fill it exactly.
                // JORYAKU1 is char(2), and rows 58 to 61 fill it with two characters where the
                // others use one.
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                // on conflict without a target skips a row that breaks any unique constraint. Here
                // the only one is the primary key on CODE.
                sql += $" on conflict do nothing";
                // In PostgreSQL a single value longer than its column makes the whole statement
                // fail, so none of the rows in this list would be stored. on conflict handles key
                // clashes only, not size errors.
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // The short forms are sized to their seeded values. RYAKU1 varchar(2) holds
            // one-character names and ENG_RYAKU varchar(3) three-letter ones. ENG varchar(30) fits
            // the longest English value, NATIONAL HOLIDAY, at 16 characters.
            sql = "create table if not exists YOBI_CODE (CODE char(1) not null primary key, MEISHO varchar(6),RYAKU1 varchar(2),RYAKU2 varchar(4),RYAKU3 varchar(6),ENG varchar(30),ENG_RYAKU varchar(3));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes are not in weekday order. 1 is Saturday, 2 Sunday, 3 a public holiday and 4 to
            // 8 Monday to Friday, so sorting by CODE does not give calendar order.
            sql = "insert into YOBI_CODE values ('0' ,'','','','','',''),('1' ,'土曜日','土','土曜','土曜日','SATURDAY','SAT'),('2' ,'日曜日','日','日曜','日曜日','SUNDAY','SUN'),('3' ,'祝日','祝','祝日','祝日','NATIONAL HOLIDAY','HOL'),('4' ,'月曜日','月','月曜','月曜日','MONDAY','MON'),('5' ,'火曜日','火','火曜','火曜日','TUESDAY','TUE'),('6' ,'水曜日','水','水曜','水曜日','WEDNESDAY','WED'),('7' ,'木曜日','木','木曜','木曜日','THURSDAY','THU'),('8' ,'金曜日','金','金曜','金曜日','FRIDAY','FRI')";
            // Nine rows, codes 0 to 8. CODE is char(1), the same width as YOBI_CODE in
            // TOKUBETSU_TOROKUBA, RACE_SHOSAI and KAISAI_SCHEDULE, so those columns can be joined
            // straight to this key.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // CODE is char(1), so each grade code is one character. MEISHO varchar(120) is far
            // wider than the longest seeded name, J・GIII, at six characters.
            sql = "create table if not exists GRADE_CODE (CODE char(1) not null primary key, MEISHO varchar(120));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // A to C carry the grades GI to GIII, and F to H their J・ forms. D and E are named by
            // text rather than a grade, and L maps to itself.
            sql = "insert into GRADE_CODE values ('', ''),('A', 'GI'),('B', 'GII'),('C', 'GIII'),('D', '重賞'),('E', '特別競走'),('F', 'J・GI'),('G' ,'J・GII'),('H' ,'J・GIII'),('L' ,'L')";
            // The seeded letters are A to H and L. I, J and K are not seeded, so a lookup of those
            // letters finds no row. GRADE_CODE columns in the data tables are char(1), matching
            // this key.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // RYAKU4, RYAKU6 and RYAKU8 are varchar(8), varchar(12) and varchar(16), twice the
            // number in each name. The longest seeded values fill 4, 6 and 8 characters, for
            // example サラ系３歳上 in RYAKU6 and サラ障害３歳以上 in RYAKU8.
            sql = "create table if not exists KYOSO_SHUBETSU_CODE (CODE char(2) not null primary key, MEISHO varchar(120),RYAKU4 varchar(8),RYAKU6 varchar(12),RYAKU8 varchar(16),ENG varchar(60));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes 11 to 19 are the サラブレッド groups and 21 to 24 the アラブ groups. 15 to 17 and 20
            // are not seeded. The three RYAKU columns give the same name in shorter and longer
            // forms.
            sql = "insert into KYOSO_SHUBETSU_CODE values " +
                "('00', '', '', '', '', ''),('11', 'サラブレッド系2歳','サラ２才','サラ系２歳','サラ系２歳','TWO-YEAR-OLDS'),('12', 'サラブレッド系3歳','サラ３才','サラ系３歳','サラ系３歳','THREE-YEAR-OLDS'),('13', 'サラブレッド系3歳以上','サラ３上','サラ系３歳上','サラ系３歳以上','THREE-YEAR-OLDS & UP'),('14', 'サラブレッド系4歳以上','サラ４上','サラ系４歳上','サラ系４歳以上','FOUR-YEAR-OLDS & UP'),('18', 'サラブレッド系障害3歳以上','障害３上','障害３歳上','サラ障害３歳以上','THREE-YEAR-OLDS & UP STEEPLE-CHASE'),('19', 'サラブレッド系障害4歳以上','障害４上','障害４歳上','サラ障害４歳以上','FOUR-YEAR-OLDS & UP STEEPLE-CHASE'),"+
                "('21', 'アラブ系2歳','アラ２才','アラ系２歳','アラ系２歳','TWO-YEAR-OLDS ANGLO-ARABS'),('22', 'アラブ系3歳','アラ３才','アラ系３歳','アラ系３歳','THREE-YEAR-OLDS ANGLO-ARABS'),('23', 'アラブ系3歳以上','アラ３上','アラ系３歳上','アラブ系３歳以上','THREE-YEAR-OLDS & UP ANGLO-ARABS'),('24', 'アラブ系4歳以上','アラ４上','アラ系４歳上','アラブ系４歳以上','FOUR-YEAR-OLDS & UP ANGLO-ARABS')";
            // Eleven rows in all, including 00. KYOSO_SHUBETSU_CODE is char(2) in every data table
            // that carries it, so each can be joined to this key directly.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // Seeded codes begin with a digit or a capital letter and end with two digits, filling
            // char(3) exactly. KYOSO_KIGO_CODE in the data tables is char(3) as well.
            sql = "create table if not exists KYOSO_KIGO_CODE (CODE char(3) not null primary key, MEISHO varchar(120));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes are three characters. In most groups the last two digits follow one pattern:
            // 00 plain, 01 (指定), 03 [指定], 04 (特指). For example, C01 is (市)(指定). Not every group
            // has every ending.
            sql = "insert into KYOSO_KIGO_CODE values ('000', ''),('001', '(指定)'),('002', '若手騎手'),('003', '[指定]'),('004', '(特指)'),('020', '牝'),('021', '牝(指定)'),('023', '牝[指定]'),('024', '牝(特指)'),('030', '牡・セン'),('031', '牡・セン(指定)'),('033', '牡・セン[指定]'),('034', '牡・セン(特指)'),('040', '牡・牝'),('041', '牡・牝(指定)'),('043', '牡・牝[指定]'),('044', '牡・牝(特指)'),('A00', '(混合)'),('A01', '(混合)(指定)'),('A02', '(混合)若手騎手'),('A03', '(混合)[指定]'),('A04', '(混合)(特指)'),('A10', '(混合)牡'),('A11', '(混合)牡(指定)'),('A13', '(混合)牡[指定]'),('A14', '(混合)牡(特指)'),('A20', '(混合)牝'),('A21', '(混合)牝(指定)'),('A23', '(混合)牝[指定]'),('A24', '(混合)牝(特指)'),('A30', '(混合)牡・セン'),('A31', '(混合)牡・セン(指定)'),('A33', '(混合)牡・セン[指定]'),('A34', '(混合)牡・セン(特指)'),('A40', '(混合)牡・牝'),('A41', '(混合)牡・牝(指定)'),('B00', '(父)'),('B01', '(父)(指定)'),('B03', '(父)[指定]'),('B04', '(父)(特指)'),('C00', '(市)'),('C01', '(市)(指定)'),('C03', '(市)[指定]'),('C04', '(市)(特指)'),('D00', '(抽)'),('D01', '(抽)(指定)'),('D03', '(抽)[指定]'),('E00', '[抽]'),('E01', '[抽](指定)'),('E03', '[抽][指定]'),('F00', '(市)(抽)'),('F01', '(市)(抽)(指定)'),('F03', '(市)(抽)[指定]'),('F04', '(市)(抽)(特指)'),('G00', '(抽)関西配布馬'),('G01', '(抽)関西配布馬 (指定)'),('G03', '(抽)関西配布馬 [指定]'),('H00', '(抽)関東配布馬'),('H01', '(抽)関東配布馬(指定)'),('I00', '[抽]関西配布馬'),('I01', '[抽]関西配布馬(指定)'),('I03', '[抽]関西配布馬[指定]'),('J00', '[抽]関東配布馬'),('J01', '[抽]関東配布馬(指定)'),('J03', '(市)(抽)関西配布馬'),('K00', '(市)(抽)関西配布馬'),('K01', '(市)(抽)関西配布馬(指定)'),('K03', '(市)(抽)関西配布馬[指定]'),('L00', '(市)(抽)関東配布馬'),('L01', '(市)(抽)関東配布馬(指定)'),('L03', '(市)(抽)関東配布馬[指定]'),('M00', '九州産馬'),('M01', '九州産馬 (指定)'),('M03', '九州産馬 [指定]'),('M04', '九州産馬 (特指)'),('N00', '(国際)'),('N01', '(国際)(指定)'),('N03', '(国際)[指定]'),('N04', '(国際)(特指)'),('N20', '(国際)牝'),('N21', '(国際)牝(指定)'),('N23', '(国際)牝[指定]'),('N24', '(国際)牝(特指)'),('N30', '(国際)牡・セン'),('N31', '(国際)牡・セン(指定)'),('N40', '(国際)牡・ｾﾝ (指定)'),('N41', '(国際)牡・牝 (指定)'),('N44', '(国際)牡・牝 (特指)')";
            // The first character groups the codes. 0 covers entries with no bracketed prefix, A
            // entries that start with (混合) and N entries that start with (国際), with the two-digit
            // ending added after it.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // CODE is char(3), and the five KYOSO_JOKEN_CODE columns in TOKUBETSU_TOROKUBA and
            // RACE_SHOSAI are char(3) too. The three-character form of the loop codes below is
            // what lets them match.
            sql = "create table if not exists KYOSO_JOKEN_CODE (CODE char(3) not null primary key, MEISHO varchar(120));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // The list opens with the 000 row and a comma. The loop then appends one row per i,
            // each ending in its own comma, and the fixed tail added after the loop closes the
            // list.
            sql = "insert into KYOSO_JOKEN_CODE values ('000', ''),";
            //010～060
            for (int i = 1; i <= 99; i++) {
                // "d2" pads i to two digits, so "0" plus it gives a three-character code: i = 5
                // yields 005 and i = 42 yields 042. Only 5, 10 and 16 get a class name. Every
                // other value takes the amount label further down.
                if (i == 5) {
                    sql += $"('0{i.ToString("d2")}','1勝クラス'),";

                } else if (i == 10) {
                    sql += $"('0{i.ToString("d2")}','2勝クラス'),";

                } else if (i == 16) {
                    sql += $"('0{i.ToString("d2")}','3勝クラス'),";

                } else {
                    // The label is i written plainly followed by 00万以下. i = 7 gives code 007 with
                    // 700万以下, and i = 99 gives 099 with 9900万以下. All 99 codes from 001 to 099 are
                    // seeded, not only multiples of ten.
                    sql += $"('0{i.ToString("d2")}','{i.ToString()}00万以下'),";

                }
            }
            // 100 is written out by hand because "0" plus i would give four characters at i = 100,
            // too long for char(3). Each loop row already ends with a comma, so this tail follows
            // directly and closes the list without a trailing one.
            sql += "('100', '１億円以下'),('701', '新馬'),('702', '未出走'),('703', '未勝利'),('999', 'オープン')";
            // The labels built in the loop never contain the text insert, so the Replace only
            // changes the leading keyword of this long statement.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // The name column here is CONTENT. Most code tables call it MEISHO, KIJO_SHIKAKU_CODE
            // calls it NAIYO and KISHU_MINARAI_CODE uses RYAKU and GENRYOCHI, so a generic lookup
            // by column name has to allow for each.
            sql = "create table if not exists JURYO_SHUBETSU_CODE (CODE char(1) not null primary key, CONTENT varchar(120));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Five codes, 0 to 4. Only 1 to 4 carry a weight-rule name.
            sql = "insert into JURYO_SHUBETSU_CODE values ('0', ''),('1', 'ハンデ'),('2', '別定'),('3', '馬齢'),('4', '定量')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // CODE char(2) matches TRACK_CODE in TOKUBETSU_TOROKUBA, RACE_SHOSAI, RECORD_MASTER,
            // COURSE_JOHO and the JUSHO slots of KAISAI_SCHEDULE. RYAKU varchar(12) fits the
            // longest seeded short form, 芝・左内→外, at six characters.
            sql = "create table if not exists TRACK_CODE (CODE char(2) not null primary key, MEISHO varchar(120),RYAKU varchar(12));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // 10 to 29 are 平地 tracks and 51 to 59 are 障害 tracks. RYAKU is not unique, since 芝・左
            // appears under both 11 and 53. Look rows up by CODE.
            sql = "insert into TRACK_CODE values " +
                "('00', '', ''),('10', '平地　芝　直線','芝・直'),('11', '平地　芝　左回り','芝・左'),('12', '平地　芝　左回り 外回り','芝・左外'),('13', '平地　芝　左回り 内－外回り','芝・左内→外'),('14', '平地　芝　左回り 外－内回り','芝・左外→内'),('15', '平地　芝　左回り 内２周','芝・左内２周'),('16', '平地　芝　左回り 外２周','芝・左外２周'),('17', '平地　芝　右回り','芝・右'),('18', '平地　芝　右回り 外回り','芝・右外'),('19', '平地　芝　右回り 内－外回り','芝・右内→外'),('20', '平地　芝　右回り 外－内回り','芝・右外→内'),('21', '平地　芝　右回り 内２周',"+
                "'芝・右内２周'),('22', '平地　芝　右回り 外２周','芝・右外２周'),('23', '平地　ダート 左回り','ダート・左'),('24', '平地　ダート 右回り','ダート・右'),('25', '平地　ダート　左回り　内回り','ダート・左内'),('26', '平地　ダート　右回り　外回り','ダート・右外'),('27', '平地　サンド　左回り','サンド・左'),('28', '平地　サンド　右回り','サンド・右'),('29', '平地　ダート 直線','ダート・直'),('51', '障害　芝 襷','芝・襷'),('52', '障害　芝　ダート','芝→ダート'),('53', '障害　芝・左','芝・左'),('54', '障害　芝','芝'),('55', '障害　芝 外回り','芝・外'),('56', '障害　芝 外－内回り','芝・外→内'),('57', '障害　芝 内－外回り','芝・内→外'),('58', '障害　芝 内２周以上','芝・内２周'),('59', '障害　芝 外２周以上','芝・外２周')";
            // 01 to 09, 30 to 50 and anything above 59 are not seeded, so a TRACK_CODE value in
            // those ranges finds no row here.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
 

            // CODE is char(1), the same width as SHIBA_BABAJOTAI_CODE and DIRT_BABAJOTAI_CODE in
            // RACE_SHOSAI and RECORD_MASTER.
            sql = "create table if not exists BABAJOTAI_CODE (CODE char(1) not null primary key, MEISHO varchar(120));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes 1 to 4 are the four going names. Only CODE is the key.
            sql = "insert into BABAJOTAI_CODE values ('0', ''),('1', '良'),('2', '稍重'),('3', '重'),('4', '不良')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // TENKO_CODE in RACE_SHOSAI and RECORD_MASTER is char(1), matching this key.
            sql = "create table if not exists TENKO_CODE (CODE char(1) not null primary key, MEISHO varchar(120));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes 1 to 6 are the weather names. Codes above 6 are not seeded.
            sql = "insert into TENKO_CODE values ('0', ''),('1', '晴'),('2', '曇'),('3', '雨'),('4', '小雨'),('5', '雪'),('6', '小雪')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // IJO_KUBUN_CODE in UMAGOTO_RACE_JOHO is char(1), matching this key. RYAKU varchar(4)
            // leaves room beyond the two-character short forms seeded below.
            sql = "create table if not exists IJO_KUBUN_CODE (CODE char(1) not null primary key, MEISHO varchar(120),RYAKU varchar(4));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes 1 to 7 each give a full name and a two-character RYAKU.
            sql = "insert into IJO_KUBUN_CODE values ('0', '',''),('1', '出走取消','取消'),('2', '発走除外','発除'),('3', '競走除外','競除'),('4', '競走中止','中止'),('5', '失格','失格'),('6', '落馬再騎乗','再騎'),('7', '降着','降着')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // CODE is char(3) to match CHAKUSA_CODE1 to CHAKUSA_CODE3 in UMAGOTO_RACE_JOHO, which
            // are also char(3). A shorter value is padded with spaces on the right.
            sql = "create table if not exists CHAKUSA_CODE (CODE char(3) not null primary key, MEISHO varchar(60),RYAKU varchar(6));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes are exactly three characters padded with spaces. Fractions are right-aligned
            // (' 12', ' 34', ' 14'), whole lengths are left-aligned ('1  ', '2  '), and combined
            // lengths fill all three characters ('112' is 1 1/2). Leading spaces are part of the
            // key, so ' 12' and '12 ' would be different codes.
            sql = "insert into CHAKUSA_CODE values"+
                "('   ', '',''),"+
                "(' 12', '1/2馬身','1/2'),"+
                "(' 34', '3/4馬身','3/4'),"+
                "('1  ', '１馬身','１'),"+
                "('112', '１1/2馬身','１1/2'),"+
                "('114', '１1/4馬身','１1/4'),"+
                "('134', '１3/4馬身','1 3/4'),"+
                "('2  ', '２馬身','2'),"+
                "('212', '２1/2馬身','２1/2'),"+
                "('3  ', '３馬身','３'),"+
                "('312', '３1/2馬身','３1/2'),"+
                "('4  ', '４馬身','４'),"+
                "('5  ', '５馬身','５'),"+
                "('6  ', '６馬身','６'),"+
                "('7  ', '７馬身','７'),"+
                "('8  ', '８馬身','８'),"+
                "('9  ', '９馬身','９'),"+
                "('A  ', 'アタマ','アタマ'),"+
                "('D  ', '同着','同着'),"+
                "('H  ', 'ハナ','ハナ'),"+
                "('T  ', '大差','大差'),"+
                "('Z  ', '１０馬身','１０'),"+
                "(' 14', '1/4馬身','1/4'),"+
                "('214', '２1/4馬身','２1/4'),"+
                "('734', '７3/4馬身','７3/4')";
            // The rows are not in code order. ' 14', '214' and '734' come last, which does no harm
            // because each row stands on its own CODE and insertion order does not matter.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // HINSHU_CODE is char(1) in UMAGOTO_RACE_JOHO, KYOSOBA_MASTER2, HANSHOKUBA_MASTER2 and
            // SANKU_MASTER2, the same width as this key.
            sql = "create table if not exists HINSHU_CODE (CODE char(1) not null primary key, MEISHO varchar(60),RYAKU varchar(6));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes 0 to 8. RYAKU holds the short form of each breed name.
            sql = "insert into HINSHU_CODE values"+
                "('0', '', ''),"+
                "('1', 'サラブレッド', 'サラ'),"+
                "('2', 'サラブレッド系種', 'サラ系'),"+
                "('3', '準サラブレッド', '準サラ'),"+
                "('4', '軽半血種', '軽半'),"+
                "('5', 'アングロアラブ', 'アア'),"+
                "('6', 'アラブ系種', 'アラ系'),"+
                "('7', 'アラブ', 'アラブ'),"+
                "('8', '中半血種', '中半')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
 

            // SEIBETSU_CODE in the data tables is char(1), matching this key. MEISHO varchar(12)
            // is well above the three-character names seeded here.
            sql = "create table if not exists SEIBETSU_CODE (CODE char(1) not null primary key, MEISHO varchar(12),RYAKU varchar(6));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // RYAKU for 3 is written in half-width kana, unlike the other two rows.
            sql = "insert into SEIBETSU_CODE values ('0', '', ''),('1', '牡馬', '牡'),('2', '牝馬', '牝'),('3', 'セン馬', 'ｾﾝ')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // CODE is char(2), as are the MOSHOKU_CODE columns in UMAGOTO_RACE_JOHO,
            // KYOSOBA_MASTER2, HANSHOKUBA_MASTER2 and SANKU_MASTER2. The two-digit codes below
            // fill that width exactly.
            sql = "create table if not exists MOSHOKU_CODE (CODE char(2) not null primary key, MEISHO varchar(12));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Twelve coat codes, 00 to 11. The trailing "" adds nothing to the statement.
            sql = "insert into MOSHOKU_CODE values"+
                "('00', ''),"+
                "('01', '栗毛'),"+
                "('02', '栃栗毛'),"+
                "('03', '鹿毛'),"+
                "('04', '黒鹿毛'),"+
                "('05', '青鹿毛'),"+
                "('06', '青毛'),"+
                "('07', '芦毛'),"+
                "('08', '栗粕毛'),"+
                "('09', '鹿粕毛'),"+
                "('10', '青粕毛'),"+
                "('11', '白毛')"+
                "";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }


            // CODE char(2) matches UMAKIGO_CODE in TOKUBETSU_TOROKUBAGOTO_JOHO, UMAGOTO_RACE_JOHO
            // and KYOSOBA_MASTER2, and HOJIUMA1_UMAKIGO_CODE to HOJIUMA3_UMAKIGO_CODE in
            // RECORD_MASTER.
            sql = "create table if not exists UMAKIGO_CODE (CODE char(2) not null primary key, MEISHO varchar(60));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // The numbers are not contiguous. 13, 14, 28 to 30 and 32 to 39 are not seeded, so a
            // lookup of those codes finds no row.
            sql = "insert into UMAKIGO_CODE values"+
                "('00', ''),"+
                "('01', '(抽)'),"+
                "('02', '[抽]'),"+
                "('03', '(父)'),"+
                "('04', '(市)'),"+
                "('05', '(地)'),"+
                "('06', '(外)'),"+
                "('07', '(父)(抽)'),"+
                "('08', '(父)(市)'),"+
                "('09', '(父)(地)'),"+
                "('10', '(市)(地)'),"+
                "('11', '(外)(地)'),"+
                "('12', '(父)(市)(地)'),"+
                "('15', '(招)'),"+
                "('16', '(招)(外)'),"+
                "('17', '(招)(父)'),"+
                "('18', '(招)(市)'),"+
                "('19', '(招)(父)(市)'),"+
                "('20', '(父)(外)'),"+
                "('21', '[地]'),"+
                "('22', '(外)[地]'),"+
                "('23', '(父)[地]'),"+
                "('24', '(市)[地]'),"+
                "('25', '(父)(市)[地]'),"+
                "('26', '[外]'),"+
                "('27', '(父)[外]'),"+
                "('31', '(持)'),"+
                "('40', '(父)(外)(地)'),"+
                "('41', '(父)(外)[地]')";
            // 29 rows are seeded. Codes above 41 are not seeded either, so they also find no row.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }


            // TOZAI_SHOZOKU_CODE is char(1) in each data table that carries it:
            // TOKUBETSU_TOROKUBAGOTO_JOHO, UMAGOTO_RACE_JOHO, KYOSOBA_MASTER2, KISHU_MASTER and
            // CHOKYOSHI_MASTER.
            sql = "create table if not exists TOZAI_SHOZOKU_CODE (CODE char(1) not null primary key, MEISHO1 varchar(12),MEISHO2 varchar(12));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Each code carries two names, MEISHO1 and MEISHO2, for the same affiliation.
            sql = "insert into TOZAI_SHOZOKU_CODE values"+
                "('0', '', ''),"+
                "('1', '関東', '美浦'),"+
                "('2', '関西', '栗東'),"+
                "('3', '地方招待', '地方'),"+
                "('4', '外国招待', '外国')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // The name column is NAIYO here, not MEISHO. KISHU_MASTER.KIJO_SHIKAKU_CODE is
            // char(1), matching this key.
            sql = "create table if not exists KIJO_SHIKAKU_CODE (CODE char(1) not null primary key, NAIYO varchar(12));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Codes 1 to 3 give the riding qualification. 0 is the blank row.
            sql = "insert into KIJO_SHIKAKU_CODE values ('0', ''),('1', '平・障'),('2', '平地'),('3', '障害')";
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

            // RYAKU is char(2) although each seeded symbol is one character. A char value is
            // padded with spaces to its width. MySQL strips trailing spaces when it reads char
            // values back and PostgreSQL keeps them, so the same row can read differently from the
            // two databases.
            sql = "create table if not exists KISHU_MINARAI_CODE (CODE char(1) not null primary key, RYAKU char(2),GENRYOCHI varchar(120));";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // RYAKU holds the symbol and GENRYOCHI the weight reduction text. 9 gives the same 2kg
            // as 2 but with a different symbol, so the amount cannot be worked out from the code
            // number.
            sql = "insert into KISHU_MINARAI_CODE values ('0', '', ''),('1', '☆', '1kg減'),('2', '△', '2kg減'),('3', '▲', '3kg減'),('4', '★', '4kg減'),('9', '◇', '2kg減')";
            // KISHU_MINARAI_CODE and its HENKOMAE_ or _HENKOMAE partners are char(1) in
            // UMAGOTO_RACE_JOHO, KISHU_MASTER and KISHU_HENKO, matching this key.
            if (dbkind == "MySQL") {
                sql = sql.Replace("insert", "insert ignore");
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                sql += $" on conflict do nothing";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }

      

            //テーブルを作成する
            //特別登録馬
            sql = "create table if not exists TOKUBETSU_TOROKUBA (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAI char(2),KAISAI_NICHIME char(2),RACE_BANGO char(2),YOBI_CODE char(1),TOKUBETSU_KYOSO_BANGO char(4),KYOSOMEI_HONDAI varchar(60),KYOSOMEI_FUKUDAI varchar(60),KYOSOMEI_KAKKONAI varchar(60),KYOSOMEI_HONDAI_ENG varchar(120),KYOSOMEI_FUKUDAI_ENG varchar(120),KYOSOMEI_KAKKONAI_ENG varchar(120),KYOSOMEI_RYAKUSHO10 varchar(20),KYOSOMEI_RYAKUSHO6 varchar(12),KYOSOMEI_RYAKUSHO3 varchar(6),KYOSOMEI_KUBUN char(1),JUSHO_KAIJI char(3),GRADE_CODE char(1),KYOSO_SHUBETSU_CODE char(2),KYOSO_KIGO_CODE char(3),JURYO_SHUBETSU_CODE char(1),KYOSO_JOKEN_CODE_2SAI char(3),KYOSO_JOKEN_CODE_3SAI char(3),KYOSO_JOKEN_CODE_4SAI char(3),KYOSO_JOKEN_CODE_5SAI_IJO char(3),KYOSO_JOKEN_CODE_SAIJAKUNEN char(3),KYORI char(4),TRACK_CODE char(2),COURSE_KUBUN char(2),HANDICAP_HAPPYOBI char(8),TOROKU_TOSU char(3))";
            // TOKUBETSU_TOROKUBA has 39 columns. Each of its code columns has the same width as
            // the CODE key of the matching code table above: KEIBAJO_CODE char(2), GRADE_CODE
            // char(1), KYOSO_KIGO_CODE char(3), the KYOSO_JOKEN_CODE columns char(3) and so on.
            // RACE_CODE is declared primary key inline.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // GlobalData.columnNames gets the same columns as the create statement above, in the
            // same order, joined by commas with no trailing comma. It is rebuilt from this code on
            // every run and never read back from the database. So it describes this definition
            // even when an older table with a different shape already exists.
            GlobalData.columnNames["TOKUBETSU_TOROKUBA"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAI,KAISAI_NICHIME,RACE_BANGO,YOBI_CODE,TOKUBETSU_KYOSO_BANGO,KYOSOMEI_HONDAI,KYOSOMEI_FUKUDAI,KYOSOMEI_KAKKONAI,KYOSOMEI_HONDAI_ENG,KYOSOMEI_FUKUDAI_ENG,KYOSOMEI_KAKKONAI_ENG,KYOSOMEI_RYAKUSHO10,KYOSOMEI_RYAKUSHO6,KYOSOMEI_RYAKUSHO3,KYOSOMEI_KUBUN,JUSHO_KAIJI,GRADE_CODE,KYOSO_SHUBETSU_CODE,KYOSO_KIGO_CODE,JURYO_SHUBETSU_CODE,KYOSO_JOKEN_CODE_2SAI,KYOSO_JOKEN_CODE_3SAI,KYOSO_JOKEN_CODE_4SAI,KYOSO_JOKEN_CODE_5SAI_IJO,KYOSO_JOKEN_CODE_SAIJAKUNEN,KYORI,TRACK_CODE,COURSE_KUBUN,HANDICAP_HAPPYOBI,TOROKU_TOSU";
            // primaryKeys uses the same comma-separated form. RACE_CODE alone means one row per
            // race code in this table.
            GlobalData.primaryKeys["TOKUBETSU_TOROKUBA"] = "RACE_CODE";
            //特別登録馬の後情報
            sql = "create table if not exists TOKUBETSU_TOROKUBAGOTO_JOHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAI char(2),KAISAI_NICHIME char(2),RACE_BANGO char(2),RENBAN char(3),KETTO_TOROKU_BANGO char(10),BAMEI char(36),UMAKIGO_CODE char(2),SEIBETSU_CODE char(1),TOZAI_SHOZOKU_CODE char(1),CHOKYOSHI_CODE char(5),CHOKYOSHIMEI_RYAKUSHO char(8),FUTAN_JURYO char(3),KORYU_KUBUN char(1),primary key(RACE_CODE,RENBAN))";
            // 22 columns, with a key on RACE_CODE and RENBAN, so one race holds one row per
            // RENBAN. BAMEI and CHOKYOSHIMEI_RYAKUSHO are char here but varchar in
            // UMAGOTO_RACE_JOHO, so values from the two tables can differ by trailing spaces when
            // read from PostgreSQL.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // This fixed list, like the others written out in full, has to be edited along with
            // the create text above whenever a column is added, removed or moved.
            GlobalData.columnNames["TOKUBETSU_TOROKUBAGOTO_JOHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAI,KAISAI_NICHIME,RACE_BANGO,RENBAN,KETTO_TOROKU_BANGO,BAMEI,UMAKIGO_CODE,SEIBETSU_CODE,TOZAI_SHOZOKU_CODE,CHOKYOSHI_CODE,CHOKYOSHIMEI_RYAKUSHO,FUTAN_JURYO,KORYU_KUBUN";
            // Listed in the same order as in the create statement, RACE_CODE first.
            GlobalData.primaryKeys["TOKUBETSU_TOROKUBAGOTO_JOHO"] = "RACE_CODE,RENBAN";

            //レース詳細
            sql = "create table if not exists RACE_SHOSAI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAI char(2),KAISAI_NICHIME char(2),RACE_BANGO char(2),YOBI_CODE char(1),TOKUBETSU_KYOSO_BANGO char(4),KYOSOMEI_HONDAI varchar(60),KYOSOMEI_FUKUDAI varchar(60),KYOSOMEI_KAKKONAI varchar(60),KYOSOMEI_HONDAI_ENG varchar(120),KYOSOMEI_FUKUDAI_ENG varchar(120),KYOSOMEI_KAKKONAI_ENG varchar(120),KYOSOMEI_RYAKUSHO_10 varchar(20),KYOSOMEI_RYAKUSHO_6 varchar(12),KYOSOMEI_RYAKUSHO_3 varchar(6),KYOSOMEI_KUBUN char(1),JUSHO_KAIJI char(3),GRADE_CODE char(1),HENKOMAE_GRADE_CODE char(1),KYOSO_SHUBETSU_CODE char(2),KYOSO_KIGO_CODE char(3),JURYO_SHUBETSU_CODE char(1),KYOSO_JOKEN_CODE_2SAI char(3),KYOSO_JOKEN_CODE_3SAI char(3),KYOSO_JOKEN_CODE_4SAI char(3),KYOSO_JOKEN_CODE_5SAI_IJO char(3),KYOSO_JOKEN_CODE_SAIJAKUNEN char(3),KYOSO_JOKEN_MEISHO varchar(60),KYORI char(4),HENKOMAE_KYORI char(4),TRACK_CODE char(2),HENKOMAE_TRACK_CODE char(2),COURSE_KUBUN char(2),HENKOMAE_COURSE_KUBUN char(2),";
            // From here on the statement and the name list are built side by side, and each piece
            // adds the same columns to both. They stay aligned only if every edit changes both
            // lines the same way. The opening text ends with a comma because the loops continue
            // the column list.
            GlobalData.columnNames["RACE_SHOSAI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAI,KAISAI_NICHIME,RACE_BANGO,YOBI_CODE,TOKUBETSU_KYOSO_BANGO,KYOSOMEI_HONDAI,KYOSOMEI_FUKUDAI,KYOSOMEI_KAKKONAI,KYOSOMEI_HONDAI_ENG,KYOSOMEI_FUKUDAI_ENG,KYOSOMEI_KAKKONAI_ENG,KYOSOMEI_RYAKUSHO_10,KYOSOMEI_RYAKUSHO_6,KYOSOMEI_RYAKUSHO_3,KYOSOMEI_KUBUN,JUSHO_KAIJI,GRADE_CODE,HENKOMAE_GRADE_CODE,KYOSO_SHUBETSU_CODE,KYOSO_KIGO_CODE,JURYO_SHUBETSU_CODE,KYOSO_JOKEN_CODE_2SAI,KYOSO_JOKEN_CODE_3SAI,KYOSO_JOKEN_CODE_4SAI,KYOSO_JOKEN_CODE_5SAI_IJO,KYOSO_JOKEN_CODE_SAIJAKUNEN,KYOSO_JOKEN_MEISHO,KYORI,HENKOMAE_KYORI,TRACK_CODE,HENKOMAE_TRACK_CODE,COURSE_KUBUN,HENKOMAE_COURSE_KUBUN,";
            // There are seven HONSHOKIN columns but only five HENKOMAE_HONSHOKIN, five FUKASHOKIN
            // and three HENKOMAE_FUKASHOKIN. Each group keeps its own count.
            for (int j = 1; j <= 7; j++) {
                // ToString with no format writes j unpadded, so the names run HONSHOKIN1 to
                // HONSHOKIN7, not HONSHOKIN01. Counting from 1, HONSHOKIN1 is column 43 of
                // RACE_SHOSAI, after the 42 columns of the opening text.
                sql += $"HONSHOKIN{j.ToString()} char(8),";
                // Each name-list piece ends with a comma, just as each statement piece does. Both
                // strings carry the trailing comma until the closing text is appended.
                GlobalData.columnNames["RACE_SHOSAI"] += $"HONSHOKIN{j.ToString()},";
            }
            for (int j = 1; j <= 5; j++) {
                // HENKOMAE_HONSHOKIN1 follows HONSHOKIN7 directly, so it is column 50, and
                // HENKOMAE_HONSHOKIN5 is column 54.
                sql += $"HENKOMAE_HONSHOKIN{j.ToString()} char(8),";
                GlobalData.columnNames["RACE_SHOSAI"] += $"HENKOMAE_HONSHOKIN{j.ToString()},";
            }
            for (int j = 1; j <= 5; j++) {
                // FUKASHOKIN1 to FUKASHOKIN5 take columns 55 to 59, and the three
                // HENKOMAE_FUKASHOKIN columns that follow take 60 to 62.
                sql += $"FUKASHOKIN{j.ToString()} char(8),";
                GlobalData.columnNames["RACE_SHOSAI"] += $"FUKASHOKIN{j.ToString()},";
            }
            for (int j = 1; j <= 3; j++) {
                sql += $"HENKOMAE_FUKASHOKIN{j.ToString()} char(8),";
                GlobalData.columnNames["RACE_SHOSAI"] += $"HENKOMAE_FUKASHOKIN{j.ToString()},";
            }
            // These eight columns take positions 63 to 70. TOROKU_TOSU is char(2) here but char(3)
            // in TOKUBETSU_TOROKUBA.
            sql += "HASSO_JIKOKU char(4),HENKOMAE_HASSO_JIKOKU char(4),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),NYUSEN_TOSU char(2),TENKO_CODE char(1),SHIBA_BABAJOTAI_CODE char(1),DIRT_BABAJOTAI_CODE char(1),";
            GlobalData.columnNames["RACE_SHOSAI"] += "HASSO_JIKOKU,HENKOMAE_HASSO_JIKOKU,TOROKU_TOSU,SHUSSO_TOSU,NYUSEN_TOSU,TENKO_CODE,SHIBA_BABAJOTAI_CODE,DIRT_BABAJOTAI_CODE,";
            // Twenty-five LAP_TIME columns, LAP_TIME1 to LAP_TIME25, each char(3).
            for (int j = 1; j <= 25; j++) {
                // LAP_TIME1 is column 71 and LAP_TIME25 column 95, counting from 1 in
                // GlobalData.columnNames["RACE_SHOSAI"].
                sql += $"LAP_TIME{j.ToString()} char(3),";
                GlobalData.columnNames["RACE_SHOSAI"] += $"LAP_TIME{j.ToString()},";
            }
            // This last piece closes the column list with ), so RACE_SHOSAI needs no
            // trailing-comma cut. Its name list also ends without a comma. The create runs only
            // after both strings are complete.
            sql += "SHOGAI_MILE_TIME char(4),ZENHAN_3F char(3),ZENHAN_4F char(3),KOHAN_3F char(3),KOHAN_4F char(3),CORNER1 char(1),SHUKAISU1 char(1),KAKU_TSUKA_JUNI1 varchar(70),CORNER2 char(1),SHUKAISU2 char(1),KAKU_TSUKA_JUNI2 varchar(70),CORNER3 char(1),SHUKAISU3 char(1),KAKU_TSUKA_JUNI3 varchar(70),CORNER4 char(1),SHUKAISU4 char(1),KAKU_TSUKA_JUNI4 varchar(70),RECORD_KOSHIN_KUBUN char(1))";
            // The closing 18 names start at column 96 with SHOGAI_MILE_TIME. The four corner
            // groups are written out by hand, three columns each: CORNERn, SHUKAISUn and
            // KAKU_TSUKA_JUNIn.
            GlobalData.columnNames["RACE_SHOSAI"] += "SHOGAI_MILE_TIME,ZENHAN_3F,ZENHAN_4F,KOHAN_3F,KOHAN_4F,CORNER1,SHUKAISU1,KAKU_TSUKA_JUNI1,CORNER2,SHUKAISU2,KAKU_TSUKA_JUNI2,CORNER3,SHUKAISU3,KAKU_TSUKA_JUNI3,CORNER4,SHUKAISU4,KAKU_TSUKA_JUNI4,RECORD_KOSHIN_KUBUN";
            // RACE_SHOSAI ends up with 113 columns: 42 opening, 20 prize, 8 status, 25 lap times
            // and 18 closing.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Recorded after the create has run.
            GlobalData.primaryKeys["RACE_SHOSAI"] = "RACE_CODE";

            //馬毎レース情報
            sql = "create table if not exists UMAGOTO_RACE_JOHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),WAKUBAN char(1),UMABAN char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),UMAKIGO_CODE char(2),SEIBETSU_CODE char(1),HINSHU_CODE char(1),MOSHOKU_CODE char(2),BAREI char(2),TOZAI_SHOZOKU_CODE char(1),CHOKYOSHI_CODE char(5),CHOKYOSHIMEI_RYAKUSHO varchar(8),BANUSHI_CODE char(6),BANUSHIMEI_HOJINKAKU_NASHI varchar(64),FUKUSHOKU_HYOJI varchar(60),FUTAN_JURYO char(3),HENKOMAE_FUTAN_JURYO char(3),BLINKER_SHIYO_KUBUN char(1),KISHU_CODE char(5),HENKOMAE_KISHU_CODE char(5),KISHUMEI_RYAKUSHO varchar(8),HENKOMAE_KISHUMEI_RYAKUSHO varchar(8),KISHU_MINARAI_CODE char(1),HENKOMAE_KISHU_MINARAI_CODE char(1),BATAIJU char(3),ZOGEN_FUGO char(1),ZOGEN_SA char(3),IJO_KUBUN_CODE char(1),NYUSEN_JUNI char(2),KAKUTEI_CHAKUJUN char(2),DOCHAKU_KUBUN char(1),DOCHAKU_TOSU char(1),SOHA_TIME char(4),CHAKUSA_CODE1 char(3),CHAKUSA_CODE2 char(3),CHAKUSA_CODE3 char(3),CORNER1_JUNI char(2),CORNER2_JUNI char(2),CORNER3_JUNI char(2),CORNER4_JUNI char(2),TANSHO_ODDS char(4),TANSHO_NINKIJUN char(2),KAKUTOKU_HONSHOKIN char(8),KAKUTOKU_FUKASHOKIN char(8),KOHAN_4F char(3),KOHAN_3F char(3),AITE1_KETTO_TOROKU_BANGO char(10),AITE1_BAMEI varchar(36),AITE2_KETTO_TOROKU_BANGO char(10),AITE2_BAMEI varchar(36),AITE3_KETTO_TOROKU_BANGO char(10),AITE3_BAMEI varchar(36),TIME_SA char(4),RECORD_KOSHIN_KUBUN char(1),MINING_KUBUN char(1),MINING_YOSO_SOHA_TIME char(5),MINING_YOSO_GOSA_PLUS char(4),MINING_YOSO_GOSA_MINUS char(4),MINING_YOSO_JUNI char(2),KYAKUSHITSU_HANTEI char(1),PRIMARY KEY (RACE_CODE,KETTO_TOROKU_BANGO))";
            // UMAGOTO_RACE_JOHO is a single literal of 72 columns. Its PRIMARY KEY clause is in
            // upper case, which SQL treats the same as the lower-case form used elsewhere. Both
            // key columns become NOT NULL through the key.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // This table and those after it use KAISAI_KAIJI and KAISAI_NICHIJI, where
            // TOKUBETSU_TOROKUBA and RACE_SHOSAI use KAISAI_KAI and KAISAI_NICHIME. A join has to
            // use each table's own names.
            GlobalData.columnNames["UMAGOTO_RACE_JOHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,WAKUBAN,UMABAN,KETTO_TOROKU_BANGO,BAMEI,UMAKIGO_CODE,SEIBETSU_CODE,HINSHU_CODE,MOSHOKU_CODE,BAREI,TOZAI_SHOZOKU_CODE,CHOKYOSHI_CODE,CHOKYOSHIMEI_RYAKUSHO,BANUSHI_CODE,BANUSHIMEI_HOJINKAKU_NASHI,FUKUSHOKU_HYOJI,FUTAN_JURYO,HENKOMAE_FUTAN_JURYO,BLINKER_SHIYO_KUBUN,KISHU_CODE,HENKOMAE_KISHU_CODE,KISHUMEI_RYAKUSHO,HENKOMAE_KISHUMEI_RYAKUSHO,KISHU_MINARAI_CODE,HENKOMAE_KISHU_MINARAI_CODE,BATAIJU,ZOGEN_FUGO,ZOGEN_SA,IJO_KUBUN_CODE,NYUSEN_JUNI,KAKUTEI_CHAKUJUN,DOCHAKU_KUBUN,DOCHAKU_TOSU,SOHA_TIME,CHAKUSA_CODE1,CHAKUSA_CODE2,CHAKUSA_CODE3,CORNER1_JUNI,CORNER2_JUNI,CORNER3_JUNI,CORNER4_JUNI,TANSHO_ODDS,TANSHO_NINKIJUN,KAKUTOKU_HONSHOKIN,KAKUTOKU_FUKASHOKIN,KOHAN_4F,KOHAN_3F,AITE1_KETTO_TOROKU_BANGO,AITE1_BAMEI,AITE2_KETTO_TOROKU_BANGO,AITE2_BAMEI,AITE3_KETTO_TOROKU_BANGO,AITE3_BAMEI,TIME_SA,RECORD_KOSHIN_KUBUN,MINING_KUBUN,MINING_YOSO_SOHA_TIME,MINING_YOSO_GOSA_PLUS,MINING_YOSO_GOSA_MINUS,MINING_YOSO_JUNI,KYAKUSHITSU_HANTEI";
            // The key is per horse per race, KETTO_TOROKU_BANGO rather than UMABAN.
            GlobalData.primaryKeys["UMAGOTO_RACE_JOHO"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //払戻
            sql = "create table if not exists HARAIMODOSHI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),FUSEIRITSU_FLAG_TANSHO char(1),FUSEIRITSU_FLAG_FUKUSHO char(1),FUSEIRITSU_FLAG_WAKUREN char(1),FUSEIRITSU_FLAG_UMAREN char(1),FUSEIRITSU_FLAG_WIDE char(1),FUSEIRITSU_FLAG_YOBI char(1),FUSEIRITSU_FLAG_UMATAN char(1),FUSEIRITSU_FLAG_SANRENPUKU char(1),FUSEIRITSU_FLAG_SANRENTAN char(1),TOKUBARAI_FLAG_TANSHO char(1),TOKUBARAI_FLAG_FUKUSHO char(1),TOKUBARAI_FLAG_WAKUREN char(1),TOKUBARAI_FLAG_UMAREN char(1),TOKUBARAI_FLAG_WIDE char(1),TOKUBARAI_FLAG_YOBI char(1),TOKUBARAI_FLAG_UMATAN char(1),TOKUBARAI_FLAG_SANRENPUKU char(1),TOKUBARAI_FLAG_SANRENTAN char(1),HENKAN_FLAG_TANSHO char(1),HENKAN_FLAG_FUKUSHO char(1),HENKAN_FLAG_WAKUREN char(1),HENKAN_FLAG_UMAREN char(1),HENKAN_FLAG_WIDE char(1),HENKAN_FLAG_YOBI char(1),HENKAN_FLAG_UMATAN char(1),HENKAN_FLAG_SANRENPUKU char(1),HENKAN_FLAG_SANRENTAN char(1),";
            // The name list opens with the same 41 names as the statement and ends in a comma, as
            // the statement does.
            GlobalData.columnNames["HARAIMODOSHI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,TOROKU_TOSU,SHUSSO_TOSU,FUSEIRITSU_FLAG_TANSHO,FUSEIRITSU_FLAG_FUKUSHO,FUSEIRITSU_FLAG_WAKUREN,FUSEIRITSU_FLAG_UMAREN,FUSEIRITSU_FLAG_WIDE,FUSEIRITSU_FLAG_YOBI,FUSEIRITSU_FLAG_UMATAN,FUSEIRITSU_FLAG_SANRENPUKU,FUSEIRITSU_FLAG_SANRENTAN,TOKUBARAI_FLAG_TANSHO,TOKUBARAI_FLAG_FUKUSHO,TOKUBARAI_FLAG_WAKUREN,TOKUBARAI_FLAG_UMAREN,TOKUBARAI_FLAG_WIDE,TOKUBARAI_FLAG_YOBI,TOKUBARAI_FLAG_UMATAN,TOKUBARAI_FLAG_SANRENPUKU,TOKUBARAI_FLAG_SANRENTAN,HENKAN_FLAG_TANSHO,HENKAN_FLAG_FUKUSHO,HENKAN_FLAG_WAKUREN,HENKAN_FLAG_UMAREN,HENKAN_FLAG_WIDE,HENKAN_FLAG_YOBI,HENKAN_FLAG_UMATAN,HENKAN_FLAG_SANRENPUKU,HENKAN_FLAG_SANRENTAN,";
            // 28 HENKAN_UMABAN_JOHO flags against 8 WAKUBAN and 8 DOWAKU. HYOSU1 repeats the same
            // 28, while HYOSU6 has only 18.
            for (int j = 1; j <= 28; j++) {
                // HENKAN_UMABAN_JOHO1 to HENKAN_UMABAN_JOHO28 take columns 42 to 69. The WAKUBAN
                // and DOWAKU flags then take 70 to 77 and 78 to 85.
                sql += $"HENKAN_UMABAN_JOHO{j.ToString()} char(1),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"HENKAN_UMABAN_JOHO{j.ToString()},";
            }
            for (int j = 1; j <= 8; j++) {
                sql += $"HENKAN_WAKUBAN_JOHO{j.ToString()} char(1),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"HENKAN_WAKUBAN_JOHO{j.ToString()},";
            }
            for (int j = 1; j <= 8; j++) {
                sql += $"HENKAN_DOWAKU_JOHO{j.ToString()} char(1),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"HENKAN_DOWAKU_JOHO{j.ToString()},";
            }
            // Each bet type repeats a fixed group for every payout slot: TANSHO 3 × 3 columns,
            // FUKUSHO 5 × 3, WAKUREN 3 × 4, UMAREN 3 × 4, WIDE 7 × 4, UMATAN 6 × 4, SANRENPUKU 3 ×
            // 5 and SANRENTAN 6 × 5. With the 85 columns before them, the table has 230.
            for (int j = 1; j <= 3; j++) {
                // For j = 2 this adds TANSHO2_UMABAN, TANSHO2_HARAIMODOSHIKIN and
                // TANSHO2_NINKIJUN, in that order, in both strings. The payout amount is char(9)
                // in every bet group of this table.
                sql += $"TANSHO{j.ToString()}_UMABAN char(2),TANSHO{j.ToString()}_HARAIMODOSHIKIN char(9),TANSHO{j.ToString()}_NINKIJUN char(2),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"TANSHO{j.ToString()}_UMABAN,TANSHO{j.ToString()}_HARAIMODOSHIKIN,TANSHO{j.ToString()}_NINKIJUN,";
            }
            for (int j = 1; j <= 5; j++) {
                sql += $"FUKUSHO{j.ToString()}_UMABAN char(2),FUKUSHO{j.ToString()}_HARAIMODOSHIKIN char(9),FUKUSHO{j.ToString()}_NINKIJUN char(2),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"FUKUSHO{j.ToString()}_UMABAN,FUKUSHO{j.ToString()}_HARAIMODOSHIKIN,FUKUSHO{j.ToString()}_NINKIJUN,";
            }
            for (int j = 1; j <= 3; j++) {
                // The WAKUREN KUMIBAN columns are char(1) each, where the other pair bets use
                // char(2). NINKIJUN here is char(2), against char(3) for UMAREN, WIDE and UMATAN.
                sql += $"WAKUREN{j.ToString()}_KUMIBAN1 char(1),WAKUREN{j.ToString()}_KUMIBAN2 char(1),WAKUREN{j.ToString()}_HARAIMODOSHIKIN char(9),WAKUREN{j.ToString()}_NINKIJUN char(2),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"WAKUREN{j.ToString()}_KUMIBAN1,WAKUREN{j.ToString()}_KUMIBAN2,WAKUREN{j.ToString()}_HARAIMODOSHIKIN,WAKUREN{j.ToString()}_NINKIJUN,";
            }
            for (int j = 1; j <= 3; j++) {
                sql += $"UMAREN{j.ToString()}_KUMIBAN1 char(2),UMAREN{j.ToString()}_KUMIBAN2 char(2),UMAREN{j.ToString()}_HARAIMODOSHIKIN char(9),UMAREN{j.ToString()}_NINKIJUN char(3),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"UMAREN{j.ToString()}_KUMIBAN1,UMAREN{j.ToString()}_KUMIBAN2,UMAREN{j.ToString()}_HARAIMODOSHIKIN,UMAREN{j.ToString()}_NINKIJUN,";
            }
            for (int j = 1; j <= 7; j++) {
                sql += $"WIDE{j.ToString()}_KUMIBAN1 char(2),WIDE{j.ToString()}_KUMIBAN2 char(2),WIDE{j.ToString()}_HARAIMODOSHIKIN char(9),WIDE{j.ToString()}_NINKIJUN char(3),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"WIDE{j.ToString()}_KUMIBAN1,WIDE{j.ToString()}_KUMIBAN2,WIDE{j.ToString()}_HARAIMODOSHIKIN,WIDE{j.ToString()}_NINKIJUN,";
            }
            for (int j = 1; j <= 6; j++) {
                sql += $"UMATAN{j.ToString()}_KUMIBAN1 char(2),UMATAN{j.ToString()}_KUMIBAN2 char(2),UMATAN{j.ToString()}_HARAIMODOSHIKIN char(9),UMATAN{j.ToString()}_NINKIJUN char(3),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"UMATAN{j.ToString()}_KUMIBAN1,UMATAN{j.ToString()}_KUMIBAN2,UMATAN{j.ToString()}_HARAIMODOSHIKIN,UMATAN{j.ToString()}_NINKIJUN,";
            }
            for (int j = 1; j <= 3; j++) {
                sql += $"SANRENPUKU{j.ToString()}_KUMIBAN1 char(2),SANRENPUKU{j.ToString()}_KUMIBAN2 char(2),SANRENPUKU{j.ToString()}_KUMIBAN3 char(2),SANRENPUKU{j.ToString()}_HARAIMODOSHIKIN char(9),SANRENPUKU{j.ToString()}_NINKIJUN char(3),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"SANRENPUKU{j.ToString()}_KUMIBAN1,SANRENPUKU{j.ToString()}_KUMIBAN2,SANRENPUKU{j.ToString()}_KUMIBAN3,SANRENPUKU{j.ToString()}_HARAIMODOSHIKIN,SANRENPUKU{j.ToString()}_NINKIJUN,";
            }
            for (int j = 1; j <= 6; j++) {
                // SANRENTAN NINKIJUN is char(4), the widest popularity column in this table.
                // SANRENPUKU's is char(3).
                sql += $"SANRENTAN{j.ToString()}_KUMIBAN1 char(2),SANRENTAN{j.ToString()}_KUMIBAN2 char(2),SANRENTAN{j.ToString()}_KUMIBAN3 char(2),SANRENTAN{j.ToString()}_HARAIMODOSHIKIN char(9),SANRENTAN{j.ToString()}_NINKIJUN char(4),";
                GlobalData.columnNames["HARAIMODOSHI"] += $"SANRENTAN{j.ToString()}_KUMIBAN1,SANRENTAN{j.ToString()}_KUMIBAN2,SANRENTAN{j.ToString()}_KUMIBAN3,SANRENTAN{j.ToString()}_HARAIMODOSHIKIN,SANRENTAN{j.ToString()}_NINKIJUN,";
            }
            // Every loop above ends its piece with a comma. The last comma is cut from both the
            // statement and the name list before ) closes the table. Without the cut the statement
            // would end in ,) and fail, and the name list would end in an empty name.
            sql = sql.Remove(sql.Length - 1);
            // The name list is cut by one character as well. At this point it must end in exactly
            // one comma, or a real name character would be lost instead.
            GlobalData.columnNames["HARAIMODOSHI"] = GlobalData.columnNames["HARAIMODOSHI"].Remove(GlobalData.columnNames["HARAIMODOSHI"].Length - 1);
            // Closes the table after the cut. The statement has no key clause at the end because
            // RACE_CODE is declared primary key inline.
            sql += ")";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per race.
            GlobalData.primaryKeys["HARAIMODOSHI"] = "RACE_CODE";
            //票数1
            sql = "create table if not exists HYOSU1 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_TANSHO char(1),HATSUBAI_FLAG_FUKUSHO char(1),HATSUBAI_FLAG_WAKUREN char(1),HATSUBAI_FLAG_UMAREN char(1),HATSUBAI_FLAG_WIDE char(1),HATSUBAI_FLAG_UMATAN char(1),HATSUBAI_FLAG_SANRENPUKU char(1),FUKUSHO_CHAKUBARAI_KEY char(1),";
            // The opening text ends with a comma because the loops below continue the list.
            GlobalData.columnNames["HYOSU1"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_TANSHO,HATSUBAI_FLAG_FUKUSHO,HATSUBAI_FLAG_WAKUREN,HATSUBAI_FLAG_UMAREN,HATSUBAI_FLAG_WIDE,HATSUBAI_FLAG_UMATAN,HATSUBAI_FLAG_SANRENPUKU,FUKUSHO_CHAKUBARAI_KEY,";
            // The same 28 + 8 + 8 flags as in HARAIMODOSHI, under the same names. Here they take
            // columns 23 to 66, since the HYOSU1 opening has 22 columns.
            for (int j = 1; j <= 28; j++) {
                sql += $"HENKAN_UMABAN_JOHO{j.ToString()} char(1),";
                GlobalData.columnNames["HYOSU1"] += $"HENKAN_UMABAN_JOHO{j.ToString()},";
            }
            for (int j = 1; j <= 8; j++) {
                sql += $"HENKAN_WAKUBAN_JOHO{j.ToString()} char(1),";
                GlobalData.columnNames["HYOSU1"] += $"HENKAN_WAKUBAN_JOHO{j.ToString()},";
            }
            for (int j = 1; j <= 8; j++) {
                sql += $"HENKAN_DOWAKU_JOHO{j.ToString()} char(1),";
                GlobalData.columnNames["HYOSU1"] += $"HENKAN_DOWAKU_JOHO{j.ToString()},";
            }
            // This piece closes the list with ), so HYOSU1 needs no trailing-comma cut.
            sql += "TANSHO_HYOSU_GOKEI char(11),FUKUSHO_HYOSU_GOKEI char(11),WAKUREN_HYOSU_GOKEI char(11),UMAREN_HYOSU_GOKEI char(11),WIDE_HYOSU_GOKEI char(11),UMATAN_HYOSU_GOKEI char(11),SANRENPUKU_HYOSU_GOKEI char(11),TANSHO_HENKAN_HYOSU_GOKEI char(11),FUKUSHO_HENKAN_HYOSU_GOKEI char(11),WAKUREN_HENKAN_HYOSU_GOKEI char(11),UMAREN_HENKAN_HYOSU_GOKEI char(11),WIDE_HENKAN_HYOSU_GOKEI char(11),UMATAN_HENKAN_HYOSU_GOKEI char(11),SANRENPUKU_HENKAN_HYOSU_GOKEI char(11))";
            // Seven sales totals and seven return totals, one pair for each bet in the HATSUBAI
            // flags, all char(11). HYOSU1 has no SANRENTAN columns. Those sit in HYOSU6, so the
            // table totals 80 columns.
            GlobalData.columnNames["HYOSU1"] += "TANSHO_HYOSU_GOKEI,FUKUSHO_HYOSU_GOKEI,WAKUREN_HYOSU_GOKEI,UMAREN_HYOSU_GOKEI,WIDE_HYOSU_GOKEI,UMATAN_HYOSU_GOKEI,SANRENPUKU_HYOSU_GOKEI,TANSHO_HENKAN_HYOSU_GOKEI,FUKUSHO_HENKAN_HYOSU_GOKEI,WAKUREN_HENKAN_HYOSU_GOKEI,UMAREN_HENKAN_HYOSU_GOKEI,WIDE_HENKAN_HYOSU_GOKEI,UMATAN_HENKAN_HYOSU_GOKEI,SANRENPUKU_HENKAN_HYOSU_GOKEI";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // The key is declared inline on RACE_CODE in the opening text, so this string and the
            // statement agree on one row per race.
            GlobalData.primaryKeys["HYOSU1"] = "RACE_CODE";
            //票数1単勝
            sql = "create table if not exists HYOSU1_TANSHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),UMABAN char(2),HYOSU char(11),NINKI char(2),primary key(RACE_CODE,UMABAN))";
            // 15 columns. UMABAN is char(2), HYOSU char(11) and NINKI char(2). The two-column key
            // means the same UMABAN can appear once in each race.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HYOSU1_TANSHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,UMABAN,HYOSU,NINKI";
            // One row per horse number within a race.
            GlobalData.primaryKeys["HYOSU1_TANSHO"] = "RACE_CODE,UMABAN";
            //票数1複勝
            sql = "create table if not exists HYOSU1_FUKUSHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),UMABAN char(2),HYOSU char(11),NINKI char(2),primary key(RACE_CODE,UMABAN))";
            // HYOSU1_FUKUSHO repeats the HYOSU1_TANSHO layout column for column. Only the table
            // name differs.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HYOSU1_FUKUSHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,UMABAN,HYOSU,NINKI";
            GlobalData.primaryKeys["HYOSU1_FUKUSHO"] = "RACE_CODE,UMABAN";
            //票数１枠連
            sql = "create table if not exists HYOSU1_WAKUREN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KUMIBAN char(2),HYOSU char(11),NINKI char(2),primary key(RACE_CODE,KUMIBAN))";
            // 15 columns, like the single-horse tables, with KUMIBAN in the place of UMABAN. NINKI
            // stays char(2) here.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // WAKUREN combinations are two one-character numbers, so KUMIBAN is char(2) here.
            GlobalData.columnNames["HYOSU1_WAKUREN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KUMIBAN,HYOSU,NINKI";
            GlobalData.primaryKeys["HYOSU1_WAKUREN"] = "RACE_CODE,KUMIBAN";
            //票数1馬連
            sql = "create table if not exists HYOSU1_UMAREN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KUMIBAN char(4),HYOSU char(11),NINKI char(3),primary key(RACE_CODE,KUMIBAN))";
            // NINKI is char(3) here, against char(2) in the single-horse and bracket tables.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Pairs of two-character numbers need char(4). The three-number tables use char(6).
            GlobalData.columnNames["HYOSU1_UMAREN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KUMIBAN,HYOSU,NINKI";
            GlobalData.primaryKeys["HYOSU1_UMAREN"] = "RACE_CODE,KUMIBAN";
            //票数1ワイド
            sql = "create table if not exists HYOSU1_WIDE (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KUMIBAN char(4),HYOSU char(11),NINKI char(3),primary key(RACE_CODE,KUMIBAN))";
            // HYOSU1_WIDE has the same 15-column layout and widths as HYOSU1_UMAREN.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HYOSU1_WIDE"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KUMIBAN,HYOSU,NINKI";
            GlobalData.primaryKeys["HYOSU1_WIDE"] = "RACE_CODE,KUMIBAN";
            //票数1馬単
            sql = "create table if not exists HYOSU1_UMATAN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KUMIBAN char(4),HYOSU char(11),NINKI char(3),primary key(RACE_CODE,KUMIBAN))";
            // HYOSU1_UMATAN has the same layout and widths as HYOSU1_UMAREN as well.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HYOSU1_UMATAN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KUMIBAN,HYOSU,NINKI";
            GlobalData.primaryKeys["HYOSU1_UMATAN"] = "RACE_CODE,KUMIBAN";
            //票数１3連複
            sql = "create table if not exists HYOSU1_SANRENPUKU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KUMIBAN char(6),HYOSU char(11),NINKI char(3),primary key(RACE_CODE,KUMIBAN))";
            // KUMIBAN is char(6) to hold three numbers. NINKI is char(3), one narrower than in
            // HYOSU6_SANRENTAN.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HYOSU1_SANRENPUKU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KUMIBAN,HYOSU,NINKI";
            GlobalData.primaryKeys["HYOSU1_SANRENPUKU"] = "RACE_CODE,KUMIBAN";
            //票数6
            sql = "create table if not exists HYOSU6 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_SANRENTAN char(1),";
            // The opening has 15 names, the HYOSU1 opening less its seven other sales flags and
            // the FUKUSHO key, plus HATSUBAI_FLAG_SANRENTAN.
            GlobalData.columnNames["HYOSU6"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_SANRENTAN,";
            // Eighteen return flags here, against 28 in HYOSU1 and HARAIMODOSHI.
            for (int j = 1; j <= 18; j++) {
                sql += $"HENKAN_UMABAN_JOHO{j.ToString()} char(1),";
                GlobalData.columnNames["HYOSU6"] += $"HENKAN_UMABAN_JOHO{j.ToString()},";
            }
            // The primary key clause takes up the comma left by the loop, so nothing is cut from
            // the statement.
            sql += "SANRENTAN_HYOSU_GOKEI char(11),SANRENTAN_HENKAN_HYOSU_GOKEI char(11),primary key(RACE_CODE))";
            GlobalData.columnNames["HYOSU6"] += "SANRENTAN_HYOSU_GOKEI,SANRENTAN_HENKAN_HYOSU_GOKEI";
            // HYOSU6 has 35 columns: 15 opening, 18 return flags and 2 totals.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per race, declared through the table-level key clause.
            GlobalData.primaryKeys["HYOSU6"] = "RACE_CODE";
            // The same layout as HYOSU1_SANRENPUKU, except that NINKI is char(4).
            sql = "create table if not exists HYOSU6_SANRENTAN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KUMIBAN char(6),HYOSU char(11),NINKI char(4),primary key(RACE_CODE,KUMIBAN))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HYOSU6_SANRENTAN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KUMIBAN,HYOSU,NINKI";
            // One row per three-number combination within a race.
            GlobalData.primaryKeys["HYOSU6_SANRENTAN"] = "RACE_CODE,KUMIBAN";
            //オッズ1
            sql = "create table if not exists ODDS1 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_TANSHO char(1),HATSUBAI_FLAG_FUKUSHO char(1),HATSUBAI_FLAG_WAKUREN char(1),FUKUSHO_CHAKUBARAI_KEY char(1),TANSHO_HYOSU_GOKEI char(11),FUKUSHO_HYOSU_GOKEI char(11),WAKUREN_HYOSU_GOKEI char(11))";
            // 22 columns, with RACE_CODE the inline key. The three totals use the same names and
            // widths as in HYOSU1, so the two tables can be compared column by column.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Without the announcement time in its key, ODDS1 holds one row per race.
            // ODDS1_JIKEIRETSU adds HAPPYO_TSUKIHI_JIFUN to the key so that each announcement is a
            // separate row.
            GlobalData.columnNames["ODDS1"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_TANSHO,HATSUBAI_FLAG_FUKUSHO,HATSUBAI_FLAG_WAKUREN,FUKUSHO_CHAKUBARAI_KEY,TANSHO_HYOSU_GOKEI,FUKUSHO_HYOSU_GOKEI,WAKUREN_HYOSU_GOKEI";
            GlobalData.primaryKeys["ODDS1"] = "RACE_CODE";
            //オッズ1時系列
            sql = "create table if not exists ODDS1_JIKEIRETSU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_TANSHO char(1),HATSUBAI_FLAG_FUKUSHO char(1),HATSUBAI_FLAG_WAKUREN char(1),FUKUSHO_CHAKUBARAI_KEY char(1),TANSHO_HYOSU_GOKEI char(11),FUKUSHO_HYOSU_GOKEI char(11),WAKUREN_HYOSU_GOKEI char(11),primary key(RACE_CODE,HAPPYO_TSUKIHI_JIFUN))";
            // The same 22 columns as ODDS1. Only the key differs, through the primary key clause
            // at the end of the statement.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS1_JIKEIRETSU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_TANSHO,HATSUBAI_FLAG_FUKUSHO,HATSUBAI_FLAG_WAKUREN,FUKUSHO_CHAKUBARAI_KEY,TANSHO_HYOSU_GOKEI,FUKUSHO_HYOSU_GOKEI,WAKUREN_HYOSU_GOKEI";
            // Each announcement time for a race is kept as its own row.
            GlobalData.primaryKeys["ODDS1_JIKEIRETSU"] = "RACE_CODE,HAPPYO_TSUKIHI_JIFUN";
            //オッズ1単勝
            sql = "create table if not exists ODDS1_TANSHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),UMABAN char(2),ODDS char(4),NINKI char(2),primary key(RACE_CODE,UMABAN))";
            // 15 columns. ODDS is char(4) and NINKI char(2). This table has no
            // HAPPYO_TSUKIHI_JIFUN column at all, unlike its _JIKEIRETSU partner.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS1_TANSHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,UMABAN,ODDS,NINKI";
            // One row per horse number, replaced only by rows with a new key.
            GlobalData.primaryKeys["ODDS1_TANSHO"] = "RACE_CODE,UMABAN";
            //オッズ1単勝時系列
            sql = "create table if not exists ODDS1_TANSHO_JIKEIRETSU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),UMABAN char(2),ODDS char(4),NINKI char(2),primary key(RACE_CODE,HAPPYO_TSUKIHI_JIFUN,UMABAN))";
            // HAPPYO_TSUKIHI_JIFUN sits between RACE_BANGO and UMABAN, so this table has 16
            // columns against 15 in ODDS1_TANSHO.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS1_TANSHO_JIKEIRETSU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,UMABAN,ODDS,NINKI";
            // Three-part key: race, announcement time and horse number.
            GlobalData.primaryKeys["ODDS1_TANSHO_JIKEIRETSU"] = "RACE_CODE,HAPPYO_TSUKIHI_JIFUN,UMABAN";
            //オッズ1複勝
            sql = "create table if not exists ODDS1_FUKUSHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),UMABAN char(2),ODDS_SAITEI char(4),ODDS_SAIKOU char(4),NINKI char(2),primary key(RACE_CODE,UMABAN))";
            // 16 columns. ODDS_SAITEI and ODDS_SAIKOU are char(4) each, the same width as ODDS in
            // ODDS1_TANSHO.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS1_FUKUSHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,UMABAN,ODDS_SAITEI,ODDS_SAIKOU,NINKI";
            // Two odds columns, ODDS_SAITEI and ODDS_SAIKOU, where ODDS1_TANSHO has one.
            GlobalData.primaryKeys["ODDS1_FUKUSHO"] = "RACE_CODE,UMABAN";
            //オッズ1複勝時系列
            sql = "create table if not exists ODDS1_FUKUSHO_JIKEIRETSU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),UMABAN char(2),ODDS_SAITEI char(4),ODDS_SAIKOU char(4),NINKI char(2),primary key(RACE_CODE,HAPPYO_TSUKIHI_JIFUN,UMABAN))";
            // 17 columns: the ODDS1_FUKUSHO set plus HAPPYO_TSUKIHI_JIFUN before UMABAN.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS1_FUKUSHO_JIKEIRETSU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,UMABAN,ODDS_SAITEI,ODDS_SAIKOU,NINKI";
            GlobalData.primaryKeys["ODDS1_FUKUSHO_JIKEIRETSU"] = "RACE_CODE,HAPPYO_TSUKIHI_JIFUN,UMABAN";
            //オッズ1枠連
            sql = "create table if not exists ODDS1_WAKUREN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KUMIBAN char(2),ODDS char(5),NINKI char(2),primary key(RACE_CODE,KUMIBAN))";
            // ODDS is char(5) here, one wider than for the single-horse bets, and KUMIBAN is
            // char(2).
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS1_WAKUREN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KUMIBAN,ODDS,NINKI";
            // One row per bracket combination.
            GlobalData.primaryKeys["ODDS1_WAKUREN"] = "RACE_CODE,KUMIBAN";
            //オッズ1枠連時系列
            sql = "create table if not exists ODDS1_WAKUREN_JIKEIRETSU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),KUMIBAN char(2),ODDS char(5),NINKI char(2),primary key(RACE_CODE,HAPPYO_TSUKIHI_JIFUN,KUMIBAN))";
            // The ODDS1_WAKUREN columns plus HAPPYO_TSUKIHI_JIFUN, 16 in all, keyed with the time
            // between race and combination.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS1_WAKUREN_JIKEIRETSU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,KUMIBAN,ODDS,NINKI";
            GlobalData.primaryKeys["ODDS1_WAKUREN_JIKEIRETSU"] = "RACE_CODE,HAPPYO_TSUKIHI_JIFUN,KUMIBAN";
            //オッズ2馬連
            sql = "create table if not exists ODDS2_UMAREN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_UMAREN char(1),KUMIBAN char(4),ODDS char(6),NINKI char(3),UMAREN_HYOSU_GOKEI char(11),primary key(RACE_CODE,KUMIBAN))";
            // 20 columns. Unlike ODDS1, the per-race fields TOROKU_TOSU, SHUSSO_TOSU, the sales
            // flag and the vote total are stored again on each combination row. ODDS is char(6).
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // ODDS2_UMAREN stores HAPPYO_TSUKIHI_JIFUN but keys only on RACE_CODE and KUMIBAN. It
            // therefore holds one row per combination whatever the announcement time, while the
            // _JIKEIRETSU table below keeps each time as its own row.
            GlobalData.columnNames["ODDS2_UMAREN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_UMAREN,KUMIBAN,ODDS,NINKI,UMAREN_HYOSU_GOKEI";
            GlobalData.primaryKeys["ODDS2_UMAREN"] = "RACE_CODE,KUMIBAN";
            //オッズ2馬連時系列
            sql = "create table if not exists ODDS2_UMAREN_JIKEIRETSU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_UMAREN char(1),KUMIBAN char(4),ODDS char(6),NINKI char(3),UMAREN_HYOSU_GOKEI char(11),primary key(RACE_CODE,HAPPYO_TSUKIHI_JIFUN,KUMIBAN))";
            // The same 20 columns as ODDS2_UMAREN. Only the key clause adds HAPPYO_TSUKIHI_JIFUN.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS2_UMAREN_JIKEIRETSU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_UMAREN,KUMIBAN,ODDS,NINKI,UMAREN_HYOSU_GOKEI";
            // One row per combination per announcement time.
            GlobalData.primaryKeys["ODDS2_UMAREN_JIKEIRETSU"] = "RACE_CODE,HAPPYO_TSUKIHI_JIFUN,KUMIBAN";
            //オッズ3ワイド
            sql = "create table if not exists ODDS3_WIDE (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_WIDE char(1),KUMIBAN char(4),ODDS_SAITEI char(5),ODDS_SAIKOU char(5),NINKI char(3),WIDE_HYOSU_GOKEI char(11),primary key(RACE_CODE,KUMIBAN))";
            // 21 columns. The pair of ODDS_SAITEI and ODDS_SAIKOU, char(5) each, takes the place
            // of the single ODDS column of ODDS2_UMAREN.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS3_WIDE"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_WIDE,KUMIBAN,ODDS_SAITEI,ODDS_SAIKOU,NINKI,WIDE_HYOSU_GOKEI";
            // There is no time-series table for WIDE here, and the key leaves out
            // HAPPYO_TSUKIHI_JIFUN.
            GlobalData.primaryKeys["ODDS3_WIDE"] = "RACE_CODE,KUMIBAN";
            //オッズ4馬単
            sql = "create table if not exists ODDS4_UMATAN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_UMATAN char(1),KUMIBAN char(4),ODDS char(6),NINKI char(3),UMATAN_HYOSU_GOKEI char(11),primary key(RACE_CODE,KUMIBAN))";
            // The same 20-column layout and widths as ODDS2_UMAREN, with UMATAN in the flag and
            // total names.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS4_UMATAN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_UMATAN,KUMIBAN,ODDS,NINKI,UMATAN_HYOSU_GOKEI";
            // Keyed like ODDS2_UMAREN, one row per combination whatever the announcement time.
            GlobalData.primaryKeys["ODDS4_UMATAN"] = "RACE_CODE,KUMIBAN";
            //オッズ5三連複
            sql = "create table if not exists ODDS5_SANRENPUKU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_SANRENPUKU char(1),KUMIBAN char(6),ODDS char(6),NINKI char(3),SANRENPUKU_HYOSU_GOKEI char(11),primary key(RACE_CODE,KUMIBAN))";
            // 20 columns. KUMIBAN is char(6) for three numbers, and ODDS stays char(6).
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS5_SANRENPUKU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_SANRENPUKU,KUMIBAN,ODDS,NINKI,SANRENPUKU_HYOSU_GOKEI";
            // KUMIBAN is char(6) for three two-character numbers.
            GlobalData.primaryKeys["ODDS5_SANRENPUKU"] = "RACE_CODE,KUMIBAN";
            //オッズ6三連単
            sql = "create table if not exists ODDS6_SANRENTAN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUKIHI_JIFUN char(8),TOROKU_TOSU char(2),SHUSSO_TOSU char(2),HATSUBAI_FLAG_SANRENTAN char(1),KUMIBAN char(6),ODDS char(7),NINKI char(4),SANRENTAN_HYOSU_GOKEI char(11),primary key(RACE_CODE,KUMIBAN))";
            // The same layout as ODDS5_SANRENPUKU, with ODDS widened to char(7) and NINKI to
            // char(4).
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["ODDS6_SANRENTAN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUKIHI_JIFUN,TOROKU_TOSU,SHUSSO_TOSU,HATSUBAI_FLAG_SANRENTAN,KUMIBAN,ODDS,NINKI,SANRENTAN_HYOSU_GOKEI";
            // ODDS is char(7) and NINKI char(4), the widest in these odds tables.
            GlobalData.primaryKeys["ODDS6_SANRENTAN"] = "RACE_CODE,KUMIBAN";

            //競走馬マスタ２
            sql = "create table if not exists KYOSOBA_MASTER2 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KETTO_TOROKU_BANGO char(10) not null primary key,MASSHO_KUBUN char(1),TOROKU_NENGAPPI char(8),MASSHO_NENGAPPI char(8),SEINENGAPPI char(8),BAMEI varchar(36),BAMEI_HANKAKU_KANA varchar(36),BAMEI_ENG varchar(60),JRA_SHISETSU_ZAIKYU_FLAG char(1),UMAKIGO_CODE char(2),SEIBETSU_CODE char(1),HINSHU_CODE char(1),MOSHOKU_CODE char(2),";
            // The opening text ends with a comma because the loops below continue the column list.
            GlobalData.columnNames["KYOSOBA_MASTER2"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KETTO_TOROKU_BANGO,MASSHO_KUBUN,TOROKU_NENGAPPI,MASSHO_NENGAPPI,SEINENGAPPI,BAMEI,BAMEI_HANKAKU_KANA,BAMEI_ENG,JRA_SHISETSU_ZAIKYU_FLAG,UMAKIGO_CODE,SEIBETSU_CODE,HINSHU_CODE,MOSHOKU_CODE,";
            // Fourteen ancestry slots with two columns each, KETTO1_HANSHOKU_TOROKU_BANGO and
            // KETTO1_BAMEI up to KETTO14_BAMEI, which makes 28 columns.
            for (int j = 1; j <= 14; j++) {
                // Each j adds two columns to the statement but through two separate += lines to
                // the name list. Both still gain the same two names in the same order.
                // KETTO14_BAMEI ends up as column 46, after the 18 opening columns.
                sql += $"KETTO{j.ToString()}_HANSHOKU_TOROKU_BANGO char(10),KETTO{j.ToString()}_BAMEI varchar(36),";
                GlobalData.columnNames["KYOSOBA_MASTER2"] += $"KETTO{j.ToString()}_HANSHOKU_TOROKU_BANGO,";
                GlobalData.columnNames["KYOSOBA_MASTER2"] += $"KETTO{j.ToString()}_BAMEI,";
            }
            // These 15 columns take positions 47 to 61, with the six prize totals, char(9) each,
            // last.
            sql += "TOZAI_SHOZOKU_CODE char(1),CHOKYOSHI_CODE char(5),CHOKYOSHIMEI_RYAKUSHO varchar(8),SHOTAI_CHIIKIMEI varchar(20),SEISANSHA_CODE char(8),SEISANSHAMEI_HOJINKAKU_NASHI varchar(72),SANCHIMEI varchar(20),BANUSHI_CODE char(6),BANUSHIMEI_HOJINKAKU_NASHI varchar(64),HEICHI_HONSHOKIN_RUIKEI char(9),SHOGAI_HONSHOKIN_RUIKEI char(9),HEICHI_FUKASHOKIN_RUIKEI char(9),SHOGAI_FUKASHOKIN_RUIKEI char(9),HEICHI_SHUTOKUSHOKIN_RUIKEI char(9),SHOGAI_SHUTOKUSHOKIN_RUIKEI char(9),";
            GlobalData.columnNames["KYOSOBA_MASTER2"] += "TOZAI_SHOZOKU_CODE,CHOKYOSHI_CODE,CHOKYOSHIMEI_RYAKUSHO,SHOTAI_CHIIKIMEI,SEISANSHA_CODE,SEISANSHAMEI_HOJINKAKU_NASHI,SANCHIMEI,BANUSHI_CODE,BANUSHIMEI_HOJINKAKU_NASHI,HEICHI_HONSHOKIN_RUIKEI,SHOGAI_HONSHOKIN_RUIKEI,HEICHI_FUKASHOKIN_RUIKEI,SHOGAI_FUKASHOKIN_RUIKEI,HEICHI_SHUTOKUSHOKIN_RUIKEI,SHOGAI_SHUTOKUSHOKIN_RUIKEI,";
            // Every count block has exactly six columns. j = 1 to 5 give {n}CHAKU, and j = 6 gives
            // CHAKUGAI instead of 6CHAKU. The same if/else shape repeats in each table below.
            for (int j = 1; j <= 6; j++) {
                if (j != 6) {
                    // For j = 1 to 5 the name is SOGO_{j}CHAKU, so SOGO_1CHAKU is column 62. j = 6
                    // gives SOGO_CHAKUGAI at column 67.
                    sql += $"SOGO_{j.ToString()}CHAKU char(3),";
                    GlobalData.columnNames["KYOSOBA_MASTER2"] += $"SOGO_{j.ToString()}CHAKU,";
                } else {
                    sql += $"SOGO_CHAKUGAI char(3),";
                    // sogo_chakugai here and SOGO_CHAKUGAI in the statement name the same column
                    // when left unquoted, in either database.
                    GlobalData.columnNames["KYOSOBA_MASTER2"] += $"sogo_chakugai,";
                }
            }
            for (int j = 1; j <= 6; j++) {
                if (j != 6) {
                    // CHUO_GOKEI_1CHAKU to CHUO_GOKEI_CHAKUGAI take columns 68 to 73.
                    sql += $"CHUO_GOKEI_{j.ToString()}CHAKU char(3),";
                    GlobalData.columnNames["KYOSOBA_MASTER2"] += $"CHUO_GOKEI_{j.ToString()}CHAKU,";
                } else {
                    sql += $"CHUO_GOKEI_CHAKUGAI char(3),";
                    GlobalData.columnNames["KYOSOBA_MASTER2"] += $"CHUO_GOKEI_CHAKUGAI,";
                }
            }
            // 2 × 3 × 6 = 36 columns, from SHIBA_CHOKU_1CHAKU to DIRT_HIDARI_CHAKUGAI. The name
            // list gets the same names in the same order.
            foreach (string bt in lshibadirt) {
                // The surface loop is outermost, so every SHIBA column comes before any DIRT one.
                // SHIBA_CHOKU_1CHAKU is column 74, SHIBA_HIDARI_CHAKUGAI column 91 and
                // DIRT_CHOKU_1CHAKU column 92.
                foreach (string ch in lmawari) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            sql += $"{bt}_{ch}_{j.ToString()}CHAKU char(3),";
                            GlobalData.columnNames["KYOSOBA_MASTER2"] += $"{bt}_{ch}_{j.ToString()}CHAKU,";

                        } else {
                            sql += $"{bt}_{ch}_CHAKUGAI char(3),";
                            GlobalData.columnNames["KYOSOBA_MASTER2"] += $"{bt}_{ch}_CHAKUGAI,";
                        }
                    }
                }
            }
            for (int j = 1; j <= 6; j++) {
                if (j != 6) {
                    // SHOGAI_1CHAKU to SHOGAI_CHAKUGAI take columns 110 to 115, straight after
                    // DIRT_HIDARI_CHAKUGAI at 109.
                    sql += $"SHOGAI_{j.ToString()}CHAKU char(3),";
                    GlobalData.columnNames["KYOSOBA_MASTER2"] += $"SHOGAI_{j.ToString()}CHAKU,";
                } else {
                    sql += $"SHOGAI_CHAKUGAI char(3),";
                    GlobalData.columnNames["KYOSOBA_MASTER2"] += $"SHOGAI_CHAKUGAI,";
                }
            }
            // 2 × 4 × 6 = 48 columns, such as DIRT_FURYO_CHAKUGAI.
            foreach (string bt in lshibadirt) {
                // The order is surface, then going, then place: SHIBA_RYO_1CHAKU to
                // SHIBA_FURYO_CHAKUGAI fill 24 columns, and the DIRT set follows, giving columns
                // 116 to 163.
                foreach (string ch in lbabajotai) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            sql += $"{bt}_{ch}_{j.ToString()}CHAKU char(3),";
                            GlobalData.columnNames["KYOSOBA_MASTER2"] += $"{bt}_{ch}_{j.ToString()}CHAKU,";
                        } else {
                            sql += $"{bt}_{ch}_CHAKUGAI char(3),";
                            GlobalData.columnNames["KYOSOBA_MASTER2"] += $"{bt}_{ch}_CHAKUGAI,";
                        }
                    }
                }
            }
            // 4 × 6 = 24 columns with a SHOGAI_ prefix, such as SHOGAI_OMO_3CHAKU.
            foreach (string ch in lbabajotai) {
                for (int j = 1; j <= 6; j++) {
                    if(j != 6) {
                        // SHOGAI_RYO_1CHAKU to SHOGAI_FURYO_CHAKUGAI take columns 164 to 187.
                        sql += $"SHOGAI_{ch}_{j.ToString()}CHAKU char(3),";
                        GlobalData.columnNames["KYOSOBA_MASTER2"] += $"SHOGAI_{ch}_{j.ToString()}CHAKU,";
                    } else {
                        sql += $"SHOGAI_{ch}_CHAKUGAI char(3),";
                        GlobalData.columnNames["KYOSOBA_MASTER2"] += $"SHOGAI_{ch}_CHAKUGAI,";
                    }
                }
            }
            // 2 × 3 × 6 = 36 columns, such as SHIBA_MIDDLE_1CHAKU.
            foreach (string bt in lshibadirt) {
                foreach (string ky in lkyori) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            // The distance block takes columns 188 to 223, from SHIBA_SHORT_1CHAKU
                            // to DIRT_LONG_CHAKUGAI.
                            sql += $"{bt}_{ky}_{j.ToString()}CHAKU char(3),";
                            GlobalData.columnNames["KYOSOBA_MASTER2"] += $"{bt}_{ky}_{j.ToString()}CHAKU,";
                        } else {
                            sql += $"{bt}_{ky}_CHAKUGAI char(3),";
                            GlobalData.columnNames["KYOSOBA_MASTER2"] += $"{bt}_{ky}_CHAKUGAI,";
                        }
                    }
                }
            }
            // Closes the column list with ), so no trailing-comma cut is needed.
            sql += "KYAKUSHITSU_KEIKO_NIGE char(3),KYAKUSHITSU_KEIKO_SENKO char(3),KYAKUSHITSU_KEIKO_SASHI char(3),KYAKUSHITSU_KEIKO_OIKOMI char(3),TOROKU_RACE_SU char(3))";
            // The closing five names take columns 224 to 228 and end without a comma, matching the
            // closing ) of the statement.
            GlobalData.columnNames["KYOSOBA_MASTER2"] += "KYAKUSHITSU_KEIKO_NIGE,KYAKUSHITSU_KEIKO_SENKO,KYAKUSHITSU_KEIKO_SASHI,KYAKUSHITSU_KEIKO_OIKOMI,TOROKU_RACE_SU";
            // KYOSOBA_MASTER2 totals 228 columns: 18 opening, 28 ancestry, 15 owner and prize, 162
            // count columns and 5 closing.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per KETTO_TOROKU_BANGO.
            GlobalData.primaryKeys["KYOSOBA_MASTER2"] = "KETTO_TOROKU_BANGO";
            
            //騎手マスタ
            sql = "create table if not exists KISHU_MASTER (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KISHU_CODE char(5) not null primary key,MASSHO_KUBUN char(1),MENKYO_KOFU_NENGAPPI char(8),MENKYO_MASSHO_NENGAPPI char(8),SEINENGAPPI char(8),KISHUMEI varchar(34),KISHUMEI_HANKAKU_KANA varchar(30),KISHUMEI_RYAKUSHO varchar(8),KISHUMEI_ENG varchar(80),SEIBETSU_KUBUN char(1),KIJO_SHIKAKU_CODE char(1),KISHU_MINARAI_CODE char(1),TOZAI_SHOZOKU_CODE char(1),SHOTAI_CHIIKIMEI varchar(20),SHOZOKU_CHOKYOSHI_CODE char(5),SHOZOKU_CHOKYOSHIMEI_RYAKUSHO varchar(8),";
            GlobalData.columnNames["KISHU_MASTER"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KISHU_CODE,MASSHO_KUBUN,MENKYO_KOFU_NENGAPPI,MENKYO_MASSHO_NENGAPPI,SEINENGAPPI,KISHUMEI,KISHUMEI_HANKAKU_KANA,KISHUMEI_RYAKUSHO,KISHUMEI_ENG,SEIBETSU_KUBUN,KIJO_SHIKAKU_CODE,KISHU_MINARAI_CODE,TOZAI_SHOZOKU_CODE,SHOTAI_CHIIKIMEI,SHOZOKU_CHOKYOSHI_CODE,SHOZOKU_CHOKYOSHIMEI_RYAKUSHO,";
            // Two slots with six columns each, for 12 columns.
            for (int j = 1; j <= 2; j++) {//初騎乗情報（当年）
                // For j = 1 the six names run HATSUKIJO1_RACE_CODE to HATSUKIJO1_IJOKUBUN_CODE.
                // IJOKUBUN has no underscore in the middle, unlike IJO_KUBUN_CODE in
                // UMAGOTO_RACE_JOHO.
                sql += $"HATSUKIJO{j.ToString()}_RACE_CODE char(16),HATSUKIJO{j.ToString()}_SHUSSO_TOSU char(2),HATSUKIJO{j.ToString()}_KETTO_TOROKU_BANGO char(10),HATSUKIJO{j.ToString()}_BAMEI varchar(36),HATSUKIJO{j.ToString()}_KAKUTEI_CHAKUJUN char(2),HATSUKIJO{j.ToString()}_IJOKUBUN_CODE char(1),";
                GlobalData.columnNames["KISHU_MASTER"] += $"HATSUKIJO{j.ToString()}_RACE_CODE,HATSUKIJO{j.ToString()}_SHUSSO_TOSU,HATSUKIJO{j.ToString()}_KETTO_TOROKU_BANGO,HATSUKIJO{j.ToString()}_BAMEI,HATSUKIJO{j.ToString()}_KAKUTEI_CHAKUJUN,HATSUKIJO{j.ToString()}_IJOKUBUN_CODE,";
            }
            // Two slots with four columns each, for 8 columns.
            for (int j = 1; j <= 2; j++) {//初勝利情報（当年）
                // The HATSUSHORI slots repeat the first four HATSUKIJO fields, without
                // KAKUTEI_CHAKUJUN or IJOKUBUN_CODE.
                sql += $"HATSUSHORI{j.ToString()}_RACE_CODE char(16),HATSUSHORI{j.ToString()}_SHUSSO_TOSU char(2),HATSUSHORI{j.ToString()}_KETTO_TOROKU_BANGO char(10),HATSUSHORI{j.ToString()}_BAMEI varchar(36),";
                GlobalData.columnNames["KISHU_MASTER"] += $"HATSUSHORI{j.ToString()}_RACE_CODE,HATSUSHORI{j.ToString()}_SHUSSO_TOSU,HATSUSHORI{j.ToString()}_KETTO_TOROKU_BANGO,HATSUSHORI{j.ToString()}_BAMEI,";
            }
            // Three slots with nine columns each, for 27 columns.
            for (int j = 1; j <= 3; j++) {//重賞勝利情報（当年）
                // Each slot holds nine columns, from JUSHO{j}_RACE_CODE to JUSHO{j}_BAMEI.
                // CHOKYOSHI_MASTER builds the same 27 columns with an identical loop.
                sql += $"JUSHO{j.ToString()}_RACE_CODE char(16),JUSHO{j.ToString()}_KYOSOMEI_HONDAI varchar(60),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_10 varchar(20),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_6 varchar(12),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_3 varchar(6),JUSHO{j.ToString()}_GRADE_CODE char(1),JUSHO{j.ToString()}_SHUSSO_TOSU char(2),JUSHO{j.ToString()}_KETTO_TOROKU_BANGO char(10),JUSHO{j.ToString()}_BAMEI varchar(36),";
                GlobalData.columnNames["KISHU_MASTER"] += $"JUSHO{j.ToString()}_RACE_CODE,JUSHO{j.ToString()}_KYOSOMEI_HONDAI,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_10,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_6,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_3,JUSHO{j.ToString()}_GRADE_CODE,JUSHO{j.ToString()}_SHUSSO_TOSU,JUSHO{j.ToString()}_KETTO_TOROKU_BANGO,JUSHO{j.ToString()}_BAMEI,";
            }
            // Each period adds 5 amount columns, 12 in the lhc block, 120 in the venue block and
            // 36 in the distance block, 173 in all. Three periods give 519. With the 68 columns
            // before them, the table has 587.
            foreach (string st in lsettei) {
                // Each period opens with SETTEI_NEN and four amount totals, for example
                // SETTEI_NEN_HONNEN and HEICHI_HONSHOKIN_GOKEI_HONNEN. The amounts are char(10),
                // wider than the char(9) totals in KYOSOBA_MASTER2.
                sql += $"SETTEI_NEN_{st} char(4),HEICHI_HONSHOKIN_GOKEI_{st} char(10),SHOGAI_HONSHOKIN_GOKEI_{st} char(10),HEICHI_FUKASHOKIN_GOKEI_{st} char(10),SHOGAI_FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["KISHU_MASTER"] += $"SETTEI_NEN_{st},HEICHI_HONSHOKIN_GOKEI_{st},SHOGAI_HONSHOKIN_GOKEI_{st},HEICHI_FUKASHOKIN_GOKEI_{st},SHOGAI_FUKASHOKIN_GOKEI_{st},";
                //成績 全場合計、芝、ダート、障害、距離別 ｘ 平地
                foreach (string hc in lhc) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            // With hc = HEICHI, j = 2 and st = ZENNEN this gives
                            // HEICHI_2CHAKU_ZENNEN. These counts are char(6), twice the char(3) of
                            // KYOSOBA_MASTER2.
                            sql += $"{hc}_{j.ToString()}CHAKU_{st} char(6),";
                            GlobalData.columnNames["KISHU_MASTER"] += $"{hc}_{j.ToString()}CHAKU_{st},";
                        } else {
                            sql += $"{hc}_CHAKUGAI_{st} char(6),";
                            GlobalData.columnNames["KISHU_MASTER"] += $"{hc}_CHAKUGAI_{st},";
                        }
                    }
                }
                // Venue columns put the venue first and the period last, for example
                // TOKYO_HEICHI_2CHAKU_HONNEN. The venue prefix keeps them apart from the block
                // above, which has none.
                foreach (string bs in lbasho) {
                    foreach (string hc in lhc) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                if (bs == "") {
                                    sql += $"{hc}_{j.ToString()}CHAKU_{st} char(6),";
                                    GlobalData.columnNames["KISHU_MASTER"] += $"{hc}_{j.ToString()}CHAKU_{st},";
                                } else {
                                    // With bs = KOKURA, hc = SHOGAI and j = 1 the name is
                                    // KOKURA_SHOGAI_1CHAKU_HONNEN. Each venue contributes 12 of
                                    // these per period.
                                    sql += $"{bs}_{hc}_{j.ToString()}CHAKU_{st} char(6),";
                                    GlobalData.columnNames["KISHU_MASTER"] += $"{bs}_{hc}_{j.ToString()}CHAKU_{st},";
                                }
                            } else {
                                if (bs == "") {
                                    sql += $"{hc}_CHAKUGAI_{st} char(6),";
                                    GlobalData.columnNames["KISHU_MASTER"] += $"{hc}_CHAKUGAI_{st},";
                                } else  {
                                    sql += $"{bs}_{hc}_CHAKUGAI_{st} char(6),";
                                    GlobalData.columnNames["KISHU_MASTER"] += $"{bs}_{hc}_CHAKUGAI_{st},";
                                }
                            }
                        }
                    }
                }
                // Distance columns put the period last, for example SHIBA_LONG_CHAKUGAI_RUIKEI.
                foreach (string bt in lshibadirt) {
                    foreach (string ky in lkyori) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                // With bt = SHIBA, ky = MIDDLE and j = 3 this gives
                                // SHIBA_MIDDLE_3CHAKU_RUIKEI when st is RUIKEI.
                                sql += $"{bt}_{ky}_{j.ToString()}CHAKU_{st} char(6),";
                                GlobalData.columnNames["KISHU_MASTER"] += $"{bt}_{ky}_{j.ToString()}CHAKU_{st},";
                            } else {
                                sql += $"{bt}_{ky}_CHAKUGAI_{st} char(6),";
                                GlobalData.columnNames["KISHU_MASTER"] += $"{bt}_{ky}_CHAKUGAI_{st},";
                            }
                        }
                    }
                }
            }
            // Cut the trailing comma from both strings before closing, as for HARAIMODOSHI.
            sql = sql.Remove(sql.Length - 1);
            // After the cut the last name is DIRT_LONG_CHAKUGAI_RUIKEI, column 587. It comes from
            // the last entry of lsettei, lshibadirt and lkyori with j = 6.
            GlobalData.columnNames["KISHU_MASTER"] = GlobalData.columnNames["KISHU_MASTER"].Remove(GlobalData.columnNames["KISHU_MASTER"].Length - 1);
            sql += ")";
            // At 587 columns KISHU_MASTER is within PostgreSQL's limit of 1600 columns per table
            // and InnoDB's limit of 1017, though further blocks would eat into the InnoDB margin
            // first.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per KISHU_CODE, declared inline in the opening text.
            GlobalData.primaryKeys["KISHU_MASTER"] = "KISHU_CODE";

            //調教師マスタ
            sql = "create table if not exists CHOKYOSHI_MASTER (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),CHOKYOSHI_CODE char(5) not null primary key,MASSHO_KUBUN char(1),MENKYO_KOFU_NENGAPPI char(8),MENKYO_MASSHO_NENGAPPI char(8),SEINENGAPPI char(8),CHOKYOSHIMEI varchar(34),CHOKYOSHIMEI_HANKAKU_KANA varchar(30),CHOKYOSHIMEI_RYAKUSHO varchar(8),CHOKYOSHIMEI_ENG varchar(80),SEIBETSU_KUBUN char(1),TOZAI_SHOZOKU_CODE char(1),SHOTAI_CHIIKIMEI varchar(20),";
            // Same per-period layout as KISHU_MASTER but without the HATSUKIJO and HATSUSHORI
            // groups. 17 + 27 + 519 gives 563 columns.
            GlobalData.columnNames["CHOKYOSHI_MASTER"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,CHOKYOSHI_CODE,MASSHO_KUBUN,MENKYO_KOFU_NENGAPPI,MENKYO_MASSHO_NENGAPPI,SEINENGAPPI,CHOKYOSHIMEI,CHOKYOSHIMEI_HANKAKU_KANA,CHOKYOSHIMEI_RYAKUSHO,CHOKYOSHIMEI_ENG,SEIBETSU_KUBUN,TOZAI_SHOZOKU_CODE,SHOTAI_CHIIKIMEI,";
            // The JUSHO slots start at column 18, since this opening has 17 columns against 21 in
            // KISHU_MASTER.
            for (int j = 1; j <= 3; j++) {//重賞勝利情報（当年）
                sql += $"JUSHO{j.ToString()}_RACE_CODE char(16),JUSHO{j.ToString()}_KYOSOMEI_HONDAI varchar(60),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_10 varchar(20),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_6 varchar(12),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_3 varchar(6),JUSHO{j.ToString()}_GRADE_CODE char(1),JUSHO{j.ToString()}_SHUSSO_TOSU char(2),JUSHO{j.ToString()}_KETTO_TOROKU_BANGO char(10),JUSHO{j.ToString()}_BAMEI varchar(36),";
                GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"JUSHO{j.ToString()}_RACE_CODE,JUSHO{j.ToString()}_KYOSOMEI_HONDAI,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_10,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_6,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_3,JUSHO{j.ToString()}_GRADE_CODE,JUSHO{j.ToString()}_SHUSSO_TOSU,JUSHO{j.ToString()}_KETTO_TOROKU_BANGO,JUSHO{j.ToString()}_BAMEI,";
            }
            foreach (string st in lsettei) {//設定年単位
                // Each period adds the same 173 columns as in KISHU_MASTER, with the same names,
                // so the two tables share their per-period column names while keyed by different
                // codes.
                sql += $"SETTEI_NEN_{st} char(4),HEICHI_HONSHOKIN_GOKEI_{st} char(10),SHOGAI_HONSHOKIN_GOKEI_{st} char(10),HEICHI_FUKASHOKIN_GOKEI_{st} char(10),SHOGAI_FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"SETTEI_NEN_{st},HEICHI_HONSHOKIN_GOKEI_{st},SHOGAI_HONSHOKIN_GOKEI_{st},HEICHI_FUKASHOKIN_GOKEI_{st},SHOGAI_FUKASHOKIN_GOKEI_{st},";
                //成績 全場合計、芝、ダート、障害、距離別 ｘ 平地
                foreach (string hc in lhc) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            // For hc = SHOGAI, j = 4 and st = HONNEN this gives
                            // SHOGAI_4CHAKU_HONNEN, the same name KISHU_MASTER uses.
                            sql += $"{hc}_{j.ToString()}CHAKU_{st} char(6),";
                            GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{hc}_{j.ToString()}CHAKU_{st},";
                        } else {
                            sql += $"{hc}_CHAKUGAI_{st} char(6),";
                            // chakugai here and CHAKUGAI in the statement name the same unquoted
                            // column.
                            GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{hc}_chakugai_{st},";
                        }
                    }
                }
                foreach (string bs in lbasho) {
                    foreach (string hc in lhc) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                if (bs == "") {
                                    sql += $"{hc}_{j.ToString()}CHAKU_{st} char(6),";
                                    GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{hc}_{j.ToString()}CHAKU_{st},";
                                } else {
                                    // With bs = CHUKYO, hc = HEICHI and j = 5 this gives
                                    // CHUKYO_HEICHI_5CHAKU_ZENNEN when st is ZENNEN.
                                    sql += $"{bs}_{hc}_{j.ToString()}CHAKU_{st} char(6),";
                                    GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{bs}_{hc}_{j.ToString()}CHAKU_{st},";
                                }
                            } else {
                                if (bs == "") {
                                    sql += $"{hc}_CHAKUGAI_{st} char(6),";
                                    GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{hc}_CHAKUGAI_{st},";
                                } else {
                                    sql += $"{bs}_{hc}_CHAKUGAI_{st} char(6),";
                                    GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{bs}_{hc}_CHAKUGAI_{st},";
                                }
                            }
                        }
                    }
                }
                foreach (string bt in lshibadirt) {
                    foreach (string ky in lkyori) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                // The distance names match those of KISHU_MASTER, such as
                                // DIRT_SHORT_1CHAKU_HONNEN.
                                sql += $"{bt}_{ky}_{j.ToString()}CHAKU_{st} char(6),";
                                GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{bt}_{ky}_{j.ToString()}CHAKU_{st},";
                            } else {
                                sql += $"{bt}_{ky}_CHAKUGAI_{st} char(6),";
                                GlobalData.columnNames["CHOKYOSHI_MASTER"] += $"{bt}_{ky}_CHAKUGAI_{st},";
                            }
                        }
                    }
                }
            }
            // Trailing comma cut from both strings, then ) appended.
            sql = sql.Remove(sql.Length - 1);
            // After the cut the last name is DIRT_LONG_CHAKUGAI_RUIKEI, as in KISHU_MASTER.
            GlobalData.columnNames["CHOKYOSHI_MASTER"] = GlobalData.columnNames["CHOKYOSHI_MASTER"].Remove(GlobalData.columnNames["CHOKYOSHI_MASTER"].Length - 1);
            sql += ")";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per CHOKYOSHI_CODE. The key is char(5), the same width as CHOKYOSHI_CODE in
            // the race and horse tables.
            GlobalData.primaryKeys["CHOKYOSHI_MASTER"] = "CHOKYOSHI_CODE";

            //生産者マスタ
            sql = "create table if not exists SEISANSHA_MASTER2 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),SEISANSHA_CODE char(8) not null primary key,SEISANSHAMEI_HOJINKAKU_ARI varchar(72),SEISANSHAMEI_HOJINKAKU_NASHI varchar(72),SEISANSHAMEI_HANKAKU_KANA varchar(72),SEISANSHAMEI_ENG varchar(168),SEISANSHA_JUSHO_JICHISHOMEI varchar(20),";
            GlobalData.columnNames["SEISANSHA_MASTER2"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,SEISANSHA_CODE,SEISANSHAMEI_HOJINKAKU_ARI,SEISANSHAMEI_HOJINKAKU_NASHI,SEISANSHAMEI_HANKAKU_KANA,SEISANSHAMEI_ENG,SEISANSHA_JUSHO_JICHISHOMEI,";
            // Two periods from lsogo with nine columns each: SETTEI_NEN, two amounts and a
            // six-column count block, such as CHUO_GOKEI_1CHAKU_HONNEN.
            foreach (string st in lsogo) {//設定年単位
                // The amounts here are HONSHOKIN_GOKEI and FUKASHOKIN_GOKEI, with no HEICHI or
                // SHOGAI split as in KISHU_MASTER. For st = RUIKEI the group runs
                // SETTEI_NEN_RUIKEI to CHUO_GOKEI_CHAKUGAI_RUIKEI.
                sql += $"SETTEI_NEN_{st} char(4),HONSHOKIN_GOKEI_{st} char(10),FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["SEISANSHA_MASTER2"] += $"SETTEI_NEN_{st},HONSHOKIN_GOKEI_{st},FUKASHOKIN_GOKEI_{st},";
                for (int j = 1; j <= 6; j++) {
                    if (j != 6) {
                        sql += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st} char(6),";
                        GlobalData.columnNames["SEISANSHA_MASTER2"] += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st},";
                    } else {
                        sql += $"CHUO_GOKEI_CHAKUGAI_{st} char(6),";
                        GlobalData.columnNames["SEISANSHA_MASTER2"] += $"CHUO_GOKEI_CHAKUGAI_{st},";
                    }
                }
            }
            // Needed because every piece in the loop ends with a comma.
            sql = sql.Remove(sql.Length - 1);
            // After the cut the table has 29 columns: 11 opening and 18 per period.
            GlobalData.columnNames["SEISANSHA_MASTER2"] = GlobalData.columnNames["SEISANSHA_MASTER2"].Remove(GlobalData.columnNames["SEISANSHA_MASTER2"].Length - 1);
            sql += ")";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per SEISANSHA_CODE. The key is char(8), the same width as SEISANSHA_CODE in
            // KYOSOBA_MASTER2 and SANKU_MASTER2.
            GlobalData.primaryKeys["SEISANSHA_MASTER2"] = "SEISANSHA_CODE";

            //馬主マスタ
            sql = "create table if not exists BANUSHI_MASTER (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),BANUSHI_CODE char(6) not null primary key,BANUSHI_HOJINKAKU_ARI varchar(64),BANUSHI_HOJINKAKU_NASHI varchar(64),BANUSHI_HANKAKU_KANA varchar(50),BANUSHI_ENG varchar(100),FUKUSHOKU_HYOJI varchar(60),";
            GlobalData.columnNames["BANUSHI_MASTER"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,BANUSHI_CODE,BANUSHI_HOJINKAKU_ARI,BANUSHI_HOJINKAKU_NASHI,BANUSHI_HANKAKU_KANA,BANUSHI_ENG,FUKUSHOKU_HYOJI,";
            // Same two-period layout as SEISANSHA_MASTER2, 18 columns in all.
            foreach (string st in lsogo) {//設定年単位
                // The same nine columns per period as SEISANSHA_MASTER2, with the same names, so
                // both tables carry, for example, CHUO_GOKEI_1CHAKU_HONNEN.
                sql += $"SETTEI_NEN_{st} char(4),HONSHOKIN_GOKEI_{st} char(10),FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["BANUSHI_MASTER"] += $"SETTEI_NEN_{st},HONSHOKIN_GOKEI_{st},FUKASHOKIN_GOKEI_{st},";
                for (int j = 1; j <= 6; j++) {
                    if (j != 6) {
                        sql += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st} char(6),";
                        GlobalData.columnNames["BANUSHI_MASTER"] += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st},";
                    } else {
                        sql += $"CHUO_GOKEI_CHAKUGAI_{st} char(6),";
                        GlobalData.columnNames["BANUSHI_MASTER"] += $"CHUO_GOKEI_CHAKUGAI_{st},";
                    }
                }
            }
            // Trailing comma cut from both strings before ) closes the table.
            sql = sql.Remove(sql.Length - 1);
            // After the cut BANUSHI_MASTER has 29 columns: 11 opening and 18 per period.
            GlobalData.columnNames["BANUSHI_MASTER"] = GlobalData.columnNames["BANUSHI_MASTER"].Remove(GlobalData.columnNames["BANUSHI_MASTER"].Length - 1);
            sql += ")";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.primaryKeys["BANUSHI_MASTER"] = "BANUSHI_CODE";

            //繁殖馬マスタ２
            sql = "create table if not exists HANSHOKUBA_MASTER2 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),HANSHOKU_TOROKU_BANGO char(10) not null primary key,KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),BAMEI_HANKAKU_KANA varchar(40),BAMEI_ENG varchar(80),SEINEN char(4),SEIBETSU_CODE char(1),HINSHU_CODE char(1),MOSHOKU_CODE char(2),MOCHIKOMI_KUBUN char(1),YUNYU_NEN char(4),SANCHIMEI varchar(20),CHICHI_HANSHOKU_TOROKU_BANGO char(10),HAHA_HANSHOKU_TOROKU_BANGO char(10))";
            // 19 columns with no loops, so the statement and the name list are each written out in
            // full.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // The key is HANSHOKU_TOROKU_BANGO. KETTO_TOROKU_BANGO is an ordinary column here.
            GlobalData.columnNames["HANSHOKUBA_MASTER2"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,HANSHOKU_TOROKU_BANGO,KETTO_TOROKU_BANGO,BAMEI,BAMEI_HANKAKU_KANA,BAMEI_ENG,SEINEN,SEIBETSU_CODE,HINSHU_CODE,MOSHOKU_CODE,MOCHIKOMI_KUBUN,YUNYU_NEN,SANCHIMEI,CHICHI_HANSHOKU_TOROKU_BANGO,HAHA_HANSHOKU_TOROKU_BANGO";
            // HANSHOKU_TOROKU_BANGO is char(10), the same width as the CHICHI_ and
            // HAHA_HANSHOKU_TOROKU_BANGO columns here and in KYOSOBA_TORIHIKI_KAKAKU2.
            GlobalData.primaryKeys["HANSHOKUBA_MASTER2"] = "HANSHOKU_TOROKU_BANGO";

            //産駒マスタ２
            sql = "create table if not exists SANKU_MASTER2 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KETTO_TOROKU_BANGO char(10) not null primary key,SEINENGAPPI char(8),SEIBETSU_CODE char(1),HINSHU_CODE char(1),MOSHOKU_CODE char(2),MOCHIKOMI_KUBUN char(1),YUNYU_NEN char(4),SEISANSHA_CODE char(8),SANCHI_MEI varchar(20),";
            GlobalData.columnNames["SANKU_MASTER2"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KETTO_TOROKU_BANGO,SEINENGAPPI,SEIBETSU_CODE,HINSHU_CODE,MOSHOKU_CODE,MOCHIKOMI_KUBUN,YUNYU_NEN,SEISANSHA_CODE,SANCHI_MEI,";
            // Fourteen KETTO numbers, one per slot. This is the same count as in KYOSOBA_MASTER2,
            // but only the numbers, with no names.
            for (int j = 1; j <= 14; j++) {
                // KETTO1_HANSHOKU_TOROKU_BANGO to KETTO14_HANSHOKU_TOROKU_BANGO are char(10), the
                // same width as the HANSHOKUBA_MASTER2 key.
                sql += $"KETTO{j.ToString()}_HANSHOKU_TOROKU_BANGO char(10),";
                GlobalData.columnNames["SANKU_MASTER2"] += $"KETTO{j.ToString()}_HANSHOKU_TOROKU_BANGO,";
            }
            // Trailing comma cut from both strings before ) closes the table.
            sql = sql.Remove(sql.Length - 1);
            // After the cut SANKU_MASTER2 has 28 columns, the last being
            // KETTO14_HANSHOKU_TOROKU_BANGO.
            GlobalData.columnNames["SANKU_MASTER2"] = GlobalData.columnNames["SANKU_MASTER2"].Remove(GlobalData.columnNames["SANKU_MASTER2"].Length - 1);
            sql += ")";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per KETTO_TOROKU_BANGO, the same key as KYOSOBA_MASTER2 and BAMEI_IMI_YURAI.
            GlobalData.primaryKeys["SANKU_MASTER2"] = "KETTO_TOROKU_BANGO";


            //出走別馬場成績
            sql = "create table if not exists SHUSSOBETSU_BABA (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),HEICHI_HONSHOKIN_RUIKEI char(9),SHOGAI_HONSHOKIN_RUIKEI char(9),HEICHI_FUKASHOKIN_RUIKEI char(9),SHOGAI_FUKASHOKIN_RUIKEI char(9),HEICHI_SHUTOKUSHOKIN_RUIKEI char(9),SHOGAI_SHUTOKUSHOKIN_RUIKEI char(9),";
            // The opening has 20 names: 14 race and horse fields and six prize totals, the same
            // six that KYOSOBA_MASTER2 carries.
            GlobalData.columnNames["SHUSSOBETSU_BABA"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,HEICHI_HONSHOKIN_RUIKEI,SHOGAI_HONSHOKIN_RUIKEI,HEICHI_FUKASHOKIN_RUIKEI,SHOGAI_FUKASHOKIN_RUIKEI,HEICHI_SHUTOKUSHOKIN_RUIKEI,SHOGAI_SHUTOKUSHOKIN_RUIKEI,";
            //通算着回数 流動成績
            for (int j = 1; j <= 6; j++) {
                if (j != 6) {
                    // The statement writes these columns as SOGO_1chaku while the name list has
                    // SOGO_1CHAKU. Unquoted column names are not case-sensitive in MySQL and are
                    // folded to lower case in PostgreSQL, so both spellings name the same column.
                    sql += $"SOGO_{j.ToString()}chaku char(3),";
                    GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"SOGO_{j.ToString()}CHAKU,";
                } else {
                    sql += $"SOGO_CHAKUGAI char(3),";
                    GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"SOGO_CHAKUGAI,";
                }
            }
            for (int j = 1; j <= 6; j++) {
                if (j != 6) {
                    // CHUO_GOKEI_1CHAKU to CHUO_GOKEI_CHAKUGAI take columns 27 to 32.
                    sql += $"CHUO_GOKEI_{j.ToString()}CHAKU char(3),";
                    GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"CHUO_GOKEI_{j.ToString()}CHAKU,";
                } else {
                    sql += $"CHUO_GOKEI_CHAKUGAI char(3),";
                    GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"CHUO_GOKEI_CHAKUGAI,";
                }
            }
            //成績 全場合計（芝
            foreach (string bt in lshibadirt) {
                // The loop variable is cs here where KYOSOBA_MASTER2 uses ch. The names produced
                // are the same, such as DIRT_MIGI_3CHAKU.
                foreach (string cs in lmawari) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            sql += $"{bt}_{cs}_{j.ToString()}CHAKU char(3),";
                            GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"{bt}_{cs}_{j.ToString()}CHAKU,";
                        } else {
                            sql += $"{bt}_{cs}_CHAKUGAI char(3),";
                            // chakugai in the name list and CHAKUGAI in the statement name the
                            // same unquoted column.
                            GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"{bt}_{cs}_chakugai,";
                        }
                    }
                }
            }
            for (int j = 1; j <= 6; j++) {
                if (j != 6) {
                    // SHOGAI_1CHAKU to SHOGAI_CHAKUGAI take columns 69 to 74.
                    sql += $"SHOGAI_{j.ToString()}CHAKU char(3),";
                    GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"SHOGAI_{j.ToString()}CHAKU,";
                } else {
                    sql += $"SHOGAI_CHAKUGAI char(3),";
                    GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"SHOGAI_CHAKUGAI,";
                }
            }
            foreach (string bt in lshibadirt) {
                foreach (string ch in lbabajotai) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            // The 48 surface and going columns take positions 75 to 122.
                            sql += $"{bt}_{ch}_{j.ToString()}CHAKU char(3),";
                            GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"{bt}_{ch}_{j.ToString()}CHAKU,";
                        } else {
                            sql += $"{bt}_{ch}_CHAKUGAI char(3),";
                            GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"{bt}_{ch}_CHAKUGAI,";
                        }
                    }
                }
            }
            foreach (string bt in lbabajotai) {
                for (int j = 1; j <= 6; j++) {
                    if (j != 6) {
                        // The loop variable is named bt, but it runs over lbabajotai, so the names
                        // are SHOGAI_RYO_1CHAKU through SHOGAI_FURYO_CHAKUGAI, positions 123 to
                        // 146.
                        sql += $"SHOGAI_{bt}_{j.ToString()}CHAKU char(3),";
                        GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"SHOGAI_{bt}_{j.ToString()}CHAKU,";
                    } else {
                        sql += $"SHOGAI_{bt}_CHAKUGAI char(3),";
                        GlobalData.columnNames["SHUSSOBETSU_BABA"] += $"SHOGAI_{bt}_CHAKUGAI,";
                    }
                }
            }
            // The key clause follows straight after the comma left by the last loop, so the
            // statement needs no cut. The name list still ends with a comma and is cut below.
            sql += "primary key(RACE_CODE,KETTO_TOROKU_BANGO))";
            // SHUSSOBETSU_BABA has 146 columns: 20 opening and 126 counts. It has no distance
            // block and none of the closing KYAKUSHITSU columns of KYOSOBA_MASTER2.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Cut here, after the create, because only the name list still ends with a comma.
            GlobalData.columnNames["SHUSSOBETSU_BABA"] = GlobalData.columnNames["SHUSSOBETSU_BABA"].Remove(GlobalData.columnNames["SHUSSOBETSU_BABA"].Length - 1);
            // The two-column key allows one row per horse per race.
            GlobalData.primaryKeys["SHUSSOBETSU_BABA"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //出走別距離成績
            sql = "create table if not exists SHUSSOBETSU_KYORI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(19),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),";
            // The opening has 14 names and ends at BAMEI. There are no prize columns here, unlike
            // SHUSSOBETSU_BABA.
            GlobalData.columnNames["SHUSSOBETSU_KYORI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,";
            // 2 × 9 × 6 = 108 columns, such as DIRT_2801_IJO_CHAKUGAI.
            foreach (string bt in lshibadirt) {
                foreach (string ka in lkyoritai) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            // For bt = SHIBA and ka = 1401_1600 this yields SHIBA_1401_1600_1CHAKU
                            // up to SHIBA_1401_1600_CHAKUGAI.
                            sql += $"{bt}_{ka}_{j.ToString()}CHAKU char(3),";
                            GlobalData.columnNames["SHUSSOBETSU_KYORI"] += $"{bt}_{ka}_{j.ToString()}CHAKU,";
                        } else {
                            sql += $"{bt}_{ka}_CHAKUGAI char(3),";
                            GlobalData.columnNames["SHUSSOBETSU_KYORI"] += $"{bt}_{ka}_CHAKUGAI,";
                        }
                    }
                }
            }
            sql += "primary key(RACE_CODE,KETTO_TOROKU_BANGO))";
            // SHUSSOBETSU_KYORI has 122 columns: 14 opening and 108 band counts.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Only the name list needs the cut, since the statement ended with its key clause.
            GlobalData.columnNames["SHUSSOBETSU_KYORI"] = GlobalData.columnNames["SHUSSOBETSU_KYORI"].Remove(GlobalData.columnNames["SHUSSOBETSU_KYORI"].Length - 1);
            // The same two-column key as the other SHUSSOBETSU tables.
            GlobalData.primaryKeys["SHUSSOBETSU_KYORI"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //出走別競馬場成績
            sql = "create table if not exists SHUSSOBETSU_KEIBAJO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),";
            GlobalData.columnNames["SHUSSOBETSU_KEIBAJO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,";
            // SHOGAI is counted alongside the two surfaces in the tables below.
            string[] lsibababa = { "SHIBA", "DIRT", "SHOGAI"};
            // Venue first: 3 × 10 × 6 = 180 columns, such as TOKYO_DIRT_CHAKUGAI.
            foreach (string ss in lsibababa) {
                // The venue comes first in the name although the surface loop is outer. With ss =
                // SHOGAI, bs = NIIGATA and j = 4 the name is NIIGATA_SHOGAI_4CHAKU. All SHIBA
                // venue columns come before any DIRT one.
                foreach (string bs in lbasho) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            sql += $"{bs}_{ss}_{j.ToString()}CHAKU char(3),";
                            GlobalData.columnNames["SHUSSOBETSU_KEIBAJO"] += $"{bs}_{ss}_{j.ToString()}CHAKU,";
                        } else {
                            sql += $"{bs}_{ss}_CHAKUGAI char(3),";
                            GlobalData.columnNames["SHUSSOBETSU_KEIBAJO"] += $"{bs}_{ss}_CHAKUGAI,";
                        }
                    }
                }
            }
            // The statement ends with the key clause and the name list ends without a comma, so
            // nothing is cut.
            sql += "KYAKUSHITSU_KEIKO_NIGE char(3),KYAKUSHITSU_KEIKO_SENKO char(3),KYAKUSHITSU_KEIKO_SASHI char(3),KYAKUSHITSU_KEIKO_OIKOMI char(3),TOROKU_RACE_SU char(3),primary key(RACE_CODE,KETTO_TOROKU_BANGO))";
            GlobalData.columnNames["SHUSSOBETSU_KEIBAJO"] += $"KYAKUSHITSU_KEIKO_NIGE,KYAKUSHITSU_KEIKO_SENKO,KYAKUSHITSU_KEIKO_SASHI,KYAKUSHITSU_KEIKO_OIKOMI,TOROKU_RACE_SU";
            // SHUSSOBETSU_KEIBAJO has 199 columns: 14 opening, 180 venue counts and 5 closing.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // One row per horse per race, like the other SHUSSOBETSU tables.
            GlobalData.primaryKeys["SHUSSOBETSU_KEIBAJO"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //出走別騎手成績
            sql = "create table if not exists SHUSSOBETSU_KISHU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),KISHU_CODE char(5),KISHUMEI varchar(34),";
            // The opening has 16 names and ends with KISHU_CODE and KISHUMEI.
            GlobalData.columnNames["SHUSSOBETSU_KISHU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,KISHU_CODE,KISHUMEI,";
            // Each period adds 5 + 18 + 108 + 180 = 311 columns. Two periods give 622, and with
            // the 16 columns before them the table has 638.
            foreach (string st in lsogo) {
                // For st = RUIKEI the first column is SETTEI_NEN_RUIKEI at position 328: the 16
                // opening columns plus the 311 HONNEN columns, plus one.
                sql += $"SETTEI_NEN_{st} char(4),HEICHI_HONSHOKIN_GOKEI_{st} char(10),SHOGAI_HONSHOKIN_GOKEI_{st} char(10),HEICHI_FUKASHOKIN_GOKEI_{st} char(10),SHOGAI_FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["SHUSSOBETSU_KISHU"] += $"SETTEI_NEN_{st},HEICHI_HONSHOKIN_GOKEI_{st},SHOGAI_HONSHOKIN_GOKEI_{st},HEICHI_FUKASHOKIN_GOKEI_{st},SHOGAI_FUKASHOKIN_GOKEI_{st},";
                // With ss = SHOGAI, j = 6 and st = HONNEN this gives SHOGAI_CHAKUGAI_HONNEN.
                foreach (string ss in lsibababa) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            // Surface totals are char(5). The band and venue blocks below are
                            // char(4).
                            sql += $"{ss}_{j.ToString()}CHAKU_{st} char(5),";
                            // For ss = DIRT and j = 1 the name is DIRT_1CHAKU_HONNEN when st is
                            // HONNEN.
                            GlobalData.columnNames["SHUSSOBETSU_KISHU"] += $"{ss}_{j.ToString()}CHAKU_{st},";
                        } else {
                            sql += $"{ss}_CHAKUGAI_{st} char(5),";
                            GlobalData.columnNames["SHUSSOBETSU_KISHU"] += $"{ss}_CHAKUGAI_{st},";
                        }
                    }
                }
                // 108 band columns per period, surface then band, as in SHUSSOBETSU_KYORI but with
                // the period appended.
                foreach (string bt in lshibadirt) {
                    foreach (string ka in lkyoritai) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                // With bt = DIRT, ka = 2801_IJO and st = HONNEN, j = 6 gives
                                // DIRT_2801_IJO_CHAKUGAI_HONNEN.
                                sql += $"{bt}_{ka}_{j.ToString()}CHAKU_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_KISHU"] += $"{bt}_{ka}_{j.ToString()}CHAKU_{st},";
                            } else {
                                sql += $"{bt}_{ka}_CHAKUGAI_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_KISHU"] += $"{bt}_{ka}_CHAKUGAI_{st},";
                            }
                        }
                    }
                }
                // 180 venue columns per period, in the same order as in SHUSSOBETSU_KEIBAJO.
                foreach (string ss in lsibababa) {
                    foreach (string bs in lbasho) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                // With bs = HANSHIN, ss = SHIBA and j = 2 this gives
                                // HANSHIN_SHIBA_2CHAKU_RUIKEI when st is RUIKEI.
                                sql += $"{bs}_{ss}_{j.ToString()}CHAKU_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_KISHU"] += $"{bs}_{ss}_{j.ToString()}CHAKU_{st},";
                            } else {
                                sql += $"{bs}_{ss}_CHAKUGAI_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_KISHU"] += $"{bs}_{ss}_CHAKUGAI_{st},";
                            }
                        }
                    }
                }
            }
            // The key clause takes up the comma left by the last venue column.
            sql += "primary key(RACE_CODE,KETTO_TOROKU_BANGO))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Name list cut only, since the statement ended with its key clause.
            GlobalData.columnNames["SHUSSOBETSU_KISHU"] = GlobalData.columnNames["SHUSSOBETSU_KISHU"].Remove(GlobalData.columnNames["SHUSSOBETSU_KISHU"].Length - 1);
            // One row per horse per race.
            GlobalData.primaryKeys["SHUSSOBETSU_KISHU"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //出走別調教師成績
            sql = "create table if not exists SHUSSOBETSU_CHOKYOSHI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(19),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(19),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),CHOKYOSHI_CODE char(5),CHOKYOSHIMEI varchar(34),";
            // The opening has 16 names, ending with CHOKYOSHI_CODE and CHOKYOSHIMEI where
            // SHUSSOBETSU_KISHU has KISHU_CODE and KISHUMEI.
            GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,CHOKYOSHI_CODE,CHOKYOSHIMEI,";
            // Same layout and widths as SHUSSOBETSU_KISHU, 638 columns.
            foreach (string st in lsogo) {
                // SETTEI_NEN_HONNEN is column 17, and SETTEI_NEN_RUIKEI column 328, the same
                // positions as in SHUSSOBETSU_KISHU.
                sql += $"SETTEI_NEN_{st} char(4),HEICHI_HONSHOKIN_GOKEI_{st} char(10),SHOGAI_HONSHOKIN_GOKEI_{st} char(10),HEICHI_FUKASHOKIN_GOKEI_{st} char(10),SHOGAI_FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] += $"SETTEI_NEN_{st},HEICHI_HONSHOKIN_GOKEI_{st},SHOGAI_HONSHOKIN_GOKEI_{st},HEICHI_FUKASHOKIN_GOKEI_{st},SHOGAI_FUKASHOKIN_GOKEI_{st},";
                foreach (string ss in lsibababa) {
                    for (int j = 1; j <= 6; j++) {
                        if (j != 6) {
                            sql += $"{ss}_{j.ToString()}CHAKU_{st} char(5),";
                            GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] += $"{ss}_{j.ToString()}CHAKU_{st},";
                        } else {
                            sql += $"{ss}_CHAKUGAI_{st} char(5),";
                            GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] += $"{ss}_CHAKUGAI_{st},";
                        }
                    }
                }
                foreach (string bt in lshibadirt) {
                    foreach (string ka in lkyoritai) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                sql += $"{bt}_{ka}_{j.ToString()}CHAKU_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] += $"{bt}_{ka}_{j.ToString()}CHAKU_{st},";
                            } else {
                                sql += $"{bt}_{ka}_CHAKUGAI_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] += $"{bt}_{ka}_CHAKUGAI_{st},";
                            }
                        }
                    }
                }
                foreach (string ss in lsibababa) {
                    foreach (string bs in lbasho) {
                        for (int j = 1; j <= 6; j++) {
                            if (j != 6) {
                                sql += $"{bs}_{ss}_{j.ToString()}CHAKU_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] += $"{bs}_{ss}_{j.ToString()}CHAKU_{st},";
                            } else {
                                sql += $"{bs}_{ss}_CHAKUGAI_{st} char(4),";
                                GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] += $"{bs}_{ss}_CHAKUGAI_{st},";
                            }
                        }
                    }
                }
            }
            // The key clause again takes up the trailing comma from the loops.
            sql += "primary key(RACE_CODE,KETTO_TOROKU_BANGO))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"] = GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"].Remove(GlobalData.columnNames["SHUSSOBETSU_CHOKYOSHI"].Length - 1);
            // One row per horse per race.
            GlobalData.primaryKeys["SHUSSOBETSU_CHOKYOSHI"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //出走別馬主成績
            sql = "create table if not exists SHUSSOBETSU_BANUSHI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),BANUSHI_CODE char(6),BANUSHIMEI_HOJINKAKU_ARI varchar(64),BANUSHIMEI_HOJINKAKU_NASHI varchar(64),";
            // The opening has 17 names, with both the HOJINKAKU_ARI and HOJINKAKU_NASHI forms of
            // the owner name.
            GlobalData.columnNames["SHUSSOBETSU_BANUSHI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,BANUSHI_CODE,BANUSHIMEI_HOJINKAKU_ARI,BANUSHIMEI_HOJINKAKU_NASHI,";
            // Two periods with nine columns each, for 18 columns.
            foreach (string st in lsogo) {
                // The same nine columns per period as BANUSHI_MASTER, under the same names.
                sql += $"SETTEI_NEN_{st} char(4),HONSHOKIN_GOKEI_{st} char(10),FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["SHUSSOBETSU_BANUSHI"] += $"SETTEI_NEN_{st},HONSHOKIN_GOKEI_{st},FUKASHOKIN_GOKEI_{st},";
                for (int j = 1; j <= 6; j++) {
                    if (j != 6) {
                        sql += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st} char(6),";
                        GlobalData.columnNames["SHUSSOBETSU_BANUSHI"] += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st},";
                    } else {
                        sql += $"CHUO_GOKEI_CHAKUGAI_{st} char(6),";
                        GlobalData.columnNames["SHUSSOBETSU_BANUSHI"] += $"CHUO_GOKEI_CHAKUGAI_{st},";
                    }
                }
            }
            // SHUSSOBETSU_BANUSHI has 35 columns: 17 opening and 18 per period.
            sql += "primary key(RACE_CODE,KETTO_TOROKU_BANGO))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["SHUSSOBETSU_BANUSHI"] = GlobalData.columnNames["SHUSSOBETSU_BANUSHI"].Remove(GlobalData.columnNames["SHUSSOBETSU_BANUSHI"].Length - 1);
            GlobalData.primaryKeys["SHUSSOBETSU_BANUSHI"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //出走別生産者成績
            sql = "create table if not exists SHUSSOBETSU_SEISANSHA2 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(36),SEISANSHA_CODE char(8),SEISANSHAMEI_HOJINKAKU_ARI varchar(72),SEISANSHAMEI_HOJINKAKU_NASHI varchar(72),";
            // The same 17-column opening shape as SHUSSOBETSU_BANUSHI, with SEISANSHA fields in
            // place of BANUSHI ones. SEISANSHA_CODE is char(8).
            GlobalData.columnNames["SHUSSOBETSU_SEISANSHA2"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,SEISANSHA_CODE,SEISANSHAMEI_HOJINKAKU_ARI,SEISANSHAMEI_HOJINKAKU_NASHI,";
            // Same two-period layout as SHUSSOBETSU_BANUSHI.
            foreach (string st in lsogo) {
                sql += $"SETTEI_NEN_{st} char(4),HONSHOKIN_GOKEI_{st} char(10),FUKASHOKIN_GOKEI_{st} char(10),";
                GlobalData.columnNames["SHUSSOBETSU_SEISANSHA2"] += $"SETTEI_NEN_{st},HONSHOKIN_GOKEI_{st},FUKASHOKIN_GOKEI_{st},";
                for (int j = 1; j <= 6; j++) {
                    if (j != 6) {
                        sql += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st} char(6),";
                        GlobalData.columnNames["SHUSSOBETSU_SEISANSHA2"] += $"CHUO_GOKEI_{j.ToString()}CHAKU_{st},";
                    } else {
                        sql += $"CHUO_GOKEI_CHAKUGAI_{st} char(6),";
                        GlobalData.columnNames["SHUSSOBETSU_SEISANSHA2"] += $"CHUO_GOKEI_CHAKUGAI_{st},";
                    }
                }
            }
            // SHUSSOBETSU_SEISANSHA2 has 35 columns, like SHUSSOBETSU_BANUSHI.
            sql += "primary key(RACE_CODE,KETTO_TOROKU_BANGO))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["SHUSSOBETSU_SEISANSHA2"] = GlobalData.columnNames["SHUSSOBETSU_SEISANSHA2"].Remove(GlobalData.columnNames["SHUSSOBETSU_SEISANSHA2"].Length - 1);
            GlobalData.primaryKeys["SHUSSOBETSU_SEISANSHA2"] = "RACE_CODE,KETTO_TOROKU_BANGO";

            //レコードマスタ
            sql = "create table if not exists RECORD_MASTER (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RECORD_SHIKIBETSU_KUBUN char(1),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),TOKUBETSU_KYOSO_BANGO char(4),KYOSOMEI_HONDAI varchar(60),GRADE_CODE char(1),KYOSO_SHUBETSU_CODE char(2),KYORI char(4),TRACK_CODE char(2),RECORD_KUBUN char(1),RECORD_TIME char(4),TENKO_CODE char(1),SHIBA_BABAJOTAI_CODE char(1),DIRT_BABAJOTAI_CODE char(1),";
            // The opening has 24 names and ends in a comma, since the holder loop follows.
            GlobalData.columnNames["RECORD_MASTER"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RECORD_SHIKIBETSU_KUBUN,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,TOKUBETSU_KYOSO_BANGO,KYOSOMEI_HONDAI,GRADE_CODE,KYOSO_SHUBETSU_CODE,KYORI,TRACK_CODE,RECORD_KUBUN,RECORD_TIME,TENKO_CODE,SHIBA_BABAJOTAI_CODE,DIRT_BABAJOTAI_CODE,";
            // Three holder slots with nine columns each, for 27 columns.
            for (int j = 1; j <= 3; j++) {//保持馬情報
                // For j = 3 the nine names run HOJIUMA3_KETTO_TOROKU_BANGO to HOJIUMA3_KISHUMEI.
                // CHOKYOSHIMEI and KISHUMEI are varchar(34) here, the full-name width the master
                // tables use.
                sql += $"HOJIUMA{j.ToString()}_KETTO_TOROKU_BANGO char(10),HOJIUMA{j.ToString()}_BAMEI varchar(36),HOJIUMA{j.ToString()}_UMAKIGO_CODE char(2),HOJIUMA{j.ToString()}_SEIBETSU_CODE char(1),HOJIUMA{j.ToString()}_CHOKYOSHI_CODE char(5),HOJIUMA{j.ToString()}_CHOKYOSHIMEI varchar(34),HOJIUMA{j.ToString()}_FUTAN_JURYO char(3),HOJIUMA{j.ToString()}_KISHU_CODE char(5),HOJIUMA{j.ToString()}_KISHUMEI varchar(34),";
                GlobalData.columnNames["RECORD_MASTER"] += $"HOJIUMA{j.ToString()}_KETTO_TOROKU_BANGO,HOJIUMA{j.ToString()}_BAMEI,HOJIUMA{j.ToString()}_UMAKIGO_CODE,HOJIUMA{j.ToString()}_SEIBETSU_CODE,HOJIUMA{j.ToString()}_CHOKYOSHI_CODE,HOJIUMA{j.ToString()}_CHOKYOSHIMEI,HOJIUMA{j.ToString()}_FUTAN_JURYO,HOJIUMA{j.ToString()}_KISHU_CODE,HOJIUMA{j.ToString()}_KISHUMEI,";
            }
            // A record row is identified only by all six key columns together, and each of them
            // becomes NOT NULL.
            sql += "primary key(RECORD_SHIKIBETSU_KUBUN,RACE_CODE,TOKUBETSU_KYOSO_BANGO,KYOSO_SHUBETSU_CODE,KYORI,TRACK_CODE))";
            // RECORD_MASTER has 51 columns: 24 opening and 27 holder columns.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["RECORD_MASTER"] = GlobalData.columnNames["RECORD_MASTER"].Remove(GlobalData.columnNames["RECORD_MASTER"].Length - 1);
            // The order of this key string follows the key clause in the statement,
            // RECORD_SHIKIBETSU_KUBUN first.
            GlobalData.primaryKeys["RECORD_MASTER"] = "RECORD_SHIKIBETSU_KUBUN,RACE_CODE,TOKUBETSU_KYOSO_BANGO,KYOSO_SHUBETSU_CODE,KYORI,TRACK_CODE";

            //坂路調教
            sql = "create table if not exists HANRO_CHOKYO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),TRACEN_KUBUN char(1),CHOKYO_NENGAPPI char(8),CHOKYO_JIKOKU char(4),KETTO_TOROKU_BANGO char(10),TIME_GOKEI_4FURLONG char(4),LAP_TIME_4FURLONG char(3),TIME_GOKEI_3FURLONG char(4),LAP_TIME_3FURLONG char(3),TIME_GOKEI_2FURLONG char(4),LAP_TIME_2FURLONG char(3),LAP_TIME_1FURLONG char(3),primary key(TRACEN_KUBUN,CHOKYO_NENGAPPI,CHOKYO_JIKOKU,KETTO_TOROKU_BANGO))";
            // 16 columns. Lap and total times alternate from 4 furlongs down, and
            // LAP_TIME_1FURLONG closes the list with no total beside it.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HANRO_CHOKYO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,TRACEN_KUBUN,CHOKYO_NENGAPPI,CHOKYO_JIKOKU,KETTO_TOROKU_BANGO,TIME_GOKEI_4FURLONG,LAP_TIME_4FURLONG,TIME_GOKEI_3FURLONG,LAP_TIME_3FURLONG,TIME_GOKEI_2FURLONG,LAP_TIME_2FURLONG,LAP_TIME_1FURLONG";
            // One row per training session, keyed by training centre, date, time and horse.
            GlobalData.primaryKeys["HANRO_CHOKYO"] = "TRACEN_KUBUN,CHOKYO_NENGAPPI,CHOKYO_JIKOKU,KETTO_TOROKU_BANGO";

            //競走馬市場取引価格
            sql = "create table if not exists KYOSOBA_TORIHIKI_KAKAKU2 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KETTO_TOROKU_BANGO char(10),CHICHI_HANSHOKU_TOROKU_BANGO char(10),HAHA_HANSHOKU_TOROKU_BANGO char(10),SEINEN char(4),SHUSAISHA_SHIJO_CODE char(6),SHUSAISHA_MEISHO varchar(40),SHIJO_MEISHO varchar(80),KAISAI_KIKAN_KAISHIBI char(8),KAISAI_KIKAN_SHURYOBI char(8),TORIHIKIJI_NENREI char(1),TORIHIKI_KAKAKU char(10),primary key(KETTO_TOROKU_BANGO,SHUSAISHA_SHIJO_CODE,KAISAI_KIKAN_KAISHIBI))";
            // 16 columns. TORIHIKI_KAKAKU is char(10), and the key combines the horse, the market
            // code and the period start date.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["KYOSOBA_TORIHIKI_KAKAKU2"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KETTO_TOROKU_BANGO,CHICHI_HANSHOKU_TOROKU_BANGO,HAHA_HANSHOKU_TOROKU_BANGO,SEINEN,SHUSAISHA_SHIJO_CODE,SHUSAISHA_MEISHO,SHIJO_MEISHO,KAISAI_KIKAN_KAISHIBI,KAISAI_KIKAN_SHURYOBI,TORIHIKIJI_NENREI,TORIHIKI_KAKAKU";
            // A horse can appear once per market and start date.
            GlobalData.primaryKeys["KYOSOBA_TORIHIKI_KAKAKU2"] = "KETTO_TOROKU_BANGO,SHUSAISHA_SHIJO_CODE,KAISAI_KIKAN_KAISHIBI";

            //馬名意味由来
            sql = "create table if not exists BAMEI_IMI_YURAI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KETTO_TOROKU_BANGO char(10) not null primary key,BAMEI varchar(36),BAMEI_IMI_YURAI varchar(64))";
            // Eight columns. BAMEI_IMI_YURAI is varchar(64).
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["BAMEI_IMI_YURAI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KETTO_TOROKU_BANGO,BAMEI,BAMEI_IMI_YURAI";
            // One row per horse.
            GlobalData.primaryKeys["BAMEI_IMI_YURAI"] = "KETTO_TOROKU_BANGO";

            //開催スケジュール
            sql = "create table if not exists KAISAI_SCHEDULE (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KAISAI_CODE char(14) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),YOBI_CODE char(1),";
            // The opening has 12 names and ends in a comma, since the JUSHO loop follows.
            GlobalData.columnNames["KAISAI_SCHEDULE"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KAISAI_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,YOBI_CODE,";
            // Three slots with twelve columns each, for 36 columns. char (1) with a space is
            // accepted by both databases.
            for (int j = 1; j <= 3; j++) {
                // For j = 2 the group runs JUSHO2_TOKUBETSU_KYOSO_BANGO to JUSHO2_TRACK_CODE.
                // These slots hold no RACE_CODE, unlike the JUSHO slots in KISHU_MASTER.
                sql += $"JUSHO{j.ToString()}_TOKUBETSU_KYOSO_BANGO char(4),JUSHO{j.ToString()}_KYOSOMEI_HONDAI varchar(60),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_10 varchar(20),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_6 varchar(12),JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_3 varchar(6),JUSHO{j.ToString()}_JUSHO_KAIJI char(3),JUSHO{j.ToString()}_GRADE_CODE char (1),JUSHO{j.ToString()}_KYOSO_SHUBETSU_CODE char(2),JUSHO{j.ToString()}_KYOSO_KIGO_CODE char(3),JUSHO{j.ToString()}_JURYO_SHUBETSU_CODE char(1),JUSHO{j.ToString()}_KYORI char(4),JUSHO{j.ToString()}_TRACK_CODE char(2),";
                GlobalData.columnNames["KAISAI_SCHEDULE"] += $"JUSHO{j.ToString()}_TOKUBETSU_KYOSO_BANGO,JUSHO{j.ToString()}_KYOSOMEI_HONDAI,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_10,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_6,JUSHO{j.ToString()}_KYOSOMEI_RYAKUSHO_3,JUSHO{j.ToString()}_JUSHO_KAIJI,JUSHO{j.ToString()}_GRADE_CODE,JUSHO{j.ToString()}_KYOSO_SHUBETSU_CODE,JUSHO{j.ToString()}_KYOSO_KIGO_CODE,JUSHO{j.ToString()}_JURYO_SHUBETSU_CODE,JUSHO{j.ToString()}_KYORI,JUSHO{j.ToString()}_TRACK_CODE,";
            }
            // Trailing comma cut from both strings before ) closes the table.
            sql = sql.Remove(sql.Length - 1);
            // After the cut KAISAI_SCHEDULE has 48 columns: 12 opening and 36 race slots.
            GlobalData.columnNames["KAISAI_SCHEDULE"] = GlobalData.columnNames["KAISAI_SCHEDULE"].Remove(GlobalData.columnNames["KAISAI_SCHEDULE"].Length - 1);
            sql += ")";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.primaryKeys["KAISAI_SCHEDULE"] = "KAISAI_CODE";

            //開催日
            sql = "create table if not exists KAISAIBI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),KAISAIBI char(8),primary key(KAISAIBI))";
            // Five columns. The date itself is the key, so each KAISAIBI value has one row.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // This table has no DATA_SAKUSEI_NENGAPPI, unlike the others.
            GlobalData.columnNames["KAISAIBI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,KAISAIBI";
            GlobalData.primaryKeys["KAISAIBI"] = "KAISAIBI";

            //系統情報
            sql = "create table if not exists KEITO_JOHO2 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),HANSHOKU_TOROKU_BANGO char(10) not null primary key,KEITO_ID varchar(30),KEITO_MEI varchar(36),KEITO_SETSUMEI text)";
            // text is accepted by both databases, so one statement serves both.
            if (dbkind == "MySQL") {
                // Nine columns. The key, HANSHOKU_TOROKU_BANGO, is the same column that keys
                // HANSHOKUBA_MASTER2.
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["KEITO_JOHO2"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,HANSHOKU_TOROKU_BANGO,KEITO_ID,KEITO_MEI,KEITO_SETSUMEI";
            GlobalData.primaryKeys["KEITO_JOHO2"] = "HANSHOKU_TOROKU_BANGO";

            //コース情報
            sql = "create table if not exists COURSE_JOHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KEIBAJO_CODE char(2),KYORI char(4),TRACK_CODE char(2),COURSE_KAISHU_NENGAPPI char(8),COURSE_SETSUMEI text,primary key(KEIBAJO_CODE,KYORI,TRACK_CODE,COURSE_KAISHU_NENGAPPI))";
            // Ten columns. COURSE_SETSUMEI is text, with no declared length.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["COURSE_JOHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KEIBAJO_CODE,KYORI,TRACK_CODE,COURSE_KAISHU_NENGAPPI,COURSE_SETSUMEI";
            // COURSE_KAISHU_NENGAPPI is in the key, so each date keeps its own description for the
            // same course.
            GlobalData.primaryKeys["COURSE_JOHO"] = "KEIBAJO_CODE,KYORI,TRACK_CODE,COURSE_KAISHU_NENGAPPI";

            //データマイニング時間順
            sql = "create table if not exists DATA_MINING_TIME (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4), KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),DATA_SAKUSEI_JIFUN char(4),";
            // The opening has 13 names, ending with DATA_SAKUSEI_JIFUN, char(4).
            GlobalData.columnNames["DATA_MINING_TIME"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,DATA_SAKUSEI_JIFUN,";
            // Eighteen slots with four columns each, for 72 columns.
            for (int j = 1; j <= 18; j++) {
                // For j = 18 this adds UMABAN18 and the three MINING_YOSO18 columns. With 13
                // opening columns the table reaches 85.
                sql += $"UMABAN{j.ToString()} char(2),MINING_YOSO{j.ToString()}_SOHA_TIME char(5),MINING_YOSO{j.ToString()}_GOSA_PLUS char(4),MINING_YOSO{j.ToString()}_GOSA_MINUS char(4),";
                GlobalData.columnNames["DATA_MINING_TIME"] += $"UMABAN{j.ToString()},MINING_YOSO{j.ToString()}_SOHA_TIME,MINING_YOSO{j.ToString()}_GOSA_PLUS,MINING_YOSO{j.ToString()}_GOSA_MINUS,";
            }
            // The key clause takes up the comma left by the last slot, so only the name list needs
            // cutting below.
            sql += "primary key(RACE_CODE))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Name list cut only, since the statement ended with its key clause.
            GlobalData.columnNames["DATA_MINING_TIME"] = GlobalData.columnNames["DATA_MINING_TIME"].Remove(GlobalData.columnNames["DATA_MINING_TIME"].Length - 1);
            GlobalData.primaryKeys["DATA_MINING_TIME"] = "RACE_CODE";

            //データマイニング対戦型
            sql = "create table if not exists DATA_MINING_TAISEN (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),DATA_SAKUSEI_JIFUN char(4),";
            // The same 13-name opening as DATA_MINING_TIME.
            GlobalData.columnNames["DATA_MINING_TAISEN"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,DATA_SAKUSEI_JIFUN,";
            // Eighteen slots with two columns each, for 36 columns.
            for (int j = 1; j <= 18; j++) {
                // MINING_YOSO{j}_SCORE is char(4). The table ends at 49 columns: 13 opening and 36
                // in the slots.
                sql += $"UMABAN{j.ToString()} char(2),MINING_YOSO{j.ToString()}_SCORE char(4),";
                // The spaces inside { j.ToString() } do not change the text. The names still read
                // UMABAN1 to UMABAN18.
                GlobalData.columnNames["DATA_MINING_TAISEN"] += $"UMABAN{ j.ToString() },MINING_YOSO{j.ToString()}_SCORE,";
            }
            sql += "primary key(RACE_CODE))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["DATA_MINING_TAISEN"] = GlobalData.columnNames["DATA_MINING_TAISEN"].Remove(GlobalData.columnNames["DATA_MINING_TAISEN"].Length - 1);
            GlobalData.primaryKeys["DATA_MINING_TAISEN"] = "RACE_CODE";

            //WIN5
            sql = "create table if not exists WIN5 (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KAISAI_NEN char(4),KAISAI_GAPPI char(4),";
            // The opening has seven names and no RACE_CODE. Dates are carried by KAISAI_NEN and
            // KAISAI_GAPPI.
            GlobalData.columnNames["WIN5"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KAISAI_NEN,KAISAI_GAPPI,";
            // Five legs with five columns each, for 25 columns.
            for (int j = 1; j <= 5; j++) {
                // Here the number goes at the end of each name, from RACE_CODE1 to RACE_BANGO5,
                // where tables such as KAISAI_SCHEDULE put it after a prefix, as in JUSHO1_.
                sql += $"RACE_CODE{j.ToString()} char(16),KEIBAJO_CODE{j.ToString()} char(2),KAISAI_KAIJI{j.ToString()} char(2),KAISAI_NICHIJI{j.ToString()} char(2),RACE_BANGO{j.ToString()} char(2),";
                GlobalData.columnNames["WIN5"] += $"RACE_CODE{j.ToString()},KEIBAJO_CODE{j.ToString()},KAISAI_KAIJI{j.ToString()},KAISAI_NICHIJI{j.ToString()},RACE_BANGO{j.ToString()},";
            }
            // WIN5_HATSUBAI_HYOSU is column 33, after the 7 opening and 25 leg columns.
            sql += "WIN5_HATSUBAI_HYOSU char(11),";
            GlobalData.columnNames["WIN5"] += "WIN5_HATSUBAI_HYOSU,";
            // Five YUKO_HYOSU columns, one per leg.
            for (int j = 1; j <= 5; j++) {
                sql += $"YUKO_HYOSU{j.ToString()} char(11),";
                GlobalData.columnNames["WIN5"] += $"YUKO_HYOSU{j.ToString()},";
            }
            // One row per date, keyed by KAISAI_NEN and KAISAI_GAPPI.
            sql += "HENKAN_FLAG_WIN5 char(1),FUSEIRITSU_FLAG_WIN5 char(1),TEKICHU_NASHI_FLAG char(1),CARRY_OVER_SHOKI char(15),CARRY_OVER_ZANDAKA char(15),primary key(KAISAI_NEN,KAISAI_GAPPI))";
            // WIN5 has 43 columns: 7 opening, 25 leg, 1 sales count, 5 valid counts and 5 closing.
            // CARRY_OVER_SHOKI and CARRY_OVER_ZANDAKA are char(15), the widest here.
            GlobalData.columnNames["WIN5"] += "HENKAN_FLAG_WIN5,FUSEIRITSU_FLAG_WIN5,TEKICHU_NASHI_FLAG,CARRY_OVER_SHOKI,CARRY_OVER_ZANDAKA";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.primaryKeys["WIN5"] = "KAISAI_NEN,KAISAI_GAPPI";

            //WIN5払戻し
            sql = "create table if not exists WIN5_HARAIMODOSHI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),KAISAI_NEN char(4),KAISAI_GAPPI char(4),";
            // The same seven-name opening as WIN5.
            GlobalData.columnNames["WIN5_HARAIMODOSHI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,KAISAI_NEN,KAISAI_GAPPI,";
            for (int j = 1; j <= 5; j++) {
                // WIN5_KUMIBAN1 to WIN5_KUMIBAN5 are char(2) each and all belong to the key.
                sql += $"WIN5_KUMIBAN{j.ToString()} char(2),";
                GlobalData.columnNames["WIN5_HARAIMODOSHI"] += $"WIN5_KUMIBAN{j.ToString()},";
            }
            // Seven-column key, so each five-number combination on a date is its own row.
            sql += "WIN5_HARAIMODOSHIKIN char(9),TEKICHU_HYOSU char(10),primary key(KAISAI_NEN,KAISAI_GAPPI,WIN5_KUMIBAN1,WIN5_KUMIBAN2,WIN5_KUMIBAN3,WIN5_KUMIBAN4,WIN5_KUMIBAN5))";
            // 14 columns. Every key column becomes NOT NULL, including all five KUMIBAN columns.
            GlobalData.columnNames["WIN5_HARAIMODOSHI"] += "WIN5_HARAIMODOSHIKIN,TEKICHU_HYOSU";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.primaryKeys["WIN5_HARAIMODOSHI"] = "KAISAI_NEN,KAISAI_GAPPI,WIN5_KUMIBAN1,WIN5_KUMIBAN2,WIN5_KUMIBAN3,WIN5_KUMIBAN4,WIN5_KUMIBAN5";

            //競走馬除外情報
            sql = "create table if not exists KYOSOBA_JOGAI_JOHO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),KETTO_TOROKU_BANGO char(10),BAMEI varchar(108),SHUTSUBA_TOHYO_UKETSUKE char(3),SHUSSO_KUBUN char(1),JOGAI_JOTAI_KUBUN char(1),primary key(RACE_CODE,KETTO_TOROKU_BANGO,SHUTSUBA_TOHYO_UKETSUKE))";
            // 17 columns. BAMEI is varchar(108) here, three times the 36 used elsewhere.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // The name list follows the statement order exactly, ending with JOGAI_JOTAI_KUBUN.
            GlobalData.columnNames["KYOSOBA_JOGAI_JOHO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,KETTO_TOROKU_BANGO,BAMEI,SHUTSUBA_TOHYO_UKETSUKE,SHUSSO_KUBUN,JOGAI_JOTAI_KUBUN";
            // SHUTSUBA_TOHYO_UKETSUKE is in the key, so one horse can have several rows in the
            // same race.
            GlobalData.primaryKeys["KYOSOBA_JOGAI_JOHO"] = "RACE_CODE,KETTO_TOROKU_BANGO,SHUTSUBA_TOHYO_UKETSUKE";

            //WOODチップ調教
            sql = "create table if not exists WOODCHIP_CHOKYO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),TRACEN_KUBUN char(1),CHOKYO_NENGAPPI char(8),CHOKYO_JIKOKU char(4),KETTO_TOROKU_BANGO char(10),COURSE char(1),BABAMAWARI char(1),YOBI char(1),TIME_GOKEI_10FURLONG char(4),LAPTIME_10FURLONG char(3),TIME_GOKEI_9FURLONG char(4),LAPTIME_9FURLONG char(3),TIME_GOKEI_8FURLONG char(4),LAPTIME_8FURLONG char(3),TIME_GOKEI_7FURLONG char(4),LAPTIME_7FURLONG char(3),TIME_GOKEI_6FURLONG char(4),LAPTIME_6FURLONG char(3),TIME_GOKEI_5FURLONG char(4),LAPTIME_5FURLONG char(3),TIME_GOKEI_4FURLONG char(4),LAPTIME_4FURLONG char(3),TIME_GOKEI_3FURLONG char(4),LAPTIME_3FURLONG char(3),TIME_GOKEI_2FURLONG char(4),LAPTIME_2FURLONG char(3),LAPTIME_1FURLONG char(3),primary key(TRACEN_KUBUN,CHOKYO_NENGAPPI,CHOKYO_JIKOKU,KETTO_TOROKU_BANGO))";
            // 31 columns. The key is the same four columns as HANRO_CHOKYO: training centre, date,
            // time and horse.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // Column names here use LAPTIME, while HANRO_CHOKYO uses LAP_TIME.
            GlobalData.columnNames["WOODCHIP_CHOKYO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,TRACEN_KUBUN,CHOKYO_NENGAPPI,CHOKYO_JIKOKU,KETTO_TOROKU_BANGO,COURSE,BABAMAWARI,YOBI,TIME_GOKEI_10FURLONG,LAPTIME_10FURLONG,TIME_GOKEI_9FURLONG,LAPTIME_9FURLONG,TIME_GOKEI_8FURLONG,LAPTIME_8FURLONG,TIME_GOKEI_7FURLONG,LAPTIME_7FURLONG,TIME_GOKEI_6FURLONG,LAPTIME_6FURLONG,TIME_GOKEI_5FURLONG,LAPTIME_5FURLONG,TIME_GOKEI_4FURLONG,LAPTIME_4FURLONG,TIME_GOKEI_3FURLONG,LAPTIME_3FURLONG,TIME_GOKEI_2FURLONG,LAPTIME_2FURLONG,LAPTIME_1FURLONG";
            GlobalData.primaryKeys["WOODCHIP_CHOKYO"] = "TRACEN_KUBUN,CHOKYO_NENGAPPI,CHOKYO_JIKOKU,KETTO_TOROKU_BANGO";

            //馬体重
            sql = "create table if not exists BATAIJU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUIKIHI_JIFUN char(8),";
            // This table and the change tables below spell the time column HAPPYO_TSUIKIHI_JIFUN,
            // while the odds tables use HAPPYO_TSUKIHI_JIFUN. Code that names the column has to
            // use each table's own spelling.
            GlobalData.columnNames["BATAIJU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUIKIHI_JIFUN,";
            // Eighteen slots with five columns each, for 90 columns. Every slot sits in the one
            // row for the race.
            for (int j = 1; j <= 18; j++) {
                // BAMEI{j} is char(36) here, where most tables use varchar(36). For j = 18 the
                // slot ends with ZOGEN_SA18.
                sql += $"UMABAN{j.ToString()} char(2),BAMEI{j.ToString()} char(36),BATAIJU{j.ToString()} char(3),ZOGEN_FUGO{j.ToString()} char(1),ZOGEN_SA{j.ToString()} char(3),";
                GlobalData.columnNames["BATAIJU"] += $"UMABAN{j.ToString()},BAMEI{j.ToString()},BATAIJU{j.ToString()},ZOGEN_FUGO{j.ToString()},ZOGEN_SA{j.ToString()},";
            }
            sql += "primary key(RACE_CODE))";
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // After the cut there are 103 names: 13 opening and 90 in the slots. The last is
            // ZOGEN_SA18.
            GlobalData.columnNames["BATAIJU"] = GlobalData.columnNames["BATAIJU"].Remove(GlobalData.columnNames["BATAIJU"].Length - 1);
            GlobalData.primaryKeys["BATAIJU"] = "RACE_CODE";

            //天候馬場状態
            sql = "create table if not exists TENKO_BABA_JOTAI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(14),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),HAPPYO_TSUIKIHI_JIFUN char(8),HENKO_SHIKIBETU char(1),TENKO_JOTAI_GENZAI char(1),BABA_JOTAI_SHIBA_GENZAI char(1),BABA_JOTAI_DIRT_GENZAI char(1),TENKO_JOTAI_HENKOMAE char(1),BABA_JOTAI_SHIBA_HENKOMAE char(1),BABA_JOTAI_DIRT_HENKOMAE char(1),primary key(RACE_CODE,HAPPYO_TSUIKIHI_JIFUN,HENKO_SHIKIBETU))";
            // 19 columns. Unlike the other race tables there is no RACE_BANGO column, and
            // RACE_CODE is the narrower char(14).
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // RACE_CODE is char(14) in this table, against char(16) in the others.
            GlobalData.columnNames["TENKO_BABA_JOTAI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,HAPPYO_TSUIKIHI_JIFUN,HENKO_SHIKIBETU,TENKO_JOTAI_GENZAI,BABA_JOTAI_SHIBA_GENZAI,BABA_JOTAI_DIRT_GENZAI,TENKO_JOTAI_HENKOMAE,BABA_JOTAI_SHIBA_HENKOMAE,BABA_JOTAI_DIRT_HENKOMAE";
            GlobalData.primaryKeys["TENKO_BABA_JOTAI"] = "RACE_CODE,HAPPYO_TSUIKIHI_JIFUN,HAPPYO_TSUIKIHI_JIFUN,HENKO_SHIKIBETU";

            //出走取消競走除外情報
            sql = "create table if not exists SHUSSOTORIKESHI_KYOSOJOGAI (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUIKIHI_JIFUN char(8),UMABAN char(2),BAMEI varchar(36),JIYU_KUBUN char(3),primary key(RACE_CODE,UMABAN))";
            // 16 columns. JIYU_KUBUN is char(3) here, against char(1) in COURSE_HENKO.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["SHUSSOTORIKESHI_KYOSOJOGAI"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUIKIHI_JIFUN,UMABAN,BAMEI,JIYU_KUBUN";
            // One row per horse number in a race. The announcement time is not part of the key.
            GlobalData.primaryKeys["SHUSSOTORIKESHI_KYOSOJOGAI"] = "RACE_CODE,UMABAN";

            //騎手変更
            sql = "create table if not exists KISHU_HENKO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16),KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUIKIHI_JIFUN char(8),UMABAN char(2),BAMEI varchar(36),FUTAN_JURYO char(3),KISHU_CODE char(5),KISHUMEI char(34),KISHU_MINARAI_CODE char(1),FUTAN_JURYO_HENKOMAE char(3),KISHU_CODE_HENKOMAE char(5),KISHUMEI_HENKOMAE char(34),KISHU_MINARAI_CODE_HENKOMAE char(1),primary key(RACE_CODE,HAPPYO_TSUIKIHI_JIFUN,UMABAN))";
            // 23 columns. KISHUMEI and KISHUMEI_HENKOMAE are char(34) here, where KISHU_MASTER and
            // SHUSSOBETSU_KISHU use varchar(34).
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["KISHU_HENKO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUIKIHI_JIFUN,UMABAN,BAMEI,FUTAN_JURYO,KISHU_CODE,KISHUMEI,KISHU_MINARAI_CODE,FUTAN_JURYO_HENKOMAE,KISHU_CODE_HENKOMAE,KISHUMEI_HENKOMAE,KISHU_MINARAI_CODE_HENKOMAE";
            // Announcement time is part of the key, so each change is kept as its own row.
            GlobalData.primaryKeys["KISHU_HENKO"] = "RACE_CODE,HAPPYO_TSUIKIHI_JIFUN,UMABAN";

            //発走時刻変更
            sql = "create table if not exists HASSOJIKOKU_HENKO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUIKIHI_JIFUN char(8),HENKOGO_HASSO_JIKOKU char(4),HENKOMAE_HASSO_JIKOKU char(4))";
            // 15 columns, with one row per race through the inline key.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["HASSOJIKOKU_HENKO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUIKIHI_JIFUN,HENKOGO_HASSO_JIKOKU,HENKOMAE_HASSO_JIKOKU";
            // One row per race.
            GlobalData.primaryKeys["HASSOJIKOKU_HENKO"] = "RACE_CODE";

            //コース変更
            sql = "create table if not exists COURSE_HENKO (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),RECORD_SHUBETSU_ID char(2),DATA_KUBUN char(1),DATA_SAKUSEI_NENGAPPI char(8),RACE_CODE char(16) not null primary key,KAISAI_NEN char(4),KAISAI_GAPPI char(4),KEIBAJO_CODE char(2),KAISAI_KAIJI char(2),KAISAI_NICHIJI char(2),RACE_BANGO char(2),HAPPYO_TSUIKIHI_JIFUN char(8),HENKOGO_KYORI char(4),HEIKOGO_TRACK_CODE char(4),HENKOMAE_KYORI char(4),HEIKOMAE_TRACK_CODE char(4),JIYU_KUBUN char(1))";
            // 18 columns, keyed inline on RACE_CODE like HASSOJIKOKU_HENKO.
            if (dbkind == "MySQL") {
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            GlobalData.columnNames["COURSE_HENKO"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,RECORD_SHUBETSU_ID,DATA_KUBUN,DATA_SAKUSEI_NENGAPPI,RACE_CODE,KAISAI_NEN,KAISAI_GAPPI,KEIBAJO_CODE,KAISAI_KAIJI,KAISAI_NICHIJI,RACE_BANGO,HAPPYO_TSUIKIHI_JIFUN,HENKOGO_KYORI,HEIKOGO_TRACK_CODE,HENKOMAE_KYORI,HEIKOMAE_TRACK_CODE,JIYU_KUBUN";
            GlobalData.primaryKeys["COURSE_HENKO"] = "RACE_CODE";

            //所有者・服色情報
            if (dbkind == "MySQL") {
                // The binary column needs blob in MySQL and bytea in PostgreSQL, so this statement
                // is written once per database. A MySQL blob holds at most 65,535 bytes.
                sql = "create table if not exists SHOBUFUKU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),BANUSHI_CODE char(6) not null primary key,FUKUSHOKU_HYOJI varchar(60),SHOBUFUKU_BIN blob)";
                // The MySQL form of SHOBUFUKU is sent only through cmd on conn.
                cmd = new MySqlConnector.MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            } else {
                // The PostgreSQL form differs only in the type of SHOBUFUKU_BIN.
                sql = "create table if not exists SHOBUFUKU (INSERT_TIMESTAMP char(19),UPDATE_TIMESTAMP char(19),BANUSHI_CODE char(6) not null primary key,FUKUSHOKU_HYOJI varchar(60),SHOBUFUKU_BIN bytea)";
                cmdpg = new NpgsqlCommand(sql, connpg);
                cmdpg.ExecuteNonQuery();
            }
            // SHOBUFUKU has no RECORD_SHUBETSU_ID, DATA_KUBUN or DATA_SAKUSEI_NENGAPPI, so its
            // list has only five names.
            GlobalData.columnNames["SHOBUFUKU"] = "INSERT_TIMESTAMP,UPDATE_TIMESTAMP,BANUSHI_CODE,FUKUSHOKU_HYOJI,SHOBUFUKU_BIN";
            GlobalData.primaryKeys["SHOBUFUKU"] = "BANUSHI_CODE";

            // Closes the connection opened before the code tables and disposes the last command
            // built.
            if (dbkind == "MySQL") {
                // Only the command built last is disposed here. conn2 and connpg2 were already
                // closed during the existence check.
                cmd.Dispose();
                conn.Close();
            } else {
                // connpg is closed but not disposed, so the same object can be opened again later.
                cmdpg.Dispose();
                connpg.Close();
            }
        }
	}
}
