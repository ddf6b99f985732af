// Stand-in for a Panasonic IP camera, a device that can't be had here: an HttpListener on 127.0.0.1
// at a free port that answers GET cgi-bin/set_basic (an empty 200), cgi-bin/getinfo and
// cgi-bin/getuid with the texts it was given, 404 for other paths, and 401 to a request without the
// Basic credentials it was given. It stops on Dispose. Tests and the example compile it in; it is
// not part of the library.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

internal sealed class CameraStandIn : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    private readonly Thread thread;
    private readonly string authorization;
    private readonly string modelInfo;
    private readonly string cameraInfo;

    public CameraStandIn(string user, string password, string modelInfo, string cameraInfo)
    {
        authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
        this.modelInfo = modelInfo;
        this.cameraInfo = cameraInfo;
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint) probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add("http://" + Address + ":" + Port + "/");
        listener.Start();
        thread = new Thread(Serve) { IsBackground = true };
        thread.Start();
    }

    public string Address => "127.0.0.1";

    public int Port { get; }

    public void Dispose()
    {
        listener.Close();
        thread.Join();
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
            catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                return;
            }

            Answer(context);
        }
    }

    private void Answer(HttpListenerContext context)
    {
        string body = null;
        if (context.Request.Headers["Authorization"] != authorization)
        {
            context.Response.StatusCode = 401;
        }
        else
        {
            switch (context.Request.Url.AbsolutePath)
            {
                case "/cgi-bin/set_basic":
                    body = "";
                    break;
                case "/cgi-bin/getinfo":
                    body = modelInfo;
                    break;
                case "/cgi-bin/getuid":
                    body = cameraInfo;
                    break;
                default:
                    context.Response.StatusCode = 404;
                    break;
            }
        }

        var bytes = Encoding.UTF8.GetBytes(body ?? "");
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }
}
