// Stand-in for the center server's jalsalor/api/pay_callback.php (a game server, not rebuilt): a small HTTP
// server on 127.0.0.1 and a free port that answers the order requests with order numbers made per request,
// and keeps the queries it got, decoded. Point ServerConfig.center_server at host.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class PayCallbackServer : IDisposable
{
    public string host;
    public List<string> queries = new List<string>();
    private HttpListener listener = new HttpListener();

    public PayCallbackServer()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        host = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add("http://" + host + "/jalsalor/api/");
        listener.Start();
        Task.Run(Serve);
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            NameValueCollection query = context.Request.QueryString;
            lock (queries)
                queries.Add(Uri.UnescapeDataString(context.Request.Url.Query));
            string orderId = Guid.NewGuid().ToString("N");
            string answer = null;
            if (query["serverFlag"] != null)
                answer = "{\"state\":\"1\"}";
            else if (query["r"] == "vivo" && query["type"] == "PUSH")
                answer = "{\"orderNumber\":\"" + orderId + "\",\"accessKey\":\"" + Guid.NewGuid().ToString("N") + "\"}";
            else if (query["r"] == "wyhjh" && query["getOrderId"] == "1")
                answer = string.IsNullOrEmpty(query["userID"]) ? "{\"state\":\"0\"}" : "{\"state\":\"1\",\"data\":{\"orderID\":\"" + orderId + "\"}}";
            if (answer == null)
                context.Response.StatusCode = 404;
            else
            {
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
