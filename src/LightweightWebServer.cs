/*
 * Runs a small HTTP server on HttpListener that passes POST bodies to a handler on the UI thread
 * and writes the handler's string back as the response. The constructor registers the URI
 * prefixes, and StartToListen starts the listener and a background thread. That thread keeps at
 * most one BeginGetContext pending, waiting on the static AllDone event until
 * CommunicationCallback picks the request up. CommunicationCallback checks the Origin header and
 * answers CORS preflights. For a POST it packs the body and a path into FooEventArg and calls
 * OnSubThreadRunning through mainThreadForm.Invoke. WebServerThreadData carries the listener and
 * prefixes between these parts.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalnoTo
{
    #region webServer用arg
    public class LightweightWebServer
    {
        public WebServerThreadData ThreadData;
        private Thread ListeningCallbackThread;
        private volatile bool SLTAlive;
        private Control mainThreadForm;
        public event SubThreadRunningEventHandler OnSubThreadRunning;
        private ErrorCode errorCode = new ErrorCode();
        /// <summary>
        /// The origin of the caller's page (e.g. "http://127.0.0.1:8080"). A browser names the
        /// page's origin in every cross-origin request; one from any other origin is refused.
        /// </summary>
        public string AllowedOrigin;

        /// <summary>
        /// Throws ArgumentException in three cases: HttpListener is unsupported (after a message
        /// box is shown), no prefixes are given, or SetPrefix rejects them. The listener is created
        /// but not started here.
        /// </summary>
        public LightweightWebServer(string[] Prefix_Array)
        {
            //アプリケーションスレッドパラメータ初期化
            ThreadData = new WebServerThreadData();
            SLTAlive = false;   //リスナー停止状態に遷移

            //リスナー準備
            ThreadData.listener = new HttpListener();
            if (!HttpListener.IsSupported)
            {
                string ErrMsg = errorCode.getErrString(200, errorCode.getSystemCulture()); //Windows XP SP2 または Server 2003 が必要です。
                MessageBox.Show(ErrMsg, "Error");
                throw new ArgumentException(ErrMsg);
            }

            if (Prefix_Array == null || Prefix_Array.Length == 0)
            {
                throw new ArgumentException("URIプレフィックスが指定されていません。");
            }

            // スケジューラスレッドパラメータにプレフィックスを入れる
            ThreadData.prefixes = new List<string>();
            foreach (string s in Prefix_Array)
            {
                ThreadData.prefixes.Add(s);
            }
            // SetPrefix returns 0 on success, 1 for an empty list and 2 when the listener refuses
            // a prefix; that code is appended to the message.
            int UriRes = SetPrefix(ref ThreadData); //リスナーのプレフィックス登録 成功:0, 失敗:1
            if (UriRes != 0)
            {
                string ErrMsg = "URIプレフィックスのリスナーへの設定が失敗。" + UriRes;
                throw new ArgumentException(ErrMsg);
            }
        }

        /// <summary>
        /// Acts only while the server is running. ListeningCallbackThread is just dereferenced; the
        /// thread is not joined or interrupted.
        /// </summary>
        ~LightweightWebServer()
        {
            if (SLTAlive)
            {
                SLTAlive = false;

                if (ThreadData != null)
                {
                    if (ThreadData.listener != null)
                    {
                        ThreadData.listener.Stop();
                        ThreadData.listener.Close();
                        ThreadData.listener = null;
                    }
                }
                ListeningCallbackThread = null;

            }
        }
        #endregion

        #region NativeServer取得

        /// <summary>
        /// 非同期動作モードのlistner起動 ＆ コールバックスレッド起動
        /// </summary>
        public void StartToListen(Control aMainThreadForm)
        {
            // メインスレッドのフォーム保存
            this.mainThreadForm = aMainThreadForm;
            
            // A call while already running does nothing beyond replacing mainThreadForm.
            if (!SLTAlive)
            {
                // listerカラ
                if (ThreadData.listener == null)
                {
                    ThreadData.listener = new HttpListener();
                    SetPrefix(ref ThreadData);
                }

                try
                {
                    ThreadData.listener.Start();

                    //コールバックスレッド処理の起動
                    ListeningCallbackThread = new Thread(ListeningCallback);
                    // Set before the thread starts so its while loop does not exit on its first
                    // check.
                    this.SLTAlive = true;
                    ListeningCallbackThread.Start(ThreadData);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return;
        }

        /// <summary>
        /// リスナー停止
        /// </summary>
        public void StopListening()
        {
            // Only the listener is torn down here. Clearing SLTAlive lets ListeningCallback leave
            // its loop once AllDone wakes it. Exceptions from Stop, Abort or Close are swallowed.
            if (SLTAlive)
            {

                if (ThreadData != null)
                {
                    if (ThreadData.listener != null)
                    {
                        try
                        {
                            ThreadData.listener.Stop();
                            ThreadData.listener.Abort();
                            ThreadData.listener.Close();
                            ThreadData.listener = null;
                        }
                        catch (Exception e) { }
                    }
                }
                this.SLTAlive = false;
            }
        }

        /// <summary>
        /// Static, so it is shared by every LightweightWebServer in the process; pipes use the
        /// separate AllDone declared on BasicPipe.
        /// </summary>
        public static ManualResetEvent AllDone = new ManualResetEvent(false);

        /// <summary>
        /// リスナーにプレフィックス登録 成功:0, 失敗:1
        /// </summary>
        /// <param name="Thread_Data">スレッドパラメータ</param>
        /// <returns></returns>
        private int SetPrefix(ref WebServerThreadData Thread_Data)
        {
            if (Thread_Data.prefixes == null || Thread_Data.prefixes.Count == 0)
            {
                return 1;
            }

            //プロトコル名 :// ホスト名 (オプション) :ポート番号 (オプション) [パスまたはファイル名] (オプション)
            foreach (string s in Thread_Data.prefixes)
            {
                string ss = s;

                // URI末尾に/を自動附加
                if (!ss.EndsWith("/"))
                {
                    ss = ss + "/";
                }

                try
                {
                    Thread_Data.listener.Prefixes.Add(ss);
                }
                catch (Exception ex)
                {
                    // Registration stops at the first refused prefix; any earlier ones stay
                    // registered.
                    return 2;
                }
            }

            return 0;
        }

        /// <summary>
        /// 通信待ちスレッド
        /// </summary>
        /// <param name="data"></param>
        private void ListeningCallback(object data)
        {
            WebServerThreadData CallbackThreadData = (WebServerThreadData)data;

            try
            {
                while (this.SLTAlive)
                {
                    // Reset before each BeginGetContext so WaitOne blocks until this request's
                    // callback sets the event.
                    AllDone.Reset();

                    if (CallbackThreadData.listener != null)
                    {
                        // ハンドルされない例外をキャッチしてしまうため、
                        // ListeningCallback上でフォーム処理する事を避け
                        // コールバックを呼んで別スレッドで処理させる
                        CallbackThreadData.listener.BeginGetContext(
                            new AsyncCallback(CommunicationCallback),
                            CallbackThreadData);
                    }

                    AllDone.WaitOne();
                }
            }
            catch (Exception e) { }
        }

        public delegate string SubThreadRunningEventHandler(Object sender, FooEventArg e);

        /// <summary>
        /// コールバック処理本体
        /// </summary>
        /// <param name="ar">非同期動作中のリスナー</param>
        public void CommunicationCallback(IAsyncResult ar)
        {
            // Set first, before the request is handled, so the loop issues the next accept while
            // this request is still being processed.
            AllDone.Set();

            WebServerThreadData Thread_Data = (WebServerThreadData)ar.AsyncState;

            if (this.SLTAlive)
            {
                HttpListenerResponse response = null;
                try
                {
                    HttpListenerContext context = Thread_Data.listener.EndGetContext(ar);
                    HttpListenerRequest request = context.Request;

                    response = context.Response;                
                    // A request without an Origin header passes this check. If AllowedOrigin is
                    // null, every request that carries an Origin header gets 403 with an empty
                    // body.
                    string origin = request.Headers["Origin"];
                    if (origin != null && origin != AllowedOrigin)
                    {
                        response.StatusCode = 403;
                    }
                    else if (request.HttpMethod == "OPTIONS")
                    {
                        // A CORS preflight is answered with headers only, allowing the Accept and
                        // Content-type request headers.
                        response.AppendHeader("Access-Control-Allow-Origin", AllowedOrigin);
                        response.AppendHeader("Access-Control-Allow-Headers", "Accept, Content-type");
                        response.StatusCode = 200;
                        response.ProtocolVersion = new Version(1, 1);
                        response.StatusDescription = "OK";
                    }
                    else if (request.HttpMethod == "POST")
                    {
                        Stream ReqStream = request.InputStream;
                        Encoding ReqEncoding = request.ContentEncoding;
                        FooEventArg FooArg = new FooEventArg();
                        // The body is read in 32 KB chunks into memory until Read returns 0, so
                        // the whole body is held at once.
                        byte[] buffer = new byte[32768]; //受信データ用バッファ
                        using (var ms = new MemoryStream()) 
                        {
                            while (true)
                            {
                                int r = ReqStream.Read(buffer, 0, buffer.Length);
                                if (r <= 0)
                                    break;
                                ms.Write(buffer, 0, r);
                            }
                            FooArg.Data = ms.ToArray();
                        }
                        ReqStream.Close();

                        //ストリームから読み取られたメッセージを表示
                        FooArg.Message = ReqEncoding.GetString(FooArg.Data);
                        
                        // The raw URL becomes a backslash path with no leading or trailing
                        // separator, so "/print/label/" turns into "print\label". A query string
                        // stays in, so "/a?x=1" gives "a?x=1".
                        var tmp = request.RawUrl.Replace("/", "\\");
                        if (tmp.StartsWith("\\"))
                        {
                            tmp = tmp.Remove(0, 1);
                        }
                        if (tmp.EndsWith("\\"))
                        {
                            tmp = tmp.Remove((tmp.Length - 1), 1);
                        }

                        FooArg.URI = tmp;

                        // Invoke blocks this callback thread until the handler returns on the
                        // form's thread; the result's ToString becomes the response body.
                        String responceString = mainThreadForm.Invoke(this.OnSubThreadRunning, new object[] { this , FooArg }).ToString();
                        byte[] bytes = Encoding.UTF8.GetBytes(responceString);

                        response.AppendHeader("Access-Control-Allow-Origin", AllowedOrigin);
                        response.AppendHeader("Access-Control-Allow-Headers", "Accept, Content-type");
                        response.StatusCode = 200;
                        response.ProtocolVersion = new Version(1, 1);
                        response.StatusDescription = "OK";
                        response.OutputStream.Write(bytes, 0, bytes.Length);

                    }
                    // Methods other than OPTIONS and POST reach here with the default status 200
                    // and no body.
                    response.Close();
                }
                catch (Exception e)
                {
                    // The client is told of the failure instead of waiting for an answer that never comes.
                    if (response != null)
                    {
                        // If setting the status or closing fails, Abort drops the connection
                        // instead.
                        try
                        {
                            response.StatusCode = 500;
                            response.Close();
                        }
                        catch (Exception) { response.Abort(); }
                    }
                }
            }
        }
    }
    #endregion

    #region webServer用パラメータ
    /// <summary>
    /// Passed as the thread argument and as the async state, so both callbacks use the same
    /// listener object the server holds in ThreadData.
    /// </summary>
    public class WebServerThreadData
    {
        public WebServerThreadData()
        {
        }

        public List<string> prefixes;
        public HttpListener listener;

    }
    #endregion

    #region BasicPipeイベント引数設定用クラスFooEventArg
    /// <summary>
    /// Data holds the raw POST body, Message its decoded text and URI the backslash path built in
    /// CommunicationCallback.
    /// </summary>
    public class FooEventArg : EventArgs  //引数にイベントのデータを使用するクラス
    {
        public FooEventArg()
        {
        }
        public string Message;

        public byte[] Data;

        public string URI;

    }
    #endregion

}
