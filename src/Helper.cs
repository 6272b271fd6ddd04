using System;
using System.Configuration;

using MILELOR.Cloud.DownLoad.Properties;
using MILELOR.Utility;

namespace MILELOR.Cloud.DownLoad
{
    /// <summary>
    /// Reads entries from the application's appSettings, falling back to a caller-supplied default.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 如果值已加密,则解密
        /// </summary>
        /// <param name="key">配置项</param> 
        /// <param name="defaultValue">可以为空</param>
        /// <returns></returns>
        public static string LoadAppSettingDecrypt(string key, string defaultValue = "")
        {
            string s = string.Empty;
            try
            {
                // LoadAppSetting already returns the default when the key is missing, blank or
                // unreadable.
                s = LoadAppSetting(key, defaultValue);
                if (Utils.ToStringEx(s, true) != string.Empty)
                {
                    // A value equal to the default, ignoring case, is taken as the plain fallback
                    // and returned undecrypted. Any other non-blank value is decrypted.
                    if (s.ToUpper() != Utils.ToStringEx(defaultValue, true).ToUpper())
                        s = EncryptUtil.Decrypt(s);
                }
                // A decrypt result that is blank also falls back to the default.
                if (Utils.ToStringEx(s, true) == string.Empty)
                {
                    s = Utils.ToStringEx(defaultValue, true) == string.Empty ? string.Empty : defaultValue;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. The last value assigned to s is returned.
                Log.DownLoadLog(ex.Message);
            }

            return s;
        }
        /// <summary>
        /// 取配置项
        /// </summary>
        /// <param name="key">配置项</param> 
        /// <param name="defaultValue">可以为空</param>
        /// <returns></returns>
        public static string LoadAppSetting(string key, string defaultValue = "")
        {
            string s = string.Empty;
            try
            {
                // Checked first so that a missing key takes the default path instead of the
                // indexer.
                if (Array.Exists(ConfigurationManager.AppSettings.AllKeys, p => p == key))
                {
                    s = ConfigurationManager.AppSettings[key];
                }
                else
                    s = Utils.ToStringEx(defaultValue, true) == string.Empty ? string.Empty : defaultValue;
                // A key that is present but blank also yields the default.
                if (Utils.ToStringEx(s, true) == string.Empty) s = Utils.ToStringEx(defaultValue, true) == string.Empty ? string.Empty : defaultValue;
            }
            catch (Exception ex)
            {
                Log.DownLoadLog(ex.Message);
                s = Utils.ToStringEx(defaultValue, true) == string.Empty ? string.Empty : defaultValue;
            }
            return s;
        }
    }
}
