/*
 * Each property maps one appSettings key to a type: text is returned as stored, numbers go through
 * ToInt, flags go through GetBool, and ButtonCount may be null. Nothing is cached, so changes to
 * the loaded configuration show up on the next read, and an absent key gives null, 0 or false
 * depending on the reader.
 */
using System.Configuration;

namespace Util
{
    /// <summary>
    /// The programs' settings, read from the appSettings of the exe's App.config each time they
    /// are asked for.
    /// </summary>
    public static class GlobalVariables
    {
        public static class Self
        {
            private static string Get(string name)
            {
                // Returns null for a key that is absent.
                return ConfigurationManager.AppSettings[name];
            }

            private static bool GetBool(string name)
            {
                string value = Get(name);
                // Only "1" or "true" in any letter case counts as on; "0", "yes", empty or absent
                // all read as off.
                return value == "1" || string.Equals(value, "true", System.StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>运行的界面，取值见 RunClient</summary>
            public static int RunClient { get { return Get("RunClient").ToInt(); } }
            public static bool IsDebug { get { return GetBool("IsDebug"); } }
            public static string HospitalName { get { return Get("HospitalName"); } }
            /// <summary>
            /// Read as a number rather than a flag, so values other than 0 and 1 pass through to
            /// the caller.
            /// </summary>
            public static int IsShowTips { get { return Get("IsShowTips").ToInt(); } }
            public static bool IsShowPrint { get { return GetBool("IsShowPrint"); } }
            public static bool IsShowSFZReadCard { get { return GetBool("IsShowSFZReadCard"); } }
            public static bool IsShowSBKReadCard { get { return GetBool("IsShowSBKReadCard"); } }
            public static bool IsShowYBKReadCard { get { return GetBool("IsShowYBKReadCard"); } }
            public static bool IsShowEHReadCard { get { return GetBool("IsShowEHReadCard"); } }
            public static bool IsShowPasscode { get { return GetBool("IsShowPasscode"); } }
            public static bool IsShowCardNo { get { return GetBool("IsShowCardNo"); } }
            /// <summary>
            /// Also a number, so a value such as 2 reaches the caller rather than collapsing to on
            /// or off.
            /// </summary>
            public static int IsShowWaitPersonNumber { get { return Get("IsShowWaitPersonNumber").ToInt(); } }
            public static bool IsOpenSelfConfig { get { return GetBool("IsOpenSelfConfig"); } }
            public static bool IsPrintSpecialField { get { return GetBool("IsPrintSpecialField"); } }
            public static bool IsDongGuan { get { return GetBool("IsDongGuan"); } }
            public static bool IsTalnoRex { get { return GetBool("IsTalnoRex"); } }
            public static bool webST { get { return GetBool("webST"); } }
            public static string SelfDepID { get { return Get("SelfDepID"); } }
            public static string SelfDepID2 { get { return Get("SelfDepID2"); } }
            public static string SelfDepID3 { get { return Get("SelfDepID3"); } }
            public static string RptFileName { get { return Get("RptFileName"); } }
            /// <summary>
            /// Never null: an absent key gives an empty string.
            /// </summary>
            public static string Printendtitle { get { return Get("Printendtitle") ?? string.Empty; } }
            /// <summary>报到结果界面自动关闭的秒数</summary>
            public static string ColseTime1 { get { return Get("ColseTime1"); } }
            /// <summary>每位患者的预计就诊分钟数</summary>
            public static int WaitTime { get { return Get("WaitTime").ToInt(); } }
            public static string Unlimitedaccess { get { return Get("Unlimitedaccess"); } }
            public static int? ButtonCount
            {
                get
                {
                    int value;
                    // Null rather than 0 when the key is absent or not a number, so callers can
                    // tell unset from zero.
                    return int.TryParse(Get("ButtonCount"), out value) ? value : (int?)null;
                }
            }
            public static int ButtonFontSize { get { return Get("ButtonFontSize").ToInt(); } }
            /// <summary>
            /// TakeNumber1 to TakeNumber3 each read one numbered source setting.
            /// </summary>
            public static string TakeNumber1 { get { return GetTakeNumberValue(1); } }
            public static string TakeNumber2 { get { return GetTakeNumberValue(2); } }
            public static string TakeNumber3 { get { return GetTakeNumberValue(3); } }

            /// <summary>取号来源设置 TakeNumber{i}，未设置时为 null</summary>
            public static string GetTakeNumberValue(int i)
            {
                // The key is built from the index, so 2 reads "TakeNumber2", and any index can be
                // asked for.
                return Get("TakeNumber" + i);
            }
        }
    }
}
