using System.Collections.Generic;
using MILELOR.Cloud.POS.Transfer.Model;

namespace MILELOR.Cloud.POS.Transfer.Model
{
    /// <summary>
    /// 服务的回答
    /// </summary>
    public class Result
    {
        public bool bResult { get; set; }
        public string errMsg { get; set; }
        public string sErrCode { get; set; }
        /// <summary>
        /// 数据的压缩方式: "0" 不压缩, "1" gzip
        /// </summary>
        public string zipType { get; set; }
    }

    public class TableInfo
    {
        public string name { get; set; }
        public List<string> keys { get; set; }
        public List<string> columns { get; set; }
    }

    public class TablesResult : Result
    {
        public List<TableInfo> tables { get; set; }
    }

    public class DataResult : Result
    {
        /// <summary>
        /// 符合条件的总行数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 服务时间 (Unix 秒), 下次增量下载从这里开始
        /// </summary>
        public int svrTime { get; set; }
        /// <summary>
        /// 行的 JSON, 按 zipType 压缩后 Base64
        /// </summary>
        public string data { get; set; }
    }

    public class ImageInfo
    {
        public string name { get; set; }
        public string data { get; set; }
    }

    public class ImageResult : Result
    {
        public List<ImageInfo> images { get; set; }
    }
}

namespace MILELOR.Cloud.POS.Transfer.Api.Request
{
    public class UserInfo
    {
        public string sUserId { get; set; }
        public string sUserPwd { get; set; }
        public string sIsfast { get; set; }
        public int? iSoftid { get; set; }
    }

    public class LoginUserResult : Result
    {
        public string sBranchNo { get; set; }
        public string sKey { get; set; }
    }
}
