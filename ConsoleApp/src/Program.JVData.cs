/*
 * Holds, as static fields of the partial Program class, the single JV-Link object and one record
 * object for each of 38 record kinds, so every method of Program reaches the same instances
 * without passing them around. Static field initializers create all of them once, at some point
 * before any of them is first used. Each record object is then refilled in place for every record
 * of its kind rather than being allocated per record. An exception thrown while constructing any
 * of them surfaces as a TypeInitializationException on first use of Program's static state.
 */
namespace ConsoleApp
{
    partial class Program
    {
        // JV-Link (stubs/ の代役ではファイルを読む)
        static JVDTLabLib.JVLink axjvLink = new JVDTLabLib.JVLink();

        // レコード種別ごとの構造体 (各ハンドラが SetDataB で詰めて読む)
        static JVData_Struct.JV_TK tokuInfo = new JVData_Struct.JV_TK();            // TK
        /// <summary>
        /// Each field is a distinct object, so parsing one record kind never overwrites another
        /// kind's values. For example, raceInfo keeps the last RA record parsed while SE, HR or
        /// odds records are handled in between, until the next RA record refills it.
        /// </summary>
        static JVData_Struct.JV_RA raceInfo = new JVData_Struct.JV_RA();            // RA
        static JVData_Struct.JV_SE umagotoraceInfo = new JVData_Struct.JV_SE();     // SE
        static JVData_Struct.JV_HR payInfo = new JVData_Struct.JV_HR();             // HR
        static JVData_Struct.JV_H1 hyosuInfo = new JVData_Struct.JV_H1();           // H1
        static JVData_Struct.JV_H6 hyosuSanrentanInfo = new JVData_Struct.JV_H6();  // H6
        /// <summary>
        /// The O1 to O6 kinds each get their own object here, and H1 and H6 do too, so filling one
        /// of these six or two never disturbs the others.
        /// </summary>
        static JVData_Struct.JV_O1 tanpukuInfo = new JVData_Struct.JV_O1();         // O1
        static JVData_Struct.JV_O2 umarenInfo = new JVData_Struct.JV_O2();          // O2
        static JVData_Struct.JV_O3 wideInfo = new JVData_Struct.JV_O3();            // O3
        static JVData_Struct.JV_O4 umatanInfo = new JVData_Struct.JV_O4();          // O4
        static JVData_Struct.JV_O5 sanrenpukuInfo = new JVData_Struct.JV_O5();      // O5
        static JVData_Struct.JV_O6 sanrentanInfo = new JVData_Struct.JV_O6();       // O6
        static JVData_Struct.JV_WF win5Info = new JVData_Struct.JV_WF();            // WF
        static JVData_Struct.JV_JG jogaibaInfo = new JVData_Struct.JV_JG();         // JG
        static JVData_Struct.JV_UM umaInfo = new JVData_Struct.JV_UM();             // UM
        static JVData_Struct.JV_KS kishuInfo = new JVData_Struct.JV_KS();           // KS
        static JVData_Struct.JV_CH chokyoshiInfo = new JVData_Struct.JV_CH();       // CH
        static JVData_Struct.JV_BR seisanInfo = new JVData_Struct.JV_BR();          // BR
        static JVData_Struct.JV_BN banushiInfo = new JVData_Struct.JV_BN();         // BN
        static JVData_Struct.JV_RC recordInfo = new JVData_Struct.JV_RC();          // RC
        static JVData_Struct.JV_HN hanshokuInfo = new JVData_Struct.JV_HN();        // HN
        static JVData_Struct.JV_SK sankuInfo = new JVData_Struct.JV_SK();           // SK
        static JVData_Struct.JV_BT keitoInfo = new JVData_Struct.JV_BT();           // BT
        static JVData_Struct.JV_DM dmInfo = new JVData_Struct.JV_DM();              // DM
        static JVData_Struct.JV_TM tmInfo = new JVData_Struct.JV_TM();              // TM
        static JVData_Struct.JV_CK shussoInfo = new JVData_Struct.JV_CK();          // CK
        static JVData_Struct.JV_HC hanroInfo = new JVData_Struct.JV_HC();           // HC
        static JVData_Struct.JV_YS ysInfo = new JVData_Struct.JV_YS();              // YS
        static JVData_Struct.JV_HS torihikiInfo = new JVData_Struct.JV_HS();        // HS
        static JVData_Struct.JV_HY yuraiInfo = new JVData_Struct.JV_HY();           // HY
        static JVData_Struct.JV_CS courseInfo = new JVData_Struct.JV_CS();          // CS
        static JVData_Struct.JV_WC woodInfo = new JVData_Struct.JV_WC();            // WC
        static JVData_Struct.JV_WH bataijuInfo = new JVData_Struct.JV_WH();         // WH
        static JVData_Struct.JV_WE tenkoInfo = new JVData_Struct.JV_WE();           // WE
        static JVData_Struct.JV_AV torikeshiInfo = new JVData_Struct.JV_AV();       // AV
        static JVData_Struct.JV_JC kishuhenkoInfo = new JVData_Struct.JV_JC();      // JC
        static JVData_Struct.JV_TC jikokuhenkoInfo = new JVData_Struct.JV_TC();     // TC
        static JVData_Struct.JV_CC coursehenkoInfo = new JVData_Struct.JV_CC();     // CC
    }
}
