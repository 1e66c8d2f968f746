// Stand-in for two servers that can't be had, in one small program listening on http://127.0.0.1:PORT/:
// - the OWMS work-instruction server: GET /evnerix/owms/workflow/wi/getwis?companyId=C&projectId=P answers the
//   work instructions that wis.json (beside this program) lists for company C and project P;
// - the licence server: GET /evnerix_oee_interface_manage/machine/getMachineMapping always refuses.
// Usage: mono EvnerixServerStub.exe PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace EvnerixServerStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"listening on http://127.0.0.1:{args[0]}/");
            while (true)
            {
                Answer(listener.GetContext());
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            object body;
            var query = context.Request.QueryString;
            switch (context.Request.Url.AbsolutePath)
            {
                case "/evnerix/owms/workflow/wi/getwis":
                    var lists = JsonConvert.DeserializeObject<List<WorkInstructions>>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wis.json")));
                    var list = lists.Find(l => l.companyId.ToString() == query["companyId"] && l.projectId.ToString() == query["projectId"]);
                    body = list == null ? (object)new { ret = 0, msg = 0 } : new { ret = 0, msg = 1, data = list.wis };
                    break;
                case "/evnerix_oee_interface_manage/machine/getMachineMapping":
                    body = new { ret = 0, data = new[] { new { content = $"设备 {query["deviceCode"]} 未授权于项目 {query["projectId"]}" } } };
                    break;
                default:
                    context.Response.StatusCode = 404;
                    body = new { ret = 404 };
                    break;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private class WorkInstructions
        {
            public int companyId { get; set; }
            public int projectId { get; set; }
            public Dictionary<string, string> wis { get; set; }
        }
    }
}
