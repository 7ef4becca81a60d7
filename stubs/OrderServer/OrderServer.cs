// Stand-in for the payment platform's order service (PlatformConfig.PAY_REQUESTORDER_URL): a small HTTP program
// on 127.0.0.1. A GET with the order fields RechargeTask sends (deviceid, userid, gamecode, gameid, paytype,
// producttype, productid, channel, carrier, mobile, money, mac, imei, sign) answers {"status":1,"message":<order id>},
// the id made from the user, the product and a running number. A request missing a field, without a product,
// with a money that is not a positive number or a sign that is not an MD5 answers {"status":0,"message":<reason>}.
// The sign's key is not known here, so the sign is not checked against it. No payment is taken.
// Start by hand: dotnet run --project stubs/OrderServer -- [port] (default 9402); in a test: new OrderServer(port).
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace Galvaro.Server
{
    public sealed class OrderServer : IDisposable
    {
        public const int DefaultPort = 9402;

        private static readonly string[] OrderFields =
        {
            "deviceid", "userid", "gamecode", "gameid", "paytype", "producttype", "productid", "channel", "carrier",
            "mobile", "money", "mac", "imei", "sign",
        };

        private readonly HttpListener m_Listener = new HttpListener();
        private int m_OrderNumber;

        /// <summary>Listens on http://127.0.0.1:port/ at once; Dispose stops it.</summary>
        public OrderServer(int port)
        {
            m_Listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            m_Listener.Start();
            m_Listener.BeginGetContext(OnContext, null);
        }

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            using (new OrderServer(port))
            {
                Console.WriteLine("Order server on http://127.0.0.1:{0}/ (Enter or end of input stops it)", port);
                Console.ReadLine();
            }

            return 0;
        }

        /// <summary>The answer to one order request, from its query fields.</summary>
        private string Answer(NameValueCollection query)
        {
            foreach (string field in OrderFields)
            {
                if (query[field] == null)
                {
                    return Reply(0, "missing " + field);
                }
            }

            decimal money;
            if (query["productid"] == string.Empty)
            {
                return Reply(0, "no product");
            }

            if (!decimal.TryParse(query["money"], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out money) || money <= 0)
            {
                return Reply(0, "invalid money");
            }

            if (!Regex.IsMatch(query["sign"], "^[0-9a-fA-F]{32}$"))
            {
                return Reply(0, "invalid sign");
            }

            int number = Interlocked.Increment(ref m_OrderNumber);
            return Reply(1, string.Format("{0}-{1}-{2:D6}", query["userid"], query["productid"], number));
        }

        public void Dispose()
        {
            m_Listener.Close();
        }

        private static string Reply(int status, string message)
        {
            return string.Format("{{\"status\":{0},\"message\":\"{1}\"}}", status, HttpUtility.JavaScriptStringEncode(message));
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = m_Listener.EndGetContext(result);
                m_Listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                // Closed.
                return;
            }

            string answer = Answer(context.Request.QueryString);
            Console.WriteLine("Order request {0} -> {1}", context.Request.Url.Query, answer);
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
