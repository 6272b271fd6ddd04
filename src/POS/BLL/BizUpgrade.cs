namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 本地库升级
    /// </summary>
    public class BizUpgrade
    {
        /// <summary>
        /// 建立本工具的表; 失败时抛出异常
        /// </summary>
        public void UpdataDown()
        {
            DbHelper.Execute("CREATE TABLE IF NOT EXISTS sys_systemparam (sys_id TEXT PRIMARY KEY, sys_value TEXT, softid INTEGER, is_disp TEXT);"
                + "CREATE TABLE IF NOT EXISTS pos_log (oper_date TEXT, oper_type TEXT, oper_txt TEXT);");
        }
    }
}
