/*
 * Moves bytes over named pipes. BasicPipe holds one PipeStream that a subclass supplies through
 * SetPipeStream. Each StartReadingAsync call reads from it once and reports the bytes through
 * SetDataEvent, or reports the end of the pipe through PipeClosedEvent. Replies go the other way
 * through sendToClient, which opens a separate outbound client pipe for each call. startCommand
 * runs the OnSubThreadRunning handler on the thread of mainThreadForm, so that form must be set
 * first. PipeEventArgs carries received bytes with their count, and PipeCommandPlusString pairs a
 * command with a string.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Text;
using System.Windows.Forms;

namespace GalnoTo
{
    public class PipeEventArgs : EventArgs
    {
        public string Message;
        public byte[] Data;
        public string URI;

        public int Length;

        /// <summary>
        /// Only Data and Length are set here; Message and URI stay null.
        /// </summary>
        public PipeEventArgs(byte[] Data, int Length)
        {
            this.Data = Data;
            this.Length = Length;
        }
    }

    [Serializable]
    public class PipeCommandPlusString
    {
        public String command;
        public String data;

        public PipeCommandPlusString(String command, String data)
        {
            this.command = command;
            this.data = data;
        }

        public String GetCommand()
        {
            return this.command;
        }

        public String GetTransmittedString()
        {
            return this.data;
        }
    }

    public abstract class BasicPipe
    {
        protected string m_szPipeName;
        protected string m_szDebugPipeName;
        public Control mainThreadForm;
        protected volatile bool SLTAlive;

        /// <summary>
        /// Size in bytes of each receive buffer (about 4.3 MB); a single read returns at most this
        /// many bytes.
        /// </summary>
        public static int MaxLen = 4508876;
        /// <summary>
        /// Static, so every pipe instance in the process shares this one event.
        /// </summary>
        public static ManualResetEvent AllDone = new ManualResetEvent(false);

        private PipeStream m_pPipeStream;
        public string PIPE_NAME_SERVER = "namedPipeToNative";
        public string PIPE_NAME_CLIENT = "namedPipeToLdm";

        protected byte[] m_pPipeBuffer = new byte[MaxLen];

        public delegate string SubThreadRunningEventHandler(Object sender, PipeEventArgs e);

        /// <summary>
        /// PipeIDの取得
        /// </summary>
        /// <returns>PipeID</returns>
        internal abstract int PipeId();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="szDebugPipeName">デバッグ用名前</param>
        public BasicPipe(string szDebugPipeName)
        {
            m_szDebugPipeName = szDebugPipeName;
        }

        protected void SetPipeStream(PipeStream p)
        {
            m_pPipeStream = p;
        }

        protected string FullPipeNameDebug()
        {
            return m_szDebugPipeName + "-" + m_szPipeName;
        }

        /// <summary>
        /// 非同期待受開始
        /// </summary>
        public void StartReadingAsync()
        {
            // パイプデータ受信待ち
            byte[] buffer = new byte[MaxLen];
            // A fresh buffer is allocated per call, so the bytes handed to SetDataEvent are not
            // overwritten by a later read, and only the first Length bytes hold data. The
            // continuation does not start another read, so each read needs its own call.
            m_pPipeStream.ReadAsync(buffer, 0, MaxLen)
                .ContinueWith(t =>
                {
                    // A broken pipe faults the read; it ends the reading as a closed pipe does.
                    int nTransferred = t.IsFaulted ? 0 : t.Result;

                    // A zero-byte result means the other end closed the pipe.
                    if (nTransferred == 0)
                    {
                        if (PipeClosedEvent != null)
                        {
                            PipeClosedEvent(this, new EventArgs());
                        }
                        return;
                    }

                    // Received data is dropped without any event once SLTAlive is false.
                    if (SetDataEvent != null && SLTAlive)
                    {
                        SetDataEvent(this, new PipeEventArgs(buffer, nTransferred));
                    }
                });
        }

        /// <summary>
        /// サブスレッド処理起動
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public byte[] startCommand(PipeEventArgs e)
        {
            // Control.Invoke blocks this thread until the handler has run on the form's thread;
            // the handler's string result is returned as UTF-8 bytes.
            String responceString = mainThreadForm.Invoke(this.OnSubThreadRunning, new object[] { this , e }).ToString();
            return Encoding.UTF8.GetBytes(responceString);
        }

        /// <summary>
        /// 名前付きパイプの終了
        /// </summary>
        public void Close()
        {
            // The field is nulled afterwards, so a second call, or a call before SetPipeStream,
            // throws NullReferenceException.
            m_pPipeStream.Close();
            m_pPipeStream.Dispose();
            m_pPipeStream = null;
        }

        /// <summary>
        /// アンドロイドに対しパイプを送る
        /// </summary>
        public void sendToClient(byte[] content)
        {
            try
            {
                // Each send opens a new outbound connection to PIPE_NAME_CLIENT on the local
                // machine and closes it when the block ends.
                using (var stream = new NamedPipeClientStream(".", PIPE_NAME_CLIENT, PipeDirection.Out))   // 名前付きパイプ接続
                {
                    // Waits at most 5000 ms for the reading side; a timeout or write error is
                    // caught below and the method returns normally.
                    stream.Connect(5000);
                    using (var writer = new StreamWriter(stream))   // パイプ書き込みを行う
                    {
                        stream.Write(content, 0, content.Length);  // ネイティブに送信
                    }
                }
            }
            catch (Exception ex) { }
        }

        public event EventHandler<PipeEventArgs> SetDataEvent;
        public event EventHandler<EventArgs> PipeClosedEvent;
        public event SubThreadRunningEventHandler OnSubThreadRunning;
    }
}
