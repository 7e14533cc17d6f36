/*
 * Accepts inbound connections on the named pipe PIPE_NAME_SERVER on a background thread and hands
 * each connected pipe to BasicPipe for reading. startNamedPipes creates a server instance, begins
 * waiting for a client and blocks on the shared static AllDone. StaticGotPipeConnection runs
 * GotPipeConnection, which ends the wait, raises GotConnectionEvent and starts the read. It then
 * sets AllDone so the loop creates the next instance. StopListening clears SLTAlive and sets
 * AllDone so the loop can leave.
 */
using System;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;

namespace GalnoTo
{
    public class ServerPipe : BasicPipe
    {
        NamedPipeServerStream m_pPipe;
        System.Threading.ThreadState listenThreadState = ThreadState.Stopped;
               
        public ServerPipe()
            : base("Server")
        {
            // Starts true so the accept loop runs as soon as StartToListen launches its thread.
            SLTAlive = true;
        }

        /// <summary>
        /// ネイティブからの接続待ち開始
        /// ※ネイティブ側は処理開始時にパイプが生成されていないと接続エラーとなるため
        ///   パイプ生成前に処理開始を知らせて、スレッドの保存を行う
        /// </summary>
        public void StartToListen(Control aMainThreadForm)
        {
            // メインスレッドのフォーム保存
            this.mainThreadForm = aMainThreadForm;
            
            // 接続待ち専用のスレッドを生成
            Thread aSubThread = new Thread(new ThreadStart(startNamedPipes));
            listenThreadState = ThreadState.Running;

            // スレッドの開始
            aSubThread.Start();
        }

        /// <summary>
        /// 名前付きパイプ処理
        /// </summary>
        public void startNamedPipes()
        {
            try
            {
                while (this.SLTAlive)
                {
                    AllDone.Reset();

                    // -1 is NamedPipeServerStream.MaxAllowedServerInstances, so several instances
                    // of the name can exist. Message mode keeps each write as one message, and
                    // Asynchronous permits BeginWaitForConnection.
                    m_pPipe = new NamedPipeServerStream(PIPE_NAME_SERVER,
                                                        PipeDirection.In,
                                                        -1,
                                                        PipeTransmissionMode.Message,
                                                        PipeOptions.Asynchronous);
                    // Each pass replaces the stream held by BasicPipe, so Close there acts on the
                    // newest instance.
                    SetPipeStream(m_pPipe);

                    m_pPipe.BeginWaitForConnection(
                        new AsyncCallback(
                            StaticGotPipeConnection),
                            this);

                    AllDone.WaitOne();
                }
            }
            catch (Exception ex) { }
        }

        static void StaticGotPipeConnection(IAsyncResult pAsyncResult)
        {
            (pAsyncResult.AsyncState as ServerPipe).GotPipeConnection(pAsyncResult);
            // Set only after the read has started, so the loop does not replace m_pPipe before
            // GotPipeConnection has used it.
            AllDone.Set();
        }

        void GotPipeConnection(IAsyncResult pAsyncResult)
        {
            m_pPipe.EndWaitForConnection(pAsyncResult);
            if (GotConnectionEvent != null)
            {
                GotConnectionEvent(this, new EventArgs());
            }

            StartReadingAsync();
        }

        /// <summary>
        /// 名前付きパイプ終了
        /// </summary>
        public void StopListening()
        {
            if (this.SLTAlive)
            {
                // Running becomes Stopped and then, within the same call, Aborted, so either
                // starting value ends as Aborted.
                if (listenThreadState.Equals(ThreadState.Running))
                {
                    listenThreadState = ThreadState.Stopped;
                }
                if (listenThreadState.Equals(ThreadState.Stopped))
                {
                    listenThreadState = ThreadState.Aborted;
                }

                this.SLTAlive = false;
                AllDone.Set();
            }
        }

        ~ServerPipe()
        {
            if (this.SLTAlive)
            {
                if (listenThreadState.Equals(ThreadState.Running))
                {
                    listenThreadState = ThreadState.Stopped;
                }
                if (listenThreadState.Equals(ThreadState.Stopped))
                {
                    listenThreadState = ThreadState.Aborted;
                }

                this.SLTAlive = false;
                AllDone.Set();
            }
        }

        private static int PIPEID = 0;

        internal override int PipeId()
        {
            return PIPEID;
        }

        public event EventHandler<EventArgs> GotConnectionEvent;
    } 
}
