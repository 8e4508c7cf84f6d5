// Stand-in for the online score server: listens on 127.0.0.1:PORT only. addscore.php stores a
// name and score when hash is the lower-case hex MD5 of name + score + SECRET, else answers 403;
// display.php answers the rank of the name's best score (1 is the highest, 0 for an unknown
// name); ping.php answers OK. Scores are kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

public static class ScoreServer
{
    public static void Main(string[] args)
    {
        var listener = Start(int.Parse(args[0]), args[1]);
        Console.WriteLine($"Score server on {listener.Prefixes.First()}");
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(int port, string secret)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        var best = new Dictionary<string, int>();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                lock (best) Answer(context, secret, best);
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    static void Answer(HttpListenerContext context, string secret, Dictionary<string, int> best)
    {
        string path = context.Request.Url.AbsolutePath, name = context.Request.QueryString["name"] ?? "";
        string answer = "";
        int status = 200;
        if (path.EndsWith("addscore.php"))
        {
            string score = context.Request.QueryString["score"] ?? "";
            string hash = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(name + score + secret)));
            if (hash != context.Request.QueryString["hash"] || !int.TryParse(score, out int value)) status = 403;
            else if (!best.TryGetValue(name, out int old) || value > old) best[name] = value;
        }
        else if (path.EndsWith("display.php"))
            answer = best.TryGetValue(name, out int mine) ? (1 + best.Values.Count(v => v > mine)).ToString() : "0";
        else if (path.EndsWith("ping.php")) answer = "OK";
        else status = 404;
        context.Response.StatusCode = status;
        byte[] body = Encoding.UTF8.GetBytes(answer);
        context.Response.OutputStream.Write(body);
        context.Response.Close();
    }
}
