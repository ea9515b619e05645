/*
 * Creates and checks Base64 single-sign-on tokens of the form name|day|minute|hash. The hash is
 * the MD5 of the lowercase MD5 of the name followed by the last three characters of a time count.
 * Tolerances for the minute and day checks are read from settings in the static constructor. Both
 * validators decode the token and read a time from field 1. They compare it with the current count
 * since 1970-01-01 within the tolerance, then recompute the hash from fields 0 and 2 and compare
 * it with field 3.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BRIDENOR.Common
{
    public class SSOLoginHelper
    {
        private static double SsoMinutes;

        private static double SsoDays;

        static SSOLoginHelper()
        {
            // A missing or non-numeric setting leaves the tolerance at 0, so only an exact time
            // match passes.
            double.TryParse(System.Configuration.ConfigurationManager.AppSettings["SsoMinutes"], out SsoMinutes);

            double.TryParse(System.Configuration.ConfigurationManager.AppSettings["SsoDays"], out SsoDays);
        }
        /// <summary>
        /// 验证外系统登录SSO
        /// </summary>
        /// <param name="userInfo">用户登录信息</param>
        /// <param name="employeeNo">登录工号</param>
        /// <returns></returns>
        public bool ValidateOutSysLogin(string userInfo, out string employeeNo)
        {
            employeeNo = string.Empty;
            // Malformed Base64 throws FormatException to the caller. The bytes are read with
            // Encoding.Default, the same encoding CreateCurrentSysLogin writes with.
            userInfo = Encoding.Default.GetString(Convert.FromBase64String(userInfo));
            // Empty segments are dropped, so later fields shift left if any part is empty. A token
            // needs at least four non-empty parts.
            string[] userInfoArray = userInfo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (userInfoArray.Length < 4) return false;

            // Set before validation, so the caller receives the number even when the method
            // returns false.
            employeeNo = userInfoArray[0];
            double minute;
            double.TryParse(userInfoArray[1], out minute);
            // Shifts the supplied minute count forward by 480 minutes before comparing it with the
            // local-time minute count.
            minute += TimeSpan.FromHours(8).TotalMinutes;

            double timeSpan = GetTimeSpan().TotalMinutes;
            return ValidateLogin(timeSpan, SsoMinutes, minute, userInfoArray);
        }

        /// <summary>
        /// 验证登录SSO
        /// </summary>
        /// <param name="userInfo">用户登录信息</param>
        /// <param name="employeeNo">登录工号</param>
        /// <returns></returns>
        public bool ValidateCurrentSysLogin(string userInfo, out string employeeNo)
        {
            employeeNo = string.Empty;
            userInfo = Encoding.Default.GetString(Convert.FromBase64String(userInfo));
            string[] userInfoArray = userInfo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (userInfoArray.Length < 4) return false;

            employeeNo = userInfoArray[0];
            double day;
            // Field 1 is the day count written by CreateCurrentSysLogin; an unparsable value
            // becomes 0.
            double.TryParse(userInfoArray[1], out day);

            double timeSpan = GetTimeSpan().TotalDays;
            return ValidateLogin(timeSpan, SsoDays, day, userInfoArray);
        }

        /// <summary>
        /// 验证登录
        /// </summary>
        /// <param name="timeSpan">时间戳</param>
        /// <param name="deviation">时间偏移量</param>
        /// <param name="userTime">验证时间</param>
        /// <param name="userArray">用户信息数组</param>
        /// <returns></returns>
        private bool ValidateLogin(double timeSpan, double deviation, double userTime, string[] userArray)
        {
            // The window is inclusive: with timeSpan 1000 and deviation 5, a userTime from 995
            // through 1005 passes. The hash is checked only after the time test succeeds.
            if (timeSpan - deviation <= userTime && timeSpan + deviation >= userTime)
            {
                string md5 = GetMd5Str(userArray[0], userArray[2]);
                // Field 3 is lowered before comparing, because GetMd5Str returns lowercase.
                return userArray[3].ToLower() == md5;
            }

            return false;
        }

        /// <summary>
        /// 创建当前系统SSO登录串
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns></returns>
        public string CreateCurrentSysLogin(string userName)
        {
            userName = userName.Replace("\\", "/");
            string loginName = userName.Substring(userName.LastIndexOf("/") + 1);
            string day = ((long)GetTimeSpan().TotalDays).ToString();
            // GetTimeSpan is called a second time, so day and minute come from slightly different
            // instants; both are truncated to whole units.
            string minute = ((long)GetTimeSpan().TotalMinutes).ToString();
            // Hashes the minute string, matching the validators, which hash field 2.
            string md5 = GetMd5Str(loginName, minute);
            string userInfo = loginName + "|" + day + "|" + minute + "|" + md5;

            return Convert.ToBase64String(Encoding.Default.GetBytes(userInfo));
        }

        /// <summary>
        /// 获取时间差
        /// </summary>
        /// <returns></returns>
        private TimeSpan GetTimeSpan()
        {
            // Both operands are local DateTime values, so the counts follow the server's local
            // clock.
            return DateTime.Now - DateTime.Parse("1970-1-1 00:00:00");
        }

        /// <summary>
        /// 获取MD5组合串
        /// </summary>
        /// <param name="employeeNo"></param>
        /// <param name="otherStr"></param>
        /// <returns></returns>
        private string GetMd5Str(string employeeNo, string otherStr)
        {
            // Fewer than three characters yields an empty hash. Field 3 is never empty after
            // splitting, so such a token never validates.
            if (otherStr.Length < 3) return string.Empty;
            // Example: for name "1001" and time "28401234", this takes the lowercase MD5 hex of
            // "1001", appends "234", then hashes that and lowercases the result.
            return EncryptPassword(EncryptPassword(employeeNo).ToLower() + otherStr.Substring(otherStr.Length - 3)).ToLower();
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        private string EncryptPassword(string password)
        {
            // Returns hexadecimal MD5 in uppercase, which is why every caller lowers it.
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password, "md5");
        }
    }
}
