using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer.Api.Request;

namespace MILELOR.Cloud.POS.Pub.Common
{
    /// <summary>
    /// 保存在 sys_systemparam 里的参数
    /// </summary>
    public enum SysParams
    {
        StoreId,
        LastOperId,
        LastUseBranchNo,
    }

    public static class ParamHelper
    {
        /// <summary>
        /// 登录成功后设置运行参数
        /// </summary>
        public static void SetParamAfterLogin(LoginUserResult result, UserInfo args)
        {
            SysPara.softid = args.iSoftid ?? 0;
            SysPara.BranchNo = result.sBranchNo;
            SysPara.Key = result.sKey;
        }
    }
}
