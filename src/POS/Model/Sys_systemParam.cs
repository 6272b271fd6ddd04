namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 系统参数 (表 sys_systemparam)
    /// </summary>
    public class Sys_systemParam
    {
        public string sys_id { get; set; }
        public string sys_value { get; set; }
        public int softid { get; set; }
        public string is_disp { get; set; }
    }

    /// <summary>
    /// 操作日志 (表 pos_log)
    /// </summary>
    public class pos_log
    {
        public string oper_type { get; set; }
        public string oper_txt { get; set; }
    }
}

namespace MILELOR.Cloud.POS.Model.Static
{
    public static class SysIds
    {
        /// <summary>
        /// 为 "1" 时下次全量下载
        /// </summary>
        public const string down_valid = "down_valid";
    }
}
