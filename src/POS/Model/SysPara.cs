namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 运行参数
    /// </summary>
    public static class SysPara
    {
        /// <summary>
        /// 前台版本
        /// </summary>
        public static PosTrade Trade { get; set; }
        /// <summary>
        /// 是否连上服务
        /// </summary>
        public static bool Net { get; set; }
        /// <summary>
        /// 服务地址
        /// </summary>
        public static string svrAddr { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public static int softid { get; set; }
        /// <summary>
        /// 分店编号
        /// </summary>
        public static string BranchNo { get; set; }
        /// <summary>
        /// 登录后服务给的密钥, 下载数据时带上
        /// </summary>
        public static string Key { get; set; }
    }
}
