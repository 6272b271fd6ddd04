using MILELOR.Cloud.POS.Transfer.Api;
using MILELOR.Cloud.POS.Transfer.Api.Request;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 操作员
    /// </summary>
    public class BizSysOper
    {
        /// <summary>
        /// 到服务验证操作员
        /// </summary>
        public LoginUserResult Login(UserInfo args)
        {
            return PosProxy.Login(args);
        }
    }
}
