// Stand-in for the game's connection-check server: answers "0" (the game's "connected") to every
// GET on 127.0.0.1 at the port given on the command line, until stopped.
using System;
using System.Net;
using System.Text;
using System.Threading;

public static class ConnectionCheckServer
{
    public static void Main(string[] args)
    {
        if (args.Length != 1 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: ConnectionCheckServer PORT");
            Environment.ExitCode = 2;
            return;
        }
        Start(port);
        Console.WriteLine("answering on http://127.0.0.1:" + port + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts answering in the background; stopping the listener ends it.</summary>
    public static HttpListener Start(int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(() => Serve(listener)) { IsBackground = true }.Start();
        return listener;
    }

    static void Serve(HttpListener listener)
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return;
            }
            byte[] body = Encoding.UTF8.GetBytes(context.Request.HttpMethod == "GET" ? "0" : "");
            context.Response.StatusCode = context.Request.HttpMethod == "GET" ? 200 : 405;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
