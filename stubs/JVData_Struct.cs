// JV-Data レコード構造体の代役 (stand-in for the JV-Data record structures of the SDK).
// ハンドラが読むメンバだけを持ち、SetDataB は JV-Data のレイアウトどおりの
// バイト位置 (Shift-JIS, 1 始まり) で切り出す。型名はレコードが JV_<種別>、入れ子が
// JV_<種別>_<メンバ> (同じ形の入れ子は一つの型にまとめ、JV_id や JV_Date のような名にする)。
// 入れ子の Set(b, o) の o はその要素の先頭位置で、メンバはそこからの相対位置で切る
// (JV_ChakuKaisu は着回数一つの桁数も受け取る)。
// 位置と長さは shared/jvdata-layout.tsv のとおり (そこから機械的に書き出したもの)。
using System.Text;

namespace JVData_Struct
{
    // 切り出しの共通処理。位置はすべて 1 始まりのバイト位置。
    internal static class JVCut
    {
        static readonly Encoding Sjis = Encoding.GetEncoding(932);

        internal static byte[] Bytes(string s)
        {
            return s == null ? new byte[0] : Sjis.GetBytes(s);
        }

        // start は 1 始まりのバイト位置。レコードが短ければ有る分だけ (無ければ "")。
        internal static string Mid(byte[] b, int start, int length)
        {
            int i = start - 1;
            if (i < 0 || i >= b.Length) return "";
            return Sjis.GetString(b, i, System.Math.Min(length, b.Length - i));
        }

        internal static void Fill(string[] a, byte[] b, int start, int length, int stride)
        {
            for (int i = 0; i < a.Length; i++) a[i] = Mid(b, start + stride * i, length);
        }

        internal static string[] Strings(int n)
        {
            var a = new string[n];
            for (int i = 0; i < n; i++) a[i] = "";
            return a;
        }

        internal static T[] Array<T>(int n) where T : new()
        {
            var a = new T[n];
            for (int i = 0; i < n; i++) a[i] = new T();
            return a;
        }
    }

    // TK レコード (21657 バイト)
    public class JV_TK
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_RaceInfo RaceInfo = new JV_RaceInfo();
        public string GradeCD = "";
        public JV_JyokenInfo JyokenInfo = new JV_JyokenInfo();
        public string Kyori = "";
        public string TrackCD = "";
        public string CourseKubunCD = "";
        public JV_Date HandiDate = new JV_Date();
        public string TorokuTosu = "";
        public JV_TK_TokuUmaInfo[] TokuUmaInfo = JVCut.Array<JV_TK_TokuUmaInfo>(300);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            RaceInfo.Set(b, 28);
            GradeCD = JVCut.Mid(b, 615, 1);
            JyokenInfo.Set(b, 616);
            Kyori = JVCut.Mid(b, 637, 4);
            TrackCD = JVCut.Mid(b, 641, 2);
            CourseKubunCD = JVCut.Mid(b, 643, 2);
            HandiDate.Set(b, 645);
            TorokuTosu = JVCut.Mid(b, 653, 3);
            for (int i = 0; i < 300; i++) TokuUmaInfo[i].Set(b, 656 + 70 * i);
        }
    }

    public class JV_head
    {
        public string RecordSpec = "";
        public string DataKubun = "";
        public JV_Date MakeDate = new JV_Date();

        internal void Set(byte[] b, int o)
        {
            RecordSpec = JVCut.Mid(b, o, 2);
            DataKubun = JVCut.Mid(b, o + 2, 1);
            MakeDate.Set(b, o + 3);
        }
    }

    public class JV_id
    {
        public string Year = "";
        public string MonthDay = "";
        public string JyoCD = "";
        public string Kaiji = "";
        public string Nichiji = "";
        public string RaceNum = "";

        internal void Set(byte[] b, int o)
        {
            Year = JVCut.Mid(b, o, 4);
            MonthDay = JVCut.Mid(b, o + 4, 4);
            JyoCD = JVCut.Mid(b, o + 8, 2);
            Kaiji = JVCut.Mid(b, o + 10, 2);
            Nichiji = JVCut.Mid(b, o + 12, 2);
            RaceNum = JVCut.Mid(b, o + 14, 2);
        }
    }

    public class JV_RaceInfo
    {
        public string YoubiCD = "";
        public string TokuNum = "";
        public string Hondai = "";
        public string Fukudai = "";
        public string Kakko = "";
        public string HondaiEng = "";
        public string FukudaiEng = "";
        public string KakkoEng = "";
        public string Ryakusyo10 = "";
        public string Ryakusyo6 = "";
        public string Ryakusyo3 = "";
        public string Kubun = "";
        public string Nkai = "";

        internal void Set(byte[] b, int o)
        {
            YoubiCD = JVCut.Mid(b, o, 1);
            TokuNum = JVCut.Mid(b, o + 1, 4);
            Hondai = JVCut.Mid(b, o + 5, 60);
            Fukudai = JVCut.Mid(b, o + 65, 60);
            Kakko = JVCut.Mid(b, o + 125, 60);
            HondaiEng = JVCut.Mid(b, o + 185, 120);
            FukudaiEng = JVCut.Mid(b, o + 305, 120);
            KakkoEng = JVCut.Mid(b, o + 425, 120);
            Ryakusyo10 = JVCut.Mid(b, o + 545, 20);
            Ryakusyo6 = JVCut.Mid(b, o + 565, 12);
            Ryakusyo3 = JVCut.Mid(b, o + 577, 6);
            Kubun = JVCut.Mid(b, o + 583, 1);
            Nkai = JVCut.Mid(b, o + 584, 3);
        }
    }

    public class JV_JyokenInfo
    {
        public string SyubetuCD = "";
        public string KigoCD = "";
        public string JyuryoCD = "";
        public string[] JyokenCD = JVCut.Strings(5);

        internal void Set(byte[] b, int o)
        {
            SyubetuCD = JVCut.Mid(b, o, 2);
            KigoCD = JVCut.Mid(b, o + 2, 3);
            JyuryoCD = JVCut.Mid(b, o + 5, 1);
            JVCut.Fill(JyokenCD, b, o + 6, 3, 3);
        }
    }

    public class JV_Date
    {
        public string Year = "";
        public string Month = "";
        public string Day = "";

        internal void Set(byte[] b, int o)
        {
            Year = JVCut.Mid(b, o, 4);
            Month = JVCut.Mid(b, o + 4, 2);
            Day = JVCut.Mid(b, o + 6, 2);
        }
    }

    public class JV_TK_TokuUmaInfo
    {
        public string Num = "";
        public string KettoNum = "";
        public string Bamei = "";
        public string UmaKigoCD = "";
        public string SexCD = "";
        public string TozaiCD = "";
        public string ChokyosiCode = "";
        public string ChokyosiRyakusyo = "";
        public string Futan = "";
        public string Koryu = "";

        internal void Set(byte[] b, int o)
        {
            Num = JVCut.Mid(b, o, 3);
            KettoNum = JVCut.Mid(b, o + 3, 10);
            Bamei = JVCut.Mid(b, o + 13, 36);
            UmaKigoCD = JVCut.Mid(b, o + 49, 2);
            SexCD = JVCut.Mid(b, o + 51, 1);
            TozaiCD = JVCut.Mid(b, o + 52, 1);
            ChokyosiCode = JVCut.Mid(b, o + 53, 5);
            ChokyosiRyakusyo = JVCut.Mid(b, o + 58, 8);
            Futan = JVCut.Mid(b, o + 66, 3);
            Koryu = JVCut.Mid(b, o + 69, 1);
        }
    }

    // RA レコード (1272 バイト)
    public class JV_RA
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_RaceInfo RaceInfo = new JV_RaceInfo();
        public string GradeCD = "";
        public string GradeCDBefore = "";
        public JV_JyokenInfo JyokenInfo = new JV_JyokenInfo();
        public string JyokenName = "";
        public string Kyori = "";
        public string KyoriBefore = "";
        public string TrackCD = "";
        public string TrackCDBefore = "";
        public string CourseKubunCD = "";
        public string CourseKubunCDBefore = "";
        public string[] Honsyokin = JVCut.Strings(7);
        public string[] HonsyokinBefore = JVCut.Strings(5);
        public string[] Fukasyokin = JVCut.Strings(5);
        public string[] FukasyokinBefore = JVCut.Strings(3);
        public string HassoTime = "";
        public string HassoTimeBefore = "";
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string NyusenTosu = "";
        public JV_TenkoBaba TenkoBaba = new JV_TenkoBaba();
        public string[] LapTime = JVCut.Strings(25);
        public string SyogaiMileTime = "";
        public string HaronTimeS3 = "";
        public string HaronTimeS4 = "";
        public string HaronTimeL3 = "";
        public string HaronTimeL4 = "";
        public JV_RA_CornerInfo[] CornerInfo = JVCut.Array<JV_RA_CornerInfo>(4);
        public string RecordUpKubun = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            RaceInfo.Set(b, 28);
            GradeCD = JVCut.Mid(b, 615, 1);
            GradeCDBefore = JVCut.Mid(b, 616, 1);
            JyokenInfo.Set(b, 617);
            JyokenName = JVCut.Mid(b, 638, 60);
            Kyori = JVCut.Mid(b, 698, 4);
            KyoriBefore = JVCut.Mid(b, 702, 4);
            TrackCD = JVCut.Mid(b, 706, 2);
            TrackCDBefore = JVCut.Mid(b, 708, 2);
            CourseKubunCD = JVCut.Mid(b, 710, 2);
            CourseKubunCDBefore = JVCut.Mid(b, 712, 2);
            JVCut.Fill(Honsyokin, b, 714, 8, 8);
            JVCut.Fill(HonsyokinBefore, b, 770, 8, 8);
            JVCut.Fill(Fukasyokin, b, 810, 8, 8);
            JVCut.Fill(FukasyokinBefore, b, 850, 8, 8);
            HassoTime = JVCut.Mid(b, 874, 4);
            HassoTimeBefore = JVCut.Mid(b, 878, 4);
            TorokuTosu = JVCut.Mid(b, 882, 2);
            SyussoTosu = JVCut.Mid(b, 884, 2);
            NyusenTosu = JVCut.Mid(b, 886, 2);
            TenkoBaba.Set(b, 888);
            JVCut.Fill(LapTime, b, 891, 3, 3);
            SyogaiMileTime = JVCut.Mid(b, 966, 4);
            HaronTimeS3 = JVCut.Mid(b, 970, 3);
            HaronTimeS4 = JVCut.Mid(b, 973, 3);
            HaronTimeL3 = JVCut.Mid(b, 976, 3);
            HaronTimeL4 = JVCut.Mid(b, 979, 3);
            for (int i = 0; i < 4; i++) CornerInfo[i].Set(b, 982 + 72 * i);
            RecordUpKubun = JVCut.Mid(b, 1270, 1);
        }
    }

    public class JV_TenkoBaba
    {
        public string TenkoCD = "";
        public string SibaBabaCD = "";
        public string DirtBabaCD = "";

        internal void Set(byte[] b, int o)
        {
            TenkoCD = JVCut.Mid(b, o, 1);
            SibaBabaCD = JVCut.Mid(b, o + 1, 1);
            DirtBabaCD = JVCut.Mid(b, o + 2, 1);
        }
    }

    public class JV_RA_CornerInfo
    {
        public string Corner = "";
        public string Syukaisu = "";
        public string Jyuni = "";

        internal void Set(byte[] b, int o)
        {
            Corner = JVCut.Mid(b, o, 1);
            Syukaisu = JVCut.Mid(b, o + 1, 1);
            Jyuni = JVCut.Mid(b, o + 2, 70);
        }
    }

    // SE レコード (555 バイト)
    public class JV_SE
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public string Wakuban = "";
        public string Umaban = "";
        public string KettoNum = "";
        public string Bamei = "";
        public string UmaKigoCD = "";
        public string SexCD = "";
        public string HinsyuCD = "";
        public string KeiroCD = "";
        public string Barei = "";
        public string TozaiCD = "";
        public string ChokyosiCode = "";
        public string ChokyosiRyakusyo = "";
        public string BanusiCode = "";
        public string BanusiName = "";
        public string Fukusyoku = "";
        public string Futan = "";
        public string FutanBefore = "";
        public string Blinker = "";
        public string KisyuCode = "";
        public string KisyuCodeBefore = "";
        public string KisyuRyakusyo = "";
        public string KisyuRyakusyoBefore = "";
        public string MinaraiCD = "";
        public string MinaraiCDBefore = "";
        public string BaTaijyu = "";
        public string ZogenFugo = "";
        public string ZogenSa = "";
        public string IJyoCD = "";
        public string NyusenJyuni = "";
        public string KakuteiJyuni = "";
        public string DochakuKubun = "";
        public string DochakuTosu = "";
        public string Time = "";
        public string ChakusaCD = "";
        public string ChakusaCDP = "";
        public string ChakusaCDPP = "";
        public string Jyuni1c = "";
        public string Jyuni2c = "";
        public string Jyuni3c = "";
        public string Jyuni4c = "";
        public string Odds = "";
        public string Ninki = "";
        public string Honsyokin = "";
        public string Fukasyokin = "";
        public string HaronTimeL4 = "";
        public string HaronTimeL3 = "";
        public JV_SE_ChakuUmaInfo[] ChakuUmaInfo = JVCut.Array<JV_SE_ChakuUmaInfo>(3);
        public string TimeDiff = "";
        public string RecordUpKubun = "";
        public string DMKubun = "";
        public string DMTime = "";
        public string DMGosaP = "";
        public string DMGosaM = "";
        public string DMJyuni = "";
        public string KyakusituKubun = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            Wakuban = JVCut.Mid(b, 28, 1);
            Umaban = JVCut.Mid(b, 29, 2);
            KettoNum = JVCut.Mid(b, 31, 10);
            Bamei = JVCut.Mid(b, 41, 36);
            UmaKigoCD = JVCut.Mid(b, 77, 2);
            SexCD = JVCut.Mid(b, 79, 1);
            HinsyuCD = JVCut.Mid(b, 80, 1);
            KeiroCD = JVCut.Mid(b, 81, 2);
            Barei = JVCut.Mid(b, 83, 2);
            TozaiCD = JVCut.Mid(b, 85, 1);
            ChokyosiCode = JVCut.Mid(b, 86, 5);
            ChokyosiRyakusyo = JVCut.Mid(b, 91, 8);
            BanusiCode = JVCut.Mid(b, 99, 6);
            BanusiName = JVCut.Mid(b, 105, 64);
            Fukusyoku = JVCut.Mid(b, 169, 60);
            Futan = JVCut.Mid(b, 289, 3);
            FutanBefore = JVCut.Mid(b, 292, 3);
            Blinker = JVCut.Mid(b, 295, 1);
            KisyuCode = JVCut.Mid(b, 297, 5);
            KisyuCodeBefore = JVCut.Mid(b, 302, 5);
            KisyuRyakusyo = JVCut.Mid(b, 307, 8);
            KisyuRyakusyoBefore = JVCut.Mid(b, 315, 8);
            MinaraiCD = JVCut.Mid(b, 323, 1);
            MinaraiCDBefore = JVCut.Mid(b, 324, 1);
            BaTaijyu = JVCut.Mid(b, 325, 3);
            ZogenFugo = JVCut.Mid(b, 328, 1);
            ZogenSa = JVCut.Mid(b, 329, 3);
            IJyoCD = JVCut.Mid(b, 332, 1);
            NyusenJyuni = JVCut.Mid(b, 333, 2);
            KakuteiJyuni = JVCut.Mid(b, 335, 2);
            DochakuKubun = JVCut.Mid(b, 337, 1);
            DochakuTosu = JVCut.Mid(b, 338, 1);
            Time = JVCut.Mid(b, 339, 4);
            ChakusaCD = JVCut.Mid(b, 343, 3);
            ChakusaCDP = JVCut.Mid(b, 346, 3);
            ChakusaCDPP = JVCut.Mid(b, 349, 3);
            Jyuni1c = JVCut.Mid(b, 352, 2);
            Jyuni2c = JVCut.Mid(b, 354, 2);
            Jyuni3c = JVCut.Mid(b, 356, 2);
            Jyuni4c = JVCut.Mid(b, 358, 2);
            Odds = JVCut.Mid(b, 360, 4);
            Ninki = JVCut.Mid(b, 364, 2);
            Honsyokin = JVCut.Mid(b, 366, 8);
            Fukasyokin = JVCut.Mid(b, 374, 8);
            HaronTimeL4 = JVCut.Mid(b, 388, 3);
            HaronTimeL3 = JVCut.Mid(b, 391, 3);
            for (int i = 0; i < 3; i++) ChakuUmaInfo[i].Set(b, 394 + 46 * i);
            TimeDiff = JVCut.Mid(b, 532, 4);
            RecordUpKubun = JVCut.Mid(b, 536, 1);
            DMKubun = JVCut.Mid(b, 537, 1);
            DMTime = JVCut.Mid(b, 538, 5);
            DMGosaP = JVCut.Mid(b, 543, 4);
            DMGosaM = JVCut.Mid(b, 547, 4);
            DMJyuni = JVCut.Mid(b, 551, 2);
            KyakusituKubun = JVCut.Mid(b, 553, 1);
        }
    }

    public class JV_SE_ChakuUmaInfo
    {
        public string KettoNum = "";
        public string Bamei = "";

        internal void Set(byte[] b, int o)
        {
            KettoNum = JVCut.Mid(b, o, 10);
            Bamei = JVCut.Mid(b, o + 10, 36);
        }
    }

    // HR レコード (719 バイト)
    public class JV_HR
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string[] FuseirituFlag = JVCut.Strings(9);
        public string[] TokubaraiFlag = JVCut.Strings(9);
        public string[] HenkanFlag = JVCut.Strings(9);
        public string[] HenkanUma = JVCut.Strings(28);
        public string[] HenkanWaku = JVCut.Strings(8);
        public string[] HenkanDoWaku = JVCut.Strings(8);
        public JV_HR_Pay[] PayTansyo = JVCut.Array<JV_HR_Pay>(3);
        public JV_HR_Pay[] PayFukusyo = JVCut.Array<JV_HR_Pay>(5);
        public JV_HR_Pay[] PayWakuren = JVCut.Array<JV_HR_Pay>(3);
        public JV_HR_PayKumi[] PayUmaren = JVCut.Array<JV_HR_PayKumi>(3);
        public JV_HR_PayKumi[] PayWide = JVCut.Array<JV_HR_PayKumi>(7);
        public JV_HR_PayKumi[] PayUmatan = JVCut.Array<JV_HR_PayKumi>(6);
        public JV_HR_PaySanrenpuku[] PaySanrenpuku = JVCut.Array<JV_HR_PaySanrenpuku>(3);
        public JV_HR_PaySanrentan[] PaySanrentan = JVCut.Array<JV_HR_PaySanrentan>(6);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            TorokuTosu = JVCut.Mid(b, 28, 2);
            SyussoTosu = JVCut.Mid(b, 30, 2);
            JVCut.Fill(FuseirituFlag, b, 32, 1, 1);
            JVCut.Fill(TokubaraiFlag, b, 41, 1, 1);
            JVCut.Fill(HenkanFlag, b, 50, 1, 1);
            JVCut.Fill(HenkanUma, b, 59, 1, 1);
            JVCut.Fill(HenkanWaku, b, 87, 1, 1);
            JVCut.Fill(HenkanDoWaku, b, 95, 1, 1);
            for (int i = 0; i < 3; i++) PayTansyo[i].Set(b, 103 + 13 * i);
            for (int i = 0; i < 5; i++) PayFukusyo[i].Set(b, 142 + 13 * i);
            for (int i = 0; i < 3; i++) PayWakuren[i].Set(b, 207 + 13 * i);
            for (int i = 0; i < 3; i++) PayUmaren[i].Set(b, 246 + 16 * i);
            for (int i = 0; i < 7; i++) PayWide[i].Set(b, 294 + 16 * i);
            for (int i = 0; i < 6; i++) PayUmatan[i].Set(b, 454 + 16 * i);
            for (int i = 0; i < 3; i++) PaySanrenpuku[i].Set(b, 550 + 18 * i);
            for (int i = 0; i < 6; i++) PaySanrentan[i].Set(b, 604 + 19 * i);
        }
    }

    public class JV_HR_Pay
    {
        public string Umaban = "";
        public string Pay = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Umaban = JVCut.Mid(b, o, 2);
            Pay = JVCut.Mid(b, o + 2, 9);
            Ninki = JVCut.Mid(b, o + 11, 2);
        }
    }

    public class JV_HR_PayKumi
    {
        public string Kumi = "";
        public string Pay = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 4);
            Pay = JVCut.Mid(b, o + 4, 9);
            Ninki = JVCut.Mid(b, o + 13, 3);
        }
    }

    public class JV_HR_PaySanrenpuku
    {
        public string Kumi = "";
        public string Pay = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 6);
            Pay = JVCut.Mid(b, o + 6, 9);
            Ninki = JVCut.Mid(b, o + 15, 3);
        }
    }

    public class JV_HR_PaySanrentan
    {
        public string Kumi = "";
        public string Pay = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 6);
            Pay = JVCut.Mid(b, o + 6, 9);
            Ninki = JVCut.Mid(b, o + 15, 4);
        }
    }

    // H1 レコード (28955 バイト)
    public class JV_H1
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string[] HatubaiFlag = JVCut.Strings(7);
        public string FukuChakuBaraiKey = "";
        public string[] HenkanUma = JVCut.Strings(28);
        public string[] HenkanWaku = JVCut.Strings(8);
        public string[] HenkanDoWaku = JVCut.Strings(8);
        public JV_H1_Hyo[] HyoTansyo = JVCut.Array<JV_H1_Hyo>(28);
        public JV_H1_Hyo[] HyoFukusyo = JVCut.Array<JV_H1_Hyo>(28);
        public JV_H1_Hyo[] HyoWakuren = JVCut.Array<JV_H1_Hyo>(36);
        public JV_H1_HyoKumi[] HyoUmaren = JVCut.Array<JV_H1_HyoKumi>(153);
        public JV_H1_HyoKumi[] HyoWide = JVCut.Array<JV_H1_HyoKumi>(153);
        public JV_H1_HyoKumi[] HyoUmatan = JVCut.Array<JV_H1_HyoKumi>(306);
        public JV_H1_HyoSanrenpuku[] HyoSanrenpuku = JVCut.Array<JV_H1_HyoSanrenpuku>(816);
        public string[] HyoTotal = JVCut.Strings(14);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            TorokuTosu = JVCut.Mid(b, 28, 2);
            SyussoTosu = JVCut.Mid(b, 30, 2);
            JVCut.Fill(HatubaiFlag, b, 32, 1, 1);
            FukuChakuBaraiKey = JVCut.Mid(b, 39, 1);
            JVCut.Fill(HenkanUma, b, 40, 1, 1);
            JVCut.Fill(HenkanWaku, b, 68, 1, 1);
            JVCut.Fill(HenkanDoWaku, b, 76, 1, 1);
            for (int i = 0; i < 28; i++) HyoTansyo[i].Set(b, 84 + 15 * i);
            for (int i = 0; i < 28; i++) HyoFukusyo[i].Set(b, 504 + 15 * i);
            for (int i = 0; i < 36; i++) HyoWakuren[i].Set(b, 924 + 15 * i);
            for (int i = 0; i < 153; i++) HyoUmaren[i].Set(b, 1464 + 18 * i);
            for (int i = 0; i < 153; i++) HyoWide[i].Set(b, 4218 + 18 * i);
            for (int i = 0; i < 306; i++) HyoUmatan[i].Set(b, 6972 + 18 * i);
            for (int i = 0; i < 816; i++) HyoSanrenpuku[i].Set(b, 12480 + 20 * i);
            JVCut.Fill(HyoTotal, b, 28800, 11, 11);
        }
    }

    public class JV_H1_Hyo
    {
        public string Umaban = "";
        public string Hyo = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Umaban = JVCut.Mid(b, o, 2);
            Hyo = JVCut.Mid(b, o + 2, 11);
            Ninki = JVCut.Mid(b, o + 13, 2);
        }
    }

    public class JV_H1_HyoKumi
    {
        public string Kumi = "";
        public string Hyo = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 4);
            Hyo = JVCut.Mid(b, o + 4, 11);
            Ninki = JVCut.Mid(b, o + 15, 3);
        }
    }

    public class JV_H1_HyoSanrenpuku
    {
        public string Kumi = "";
        public string Hyo = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 6);
            Hyo = JVCut.Mid(b, o + 6, 11);
            Ninki = JVCut.Mid(b, o + 17, 3);
        }
    }

    // H6 レコード (102890 バイト)
    public class JV_H6
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string HatubaiFlag = "";
        public string[] HenkanUma = JVCut.Strings(18);
        public JV_H6_HyoSanrentan[] HyoSanrentan = JVCut.Array<JV_H6_HyoSanrentan>(4896);
        public string[] HyoTotal = JVCut.Strings(2);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            TorokuTosu = JVCut.Mid(b, 28, 2);
            SyussoTosu = JVCut.Mid(b, 30, 2);
            HatubaiFlag = JVCut.Mid(b, 32, 1);
            JVCut.Fill(HenkanUma, b, 33, 1, 1);
            for (int i = 0; i < 4896; i++) HyoSanrentan[i].Set(b, 51 + 21 * i);
            JVCut.Fill(HyoTotal, b, 102867, 11, 11);
        }
    }

    public class JV_H6_HyoSanrentan
    {
        public string Kumi = "";
        public string Hyo = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 6);
            Hyo = JVCut.Mid(b, o + 6, 11);
            Ninki = JVCut.Mid(b, o + 17, 4);
        }
    }

    // O1 レコード (962 バイト)
    public class JV_O1
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string TansyoFlag = "";
        public string FukusyoFlag = "";
        public string WakurenFlag = "";
        public string FukuChakuBaraiKey = "";
        public JV_O1_OddsTansyoInfo[] OddsTansyoInfo = JVCut.Array<JV_O1_OddsTansyoInfo>(28);
        public JV_O1_OddsFukusyoInfo[] OddsFukusyoInfo = JVCut.Array<JV_O1_OddsFukusyoInfo>(28);
        public JV_O1_OddsWakurenInfo[] OddsWakurenInfo = JVCut.Array<JV_O1_OddsWakurenInfo>(36);
        public string TotalHyosuTansyo = "";
        public string TotalHyosuFukusyo = "";
        public string TotalHyosuWakuren = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            TorokuTosu = JVCut.Mid(b, 36, 2);
            SyussoTosu = JVCut.Mid(b, 38, 2);
            TansyoFlag = JVCut.Mid(b, 40, 1);
            FukusyoFlag = JVCut.Mid(b, 41, 1);
            WakurenFlag = JVCut.Mid(b, 42, 1);
            FukuChakuBaraiKey = JVCut.Mid(b, 43, 1);
            for (int i = 0; i < 28; i++) OddsTansyoInfo[i].Set(b, 44 + 8 * i);
            for (int i = 0; i < 28; i++) OddsFukusyoInfo[i].Set(b, 268 + 12 * i);
            for (int i = 0; i < 36; i++) OddsWakurenInfo[i].Set(b, 604 + 9 * i);
            TotalHyosuTansyo = JVCut.Mid(b, 928, 11);
            TotalHyosuFukusyo = JVCut.Mid(b, 939, 11);
            TotalHyosuWakuren = JVCut.Mid(b, 950, 11);
        }
    }

    public class JV_HappyoTime
    {
        public string Month = "";
        public string Day = "";
        public string Hour = "";
        public string Minute = "";

        internal void Set(byte[] b, int o)
        {
            Month = JVCut.Mid(b, o, 2);
            Day = JVCut.Mid(b, o + 2, 2);
            Hour = JVCut.Mid(b, o + 4, 2);
            Minute = JVCut.Mid(b, o + 6, 2);
        }
    }

    public class JV_O1_OddsTansyoInfo
    {
        public string Umaban = "";
        public string Odds = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Umaban = JVCut.Mid(b, o, 2);
            Odds = JVCut.Mid(b, o + 2, 4);
            Ninki = JVCut.Mid(b, o + 6, 2);
        }
    }

    public class JV_O1_OddsFukusyoInfo
    {
        public string Umaban = "";
        public string OddsLow = "";
        public string OddsHigh = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Umaban = JVCut.Mid(b, o, 2);
            OddsLow = JVCut.Mid(b, o + 2, 4);
            OddsHigh = JVCut.Mid(b, o + 6, 4);
            Ninki = JVCut.Mid(b, o + 10, 2);
        }
    }

    public class JV_O1_OddsWakurenInfo
    {
        public string Kumi = "";
        public string Odds = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 2);
            Odds = JVCut.Mid(b, o + 2, 5);
            Ninki = JVCut.Mid(b, o + 7, 2);
        }
    }

    // O2 レコード (2042 バイト)
    public class JV_O2
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string UmarenFlag = "";
        public JV_OddsKumiInfo[] OddsUmarenInfo = JVCut.Array<JV_OddsKumiInfo>(153);
        public string TotalHyosuUmaren = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            TorokuTosu = JVCut.Mid(b, 36, 2);
            SyussoTosu = JVCut.Mid(b, 38, 2);
            UmarenFlag = JVCut.Mid(b, 40, 1);
            for (int i = 0; i < 153; i++) OddsUmarenInfo[i].Set(b, 41 + 13 * i);
            TotalHyosuUmaren = JVCut.Mid(b, 2030, 11);
        }
    }

    public class JV_OddsKumiInfo
    {
        public string Kumi = "";
        public string Odds = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 4);
            Odds = JVCut.Mid(b, o + 4, 6);
            Ninki = JVCut.Mid(b, o + 10, 3);
        }
    }

    // O3 レコード (2654 バイト)
    public class JV_O3
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string WideFlag = "";
        public JV_O3_OddsWideInfo[] OddsWideInfo = JVCut.Array<JV_O3_OddsWideInfo>(153);
        public string TotalHyosuWide = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            TorokuTosu = JVCut.Mid(b, 36, 2);
            SyussoTosu = JVCut.Mid(b, 38, 2);
            WideFlag = JVCut.Mid(b, 40, 1);
            for (int i = 0; i < 153; i++) OddsWideInfo[i].Set(b, 41 + 17 * i);
            TotalHyosuWide = JVCut.Mid(b, 2642, 11);
        }
    }

    public class JV_O3_OddsWideInfo
    {
        public string Kumi = "";
        public string OddsLow = "";
        public string OddsHigh = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 4);
            OddsLow = JVCut.Mid(b, o + 4, 5);
            OddsHigh = JVCut.Mid(b, o + 9, 5);
            Ninki = JVCut.Mid(b, o + 14, 3);
        }
    }

    // O4 レコード (4031 バイト)
    public class JV_O4
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string UmatanFlag = "";
        public JV_OddsKumiInfo[] OddsUmatanInfo = JVCut.Array<JV_OddsKumiInfo>(306);
        public string TotalHyosuUmatan = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            TorokuTosu = JVCut.Mid(b, 36, 2);
            SyussoTosu = JVCut.Mid(b, 38, 2);
            UmatanFlag = JVCut.Mid(b, 40, 1);
            for (int i = 0; i < 306; i++) OddsUmatanInfo[i].Set(b, 41 + 13 * i);
            TotalHyosuUmatan = JVCut.Mid(b, 4019, 11);
        }
    }

    // O5 レコード (12293 バイト)
    public class JV_O5
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string SanrenpukuFlag = "";
        public JV_O5_OddsSanrenInfo[] OddsSanrenInfo = JVCut.Array<JV_O5_OddsSanrenInfo>(816);
        public string TotalHyosuSanrenpuku = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            TorokuTosu = JVCut.Mid(b, 36, 2);
            SyussoTosu = JVCut.Mid(b, 38, 2);
            SanrenpukuFlag = JVCut.Mid(b, 40, 1);
            for (int i = 0; i < 816; i++) OddsSanrenInfo[i].Set(b, 41 + 15 * i);
            TotalHyosuSanrenpuku = JVCut.Mid(b, 12281, 11);
        }
    }

    public class JV_O5_OddsSanrenInfo
    {
        public string Kumi = "";
        public string Odds = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 6);
            Odds = JVCut.Mid(b, o + 6, 6);
            Ninki = JVCut.Mid(b, o + 12, 3);
        }
    }

    // O6 レコード (83285 バイト)
    public class JV_O6
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string TorokuTosu = "";
        public string SyussoTosu = "";
        public string SanrentanFlag = "";
        public JV_O6_OddsSanrentanInfo[] OddsSanrentanInfo = JVCut.Array<JV_O6_OddsSanrentanInfo>(4896);
        public string TotalHyosuSanrentan = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            TorokuTosu = JVCut.Mid(b, 36, 2);
            SyussoTosu = JVCut.Mid(b, 38, 2);
            SanrentanFlag = JVCut.Mid(b, 40, 1);
            for (int i = 0; i < 4896; i++) OddsSanrentanInfo[i].Set(b, 41 + 17 * i);
            TotalHyosuSanrentan = JVCut.Mid(b, 83273, 11);
        }
    }

    public class JV_O6_OddsSanrentanInfo
    {
        public string Kumi = "";
        public string Odds = "";
        public string Ninki = "";

        internal void Set(byte[] b, int o)
        {
            Kumi = JVCut.Mid(b, o, 6);
            Odds = JVCut.Mid(b, o + 6, 7);
            Ninki = JVCut.Mid(b, o + 13, 4);
        }
    }

    // WF レコード (7215 バイト)
    public class JV_WF
    {
        public JV_head head = new JV_head();
        public JV_Date KaisaiDate = new JV_Date();
        public JV_WF_WFRaceInfo[] WFRaceInfo = JVCut.Array<JV_WF_WFRaceInfo>(5);
        public string Hatsubai_Hyo = "";
        public JV_WF_WFYukoHyoInfo[] WFYukoHyoInfo = JVCut.Array<JV_WF_WFYukoHyoInfo>(5);
        public string HenkanFlag = "";
        public string FuseiritsuFlag = "";
        public string TekichunashiFlag = "";
        public string COShoki = "";
        public string COZanDaka = "";
        public JV_WF_WFPayInfo[] WFPayInfo = JVCut.Array<JV_WF_WFPayInfo>(243);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            KaisaiDate.Set(b, 12);
            for (int i = 0; i < 5; i++) WFRaceInfo[i].Set(b, 22 + 8 * i);
            Hatsubai_Hyo = JVCut.Mid(b, 68, 11);
            for (int i = 0; i < 5; i++) WFYukoHyoInfo[i].Set(b, 79 + 11 * i);
            HenkanFlag = JVCut.Mid(b, 134, 1);
            FuseiritsuFlag = JVCut.Mid(b, 135, 1);
            TekichunashiFlag = JVCut.Mid(b, 136, 1);
            COShoki = JVCut.Mid(b, 137, 15);
            COZanDaka = JVCut.Mid(b, 152, 15);
            for (int i = 0; i < 243; i++) WFPayInfo[i].Set(b, 167 + 29 * i);
        }
    }

    public class JV_WF_WFRaceInfo
    {
        public string JyoCD = "";
        public string Kaiji = "";
        public string Nichiji = "";
        public string RaceNum = "";

        internal void Set(byte[] b, int o)
        {
            JyoCD = JVCut.Mid(b, o, 2);
            Kaiji = JVCut.Mid(b, o + 2, 2);
            Nichiji = JVCut.Mid(b, o + 4, 2);
            RaceNum = JVCut.Mid(b, o + 6, 2);
        }
    }

    public class JV_WF_WFYukoHyoInfo
    {
        public string Yuko_Hyo = "";

        internal void Set(byte[] b, int o)
        {
            Yuko_Hyo = JVCut.Mid(b, o, 11);
        }
    }

    public class JV_WF_WFPayInfo
    {
        public string Kumiban = "";
        public string Pay = "";
        public string Tekichu_Hyo = "";

        internal void Set(byte[] b, int o)
        {
            Kumiban = JVCut.Mid(b, o, 10);
            Pay = JVCut.Mid(b, o + 10, 9);
            Tekichu_Hyo = JVCut.Mid(b, o + 19, 10);
        }
    }

    // JG レコード (80 バイト)
    public class JV_JG
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public string KettoNum = "";
        public string Bamei = "";
        public string ShutsubaTohyoJun = "";
        public string ShussoKubun = "";
        public string JogaiJotaiKubun = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            KettoNum = JVCut.Mid(b, 28, 10);
            Bamei = JVCut.Mid(b, 38, 36);
            ShutsubaTohyoJun = JVCut.Mid(b, 74, 3);
            ShussoKubun = JVCut.Mid(b, 77, 1);
            JogaiJotaiKubun = JVCut.Mid(b, 78, 1);
        }
    }

    // UM レコード (1609 バイト)
    public class JV_UM
    {
        public JV_head head = new JV_head();
        public string KettoNum = "";
        public string DelKubun = "";
        public JV_Date RegDate = new JV_Date();
        public JV_Date DelDate = new JV_Date();
        public JV_Date BirthDate = new JV_Date();
        public string Bamei = "";
        public string BameiKana = "";
        public string BameiEng = "";
        public string ZaikyuFlag = "";
        public string UmaKigoCD = "";
        public string SexCD = "";
        public string HinsyuCD = "";
        public string KeiroCD = "";
        public JV_UM_Ketto3Info[] Ketto3Info = JVCut.Array<JV_UM_Ketto3Info>(14);
        public string TozaiCD = "";
        public string ChokyosiCode = "";
        public string ChokyosiRyakusyo = "";
        public string Syotai = "";
        public string BreederCode = "";
        public string BreederName = "";
        public string SanchiName = "";
        public string BanusiCode = "";
        public string BanusiName = "";
        public string RuikeiHonsyoHeiti = "";
        public string RuikeiHonsyoSyogai = "";
        public string RuikeiFukaHeichi = "";
        public string RuikeiFukaSyogai = "";
        public string RuikeiSyutokuHeichi = "";
        public string RuikeiSyutokuSyogai = "";
        public JV_ChakuKaisu ChakuSogo = new JV_ChakuKaisu();
        public JV_ChakuKaisu ChakuChuo = new JV_ChakuKaisu();
        public JV_ChakuKaisu[] ChakuKaisuBa = JVCut.Array<JV_ChakuKaisu>(7);
        public JV_ChakuKaisu[] ChakuKaisuJyotai = JVCut.Array<JV_ChakuKaisu>(12);
        public JV_ChakuKaisu[] ChakuKaisuKyori = JVCut.Array<JV_ChakuKaisu>(6);
        public string[] Kyakusitu = JVCut.Strings(4);
        public string RaceCount = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            KettoNum = JVCut.Mid(b, 12, 10);
            DelKubun = JVCut.Mid(b, 22, 1);
            RegDate.Set(b, 23);
            DelDate.Set(b, 31);
            BirthDate.Set(b, 39);
            Bamei = JVCut.Mid(b, 47, 36);
            BameiKana = JVCut.Mid(b, 83, 36);
            BameiEng = JVCut.Mid(b, 119, 60);
            ZaikyuFlag = JVCut.Mid(b, 179, 1);
            UmaKigoCD = JVCut.Mid(b, 199, 2);
            SexCD = JVCut.Mid(b, 201, 1);
            HinsyuCD = JVCut.Mid(b, 202, 1);
            KeiroCD = JVCut.Mid(b, 203, 2);
            for (int i = 0; i < 14; i++) Ketto3Info[i].Set(b, 205 + 46 * i);
            TozaiCD = JVCut.Mid(b, 849, 1);
            ChokyosiCode = JVCut.Mid(b, 850, 5);
            ChokyosiRyakusyo = JVCut.Mid(b, 855, 8);
            Syotai = JVCut.Mid(b, 863, 20);
            BreederCode = JVCut.Mid(b, 883, 8);
            BreederName = JVCut.Mid(b, 891, 72);
            SanchiName = JVCut.Mid(b, 963, 20);
            BanusiCode = JVCut.Mid(b, 983, 6);
            BanusiName = JVCut.Mid(b, 989, 64);
            RuikeiHonsyoHeiti = JVCut.Mid(b, 1053, 9);
            RuikeiHonsyoSyogai = JVCut.Mid(b, 1062, 9);
            RuikeiFukaHeichi = JVCut.Mid(b, 1071, 9);
            RuikeiFukaSyogai = JVCut.Mid(b, 1080, 9);
            RuikeiSyutokuHeichi = JVCut.Mid(b, 1089, 9);
            RuikeiSyutokuSyogai = JVCut.Mid(b, 1098, 9);
            ChakuSogo.Set(b, 1107, 3);
            ChakuChuo.Set(b, 1125, 3);
            for (int i = 0; i < 7; i++) ChakuKaisuBa[i].Set(b, 1143 + 18 * i, 3);
            for (int i = 0; i < 12; i++) ChakuKaisuJyotai[i].Set(b, 1269 + 18 * i, 3);
            for (int i = 0; i < 6; i++) ChakuKaisuKyori[i].Set(b, 1485 + 18 * i, 3);
            JVCut.Fill(Kyakusitu, b, 1593, 3, 3);
            RaceCount = JVCut.Mid(b, 1605, 3);
        }
    }

    public class JV_UM_Ketto3Info
    {
        public string HansyokuNum = "";
        public string Bamei = "";

        internal void Set(byte[] b, int o)
        {
            HansyokuNum = JVCut.Mid(b, o, 10);
            Bamei = JVCut.Mid(b, o + 10, 36);
        }
    }

    public class JV_ChakuKaisu
    {
        public string[] ChakuKaisu = JVCut.Strings(6);

        internal void Set(byte[] b, int o, int length)
        {
            JVCut.Fill(ChakuKaisu, b, o, length, length);
        }
    }

    // KS レコード (4173 バイト)
    public class JV_KS
    {
        public JV_head head = new JV_head();
        public string KisyuCode = "";
        public string DelKubun = "";
        public JV_Date IssueDate = new JV_Date();
        public JV_Date DelDate = new JV_Date();
        public JV_Date BirthDate = new JV_Date();
        public string KisyuName = "";
        public string KisyuNameKana = "";
        public string KisyuRyakusyo = "";
        public string KisyuNameEng = "";
        public string SexCD = "";
        public string SikakuCD = "";
        public string MinaraiCD = "";
        public string TozaiCD = "";
        public string Syotai = "";
        public string ChokyosiCode = "";
        public string ChokyosiRyakusyo = "";
        public JV_KS_HatuKiJyo[] HatuKiJyo = JVCut.Array<JV_KS_HatuKiJyo>(2);
        public JV_KS_HatuSyori[] HatuSyori = JVCut.Array<JV_KS_HatuSyori>(2);
        public JV_SaikinJyusyo[] SaikinJyusyo = JVCut.Array<JV_SaikinJyusyo>(3);
        public JV_HonZenRuikei[] HonZenRuikei = JVCut.Array<JV_HonZenRuikei>(3);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            KisyuCode = JVCut.Mid(b, 12, 5);
            DelKubun = JVCut.Mid(b, 17, 1);
            IssueDate.Set(b, 18);
            DelDate.Set(b, 26);
            BirthDate.Set(b, 34);
            KisyuName = JVCut.Mid(b, 42, 34);
            KisyuNameKana = JVCut.Mid(b, 110, 30);
            KisyuRyakusyo = JVCut.Mid(b, 140, 8);
            KisyuNameEng = JVCut.Mid(b, 148, 80);
            SexCD = JVCut.Mid(b, 228, 1);
            SikakuCD = JVCut.Mid(b, 229, 1);
            MinaraiCD = JVCut.Mid(b, 230, 1);
            TozaiCD = JVCut.Mid(b, 231, 1);
            Syotai = JVCut.Mid(b, 232, 20);
            ChokyosiCode = JVCut.Mid(b, 252, 5);
            ChokyosiRyakusyo = JVCut.Mid(b, 257, 8);
            for (int i = 0; i < 2; i++) HatuKiJyo[i].Set(b, 265 + 67 * i);
            for (int i = 0; i < 2; i++) HatuSyori[i].Set(b, 399 + 64 * i);
            for (int i = 0; i < 3; i++) SaikinJyusyo[i].Set(b, 527 + 163 * i);
            for (int i = 0; i < 3; i++) HonZenRuikei[i].Set(b, 1016 + 1052 * i);
        }
    }

    public class JV_KS_HatuKiJyo
    {
        public JV_id Hatukijyoid = new JV_id();
        public string SyussoTosu = "";
        public string KettoNum = "";
        public string Bamei = "";
        public string KakuteiJyuni = "";
        public string IJyoCD = "";

        internal void Set(byte[] b, int o)
        {
            Hatukijyoid.Set(b, o);
            SyussoTosu = JVCut.Mid(b, o + 16, 2);
            KettoNum = JVCut.Mid(b, o + 18, 10);
            Bamei = JVCut.Mid(b, o + 28, 36);
            KakuteiJyuni = JVCut.Mid(b, o + 64, 2);
            IJyoCD = JVCut.Mid(b, o + 66, 1);
        }
    }

    public class JV_KS_HatuSyori
    {
        public JV_id Hatukijyoid = new JV_id();
        public string SyussoTosu = "";
        public string KettoNum = "";
        public string Bamei = "";

        internal void Set(byte[] b, int o)
        {
            Hatukijyoid.Set(b, o);
            SyussoTosu = JVCut.Mid(b, o + 16, 2);
            KettoNum = JVCut.Mid(b, o + 18, 10);
            Bamei = JVCut.Mid(b, o + 28, 36);
        }
    }

    public class JV_SaikinJyusyo
    {
        public JV_id SaikinJyusyoid = new JV_id();
        public string Hondai = "";
        public string Ryakusyo10 = "";
        public string Ryakusyo6 = "";
        public string Ryakusyo3 = "";
        public string GradeCD = "";
        public string SyussoTosu = "";
        public string KettoNum = "";
        public string Bamei = "";

        internal void Set(byte[] b, int o)
        {
            SaikinJyusyoid.Set(b, o);
            Hondai = JVCut.Mid(b, o + 16, 60);
            Ryakusyo10 = JVCut.Mid(b, o + 76, 20);
            Ryakusyo6 = JVCut.Mid(b, o + 96, 12);
            Ryakusyo3 = JVCut.Mid(b, o + 108, 6);
            GradeCD = JVCut.Mid(b, o + 114, 1);
            SyussoTosu = JVCut.Mid(b, o + 115, 2);
            KettoNum = JVCut.Mid(b, o + 117, 10);
            Bamei = JVCut.Mid(b, o + 127, 36);
        }
    }

    public class JV_HonZenRuikei
    {
        public string SetYear = "";
        public string HonSyokinHeichi = "";
        public string HonSyokinSyogai = "";
        public string FukaSyokinHeichi = "";
        public string FukaSyokinSyogai = "";
        public JV_ChakuKaisu ChakuKaisuHeichi = new JV_ChakuKaisu();
        public JV_ChakuKaisu ChakuKaisuSyogai = new JV_ChakuKaisu();
        public JV_ChakuKaisu[] ChakuKaisuJyo = JVCut.Array<JV_ChakuKaisu>(20);
        public JV_ChakuKaisu[] ChakuKaisuKyori = JVCut.Array<JV_ChakuKaisu>(6);

        internal void Set(byte[] b, int o)
        {
            SetYear = JVCut.Mid(b, o, 4);
            HonSyokinHeichi = JVCut.Mid(b, o + 4, 10);
            HonSyokinSyogai = JVCut.Mid(b, o + 14, 10);
            FukaSyokinHeichi = JVCut.Mid(b, o + 24, 10);
            FukaSyokinSyogai = JVCut.Mid(b, o + 34, 10);
            ChakuKaisuHeichi.Set(b, o + 44, 6);
            ChakuKaisuSyogai.Set(b, o + 80, 6);
            for (int i = 0; i < 20; i++) ChakuKaisuJyo[i].Set(b, o + 116 + 36 * i, 6);
            for (int i = 0; i < 6; i++) ChakuKaisuKyori[i].Set(b, o + 836 + 36 * i, 6);
        }
    }

    // CH レコード (3862 バイト)
    public class JV_CH
    {
        public JV_head head = new JV_head();
        public string ChokyosiCode = "";
        public string DelKubun = "";
        public JV_Date IssueDate = new JV_Date();
        public JV_Date DelDate = new JV_Date();
        public JV_Date BirthDate = new JV_Date();
        public string ChokyosiName = "";
        public string ChokyosiNameKana = "";
        public string ChokyosiRyakusyo = "";
        public string ChokyosiNameEng = "";
        public string SexCD = "";
        public string TozaiCD = "";
        public string Syotai = "";
        public JV_SaikinJyusyo[] SaikinJyusyo = JVCut.Array<JV_SaikinJyusyo>(3);
        public JV_HonZenRuikei[] HonZenRuikei = JVCut.Array<JV_HonZenRuikei>(3);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            ChokyosiCode = JVCut.Mid(b, 12, 5);
            DelKubun = JVCut.Mid(b, 17, 1);
            IssueDate.Set(b, 18);
            DelDate.Set(b, 26);
            BirthDate.Set(b, 34);
            ChokyosiName = JVCut.Mid(b, 42, 34);
            ChokyosiNameKana = JVCut.Mid(b, 76, 30);
            ChokyosiRyakusyo = JVCut.Mid(b, 106, 8);
            ChokyosiNameEng = JVCut.Mid(b, 114, 80);
            SexCD = JVCut.Mid(b, 194, 1);
            TozaiCD = JVCut.Mid(b, 195, 1);
            Syotai = JVCut.Mid(b, 196, 20);
            for (int i = 0; i < 3; i++) SaikinJyusyo[i].Set(b, 216 + 163 * i);
            for (int i = 0; i < 3; i++) HonZenRuikei[i].Set(b, 705 + 1052 * i);
        }
    }

    // BR レコード (545 バイト)
    public class JV_BR
    {
        public JV_head head = new JV_head();
        public string BreederCode = "";
        public string BreederName_Co = "";
        public string BreederName = "";
        public string BreederNameKana = "";
        public string BreederNameEng = "";
        public string Address = "";
        public JV_HonRuikei[] HonRuikei = JVCut.Array<JV_HonRuikei>(2);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            BreederCode = JVCut.Mid(b, 12, 8);
            BreederName_Co = JVCut.Mid(b, 20, 72);
            BreederName = JVCut.Mid(b, 92, 72);
            BreederNameKana = JVCut.Mid(b, 164, 72);
            BreederNameEng = JVCut.Mid(b, 236, 168);
            Address = JVCut.Mid(b, 404, 20);
            for (int i = 0; i < 2; i++) HonRuikei[i].Set(b, 424 + 60 * i);
        }
    }

    public class JV_HonRuikei
    {
        public string SetYear = "";
        public string HonSyokinTotal = "";
        public string FukaSyokin = "";
        public string[] ChakuKaisu = JVCut.Strings(6);

        internal void Set(byte[] b, int o)
        {
            SetYear = JVCut.Mid(b, o, 4);
            HonSyokinTotal = JVCut.Mid(b, o + 4, 10);
            FukaSyokin = JVCut.Mid(b, o + 14, 10);
            JVCut.Fill(ChakuKaisu, b, o + 24, 6, 6);
        }
    }

    // BN レコード (477 バイト)
    public class JV_BN
    {
        public JV_head head = new JV_head();
        public string BanusiCode = "";
        public string BanusiName_Co = "";
        public string BanusiName = "";
        public string BanusiNameKana = "";
        public string BanusiNameEng = "";
        public string Fukusyoku = "";
        public JV_HonRuikei[] HonRuikei = JVCut.Array<JV_HonRuikei>(2);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            BanusiCode = JVCut.Mid(b, 12, 6);
            BanusiName_Co = JVCut.Mid(b, 18, 64);
            BanusiName = JVCut.Mid(b, 82, 64);
            BanusiNameKana = JVCut.Mid(b, 146, 50);
            BanusiNameEng = JVCut.Mid(b, 196, 100);
            Fukusyoku = JVCut.Mid(b, 296, 60);
            for (int i = 0; i < 2; i++) HonRuikei[i].Set(b, 356 + 60 * i);
        }
    }

    // RC レコード (501 バイト)
    public class JV_RC
    {
        public JV_head head = new JV_head();
        public string RecInfoKubun = "";
        public JV_id id = new JV_id();
        public string TokuNum = "";
        public string Hondai = "";
        public string GradeCD = "";
        public string SyubetuCD = "";
        public string Kyori = "";
        public string TrackCD = "";
        public string RecKubun = "";
        public string RecTime = "";
        public JV_TenkoBaba TenkoBaba = new JV_TenkoBaba();
        public JV_RC_RecUmaInfo[] RecUmaInfo = JVCut.Array<JV_RC_RecUmaInfo>(3);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            RecInfoKubun = JVCut.Mid(b, 12, 1);
            id.Set(b, 13);
            TokuNum = JVCut.Mid(b, 29, 4);
            Hondai = JVCut.Mid(b, 33, 60);
            GradeCD = JVCut.Mid(b, 93, 1);
            SyubetuCD = JVCut.Mid(b, 94, 2);
            Kyori = JVCut.Mid(b, 96, 4);
            TrackCD = JVCut.Mid(b, 100, 2);
            RecKubun = JVCut.Mid(b, 102, 1);
            RecTime = JVCut.Mid(b, 103, 4);
            TenkoBaba.Set(b, 107);
            for (int i = 0; i < 3; i++) RecUmaInfo[i].Set(b, 110 + 130 * i);
        }
    }

    public class JV_RC_RecUmaInfo
    {
        public string KettoNum = "";
        public string Bamei = "";
        public string UmaKigoCD = "";
        public string SexCD = "";
        public string ChokyosiCode = "";
        public string ChokyosiName = "";
        public string Futan = "";
        public string KisyuCode = "";
        public string KisyuName = "";

        internal void Set(byte[] b, int o)
        {
            KettoNum = JVCut.Mid(b, o, 10);
            Bamei = JVCut.Mid(b, o + 10, 36);
            UmaKigoCD = JVCut.Mid(b, o + 46, 2);
            SexCD = JVCut.Mid(b, o + 48, 1);
            ChokyosiCode = JVCut.Mid(b, o + 49, 5);
            ChokyosiName = JVCut.Mid(b, o + 54, 34);
            Futan = JVCut.Mid(b, o + 88, 3);
            KisyuCode = JVCut.Mid(b, o + 91, 5);
            KisyuName = JVCut.Mid(b, o + 96, 34);
        }
    }

    // HN レコード (251 バイト)
    public class JV_HN
    {
        public JV_head head = new JV_head();
        public string HansyokuNum = "";
        public string KettoNum = "";
        public string Bamei = "";
        public string BameiKana = "";
        public string BameiEng = "";
        public string BirthYear = "";
        public string SexCD = "";
        public string HinsyuCD = "";
        public string KeiroCD = "";
        public string HansyokuMochiKubun = "";
        public string ImportYear = "";
        public string SanchiName = "";
        public string HansyokuFNum = "";
        public string HansyokuMNum = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            HansyokuNum = JVCut.Mid(b, 12, 10);
            KettoNum = JVCut.Mid(b, 30, 10);
            Bamei = JVCut.Mid(b, 41, 36);
            BameiKana = JVCut.Mid(b, 77, 40);
            BameiEng = JVCut.Mid(b, 117, 80);
            BirthYear = JVCut.Mid(b, 197, 4);
            SexCD = JVCut.Mid(b, 201, 1);
            HinsyuCD = JVCut.Mid(b, 202, 1);
            KeiroCD = JVCut.Mid(b, 203, 2);
            HansyokuMochiKubun = JVCut.Mid(b, 205, 1);
            ImportYear = JVCut.Mid(b, 206, 4);
            SanchiName = JVCut.Mid(b, 210, 20);
            HansyokuFNum = JVCut.Mid(b, 230, 10);
            HansyokuMNum = JVCut.Mid(b, 240, 10);
        }
    }

    // SK レコード (208 バイト)
    public class JV_SK
    {
        public JV_head head = new JV_head();
        public string KettoNum = "";
        public JV_Date BirthDate = new JV_Date();
        public string SexCD = "";
        public string HinsyuCD = "";
        public string KeiroCD = "";
        public string SankuMochiKubun = "";
        public string ImportYear = "";
        public string BreederCode = "";
        public string SanchiName = "";
        public string[] HansyokuNum = JVCut.Strings(14);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            KettoNum = JVCut.Mid(b, 12, 10);
            BirthDate.Set(b, 22);
            SexCD = JVCut.Mid(b, 30, 1);
            HinsyuCD = JVCut.Mid(b, 31, 1);
            KeiroCD = JVCut.Mid(b, 32, 2);
            SankuMochiKubun = JVCut.Mid(b, 34, 1);
            ImportYear = JVCut.Mid(b, 35, 4);
            BreederCode = JVCut.Mid(b, 39, 8);
            SanchiName = JVCut.Mid(b, 47, 20);
            JVCut.Fill(HansyokuNum, b, 67, 10, 10);
        }
    }

    // BT レコード (6889 バイト)
    public class JV_BT
    {
        public JV_head head = new JV_head();
        public string HansyokuNum = "";
        public string KeitoId = "";
        public string KeitoName = "";
        public string KeitoEx = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            HansyokuNum = JVCut.Mid(b, 12, 10);
            KeitoId = JVCut.Mid(b, 22, 30);
            KeitoName = JVCut.Mid(b, 52, 36);
            KeitoEx = JVCut.Mid(b, 88, 6800);
        }
    }

    // DM レコード (303 バイト)
    public class JV_DM
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_MakeHM MakeHM = new JV_MakeHM();
        public JV_DM_DMInfo[] DMInfo = JVCut.Array<JV_DM_DMInfo>(18);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            MakeHM.Set(b, 28);
            for (int i = 0; i < 18; i++) DMInfo[i].Set(b, 32 + 15 * i);
        }
    }

    public class JV_MakeHM
    {
        public string Hour = "";
        public string Minute = "";

        internal void Set(byte[] b, int o)
        {
            Hour = JVCut.Mid(b, o, 2);
            Minute = JVCut.Mid(b, o + 2, 2);
        }
    }

    public class JV_DM_DMInfo
    {
        public string Umaban = "";
        public string DMTime = "";
        public string DMGosaP = "";
        public string DMGosaM = "";

        internal void Set(byte[] b, int o)
        {
            Umaban = JVCut.Mid(b, o, 2);
            DMTime = JVCut.Mid(b, o + 2, 5);
            DMGosaP = JVCut.Mid(b, o + 7, 4);
            DMGosaM = JVCut.Mid(b, o + 11, 4);
        }
    }

    // TM レコード (141 バイト)
    public class JV_TM
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_MakeHM MakeHM = new JV_MakeHM();
        public JV_TM_TMInfo[] TMInfo = JVCut.Array<JV_TM_TMInfo>(18);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            MakeHM.Set(b, 28);
            for (int i = 0; i < 18; i++) TMInfo[i].Set(b, 32 + 6 * i);
        }
    }

    public class JV_TM_TMInfo
    {
        public string Umaban = "";
        public string TMScore = "";

        internal void Set(byte[] b, int o)
        {
            Umaban = JVCut.Mid(b, o, 2);
            TMScore = JVCut.Mid(b, o + 2, 4);
        }
    }

    // CK レコード (6870 バイト)
    public class JV_CK
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_CK_UmaChaku UmaChaku = new JV_CK_UmaChaku();
        public JV_CK_KisyuChaku KisyuChaku = new JV_CK_KisyuChaku();
        public JV_CK_ChokyoChaku ChokyoChaku = new JV_CK_ChokyoChaku();
        public JV_CK_BanusiChaku BanusiChaku = new JV_CK_BanusiChaku();
        public JV_CK_BreederChaku BreederChaku = new JV_CK_BreederChaku();

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            UmaChaku.Set(b, 28);
            KisyuChaku.Set(b, 1385);
            ChokyoChaku.Set(b, 3864);
            BanusiChaku.Set(b, 6343);
            BreederChaku.Set(b, 6597);
        }
    }

    public class JV_CK_UmaChaku
    {
        public string KettoNum = "";
        public string Bamei = "";
        public string RuikeiHonsyoHeiti = "";
        public string RuikeiHonsyoSyogai = "";
        public string RuikeiFukaHeichi = "";
        public string RuikeiFukaSyogai = "";
        public string RuikeiSyutokuHeichi = "";
        public string RuikeiSyutokuSyogai = "";
        public JV_ChakuKaisu ChakuSogo = new JV_ChakuKaisu();
        public JV_ChakuKaisu ChakuChuo = new JV_ChakuKaisu();
        public JV_ChakuKaisu[] ChakuKaisuBa = JVCut.Array<JV_ChakuKaisu>(7);
        public JV_ChakuKaisu[] ChakuKaisuJyotai = JVCut.Array<JV_ChakuKaisu>(12);
        public JV_ChakuKaisu[] ChakuKaisuSibaKyori = JVCut.Array<JV_ChakuKaisu>(9);
        public JV_ChakuKaisu[] ChakuKaisuDirtKyori = JVCut.Array<JV_ChakuKaisu>(9);
        public JV_ChakuKaisu[] ChakuKaisuJyoSiba = JVCut.Array<JV_ChakuKaisu>(10);
        public JV_ChakuKaisu[] ChakuKaisuJyoDirt = JVCut.Array<JV_ChakuKaisu>(10);
        public JV_ChakuKaisu[] ChakuKaisuJyoSyogai = JVCut.Array<JV_ChakuKaisu>(10);
        public string[] Kyakusitu = JVCut.Strings(4);
        public string RaceCount = "";

        internal void Set(byte[] b, int o)
        {
            KettoNum = JVCut.Mid(b, o, 10);
            Bamei = JVCut.Mid(b, o + 10, 36);
            RuikeiHonsyoHeiti = JVCut.Mid(b, o + 46, 9);
            RuikeiHonsyoSyogai = JVCut.Mid(b, o + 55, 9);
            RuikeiFukaHeichi = JVCut.Mid(b, o + 64, 9);
            RuikeiFukaSyogai = JVCut.Mid(b, o + 73, 9);
            RuikeiSyutokuHeichi = JVCut.Mid(b, o + 82, 9);
            RuikeiSyutokuSyogai = JVCut.Mid(b, o + 91, 9);
            ChakuSogo.Set(b, o + 100, 3);
            ChakuChuo.Set(b, o + 118, 3);
            for (int i = 0; i < 7; i++) ChakuKaisuBa[i].Set(b, o + 136 + 18 * i, 3);
            for (int i = 0; i < 12; i++) ChakuKaisuJyotai[i].Set(b, o + 262 + 18 * i, 3);
            for (int i = 0; i < 9; i++) ChakuKaisuSibaKyori[i].Set(b, o + 478 + 18 * i, 3);
            for (int i = 0; i < 9; i++) ChakuKaisuDirtKyori[i].Set(b, o + 640 + 18 * i, 3);
            for (int i = 0; i < 10; i++) ChakuKaisuJyoSiba[i].Set(b, o + 802 + 18 * i, 3);
            for (int i = 0; i < 10; i++) ChakuKaisuJyoDirt[i].Set(b, o + 982 + 18 * i, 3);
            for (int i = 0; i < 10; i++) ChakuKaisuJyoSyogai[i].Set(b, o + 1162 + 18 * i, 3);
            JVCut.Fill(Kyakusitu, b, o + 1342, 3, 3);
            RaceCount = JVCut.Mid(b, o + 1354, 3);
        }
    }

    public class JV_CK_KisyuChaku
    {
        public string KisyuCode = "";
        public string KisyuName = "";
        public JV_CK_HonRuikei[] HonRuikei = JVCut.Array<JV_CK_HonRuikei>(2);

        internal void Set(byte[] b, int o)
        {
            KisyuCode = JVCut.Mid(b, o, 5);
            KisyuName = JVCut.Mid(b, o + 5, 34);
            for (int i = 0; i < 2; i++) HonRuikei[i].Set(b, o + 39 + 1220 * i);
        }
    }

    public class JV_CK_ChokyoChaku
    {
        public string ChokyosiCode = "";
        public string ChokyosiName = "";
        public JV_CK_HonRuikei[] HonRuikei = JVCut.Array<JV_CK_HonRuikei>(2);

        internal void Set(byte[] b, int o)
        {
            ChokyosiCode = JVCut.Mid(b, o, 5);
            ChokyosiName = JVCut.Mid(b, o + 5, 34);
            for (int i = 0; i < 2; i++) HonRuikei[i].Set(b, o + 39 + 1220 * i);
        }
    }

    public class JV_CK_BanusiChaku
    {
        public string BanusiCode = "";
        public string BanusiName_Co = "";
        public string BanusiName = "";
        public JV_HonRuikei[] HonRuikei = JVCut.Array<JV_HonRuikei>(2);

        internal void Set(byte[] b, int o)
        {
            BanusiCode = JVCut.Mid(b, o, 6);
            BanusiName_Co = JVCut.Mid(b, o + 6, 64);
            BanusiName = JVCut.Mid(b, o + 70, 64);
            for (int i = 0; i < 2; i++) HonRuikei[i].Set(b, o + 134 + 60 * i);
        }
    }

    public class JV_CK_BreederChaku
    {
        public string BreederCode = "";
        public string BreederName_Co = "";
        public string BreederName = "";
        public JV_HonRuikei[] HonRuikei = JVCut.Array<JV_HonRuikei>(2);

        internal void Set(byte[] b, int o)
        {
            BreederCode = JVCut.Mid(b, o, 8);
            BreederName_Co = JVCut.Mid(b, o + 8, 72);
            BreederName = JVCut.Mid(b, o + 80, 72);
            for (int i = 0; i < 2; i++) HonRuikei[i].Set(b, o + 152 + 60 * i);
        }
    }

    public class JV_CK_HonRuikei
    {
        public string SetYear = "";
        public string HonSyokinHeichi = "";
        public string HonSyokinSyogai = "";
        public string FukaSyokinHeichi = "";
        public string FukaSyokinSyogai = "";
        public JV_ChakuKaisu ChakuKaisuSiba = new JV_ChakuKaisu();
        public JV_ChakuKaisu ChakuKaisuDirt = new JV_ChakuKaisu();
        public JV_ChakuKaisu ChakuKaisuSyogai = new JV_ChakuKaisu();
        public JV_ChakuKaisu[] ChakuKaisuSibaKyori = JVCut.Array<JV_ChakuKaisu>(9);
        public JV_ChakuKaisu[] ChakuKaisuDirtKyori = JVCut.Array<JV_ChakuKaisu>(9);
        public JV_ChakuKaisu[] ChakuKaisuJyoSiba = JVCut.Array<JV_ChakuKaisu>(10);
        public JV_ChakuKaisu[] ChakuKaisuJyoDirt = JVCut.Array<JV_ChakuKaisu>(10);
        public JV_ChakuKaisu[] ChakuKaisuJyoSyogai = JVCut.Array<JV_ChakuKaisu>(10);

        internal void Set(byte[] b, int o)
        {
            SetYear = JVCut.Mid(b, o, 4);
            HonSyokinHeichi = JVCut.Mid(b, o + 4, 10);
            HonSyokinSyogai = JVCut.Mid(b, o + 14, 10);
            FukaSyokinHeichi = JVCut.Mid(b, o + 24, 10);
            FukaSyokinSyogai = JVCut.Mid(b, o + 34, 10);
            ChakuKaisuSiba.Set(b, o + 44, 5);
            ChakuKaisuDirt.Set(b, o + 74, 5);
            ChakuKaisuSyogai.Set(b, o + 104, 4);
            for (int i = 0; i < 9; i++) ChakuKaisuSibaKyori[i].Set(b, o + 128 + 24 * i, 4);
            for (int i = 0; i < 9; i++) ChakuKaisuDirtKyori[i].Set(b, o + 344 + 24 * i, 4);
            for (int i = 0; i < 10; i++) ChakuKaisuJyoSiba[i].Set(b, o + 560 + 24 * i, 4);
            for (int i = 0; i < 10; i++) ChakuKaisuJyoDirt[i].Set(b, o + 800 + 24 * i, 4);
            for (int i = 0; i < 10; i++) ChakuKaisuJyoSyogai[i].Set(b, o + 1040 + 18 * i, 3);
        }
    }

    // HC レコード (60 バイト)
    public class JV_HC
    {
        public JV_head head = new JV_head();
        public string TresenKubun = "";
        public JV_Date ChokyoDate = new JV_Date();
        public string ChokyoTime = "";
        public string KettoNum = "";
        public string HaronTime4 = "";
        public string LapTime4 = "";
        public string HaronTime3 = "";
        public string LapTime3 = "";
        public string HaronTime2 = "";
        public string LapTime2 = "";
        public string LapTime1 = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            TresenKubun = JVCut.Mid(b, 12, 1);
            ChokyoDate.Set(b, 13);
            ChokyoTime = JVCut.Mid(b, 21, 4);
            KettoNum = JVCut.Mid(b, 25, 10);
            HaronTime4 = JVCut.Mid(b, 35, 4);
            LapTime4 = JVCut.Mid(b, 39, 3);
            HaronTime3 = JVCut.Mid(b, 42, 4);
            LapTime3 = JVCut.Mid(b, 46, 3);
            HaronTime2 = JVCut.Mid(b, 49, 4);
            LapTime2 = JVCut.Mid(b, 53, 3);
            LapTime1 = JVCut.Mid(b, 56, 3);
        }
    }

    // YS レコード (382 バイト)
    public class JV_YS
    {
        public JV_head head = new JV_head();
        public JV_Kaisai_id id = new JV_Kaisai_id();
        public string YoubiCD = "";
        public JV_YS_JyusyoInfo[] JyusyoInfo = JVCut.Array<JV_YS_JyusyoInfo>(3);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            YoubiCD = JVCut.Mid(b, 26, 1);
            for (int i = 0; i < 3; i++) JyusyoInfo[i].Set(b, 27 + 118 * i);
        }
    }

    public class JV_Kaisai_id
    {
        public string Year = "";
        public string MonthDay = "";
        public string JyoCD = "";
        public string Kaiji = "";
        public string Nichiji = "";

        internal void Set(byte[] b, int o)
        {
            Year = JVCut.Mid(b, o, 4);
            MonthDay = JVCut.Mid(b, o + 4, 4);
            JyoCD = JVCut.Mid(b, o + 8, 2);
            Kaiji = JVCut.Mid(b, o + 10, 2);
            Nichiji = JVCut.Mid(b, o + 12, 2);
        }
    }

    public class JV_YS_JyusyoInfo
    {
        public string TokuNum = "";
        public string Hondai = "";
        public string Ryakusyo10 = "";
        public string Ryakusyo6 = "";
        public string Ryakusyo3 = "";
        public string Nkai = "";
        public string GradeCD = "";
        public string SyubetuCD = "";
        public string KigoCD = "";
        public string JyuryoCD = "";
        public string Kyori = "";
        public string TrackCD = "";

        internal void Set(byte[] b, int o)
        {
            TokuNum = JVCut.Mid(b, o, 4);
            Hondai = JVCut.Mid(b, o + 4, 60);
            Ryakusyo10 = JVCut.Mid(b, o + 64, 20);
            Ryakusyo6 = JVCut.Mid(b, o + 84, 12);
            Ryakusyo3 = JVCut.Mid(b, o + 96, 6);
            Nkai = JVCut.Mid(b, o + 102, 3);
            GradeCD = JVCut.Mid(b, o + 105, 1);
            SyubetuCD = JVCut.Mid(b, o + 106, 2);
            KigoCD = JVCut.Mid(b, o + 108, 3);
            JyuryoCD = JVCut.Mid(b, o + 111, 1);
            Kyori = JVCut.Mid(b, o + 112, 4);
            TrackCD = JVCut.Mid(b, o + 116, 2);
        }
    }

    // HS レコード (200 バイト)
    public class JV_HS
    {
        public JV_head head = new JV_head();
        public string KettoNum = "";
        public string HansyokuFNum = "";
        public string HansyokuMNum = "";
        public string BirthYear = "";
        public string SaleCode = "";
        public string SaleHostName = "";
        public string SaleName = "";
        public JV_Date FromDate = new JV_Date();
        public JV_Date ToDate = new JV_Date();
        public string Barei = "";
        public string Price = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            KettoNum = JVCut.Mid(b, 12, 10);
            HansyokuFNum = JVCut.Mid(b, 22, 10);
            HansyokuMNum = JVCut.Mid(b, 32, 10);
            BirthYear = JVCut.Mid(b, 42, 4);
            SaleCode = JVCut.Mid(b, 46, 6);
            SaleHostName = JVCut.Mid(b, 52, 40);
            SaleName = JVCut.Mid(b, 92, 80);
            FromDate.Set(b, 172);
            ToDate.Set(b, 180);
            Barei = JVCut.Mid(b, 188, 1);
            Price = JVCut.Mid(b, 189, 10);
        }
    }

    // HY レコード (123 バイト)
    public class JV_HY
    {
        public JV_head head = new JV_head();
        public string KettoNum = "";
        public string Bamei = "";
        public string Origin = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            KettoNum = JVCut.Mid(b, 12, 10);
            Bamei = JVCut.Mid(b, 22, 36);
            Origin = JVCut.Mid(b, 58, 64);
        }
    }

    // CS レコード (6829 バイト)
    public class JV_CS
    {
        public JV_head head = new JV_head();
        public string JyoCD = "";
        public string Kyori = "";
        public string TrackCD = "";
        public JV_Date KaishuDate = new JV_Date();
        public string CourseEx = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            JyoCD = JVCut.Mid(b, 12, 2);
            Kyori = JVCut.Mid(b, 14, 4);
            TrackCD = JVCut.Mid(b, 18, 2);
            KaishuDate.Set(b, 20);
            CourseEx = JVCut.Mid(b, 28, 6800);
        }
    }

    // WC レコード (105 バイト)
    public class JV_WC
    {
        public JV_head head = new JV_head();
        public string TresenKubun = "";
        public JV_Date ChokyoDate = new JV_Date();
        public string ChokyoTime = "";
        public string KettoNum = "";
        public string Course = "";
        public string BabaAround = "";
        public string reserved = "";
        public string HaronTime10 = "";
        public string LapTime10 = "";
        public string HaronTime9 = "";
        public string LapTime9 = "";
        public string HaronTime8 = "";
        public string LapTime8 = "";
        public string HaronTime7 = "";
        public string LapTime7 = "";
        public string HaronTime6 = "";
        public string LapTime6 = "";
        public string HaronTime5 = "";
        public string LapTime5 = "";
        public string HaronTime4 = "";
        public string LapTime4 = "";
        public string HaronTime3 = "";
        public string LapTime3 = "";
        public string HaronTime2 = "";
        public string LapTime2 = "";
        public string LapTime1 = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            TresenKubun = JVCut.Mid(b, 12, 1);
            ChokyoDate.Set(b, 13);
            ChokyoTime = JVCut.Mid(b, 21, 4);
            KettoNum = JVCut.Mid(b, 25, 10);
            Course = JVCut.Mid(b, 35, 1);
            BabaAround = JVCut.Mid(b, 36, 1);
            reserved = JVCut.Mid(b, 37, 1);
            HaronTime10 = JVCut.Mid(b, 38, 4);
            LapTime10 = JVCut.Mid(b, 42, 3);
            HaronTime9 = JVCut.Mid(b, 45, 4);
            LapTime9 = JVCut.Mid(b, 49, 3);
            HaronTime8 = JVCut.Mid(b, 52, 4);
            LapTime8 = JVCut.Mid(b, 56, 3);
            HaronTime7 = JVCut.Mid(b, 59, 4);
            LapTime7 = JVCut.Mid(b, 63, 3);
            HaronTime6 = JVCut.Mid(b, 66, 4);
            LapTime6 = JVCut.Mid(b, 70, 3);
            HaronTime5 = JVCut.Mid(b, 73, 4);
            LapTime5 = JVCut.Mid(b, 77, 3);
            HaronTime4 = JVCut.Mid(b, 80, 4);
            LapTime4 = JVCut.Mid(b, 84, 3);
            HaronTime3 = JVCut.Mid(b, 87, 4);
            LapTime3 = JVCut.Mid(b, 91, 3);
            HaronTime2 = JVCut.Mid(b, 94, 4);
            LapTime2 = JVCut.Mid(b, 98, 3);
            LapTime1 = JVCut.Mid(b, 101, 3);
        }
    }

    // WH レコード (847 バイト)
    public class JV_WH
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public JV_WH_BataijyuInfo[] BataijyuInfo = JVCut.Array<JV_WH_BataijyuInfo>(18);

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            for (int i = 0; i < 18; i++) BataijyuInfo[i].Set(b, 36 + 45 * i);
        }
    }

    public class JV_WH_BataijyuInfo
    {
        public string Umaban = "";
        public string Bamei = "";
        public string BaTaijyu = "";
        public string ZogenFugo = "";
        public string ZogenSa = "";

        internal void Set(byte[] b, int o)
        {
            Umaban = JVCut.Mid(b, o, 2);
            Bamei = JVCut.Mid(b, o + 2, 36);
            BaTaijyu = JVCut.Mid(b, o + 38, 3);
            ZogenFugo = JVCut.Mid(b, o + 41, 1);
            ZogenSa = JVCut.Mid(b, o + 42, 3);
        }
    }

    // WE レコード (42 バイト)
    public class JV_WE
    {
        public JV_head head = new JV_head();
        public JV_Kaisai_id id = new JV_Kaisai_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string HenkoID = "";
        public JV_TenkoBaba TenkoBaba = new JV_TenkoBaba();
        public JV_TenkoBaba TenkoBabaBefore = new JV_TenkoBaba();

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 26);
            HenkoID = JVCut.Mid(b, 34, 1);
            TenkoBaba.Set(b, 35);
            TenkoBabaBefore.Set(b, 38);
        }
    }

    // AV レコード (78 バイト)
    public class JV_AV
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string Umaban = "";
        public string Bamei = "";
        public string JiyuKubun = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            Umaban = JVCut.Mid(b, 36, 2);
            Bamei = JVCut.Mid(b, 38, 36);
            JiyuKubun = JVCut.Mid(b, 74, 3);
        }
    }

    // JC レコード (161 バイト)
    public class JV_JC
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public string Umaban = "";
        public string Bamei = "";
        public JV_JC_JCInfo JCInfoAfter = new JV_JC_JCInfo();
        public JV_JC_JCInfo JCInfoBefore = new JV_JC_JCInfo();

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            Umaban = JVCut.Mid(b, 36, 2);
            Bamei = JVCut.Mid(b, 38, 36);
            JCInfoAfter.Set(b, 74);
            JCInfoBefore.Set(b, 117);
        }
    }

    public class JV_JC_JCInfo
    {
        public string Futan = "";
        public string KisyuCode = "";
        public string KisyuName = "";
        public string MinaraiCD = "";

        internal void Set(byte[] b, int o)
        {
            Futan = JVCut.Mid(b, o, 3);
            KisyuCode = JVCut.Mid(b, o + 3, 5);
            KisyuName = JVCut.Mid(b, o + 8, 34);
            MinaraiCD = JVCut.Mid(b, o + 42, 1);
        }
    }

    // TC レコード (45 バイト)
    public class JV_TC
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public JV_TC_TCInfo TCInfoAfter = new JV_TC_TCInfo();
        public JV_TC_TCInfo TCInfoBefore = new JV_TC_TCInfo();

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            TCInfoAfter.Set(b, 36);
            TCInfoBefore.Set(b, 40);
        }
    }

    public class JV_TC_TCInfo
    {
        public string Ji = "";
        public string Fun = "";

        internal void Set(byte[] b, int o)
        {
            Ji = JVCut.Mid(b, o, 2);
            Fun = JVCut.Mid(b, o + 2, 2);
        }
    }

    // CC レコード (50 バイト)
    public class JV_CC
    {
        public JV_head head = new JV_head();
        public JV_id id = new JV_id();
        public JV_HappyoTime HappyoTime = new JV_HappyoTime();
        public JV_CC_CCInfo CCInfoAfter = new JV_CC_CCInfo();
        public JV_CC_CCInfo CCInfoBefore = new JV_CC_CCInfo();
        public string JiyuCd = "";

        public void SetDataB(ref string strBuff)
        {
            byte[] b = JVCut.Bytes(strBuff);
            head.Set(b, 1);
            id.Set(b, 12);
            HappyoTime.Set(b, 28);
            CCInfoAfter.Set(b, 36);
            CCInfoBefore.Set(b, 42);
            JiyuCd = JVCut.Mid(b, 48, 1);
        }
    }

    public class JV_CC_CCInfo
    {
        public string Kyori = "";
        public string TruckCd = "";

        internal void Set(byte[] b, int o)
        {
            Kyori = JVCut.Mid(b, o, 4);
            TruckCd = JVCut.Mid(b, o + 4, 2);
        }
    }
}
