using System;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 操作日志 (表 pos_log)
    /// </summary>
    public static class BizLog
    {
        public static void AddLog(pos_log log)
        {
            DbHelper.Execute("INSERT INTO pos_log (oper_date, oper_type, oper_txt) VALUES (@p0, @p1, @p2)",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), log.oper_type, log.oper_txt);
        }
    }
}
