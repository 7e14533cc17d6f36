/*
 * Runs LightweightWebServer on a free loopback port and drives it with HttpClient through four
 * requests: a CORS preflight, a post from a refused origin, an accepted post, and a post after
 * stopping. The form passed to StartToListen ties the handler to the test's own thread. For that
 * reason every request is awaited through Pump, which keeps that thread's message loop running.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace GalnoTo.Tests
{
    public class LightweightWebServerTests
    {
        /// <summary>
        /// Waits for the request while this thread, the caller's UI thread, goes on handling its messages.
        /// </summary>
        private static T Pump<T>(Task<T> task)
        {
            // After the 20 s deadline the loop stops and Result blocks for the outcome. If the
            // task faulted, Result throws an AggregateException, and the last assertion of the
            // first test relies on that.
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (!task.IsCompleted && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return task.Result;
        }

        [Fact]
        public void AnswersPreflightAndHandsEachPostToTheUiThread()
        {
            // Port 0 lets the system pick a free port. The listener is then stopped so that the
            // server can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();

            using (var form = new Form())
            using (var client = new HttpClient())
            {
                // Reading Handle creates the form's window, which must exist before work can be
                // handed to its thread.
                IntPtr handle = form.Handle;
                FooEventArg received = null;
                int handlerThread = 0;
                var server = new LightweightWebServer(new[] { url });
                server.OnSubThreadRunning += (sender, e) =>
                {
                    received = e;
                    handlerThread = Thread.CurrentThread.ManagedThreadId;
                    return "{\"response\":true}";
                };
                server.AllowedOrigin = "http://127.0.0.1:8080";
                server.StartToListen(form);

                // The preflight is answered with 200 and the allowed origin. It never reaches the
                // handler, since received is still null afterwards.
                var preflightRequest = new HttpRequestMessage(HttpMethod.Options, url + "setWiFi/");
                preflightRequest.Headers.Add("Origin", "http://127.0.0.1:8080");
                HttpResponseMessage preflight = Pump(client.SendAsync(preflightRequest));
                Assert.Equal(HttpStatusCode.OK, preflight.StatusCode);
                Assert.Equal("http://127.0.0.1:8080", preflight.Headers.GetValues("Access-Control-Allow-Origin").Single());
                Assert.Null(received);

                // A page from another site is refused, and its request never reaches the handler.
                var elsewhere = new HttpRequestMessage(HttpMethod.Post, url + "setWiFi/") { Content = new StringContent("{}") };
                elsewhere.Headers.Add("Origin", "http://shop.example");
                Assert.Equal(HttpStatusCode.Forbidden, Pump(client.SendAsync(elsewhere)).StatusCode);
                Assert.Null(received);

                // The non-ASCII name checks that the UTF-8 body reaches the handler unchanged.
                string json = "{\"name\":\"倉庫のプリンター\",\"lang\":\"ja\"}";
                HttpResponseMessage answer = Pump(client.PostAsync(url + "setWiFi/", new StringContent(json, Encoding.UTF8, "application/json")));
                Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
                Assert.Equal("{\"response\":true}", Pump(answer.Content.ReadAsStringAsync()));
                Assert.Equal("Accept, Content-type", answer.Headers.GetValues("Access-Control-Allow-Headers").Single());
                // URI is the path without its slashes. The handler ran on this thread, not on one
                // of the server's.
                Assert.Equal("setWiFi", received.URI);
                Assert.Equal(json, received.Message);
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, handlerThread);

                server.StopListening();
                // Once the server has stopped, the request fails and Pump passes the failure on.
                Assert.ThrowsAny<Exception>(() => Pump(client.PostAsync(url + "setWiFi/", new StringContent(json))));
            }
        }

        [Fact]
        public void RefusesToStartWithoutAPrefix()
        {
            // The constructor rejects an empty or a null prefix list.
            Assert.Throws<ArgumentException>(() => new LightweightWebServer(new string[0]));
            Assert.Throws<ArgumentException>(() => new LightweightWebServer(null));
        }
    }
}
