using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer.Api;
using MILELOR.Cloud.POS.Transfer.Model;
using MILELOR.Utility;
using Newtonsoft.Json;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 下载数据和图片; 出错都放在 Result 里返回, 不抛异常
    /// </summary>
    public class BizDownData
    {
        /// <summary>
        /// 下载进度消息
        /// </summary>
        public event Action<string> SendMsg;

        private TablesResult tabResult = new TablesResult { errMsg = "没有取得服务的表结构", sErrCode = "-1" };

        /// <summary>
        /// 按服务的表结构建立本地缺少的表和列
        /// </summary>
        public Result DwTabcompare(string softid, string branchNo)
        {
            TablesResult result = PosProxy.Post<TablesResult>(SysPara.svrAddr, "GetTables", new { softid, branchNo });
            if (!result.bResult)
                return tabResult = result;
            try
            {
                using (SqliteConnection conn = DbHelper.Open())
                using (SqliteTransaction tran = conn.BeginTransaction())
                {
                    foreach (TableInfo table in result.tables)
                    {
                        List<string> exists = DbHelper.Query(conn, "PRAGMA table_info(" + DbHelper.Quote(table.name) + ")")
                            .Rows.Cast<DataRow>().Select(p => p["name"].ToStringEx()).ToList();
                        string sql = exists.Count == 0
                            ? "CREATE TABLE " + DbHelper.Quote(table.name) + " (" + string.Join(", ", table.columns.Select(DbHelper.Quote))
                                + ", PRIMARY KEY (" + string.Join(", ", table.keys.Select(DbHelper.Quote)) + "))"
                            : string.Concat(table.columns.Except(exists, StringComparer.OrdinalIgnoreCase)
                                .Select(p => "ALTER TABLE " + DbHelper.Quote(table.name) + " ADD COLUMN " + DbHelper.Quote(p) + ";"));
                        if (sql.Length > 0)
                            using (SqliteCommand cmd = DbHelper.Command(conn, sql))
                                cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
                tabResult = result;
            }
            catch (Exception ex)
            {
                tabResult = Fail<TablesResult>("建立本地表失败：" + ex.Message);
            }
            return tabResult;
        }

        /// <summary>
        /// 分页下载各表的数据: 每次请求 maxPage 页, 每页 pageSize 行;
        /// downValid 为 "1" 时下载全部, 否则只下载 logintime 以后改过的行.
        /// 全部下载完后把服务时间存为参数 "1005"
        /// </summary>
        public Result GetBigData(ProgressBar prg, string svrAddr, string key, string softid, string zipType, int logintime, int downType, string downValid, int pageSize, int maxPage)
        {
            if (!tabResult.bResult)
                return tabResult;
            Result result = new Result { bResult = true, zipType = zipType };
            int svrTime = 0;
            try
            {
                prg.SetMaximum(tabResult.tables.Count);
                for (int i = 0; i < tabResult.tables.Count; i++)
                {
                    TableInfo table = tabResult.tables[i];
                    int pageIndex = 1, count = 0;
                    DataResult page;
                    List<Dictionary<string, object>> rows;
                    do
                    {
                        OnSendMsg(string.Format("正在下载 {0} ({1} 行)...", table.name, count));
                        page = PosProxy.Post<DataResult>(svrAddr, "GetData", new { softid, key, table = table.name, zipType, logintime, downType, downValid, pageIndex, pageSize, pageCount = maxPage });
                        if (!page.bResult)
                            return page;
                        if (svrTime == 0)
                            svrTime = page.svrTime;
                        result.zipType = page.zipType;
                        rows = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(Encoding.UTF8.GetString(Unpack(page.data, page.zipType)));
                        SaveRows(table.name, rows);
                        count += rows.Count;
                        pageIndex += maxPage;
                    }
                    while (rows.Count > 0 && count < page.total);
                    prg.SetValue(i + 1);
                }
                BizSysParam.SaveValue(new Sys_systemParam { sys_id = "1005", sys_value = svrTime.ToString(), softid = softid.ToIntEx(), is_disp = "0" });
                OnSendMsg("数据下载完成");
            }
            catch (Exception ex)
            {
                return Fail<Result>("下载数据失败：" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 下载图片, 存到本地库旁边的 Images 文件夹
        /// </summary>
        public Result GetImgData(ProgressBar prg, string svrAddr, string key, string softid, string zipType)
        {
            ImageResult result = PosProxy.Post<ImageResult>(svrAddr, "GetImages", new { softid, key, zipType });
            if (!result.bResult)
                return result;
            try
            {
                string dir = Path.Combine(Path.GetDirectoryName(DbHelper.DbFile), "Images");
                Directory.CreateDirectory(dir);
                prg.SetMaximum(Math.Max(result.images.Count, 1));
                for (int i = 0; i < result.images.Count; i++)
                {
                    OnSendMsg("正在下载图片 " + result.images[i].name);
                    File.WriteAllBytes(Path.Combine(dir, Path.GetFileName(result.images[i].name)), Unpack(result.images[i].data, result.zipType));
                    prg.SetValue(i + 1);
                }
                OnSendMsg("图片下载完成");
            }
            catch (Exception ex)
            {
                return Fail<Result>("下载图片失败：" + ex.Message);
            }
            return result;
        }

        private static void SaveRows(string tableName, List<Dictionary<string, object>> rows)
        {
            using (SqliteConnection conn = DbHelper.Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                foreach (Dictionary<string, object> row in rows)
                {
                    string sql = "INSERT OR REPLACE INTO " + DbHelper.Quote(tableName) + " (" + string.Join(", ", row.Keys.Select(DbHelper.Quote))
                        + ") VALUES (" + string.Join(", ", row.Keys.Select((p, i) => "@p" + i)) + ")";
                    using (SqliteCommand cmd = DbHelper.Command(conn, sql, row.Values.ToArray()))
                        cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// Base64 解码, zipType 为 "1" 时再 gzip 解压
        /// </summary>
        private static byte[] Unpack(string data, string zipType)
        {
            byte[] bytes = Convert.FromBase64String(data);
            if (zipType.ToStringEx() == "0" || zipType.ToStringEx() == string.Empty)
                return bytes;
            if (zipType != "1")
                throw new NotSupportedException("不支持的压缩方式：" + zipType);
            using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }

        private static T Fail<T>(string msg) where T : Result, new()
        {
            Log.DownLoadLog(msg);
            return new T { bResult = false, errMsg = msg, sErrCode = "-1" };
        }

        private void OnSendMsg(string msg)
        {
            Action<string> handler = SendMsg;
            if (handler != null)
                handler(msg);
        }
    }
}
