// Stand-in for the cloud POS service that the tool calls at SysPara.svrAddr (the "Service" setting).
// An HTTP server on this machine: POST {url}/{method} with a JSON body; a GET of {url} answers that
// the service is there. Each answer is computed from the request and from the data file, read anew
// for every request: stores (softid, branchNo, operators with passwords), tables (keys, columns,
// rows; a row's "changed" is its change time in Unix seconds), images (Base64) and zipType, the
// packing of the data ("0" none, "1" gzip). A login hands out a key that the data calls must bring.
// Usage: mono PosService.exe http://127.0.0.1:8724/Service.svc [data file, default PosData.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class PosService
{
    private readonly HttpListener listener = new HttpListener();
    private readonly string path;
    private readonly string dataFile;
    // key handed out at login -> softid
    private readonly Dictionary<string, string> keys = new Dictionary<string, string>();

    public PosService(string url, string dataFile)
    {
        path = new Uri(url).AbsolutePath.TrimEnd('/');
        listener.Prefixes.Add(url.TrimEnd('/') + "/");
        this.dataFile = dataFile;
    }

    static void Main(string[] args)
    {
        string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PosData.json");
        new PosService(args[0], file).Start();
        Console.WriteLine("PosService listening on " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Close();
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.GetContext();
            }
            catch (Exception)
            {
                return; // stopped
            }
            int status = 200;
            JObject answer;
            try
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JObject request = body.Trim().Length == 0 ? new JObject() : JObject.Parse(body);
                answer = Answer(ctx.Request.Url.AbsolutePath.Substring(path.Length).Trim('/'), request, JObject.Parse(File.ReadAllText(dataFile)));
                if (answer == null)
                {
                    status = 404;
                    answer = Error("404", "no such method");
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = Error("500", ex.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    private JObject Answer(string method, JObject request, JObject data)
    {
        switch (method)
        {
            case "": return Ok();
            case "Login": return Login(request, data);
            case "GetTables": return GetTables(request, data);
            case "GetData": return GetData(request, data);
            case "GetImages": return GetImages(request, data);
            default: return null;
        }
    }

    private JObject Login(JObject request, JObject data)
    {
        JToken store = Store(data, (string)request["iSoftid"]);
        if (store == null)
            return Error("1003", "企业ID不存在");
        JToken oper = store["opers"].FirstOrDefault(p => (string)p["id"] == (string)request["sUserId"]);
        if (oper == null)
            return Error("1004", "操作员不存在");
        if ((string)oper["pwd"] != (string)request["sUserPwd"])
            return Error("1005", "密码错误");
        string key = Guid.NewGuid().ToString("N");
        keys[key] = (string)store["softid"];
        JObject answer = Ok();
        answer["sBranchNo"] = store["branchNo"];
        answer["sKey"] = key;
        return answer;
    }

    private JObject GetTables(JObject request, JObject data)
    {
        JToken store = Store(data, (string)request["softid"]);
        if (store == null)
            return Error("1003", "企业ID不存在");
        if ((string)store["branchNo"] != (string)request["branchNo"])
            return Error("1008", "分店编号不正确");
        JObject answer = Ok();
        answer["tables"] = new JArray(data["tables"].Select(p => new JObject { ["name"] = p["name"], ["keys"] = p["keys"], ["columns"] = p["columns"] }));
        return answer;
    }

    private JObject GetData(JObject request, JObject data)
    {
        JObject error = CheckKey(request);
        if (error != null)
            return error;
        JToken table = data["tables"].FirstOrDefault(p => (string)p["name"] == (string)request["table"]);
        if (table == null)
            return Error("1007", "没有这个表");
        int logintime = (int)request["logintime"], pageSize = (int)request["pageSize"];
        bool all = (string)request["downValid"] == "1";
        List<string> tableKeys = table["keys"].Select(p => (string)p).ToList();
        List<JToken> rows = table["rows"].Where(p => all || (int)p["changed"] >= logintime)
            .OrderBy(p => string.Join("\u0001", tableKeys.Select(k => (string)p[k])), StringComparer.Ordinal).ToList();
        JArray page = new JArray();
        foreach (JToken row in rows.Skip(((int)request["pageIndex"] - 1) * pageSize).Take(pageSize * (int)request["pageCount"]))
        {
            JObject copy = (JObject)row.DeepClone();
            copy.Remove("changed");
            page.Add(copy);
        }
        JObject answer = Ok();
        answer["total"] = rows.Count;
        answer["svrTime"] = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        answer["zipType"] = data["zipType"];
        answer["data"] = Pack(Encoding.UTF8.GetBytes(page.ToString(Formatting.None)), (string)data["zipType"]);
        return answer;
    }

    private JObject GetImages(JObject request, JObject data)
    {
        JObject error = CheckKey(request);
        if (error != null)
            return error;
        JObject answer = Ok();
        answer["zipType"] = data["zipType"];
        answer["images"] = new JArray(data["images"].Select(p => new JObject
        {
            ["name"] = p["name"],
            ["data"] = Pack(Convert.FromBase64String((string)p["data"]), (string)data["zipType"])
        }));
        return answer;
    }

    private JObject CheckKey(JObject request)
    {
        string softid;
        string key = (string)request["key"] ?? string.Empty;
        if (!keys.TryGetValue(key, out softid) || softid != (string)request["softid"])
            return Error("1006", "登录已失效，请重新登录");
        return null;
    }

    private static JToken Store(JObject data, string softid)
    {
        return data["stores"].FirstOrDefault(p => (string)p["softid"] == softid);
    }

    private static string Pack(byte[] bytes, string zipType)
    {
        if (zipType == "1")
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                    zip.Write(bytes, 0, bytes.Length);
                bytes = output.ToArray();
            }
        }
        return Convert.ToBase64String(bytes);
    }

    private static JObject Ok()
    {
        return new JObject { ["bResult"] = true };
    }

    private static JObject Error(string code, string msg)
    {
        return new JObject { ["bResult"] = false, ["sErrCode"] = code, ["errMsg"] = msg };
    }
}
