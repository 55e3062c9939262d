/*
 * A WPF settings window that loads values from minolix.ini into its controls, lets the user edit
 * them, and writes them back before starting minolix.exe or closing. Every ini read and write goes
 * through GetValueString and SetValue, which wrap the Win32 private-profile functions. The
 * constructor builds 39 checkbox rows, and row i pairs with DataKeys[i]. Read_Set and Write_Set
 * walk the same fixed index ranges, so each ini section only covers the rows whose checkbox for
 * that section is visible. ListView1 must be filled before Read_Set runs, because Read_Set indexes
 * into its items.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;

namespace wminolix
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The path is relative, so File.Exists checks it against the process's current working
        /// directory.
        /// </summary>
        private const string IniFile = ".\\minolix.ini";
        private const string IniMissingMessage = "minolix.iniが有りません!";

        /// <summary>
        /// Holds 40 keys, and index i is the ini key for row i of ListView1, so both must keep the
        /// same order. The loops reach index 38 at most, which leaves "SF" at 39 without a row. The
        /// SHOBUFUKU value is read and written with its own literal "SF" key instead.
        /// </summary>
        private static readonly string[] DataKeys = new string[] { "ALL", "TK", "RA", "SE", "HR", "H1", "H6", "O1", "O2", "O3", "O4", "O5", "O6", "WF", "JG", "UM", "KS", "CH", "BR", "BN", "RC", "HN", "SK", "BT", "DM", "TM", "CK", "HC", "YS", "HS", "HY", "CS", "WC", "WH", "WE", "AV", "JC", "TC", "CC", "SF" };

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// Returns "" when the section or key is absent, because that is the default passed to the
        /// API. A value longer than the buffer comes back cut to fit it, less the terminating null.
        /// The character count returned by the API is discarded.
        /// </summary>
        public static string GetValueString(string section, string key, string fileName)
        {
            StringBuilder buffer = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "", buffer, Convert.ToUInt32(buffer.Capacity), fileName);
            return buffer.ToString();
        }

        /// <summary>
        /// The API's return value is ignored, so a failed write gives no sign to the caller.
        /// </summary>
        public static void SetValue(string section, string key, string value, string fileName)
        {
            WritePrivateProfileString(section, key, value, fileName);
        }

        /// <summary>
        /// Builds the rows first, then fills them from the ini. If the file is missing, it shows a
        /// message and shuts the application down.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            DataContext = this;

            // The five flags after the name set which checkbox columns are visible, in this order:
            // setup, chikuseki, konshu, sokuho, jikeiretsu. For example, the O1 row at index 7
            // shows all five columns, which is why the JIKEIRETSU loops cover indexes 7 to 8 only.
            List<ListViewItems> items = new List<ListViewItems>();
            items.Add(CreateItem("セットアップ有", true, false, false, false, false));
            items.Add(CreateItem("TK [特別登録馬]", true, true, true, false, false));
            items.Add(CreateItem("RA [レース詳細]", true, true, true, true, false));
            items.Add(CreateItem("SE [馬毎レース情報]", true, true, true, true, false));
            items.Add(CreateItem("HR [払戻]", true, true, true, true, false));
            items.Add(CreateItem("H1 [票数1(三連単以外)]", true, true, true, true, false));
            items.Add(CreateItem("H6 [票数6(三連単)]", true, true, true, true, false));
            items.Add(CreateItem("O1 [オッズ1(単複枠)]", true, true, true, true, true));
            items.Add(CreateItem("O2 [オッズ2(馬連)]", true, true, true, true, true));
            items.Add(CreateItem("O3 [オッズ3(ワイド)]", true, true, true, true, false));
            items.Add(CreateItem("O4 [オッズ4(馬単)]", true, true, true, true, false));
            items.Add(CreateItem("O5 [オッズ5(三連複)]", true, true, true, true, false));
            items.Add(CreateItem("O6 [オッズ6(三連単)]", true, true, true, true, false));
            items.Add(CreateItem("WF [重勝式(WIN5)]", true, true, true, true, false));
            items.Add(CreateItem("JG [競走馬除外情報]", true, true, true, false, false));
            items.Add(CreateItem("UM [競走馬マスタ]", true, true, true, false, false));
            items.Add(CreateItem("KS [騎手マスタ]", true, true, true, false, false));
            items.Add(CreateItem("CH [調教師マスタ]", true, true, true, false, false));
            items.Add(CreateItem("BR [生産者マスタ]", true, true, true, false, false));
            items.Add(CreateItem("BN [馬主マスタ]", true, true, true, false, false));
            items.Add(CreateItem("RC [レコードマスタ]", true, true, true, false, false));
            items.Add(CreateItem("HN [繁殖馬マスタ]", true, true, true, false, false));
            items.Add(CreateItem("SK [産駒マスタ]", true, true, true, false, false));
            items.Add(CreateItem("BT [系統情報]", true, true, true, false, false));
            items.Add(CreateItem("DM [データマイニング・タイム型]", true, true, false, true, false));
            items.Add(CreateItem("TM [データマイニング・対戦型]", true, true, false, true, false));
            items.Add(CreateItem("CK [出走別着度数]", true, true, true, false, false));
            items.Add(CreateItem("HC [坂路調教]", true, true, false, false, false));
            items.Add(CreateItem("YS [開催スケジュール]", true, true, false, false, false));
            items.Add(CreateItem("HS [競走馬市場取引価格]", true, true, false, false, false));
            items.Add(CreateItem("HY [馬名の意味由来]", true, true, false, false, false));
            items.Add(CreateItem("CS [コース情報]", true, true, false, false, false));
            items.Add(CreateItem("WC [ウッドチップ調教]", true, true, false, false, false));
            items.Add(CreateItem("WH [馬体重]", false, false, false, true, false));
            items.Add(CreateItem("WE [天候馬場状態]", false, false, false, true, false));
            items.Add(CreateItem("AV [出走取消・競走除外]", false, false, false, true, false));
            items.Add(CreateItem("JC [変更情報(騎手)]", false, false, false, true, false));
            items.Add(CreateItem("TC [変更情報(発走時刻)]", false, false, false, true, false));
            items.Add(CreateItem("CC [変更情報(コース)]", false, false, false, true, false));
            ListView1.ItemsSource = items;

            // This must come after ItemsSource is set, since Read_Set writes into ListView1's rows
            // by index.
            if (File.Exists(IniFile))
            {
                Read_Set();
            }
            else
            {
                MessageBox.Show(IniMissingMessage);
                // Shutdown returns to this constructor, so the 0B41/0B42 checks below still run.
                Application.Current.Shutdown();
            }

            // When Read_Set has run, the box already holds the ini value. An empty value gets the
            // default, and a non-empty one is read again from the same key, which gives the same
            // text.
            if (TB_FT0B41.Text == "")
            {
                // This default has 12 digits, the same value the 0B41/0B42 reset buttons
                // write. The other feeds use 14.
                TB_FT0B41.Text = "202501010101";
            }
            else
            {
                TB_FT0B41.Text = GetValueString("FROMTIME", "0B41", IniFile);
            }
            if (TB_FT0B42.Text == "")
            {
                TB_FT0B42.Text = "202501010101";
            }
            else
            {
                TB_FT0B42.Text = GetValueString("FROMTIME", "0B42", IniFile);
            }
        }

        /// <summary>
        /// Every checked value starts false and only visibility varies per row. items_jikeiretsu is
        /// not set here, so it keeps whatever ListViewItems gives it.
        /// </summary>
        private static ListViewItems CreateItem(string name, bool showSetup, bool showChikuseki, bool showKonshu, bool showSokuho, bool showJikeiretsu)
        {
            ListViewItems item = new ListViewItems
            {
                items0 = name,
                items_setup = false,
                items_chikuseki = false,
                items_konshu = false,
                items_sokuho = false
            };
            // Only false flags change anything here. A true flag leaves that column at the
            // visibility ListViewItems starts with.
            if (!showSetup)
            {
                item.Items_setup_Visibility = Visibility.Collapsed;
            }
            if (!showChikuseki)
            {
                item.Items_chikuseki_Visibility = Visibility.Collapsed;
            }
            if (!showKonshu)
            {
                item.Items_konshu_Visibility = Visibility.Collapsed;
            }
            if (!showSokuho)
            {
                item.Items_sokuho_Visibility = Visibility.Collapsed;
            }
            if (!showJikeiretsu)
            {
                item.Items_jikeiretsu_Visibility = Visibility.Collapsed;
            }
            return item;
        }

        /// <summary>
        /// The index works against ListView1.Items because ItemsSource is the list built in the
        /// constructor. An index past 38 throws.
        /// </summary>
        private ListViewItems ItemAt(int index)
        {
            return (ListViewItems)ListView1.Items[index];
        }

        /// <summary>
        /// The stored text must be an integer, because an empty or non-numeric value makes
        /// int.Parse throw. Any non-zero number counts as true, so "1" and "2" read as true and "0"
        /// reads as false.
        /// </summary>
        private static bool ReadFlag(string section, string key)
        {
            return Convert.ToBoolean(int.Parse(GetValueString(section, key, IniFile)));
        }

        /// <summary>
        /// Writes "1" for true and "0" for false, which ReadFlag parses back.
        /// </summary>
        private static void WriteFlag(string section, string key, bool value)
        {
            SetValue(section, key, Convert.ToInt32(value).ToString(), IniFile);
        }

        /// <summary>
        /// Reloading overwrites every bound control with the file's contents, so any unsaved edits
        /// are lost.
        /// </summary>
        private void Read_Setting_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(IniFile))
            {
                Read_Set();
            }
            else
            {
                MessageBox.Show(IniMissingMessage);
            }
        }

        /// <summary>
        /// Copies the ini into the controls. The sections are read in the same order Write_Set
        /// writes them.
        /// </summary>
        private void Read_Set()
        {
            string dbKind = GetValueString("GENERAL", "DBKIND", IniFile);
            // An empty DBKIND is shown as MySQL, and the port branch below compares against that
            // shown text.
            Combo1.Text = dbKind == "" ? "MySQL" : dbKind;

            TB_ServerName.Text = GetValueString("GENERAL", "SERVER", IniFile);

            // Both ports are read, but only the one for the selected kind is shown. For example,
            // PostgreSQL with an empty PGPORT shows "5432". Any other kind leaves the port box as
            // it was.
            string mysqlPort = GetValueString("GENERAL", "MSPORT", IniFile);
            string postgresPort = GetValueString("GENERAL", "PGPORT", IniFile);
            if (Combo1.Text == "MySQL")
            {
                TB_PortNo.Text = mysqlPort == "" ? "3306" : mysqlPort;
            }
            else if (Combo1.Text == "PostgreSQL")
            {
                TB_PortNo.Text = postgresPort == "" ? "5432" : postgresPort;
            }

            TB_Database.Text = GetValueString("GENERAL", "DATABASE", IniFile);
            TB_UserName.Text = GetValueString("GENERAL", "USER", IniFile);
            TB_Password.Text = GetValueString("GENERAL", "PASS", IniFile);
            // PAUSE has no empty-value check, so the key must already hold an integer.
            CB_Pause.IsChecked = ReadFlag("GENERAL", "PAUSE");

            TB_FTTOKU.Text = GetValueString("FROMTIME", "TOKU", IniFile);
            TB_FTRACE.Text = GetValueString("FROMTIME", "RACE", IniFile);
            TB_FTDIFN.Text = GetValueString("FROMTIME", "DIFN", IniFile);
            TB_FTBLDN.Text = GetValueString("FROMTIME", "BLDN", IniFile);
            TB_FTMING.Text = GetValueString("FROMTIME", "MING", IniFile);
            TB_FTSNPN.Text = GetValueString("FROMTIME", "SNPN", IniFile);
            TB_FTSLOP.Text = GetValueString("FROMTIME", "SLOP", IniFile);
            TB_FTYSCH.Text = GetValueString("FROMTIME", "YSCH", IniFile);
            TB_FTHOSN.Text = GetValueString("FROMTIME", "HOSN", IniFile);
            TB_FTHOYU.Text = GetValueString("FROMTIME", "HOYU", IniFile);
            TB_FTCOMM.Text = GetValueString("FROMTIME", "COMM", IniFile);
            TB_FTWOOD.Text = GetValueString("FROMTIME", "WOOD", IniFile);
            TB_FTTCVN.Text = GetValueString("FROMTIME", "TCVN", IniFile);
            TB_FTRCVN.Text = GetValueString("FROMTIME", "RCVN", IniFile);
            TB_FT0B41.Text = GetValueString("FROMTIME", "0B41", IniFile);
            TB_FT0B42.Text = GetValueString("FROMTIME", "0B42", IniFile);

            // These ranges match the visibility flags in the constructor. SETUP covers rows 0 to
            // 32, CHIKUSEKI rows 1 to 32, and KONSHU rows 1 to 23 plus row 26. Adding or moving a
            // row means updating DataKeys and every range here and in Write_Set.
            for (int i = 0; i <= 32; i++)
            {
                ItemAt(i).items_setup = ReadFlag("SETUP", DataKeys[i]);
            }
            for (int i = 1; i <= 32; i++)
            {
                ItemAt(i).items_chikuseki = ReadFlag("CHIKUSEKI", DataKeys[i]);
            }
            for (int i = 1; i <= 23; i++)
            {
                ItemAt(i).items_konshu = ReadFlag("KONSHU", DataKeys[i]);
            }
            // Unlike the other sections, JIKEIRETSU keys are read only when present. A missing key
            // therefore leaves the row's current check state as it is.
            for (int i = 7; i <= 8; i++)
            {
                if (GetValueString("JIKEIRETSU", DataKeys[i], IniFile) != "")
                {
                    ItemAt(i).items_jikeiretsu = ReadFlag("JIKEIRETSU", DataKeys[i]);
                }
            }
            // Row 26 is the only KONSHU row outside 1 to 23. Rows 24 and 25 are skipped because
            // their konshu column is collapsed.
            ItemAt(26).items_konshu = ReadFlag("KONSHU", DataKeys[26]);
            for (int i = 2; i <= 13; i++)
            {
                ItemAt(i).items_sokuho = ReadFlag("SOKUHO", DataKeys[i]);
            }
            for (int i = 24; i <= 25; i++)
            {
                ItemAt(i).items_sokuho = ReadFlag("SOKUHO", DataKeys[i]);
            }
            // Rows 33 to 38 are the sokuho-only rows at the end of the list.
            for (int i = 33; i <= 38; i++)
            {
                ItemAt(i).items_sokuho = ReadFlag("SOKUHO", DataKeys[i]);
            }

            // This key is also read only when non-empty, so a missing SF leaves CB_Shobufuku
            // unchanged.
            if (GetValueString("SHOBUFUKU", "SF", IniFile) != "")
            {
                CB_Shobufuku.IsChecked = ReadFlag("SHOBUFUKU", "SF");
            }
        }

        /// <summary>
        /// Saves only into an existing ini and otherwise shows the message without shutting down.
        /// </summary>
        private void Write_Setting_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(IniFile))
            {
                Write_Set();
            }
            else
            {
                MessageBox.Show(IniMissingMessage);
            }
        }

        private void Write_Set()
        {
            // WritePrivateProfileString would create the file if it were missing, so this check
            // keeps writes limited to an ini that already exists.
            if (!File.Exists(IniFile))
            {
                MessageBox.Show(IniMissingMessage);
                return;
            }

            SetValue("GENERAL", "DBKIND", Combo1.Text, IniFile);
            SetValue("GENERAL", "SERVER", TB_ServerName.Text, IniFile);
            // Only the selected kind's port key is written, so the other kind's port stays in the
            // file for when the user switches back. A kind other than these two writes no port at
            // all.
            if (Combo1.Text == "MySQL")
            {
                SetValue("GENERAL", "MSPORT", TB_PortNo.Text, IniFile);
            }
            else if (Combo1.Text == "PostgreSQL")
            {
                SetValue("GENERAL", "PGPORT", TB_PortNo.Text, IniFile);
            }
            SetValue("GENERAL", "DATABASE", TB_Database.Text, IniFile);
            SetValue("GENERAL", "USER", TB_UserName.Text, IniFile);
            SetValue("GENERAL", "PASS", TB_Password.Text, IniFile);
            // IsChecked is a nullable bool, so it is boxed for Convert. Null converts to 0, the
            // same as unchecked.
            SetValue("GENERAL", "PAUSE", Convert.ToInt32(CB_Pause.IsChecked).ToString(), IniFile);

            SetValue("FROMTIME", "TOKU", TB_FTTOKU.Text, IniFile);
            SetValue("FROMTIME", "RACE", TB_FTRACE.Text, IniFile);
            SetValue("FROMTIME", "DIFN", TB_FTDIFN.Text, IniFile);
            SetValue("FROMTIME", "BLDN", TB_FTBLDN.Text, IniFile);
            SetValue("FROMTIME", "MING", TB_FTMING.Text, IniFile);
            SetValue("FROMTIME", "SNPN", TB_FTSNPN.Text, IniFile);
            SetValue("FROMTIME", "SLOP", TB_FTSLOP.Text, IniFile);
            SetValue("FROMTIME", "YSCH", TB_FTYSCH.Text, IniFile);
            SetValue("FROMTIME", "HOSN", TB_FTHOSN.Text, IniFile);
            SetValue("FROMTIME", "HOYU", TB_FTHOYU.Text, IniFile);
            SetValue("FROMTIME", "COMM", TB_FTCOMM.Text, IniFile);
            SetValue("FROMTIME", "WOOD", TB_FTWOOD.Text, IniFile);
            SetValue("FROMTIME", "TCVN", TB_FTTCVN.Text, IniFile);
            SetValue("FROMTIME", "RCVN", TB_FTRCVN.Text, IniFile);
            SetValue("FROMTIME", "0B41", TB_FT0B41.Text, IniFile);
            SetValue("FROMTIME", "0B42", TB_FT0B42.Text, IniFile);

            // These are the same index ranges Read_Set uses, so a save followed by a load gives
            // back the same check states.
            for (int i = 0; i <= 32; i++)
            {
                WriteFlag("SETUP", DataKeys[i], ItemAt(i).items_setup);
            }
            for (int i = 1; i <= 32; i++)
            {
                WriteFlag("CHIKUSEKI", DataKeys[i], ItemAt(i).items_chikuseki);
            }
            for (int i = 1; i <= 23; i++)
            {
                WriteFlag("KONSHU", DataKeys[i], ItemAt(i).items_konshu);
            }
            for (int i = 7; i <= 8; i++)
            {
                // Written even when the key was absent before, so after a save Read_Set's
                // non-empty check passes for both rows.
                WriteFlag("JIKEIRETSU", DataKeys[i], ItemAt(i).items_jikeiretsu);
            }
            WriteFlag("KONSHU", DataKeys[26], ItemAt(26).items_konshu);
            for (int i = 2; i <= 13; i++)
            {
                WriteFlag("SOKUHO", DataKeys[i], ItemAt(i).items_sokuho);
            }
            for (int i = 24; i <= 25; i++)
            {
                WriteFlag("SOKUHO", DataKeys[i], ItemAt(i).items_sokuho);
            }
            for (int i = 33; i <= 38; i++)
            {
                WriteFlag("SOKUHO", DataKeys[i], ItemAt(i).items_sokuho);
            }

            // Always written, so the next Read_Set finds a value for the SHOBUFUKU guard.
            SetValue("SHOBUFUKU", "SF", Convert.ToInt32(CB_Shobufuku.IsChecked).ToString(), IniFile);
        }

        /// <summary>
        /// Saves and then launches the other program. With no ini, it shuts down without launching
        /// anything.
        /// </summary>
        private void Execute_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(IniFile))
            {
                // Saving comes first so the settings are on disk before the process starts.
                Write_Set();
            }
            else
            {
                MessageBox.Show(IniMissingMessage);
                Application.Current.Shutdown();
                return;
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The program is started by bare file name, and this window does not wait for it and
            // stays open.
            startInfo.FileName = "minolix.exe";
            Process.Start(startInfo);
        }

        /// <summary>
        /// Saves before closing, so leaving through this button keeps the edits. With no ini, it
        /// shuts down without saving.
        /// </summary>
        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(IniFile))
            {
                Write_Set();
                Close();
            }
            else
            {
                MessageBox.Show(IniMissingMessage);
                Application.Current.Shutdown();
            }
        }

        private void BT_TOKU_Click(object sender, RoutedEventArgs e)
        {
            // The other feed resets write 14 zeros, while the 0B41/0B42 buttons write the 12-digit default start.
            TB_FTTOKU.Text = "00000000000000";
        }

        /// <summary>
        /// Like the other 14-zero resets, this only changes the text box, and the value reaches the
        /// ini on the next Write_Set.
        /// </summary>
        private void BT_RACE_Click(object sender, RoutedEventArgs e)
        {
            TB_FTRACE.Text = "00000000000000";
        }

        private void BT_DIFN_Click(object sender, RoutedEventArgs e)
        {
            TB_FTDIFN.Text = "00000000000000";
        }

        private void BT_BLDN_Click(object sender, RoutedEventArgs e)
        {
            TB_FTBLDN.Text = "00000000000000";
        }

        private void BT_MING_Click(object sender, RoutedEventArgs e)
        {
            TB_FTMING.Text = "00000000000000";
        }

        private void BT_SNPN_Click(object sender, RoutedEventArgs e)
        {
            TB_FTSNPN.Text = "00000000000000";
        }

        private void BT_SLOP_Click(object sender, RoutedEventArgs e)
        {
            TB_FTSLOP.Text = "00000000000000";
        }

        private void BT_YSCH_Click(object sender, RoutedEventArgs e)
        {
            TB_FTYSCH.Text = "00000000000000";
        }

        private void BT_HOSN_Click(object sender, RoutedEventArgs e)
        {
            TB_FTHOSN.Text = "00000000000000";
        }

        private void BT_COMM_Click(object sender, RoutedEventArgs e)
        {
            TB_FTCOMM.Text = "00000000000000";
        }

        private void BT_WOOD_Click(object sender, RoutedEventArgs e)
        {
            TB_FTWOOD.Text = "00000000000000";
        }

        private void BT_TCVN_Click(object sender, RoutedEventArgs e)
        {
            TB_FTTCVN.Text = "00000000000000";
        }

        private void BT_RCVN_Click(object sender, RoutedEventArgs e)
        {
            TB_FTRCVN.Text = "00000000000000";
        }

        private void BT_HOYU_Click(object sender, RoutedEventArgs e)
        {
            TB_FTHOYU.Text = "00000000000000";
        }

        /// <summary>
        /// This sets the same 12-digit value the constructor uses when the 0B41 box is empty.
        /// </summary>
        private void BT_0B41_Click(object sender, RoutedEventArgs e)
        {
            TB_FT0B41.Text = "202501010101";
        }

        /// <summary>
        /// This mirrors the 0B41 reset, and the 0B42 value likewise reaches the ini only through
        /// Write_Set.
        /// </summary>
        private void BT_0B42_Click(object sender, RoutedEventArgs e)
        {
            TB_FT0B42.Text = "202501010101";
        }
    }
}
