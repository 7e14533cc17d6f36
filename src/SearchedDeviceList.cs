/*
 * Keeps the printers found by a network search and closes the TCP connections of those not in use.
 * MakeSearchedDeviceList fills parallel name and address lists from the replies, and
 * setSelectedIndex records which entry is in use. terminateUnselectDevice then pings each other
 * address and opens and at once drops a TCP connection on the port read from the replies.
 * MakeSearchedDeviceList must run first, since it sets that port.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace GalnoTo
{
    public class SearchedDeviceList
    {
        // プリンター名リスト
        private List<String> SearchedPrinterNameList = new List<String>();

        // IPアドレスリスト
        private List<IPAddress> SearchedIPAddressList = new List<IPAddress>();

        // 選択されているプリンターの添え字
        private int selectedIndex;

        // ポート番号
        private String portNumber;

        /// <summary>
        /// 検索されたデバイスリストの作成
        /// </summary>
        public void MakeSearchedDeviceList(List<IPAddress> ipList, List<Byte[]> rcvDataList)
        {
            // リストをクリアし
            SearchedPrinterNameList.Clear();
            // Both lists are cleared and filled together, so index i names the same device in
            // each.
            SearchedIPAddressList.Clear();

            // 複数台（配列）で送られてくるため、for文で取得する
            for (int i = 0; i < ipList.Count; i++)
            {
                // 取得したデータリストから値を取得し
                // プリンター名、IPアドレスを格納する
                Byte[] rcvData = rcvDataList[i];

                // Offsets count decoded characters, not bytes. Each reply must decode to at least
                // 38 characters, and rcvDataList needs an entry for every address, or
                // ArgumentOutOfRangeException is thrown.
                String rcvDataString = Encoding.UTF8.GetString(rcvData);
                // The first 31 characters, with trailing NUL padding removed, form the printer
                // name.
                SearchedPrinterNameList.Add(rcvDataString.Substring(0, 31).TrimEnd('\0'));
                SearchedIPAddressList.Add(ipList[i]);
                // Characters 33 to 37. The port is overwritten on every pass, so the last reply's
                // port is used for all devices.
                portNumber = rcvDataString.Substring(33, 5);
            }
        }

        /// <summary>
        /// 選択されているプリンターの保存
        /// </summary>
        /// <param name="sindex">選択されているインデックス番号</param>
        public void setSelectedIndex(int sindex = -1)
        {
            // The default -1 matches no index, so a later terminateUnselectDevice(false)
            // disconnects every device.
            selectedIndex = sindex;
        }

        /// <summary>
        /// 検知されたデバイスの内、使用されないデバイスのTCPリクエストを切る
        /// </summary>
        /// <param name="isAllTerminate">true:使用されるデバイス含めて接続切る/false:使用するデバイスは切らない</param>
        public void terminateUnselectDevice(bool isAllTerminate = true)
        {
            // With an empty list the loop body never runs, so portNumber is not parsed when no
            // search has set it.
            int size = SearchedIPAddressList.Count;

            for (int i = 0; i < size; i++)
            {
                // 選択関係なくすべて切る(接続切断する場合に使用)
                // 選択されたもの以外を切る
                if (i != selectedIndex || isAllTerminate == true)
                {
                    // pingを飛ばして、反応があったら接続もどき
                    // この処理で接続を切る
                    IPAddress ip = SearchedIPAddressList[i];

                    // Addresses that do not answer within the ping timeout are skipped.
                    if (pingExec(ip))
                    {
                        TCPConnectCut(ip, int.Parse(portNumber));
                    }
                }
            }
        }

        /// <summary>
        /// 対象のIPアドレスにpingを飛ばす
        /// </summary>
        /// <param name="ipAddress">ipアドレス</param>
        /// <param name="timeout">タイムアウト時間指定ms</param>
        /// <returns>true:OK/false:NG</returns>
        private bool pingExec(IPAddress ipAddress, int timeout = 2000)
        {
            // Returns true only for IPStatus.Success. Every path disposes the Ping, and failures
            // are written to the console.
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();

            try
            {
                System.Net.NetworkInformation.PingReply pingReply = ping.Send(ipAddress.ToString(), timeout);

                // pingのステータスを見て成功ならOK、失敗ならリターン
                if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    ping.Dispose();
                }
                else
                {
                    ping.Dispose();
                    Console.WriteLine("pingパケット送信に成功しませんでした。\n:{0}", pingReply.Status.ToString());
                    return false;
                }
            }
            catch (Exception ex)
            {
                // 例外発生時の処理
                if (ping != null) { ping.Dispose(); }
                Console.WriteLine(string.Format("{0} へのpingパケット送信時に例外発生がありました。\nMessage：{1}", ipAddress.ToString(), ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// TCP通信で接続
        /// </summary>
        /// <param name="remoteEP">IPEndPoint</param>
        /// <param name="clint">Socket</param>
        /// <returns></returns>
        private bool TCPConnect(IPEndPoint remoteEP, Socket client)
        {
            // At most one connect attempt is made, because both branches return. A socket that is
            // already connected returns true without trying.
            while (client.Connected == false)
            {
                try
                {
                    client.Connect(remoteEP);
                    return true;
                }
                catch (Exception ex)
                {
                    client.Close();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// TCPリクエストを投げて直ぐに切断する
        /// </summary>
        /// <param name="ipAddress">接続したいIPアドレス</param>
        /// <param name="portNumber">接続したいポート番号</param>
        public void TCPConnectCut(IPAddress ipAddress, int portNumber)
        {
            TcpClient tcp = new TcpClient();
            var ret = tcp.BeginConnect(ipAddress, portNumber, new AsyncCallback(OnTcpClientConnected), tcp);

            // コールバックが呼ばれるまで待つ
            while (!ret.IsCompleted)
            {
                // Polls every 500 ms, so the caller is blocked until the connect attempt has
                // finished.
                Task.Delay(500).Wait();
            }
        }

        void OnTcpClientConnected(IAsyncResult asyncResult)
        {
            try
            {
                // Disposing the client right after EndConnect closes the connection as soon as it
                // is made; a failed connect lands in the catch and is only logged.
                using (var inTcp = (TcpClient)asyncResult.AsyncState)
                {
                    inTcp.EndConnect(asyncResult);
                }
            }
            catch (Exception ex) { Console.WriteLine(string.Format("複数台検出時のTCP通信切断に失敗しました\nMessage：{0}", ex.Message)); }
        }
    }
}
