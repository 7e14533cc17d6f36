/*
 * Defines the message shapes exchanged between the components the regions call LDM and EasyIPC.
 * The request classes are sent toward EasyIPC and the response classes come back. They are plain
 * classes with public fields and no behavior beyond constructors that size their arrays. The
 * list-bearing classes (request.sendData, ListPrinter, ListFont) take the entry count in their
 * constructor, fill every slot with an empty object and copy the count into num, so num matches
 * the array length right after construction.
 */
using Newtonsoft.Json.Linq;

namespace GalnoTo
{
    public class IPCInterface
    {
        #region LDM→EasyIPC(request)用
        /// <summary>
        /// Request bodies. Cut, TapeFeed and WiFiSetting share the same identifying fields name,
        /// type, wifiUsb and lang, and Cut adds cutting.
        /// </summary>
        public class request
        {
            #region Cut
            public class Cut
            {
                public string name;
                public string type;
                public int wifiUsb;
                public string lang;
                public int cutting;
            }
            #endregion

            #region TapeFeed
            public class TapeFeed
            {
                public string name;
                public string type;
                public int wifiUsb;
                public string lang;
            }
            #endregion

            #region setWiFi
            public class WiFiSetting
            {
                public string name;
                public string type;
                public int wifiUsb;
                public string lang;
            }
            #endregion

            #region sendData
            /// <summary>
            /// Print job request, holding option flags in function, the images in bmpList and the
            /// print settings as flat fields.
            /// </summary>
            public class sendData
            {
                /// <summary>
                /// Created with the instance, so function is not null on a newly constructed
                /// sendData.
                /// </summary>
                public _function function = new _function();            // 印字オプション
                public class _function
                {
                    public bool serialNum;                              // シリアル番号印字有無
                    public bool insert;                                 // 挿入テープ印字有無
                    public bool endorse;                                // 背面転写印刷有無
                    public bool timestamp;                             // タイムスタンプ印字有無
                }
                public _bmpList bmpList = new _bmpList();               // ビットマップ情報リスト

                public class _bmpList  //Andoroid→Easy 
                {
                    public class _bmp  //Andoroid→Easy 
                    {
                        public int size;                            // ビットマップデータサイズ(byte)
                        public string data;                         // ビットマップデータ
                    }
                    public int num;                                 // リスト件数
                    public _bmp[] bmp;                              // ビットマップデータ
                }

                public string name;
                public string type;
                public int wifiUsb;
                public string lang;
                public int number;
                public int printLevel;
                public int printMode;
                public int cutting;
                public int endCut;
                public int setPrint;
                public int tapeWidth;
                public int margin;
                public int direction;
                public bool command;
                public int totalBmpNum;
                public int printMonoSetting;
                public int printMonoDesa1;

                /// <summary>
                /// With numList 3, bmp gets three separate _bmp objects (size 0, data null) and num
                /// becomes 3. A numList of 0 gives an empty array, and a negative value makes the
                /// array creation throw OverflowException.
                /// </summary>
                public sendData(int numList) // コンストラクタで初期化
                {
                    // ビットマップ情報リストの初期化
                    bmpList.bmp = new _bmpList._bmp[numList]; // bmpList構造体配列の領域確保
                    for (int i = 0; i < numList; i++)
                    {
                        bmpList.bmp[i] = new _bmpList._bmp();              // ビットマップリスト構造体
                    }

                    // リスト件数
                    bmpList.num = numList;

                }
            }
            #endregion
        }
        #endregion

        #region EasyIPC→LDM(response)
        /// <summary>
        /// Response bodies. The list classes follow the same sizing pattern as request.sendData,
        /// with num and an array of entries.
        /// </summary>
        public class response
        {
            #region checkApp
            public class checkApp
            {
                public string version;
            }
            #endregion

            #region listPrinter
            public class ListPrinter
            {
                public class _list
                {
                    public string type;
                    public string name;
                    public int wifiUsb;
                }
                public int num;                                         // リスト件数
                public _list[] list;

                /// <summary>
                /// Every slot is filled, so callers can set list[i] fields directly without
                /// creating entries. For numList 2, list holds two _list objects with null strings
                /// and wifiUsb 0, and num is 2.
                /// </summary>
                public ListPrinter(int numList) // コンストラクタで初期化
                {
                    list = new _list[numList]; // 配列の領域確保
                    for (int i = 0; i < numList; i++)
                    {
                        list[i] = new _list();                          
                    }

                    // リスト件数
                    num = numList;

                }
            }
            #endregion

            #region listFont
            public class ListFont
            {
                public class _list
                {
                    public string name;
                }
                public int num;                                         // リスト件数
                public _list[] list;

                /// <summary>
                /// Same sizing as ListPrinter: numList entries whose name is null, with num set to
                /// numList.
                /// </summary>
                public ListFont(int numList) // コンストラクタで初期化
                {
                    list = new _list[numList]; // 配列の領域確保
                    for (int i = 0; i < numList; i++)
                    {
                        list[i] = new _list();
                    }

                    // リスト件数
                    num = numList;

                }
            }
            #endregion

            #region sendData
            /// <summary>
            /// Result of a print request: the outcome is in response, message, returnCode and
            /// returnString, followed by the printer state fields.
            /// </summary>
            public class sendData
            {
                public bool response;
                public string message;
                public int returnCode;
                public string returnString;

                public string name;                                     // 型名
                public string Language;                                 // 機能名
                // printerStatus
                public int PowerONKey;                                 // 電源スイッチ状態
                public int Connect;                                    // 通信状態
                public int OneTouchPrint;                              // 1タッチ印刷ボタン状態
                public int RePrint;                                    // 再印刷ボタン状態
                public int HeadHeat;                                   // サーマルヘッド温度状態
                public int PrintCancel;                                // 印刷キャンセル状態
                public int FeedCnt;                                    // テープ送りキー押下回数
                public int CutKeyCnt;                                  // カットキー押下回数
                public string PrinterMacAddress;                               // MACアドレス
                public string PrinterSerial;                           // プリンターのシリアル番号
                public int Battery;                                    // バッテリー状態
                public bool isPrintFinish;
            }
            #endregion
        }
        #endregion

    }
}
