using System;
using System.Data;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 系统参数 (表 sys_systemparam)
    /// </summary>
    public static class BizSysParam
    {
        /// <summary>
        /// 参数值, 没有时为空串
        /// </summary>
        public static string GetValue(string sysId)
        {
            DataTable table = DbHelper.Query("SELECT sys_value FROM sys_systemparam WHERE sys_id = @p0", sysId);
            return table.Rows.Count == 0 ? string.Empty : table.Rows[0][0].ToStringEx();
        }

        /// <summary>
        /// 按 sys_id 新增或替换
        /// </summary>
        public static void SaveValue(Sys_systemParam param)
        {
            DbHelper.Execute("INSERT OR REPLACE INTO sys_systemparam (sys_id, sys_value, softid, is_disp) VALUES (@p0, @p1, @p2, @p3)",
                param.sys_id, param.sys_value, param.softid, param.is_disp);
        }
    }

    /// <summary>
    /// 下载任务里用的参数读写和清库: 出错只记日志, 不抛异常
    /// </summary>
    public static class BizSystem
    {
        public static string GetValue(string sysId)
        {
            try
            {
                return BizSysParam.GetValue(sysId);
            }
            catch (Exception ex)
            {
                Log.DownLoadLog("读取参数[" + sysId + "]失败：" + ex.Message);
                return string.Empty;
            }
        }

        public static void SaveValue(Sys_systemParam param)
        {
            try
            {
                BizSysParam.SaveValue(param);
            }
            catch (Exception ex)
            {
                Log.DownLoadLog("保存参数[" + param.sys_id + "]失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 清空下载的数据表; tableName 为空时清空全部, 本工具自己的表不清
        /// </summary>
        public static void ClearDb(string tableName)
        {
            try
            {
                DataTable tables = DbHelper.Query("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'"
                    + " AND name NOT IN (" + DbHelper.OwnTables + ") AND (@p0 = '' OR name = @p0)", tableName.ToStringEx());
                foreach (DataRow row in tables.Rows)
                    DbHelper.Execute("DELETE FROM " + DbHelper.Quote(row[0].ToStringEx()));
            }
            catch (Exception ex)
            {
                Log.DownLoadLog("清除数据失败：" + ex.Message);
            }
        }
    }

    /// <summary>
    /// 通用参数
    /// </summary>
    public static class BizCommon
    {
        private const string ZipTypeId = "zip_type";

        public static string GetZipType()
        {
            return BizSystem.GetValue(ZipTypeId);
        }

        public static void SaveZipType(string zipType)
        {
            BizSystem.SaveValue(new Sys_systemParam { sys_id = ZipTypeId, sys_value = zipType, softid = SysPara.softid, is_disp = "0" });
        }
    }
}
