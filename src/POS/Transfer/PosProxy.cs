using System;
using System.Net;
using System.Text;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer.Api.Request;
using MILELOR.Cloud.POS.Transfer.Model;
using MILELOR.Utility;
using Newtonsoft.Json;

namespace MILELOR.Cloud.POS.Transfer.Api
{
    /// <summary>
    /// 云服务调用: POST {服务地址}/{方法}, JSON 进出
    /// </summary>
    public static class PosProxy
    {
        /// <summary>
        /// 服务是否能连上
        /// </summary>
        public static bool TestNet()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(SysPara.svrAddr);
                request.Timeout = 3000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                Log.DownLoadLog("网络检测失败：" + ex.Message);
                return false;
            }
        }

        public static LoginUserResult Login(UserInfo args)
        {
            return Post<LoginUserResult>(SysPara.svrAddr, "Login", args);
        }

        /// <summary>
        /// 调用服务; 连不上或回答不对时 bResult 为 false, 不抛异常
        /// </summary>
        public static T Post<T>(string svrAddr, string method, object args) where T : Result, new()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    string answer = client.UploadString(svrAddr.TrimEnd('/') + "/" + method, JsonConvert.SerializeObject(args));
                    T result = JsonConvert.DeserializeObject<T>(answer);
                    if (result == null)
                        throw new FormatException("服务没有回答");
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.DownLoadLog("调用服务[" + method + "]失败：" + ex.Message);
                return new T { bResult = false, errMsg = "服务调用失败：" + ex.Message, sErrCode = "-1" };
            }
        }
    }
}
