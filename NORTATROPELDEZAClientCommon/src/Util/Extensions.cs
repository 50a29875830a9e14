/*
 * Small helpers for formatting dates and reading numeric settings, plus the RunClient values that
 * choose which kiosk screen runs.
 */
using System;

namespace Util
{
    public static class Str
    {
        public const string Empty = "";
    }

    public static class Extensions
    {
        public static string ToDateTimeString(this DateTime value)
        {
            // Uses a 24-hour clock, so 2 pm shows as 14:00:00.
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>不是整数时为 0</summary>
        public static int ToInt(this string value)
        {
            int result;
            // Null, empty, non-numeric or out-of-range text all give 0, so an absent numeric
            // setting reads as 0.
            return int.TryParse(value, out result) ? result : 0;
        }
    }

    /// <summary>设置 RunClient 的取值：自助机运行的界面</summary>
    public enum RunClient
    {
        Client = 1,
        HelperClient = 2,
        solvofen = 3,
        NewCheckIn = 4,
        TakeNumber1 = 5,
        TakeNumber4Clinic = 6,
        TakeNumber_WuZhou = 7,
    }
}
