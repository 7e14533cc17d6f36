/*
 * Holds the print settings carried over from the print screen as public fields, with no logic.
 * Every field keeps its type's default until a caller assigns it, except PrinterDriverList, which
 * starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalnoTo
{
    public class PrintConfigData
    {
        #region 印刷画面引継ぎ項目

        // プリンタードライバ使用
        public bool usePrinterDriver;

        // 接続方法
        public int connectMode;

        // 接続プリンター
        public string deviceCode;

        // プリンタードライバ名
        public string printerDriverName;
        /// <summary>
        /// Created with the object, so it is not null unless reassigned.
        /// </summary>
        public List<String> PrinterDriverList = new List<String>();

        // テープ幅
        public int tapeWidth;

        // 印字モード
        public int printMode;

        // 印字速度
        public int printSpeed;

        // 接続磁気あり
        public int magnet;

        // 印刷余白なし
        public int margin;

        // 方向
        public int direction;

        //印刷部数
        public int printNum;

        // 背面転写印刷
        public bool endorse;

        // 印刷濃度
        public int density;

        // カットモード
        public int cut;

        //画像枚数
        public int setImageNum;

        // フチ無し印刷
        public bool setPrint;

        // 言語
        public string lang;
        public bool command;
        public int printMonoSetting;
        public int printMonoDesa1;
        #endregion
    }
}
