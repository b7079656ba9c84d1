// Stand-in release server for the program's package update (Tools > Online, QB_DataControl):
// serves, over HTTP on 127.0.0.1, the files of the folder given on its command line, using the
// platform's HttpListener. A request's path is the file's path under that folder; a missing file is 404.
// Run: mono ReleaseServer.exe <folder> [port]   (port 8080 by default, as src/App.config's ReleaseServer)
using System;
using System.IO;
using System.Net;

static class ReleaseServer
{
    static void Main(string[] args)
    {
        string root = Path.GetFullPath(args[0]);
        string prefix = "http://127.0.0.1:" + (args.Length > 1 ? args[1] : "8080") + "/";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("Serving " + root + " on " + prefix);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string file = Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
            if (File.Exists(file))
            {
                byte[] data = File.ReadAllBytes(file);
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
            }
            else
                context.Response.StatusCode = 404;
            context.Response.Close();
        }
    }
}
