// Shared by the HTTP stand-in servers in stubs/ (linked into each project): listens on 127.0.0.1 and
// hands each request, one at a time, to the server's Handle; the response is closed after it.
using System;
using System.Net;
using System.Threading;

namespace Stubs
{
    public abstract class LoopbackHttpServer
    {
        private readonly HttpListener listener = new HttpListener();

        protected LoopbackHttpServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>Starts listening and serves requests on a background thread.</summary>
        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Listens and serves requests on the calling thread until stopped.</summary>
        public void Run()
        {
            listener.Start();
            Serve();
        }

        public void Stop()
        {
            listener.Close();
        }

        protected abstract void Handle(HttpListenerContext ctx);

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
                try { ctx.Response.Close(); }
                catch (ObjectDisposedException) { } // a request the listener itself answered (e.g. 411)
            }
        }
    }
}
