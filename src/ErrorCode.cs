/*
 * Maps numeric message codes to localized strings by adding a language offset from Lang2Code to a
 * base code and reading that key from Code2Str. The offsets are 0 for Japanese, 1000 for English,
 * 2000 for traditional Chinese, 3000 for German and 4000 for Thai. getErrString turns a culture
 * name, such as the one getSystemCulture returns, into an offset and looks up the string. For
 * codes up to 100 it first calls setReturnCode, which stores the code and its English text in the
 * static ReturnInfo. Codes up to 100 hold printer errors and states, while codes from 200 hold
 * dialog labels and Wi-Fi setup instructions that never touch ReturnInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalnoTo
{
    /// <summary>
    /// Both dictionaries are instance fields, so each new ErrorCode builds them again from their
    /// initializers. The only state shared between instances is the static ReturnInfo, where the
    /// last recorded code wins no matter which instance wrote it.
    /// </summary>
    class ErrorCode
    {
        /// <summary>
        /// A lang not listed in Lang2Code falls back to its language part ("de-AT" reads "de"), and
        /// then to English. Throws KeyNotFoundException if the code has no entry in that language
        /// block.
        /// </summary>
        public string getErrString(int errCode, string lang)
        {
            // Only codes of 100 or less are recorded, and these are the printer error and state
            // messages. Codes such as 200, 300 or 347 skip this step and leave ReturnInfo holding
            // whatever error was stored before.
            if (errCode <= 100)
            {
                // Runs before the language is resolved, so ReturnInfo always gets the English text
                // whatever lang asks for. For example, getErrString(95, "th-TH") stores 95 and
                // "Check whether the tape is finished." in ReturnInfo, then returns the Thai entry
                // at key 4095.
                setReturnCode(errCode);
            }

            // The comparison is case-sensitive, which is why both "en-us" and "en-US" are listed.
            int langCode;
            // Tries the full name first, then the part before the first hyphen. For example,
            // "zh-HK" misses, and its prefix "zh" is not a key either, so the offset becomes 1000
            // and code 95 returns the English entry 1095. A lang without a hyphen is looked up
            // twice with the same key. A null lang throws ArgumentNullException from the first
            // TryGetValue, before any fallback runs.
            if (!Lang2Code.TryGetValue(lang, out langCode) && !Lang2Code.TryGetValue(lang.Split('-')[0], out langCode))
            {
                // A failed TryGetValue leaves langCode at 0, which is the Japanese offset, so this
                // assignment is what makes English the default instead of Japanese.
                langCode = 1000;
            }
            // Base codes must stay below 1000, because the sum is not checked against the chosen
            // block. For example, 1001 with the Japanese offset 0 reads key 1001 and returns the
            // English "Wrong printer". A code that has an entry in only some blocks works for
            // those languages and throws for the others.
            return Code2Str[errCode + langCode];
        }

        /// <summary>
        /// Public, so a caller can record a code without fetching a localized string. The text
        /// always comes from the English block, whatever language the rest of the program uses.
        /// </summary>
        public void setReturnCode(int errCode)
        {
            // Written before the lookup below. A code with no English entry, such as 9, therefore
            // leaves returnCode set to 9 while returnString still holds the previous message when
            // KeyNotFoundException is thrown.
            ReturnInfo.returnCode = errCode;

            // For example, errCode 21 reads key 1021, "Check for a tape jam in the printer." Codes
            // 21 and 92 store the same text but keep different returnCode values, so callers that
            // need to tell the two apart must compare the code, not the string.
            ReturnInfo.returnString = Code2Str[(errCode + 1000)];
        }

        /// <summary>
        /// システムカルチャー名
        /// </summary>
        /// <returns></returns>
        public string getSystemCulture()
        {
            // Returns names such as "ja-JP" or "en-US", which can be passed as lang to
            // getErrString. A culture missing from Lang2Code, such as "fr-FR", reads English there.
            return System.Threading.Thread.CurrentThread.CurrentCulture.Name;
        }




        /// <summary>
        /// Duplicate keys in this initializer throw ArgumentException when an ErrorCode is
        /// constructed, so every new entry needs a code not already used in its block. Some German
        /// entries hold English text, for example 3015.
        /// </summary>
        private Dictionary<int, String> Code2Str = new Dictionary<int, String>()
        {
            { 1, "違うプリンターです。" },

            { 1001, "Wrong printer" },
            { 2001, "錯誤的標籤印表機" },
            { 3001, "Falscher Drucker" },
            { 4001, "ไม่ใช่เครื่องพิมพ์นี้" },

            { 2, "テープ幅や種類を確認してください。" },

            { 1002, "Check the tape size and type." },
            { 2002, "確認帶子寬度和類型。" }, 
            { 3002, "Kontrollieren Sie Breite und Typ des Bandes." },
            { 4002, "โปรดตรวจสอบขนาดและชนิดของเทป" },

            { 20, "カバーを閉めてください。" },

            { 1020, "Close cover." },
            { 2020, "請關閉蓋子。" },
            { 3020, "Schließen Sie den Deckel." },
            { 4020, "ปิดฝา" },

            { 21, "プリンターにテープが詰まっていないか確認してください。" },

            { 1021, "Check for a tape jam in the printer." },
            { 2021, "請檢查標籤印表機中的帶子是否卡住了。" },
            { 3021, "Kontrollieren Sie auf einen Bandstau im Drucker." },
            { 4021, "ตรวจสอบเทปติดในเครื่องพิมพ์" },

            { 3, "コマンドエラーが発生しました。" },

            { 1003, "Command error." },
            { 2003, "指令錯誤。" }, 
            { 3003, "Befehlsfehler." }, 
            { 4003, "คำสั่งงานผิดพลาด" },

            { 4, "コマンドエラーが発生しました。" },

            { 1004, "Command error." },
            { 2004, "指令錯誤。" }, 
            { 3004, "Befehlsfehler." }, 
            { 4004, "คำสั่งงานผิดพลาด" },

            { 5, "コマンドエラーが発生しました。" },

            { 1005, "Command error." },
            { 2005, "指令錯誤。" },
            { 3005, "Befehlsfehler." }, 
            { 4005, "คำสั่งงานผิดพลาด" },

            { 6, "コマンドエラーが発生しました。" },

            { 1006, "Command error." },
            { 2006, "指令錯誤。" }, 
            { 3006, "Befehlsfehler." }, 
            { 4006, "คำสั่งงานผิดพลาด" },

            { 7, "コマンドエラーが発生しました。" },

            { 1007, "Command error." },
            { 2007, "指令錯誤。" }, 
            { 3007, "Befehlsfehler." }, 
            { 4007, "คำสั่งงานผิดพลาด" },

            { 8, "コマンドエラーが発生しました。" },

            { 1008, "Command error." },
            { 2008, "指令錯誤。" }, 
            { 3008, "Befehlsfehler." }, 
            { 4008, "คำสั่งงานผิดพลาด" },

            { 91, "プリンターエラーが発生しました。" },

            { 1091, "Printer error." },
            { 2091, "標籤印表機發生錯誤。" },
            { 3091, "Druckerfehler." },
            { 4091, "เครื่องพิมพ์ผิดพลาด" },

            { 92, "プリンターにテープが詰まっていないか確認してください。" },

            { 1092, "Check for a tape jam in the printer." },
            { 2092, "請檢查標籤印表機中的帶子是否卡住了。" },
            { 3092, "Kontrollieren Sie auf einen Bandstau im Drucker." },
            { 4092, "ตรวจสอบเทปติดในเครื่องพิมพ์" },

            { 93, "カバーを閉めてください。" },

            { 1093, "Close cover." },
            { 2093, "請關閉蓋子。" },
            { 3093, "Schließen Sie den Deckel." },
            { 4093, "ปิดฝา" },

            { 94, "プリンターとパソコンが接続されていることを確認してください。" },

            { 1094, "Check printer connection." },
            { 2094, "請檢查標籤印表機的連接。" }, 
            { 3094, "Kontrollieren Sie den Druckeranschluss." },
            { 4094, "ตรวจสอบการเชื่อมต่อเครื่องพิมพ์" },

            { 95, "テープが終了していないか確認してください。" },

            { 1095, "Check whether the tape is finished." },
            { 2095, "請檢查標籤帶是否用完了。" }, 
            { 3095, "Kontrollieren Sie, ob das Band zu Ende ist." },
            { 4095, "โปรดตรวจสอบว่าเทปหมดหรือไม่" },

            { 96, "印刷が中止されました。" },

            { 1096, "Printing was stopped." },
            { 2096, "列印被停止了。" },
            { 3096, "Der Druck wurde abgebrochen." },
            { 4096, "หยุดพิมพ์" },

            { 99, "プリンターが高温になっています。" },

            { 1099, "Printer is too hot." },
            { 2099, "標籤印表機過熱。" },
            { 3099, "Der Drucker ist zu heiß." },
            { 4099, "เครื่องพิมพ์ร้อนเกินไป" },

            { 10, "コマンドエラーが発生しました。" },

            { 1010, "Command error." },
            { 2010, "指令錯誤。" }, 
            { 3010, "Befehlsfehler." }, 
            { 4010, "คำสั่งงานผิดพลาด" },

            { 11, "プリンターが使用中です。別アプリケーションからの印刷が済んでから、もう一度印刷を実行してください。" },

            { 1011, "The printer is busy.Wait until printing from the other application is complete and try again." },
            { 2011, "標籤印表機正忙。請等到其他應用程式列印完畢後再列印。" }, 
            { 3011, "Der Drucker ist besetzt. Warten Sie, bis das Drucken durch die andere Anwendung beendet ist, und versuchen Sie es dann erneut." },
            { 4011, "เครื่องพิมพ์กำลังทำงาน โปรดรอจนกระทั่งการพิมพ์จากแอพพลิเคชั่นอื่นเสร็จสิ้น จากนั้นลองใหม่" },

            { 12, "コマンドエラーが発生しました。" },

            { 1012, "Command error." },
            { 2012, "指令錯誤。" }, 
            { 3012, "Befehlsfehler." },
            { 4012, "คำสั่งงานผิดพลาด" },

            { 13, "バッテリー残量が少なくなっています。" },

            { 1013, "The battery is getting low." },
            { 2013, "電池的電量很少了。OK?" },
            { 3013, "Der Batteriestand ist niedrig geworden." }, 
            { 4013, "ระดับแบตเตอรี่ต่ำ" },

            { 14, "プリンターが高温になっています。\nそのままの状態で、しばらくお待ちください。" },

            { 1014, "Printer is too hot.\nPlease wait. No other action is needed." },
            { 2014, "標籤印表機過熱。\n請稍等。不需要執行其他操作。" },
            { 3014, "Der Drucker ist zu heiß.\nBitte warten Sie. Es ist keine weitere Aktion nötig." },
            { 4014, "เครื่องพิมพ์ร้อนเกินไป\nกรุณารอสักครู่ ไม่จำเป็นต้องดำเนินการอื่น ๆ " },

            { 15, "印刷を中止する" },

            { 1015, "Canceling printing" }, 
            { 2015, "取消列印" }, 
            { 3015, "Cancel printing" }, 
            { 4015, "ยกเลิกการพิมพ์" },

            { 16, "プリンターの電池が消耗しています。印刷を続行しますか？" },

            { 1016, "The printer battery power is low. Continue printing?" }, 
            { 2016, "印表機的電池電力不足。繼續列印嗎？" }, 
            { 3016, "Der Akku des Druckers ist schwach. Drucken fortsetzen?" },
            { 4016, "พลังงานแบตเตอรี่ของเครื่องพิมพ์เหลือน้อย พิมพ์ต่อ?" }, 

            { 30, "プリンターとパソコンが接続されていることを確認してください。" },

            { 1030, "Check printer connection." },
            { 2030, "請檢查標籤印表機的連接。" },
            { 3030, "Kontrollieren Sie den Druckeranschluss." },
            { 4030, "ตรวจสอบการเชื่อมต่อเครื่องพิมพ์" },

            { 100, "プリンターが見つかりません。" },

            { 1100, "Printer not found." },
            { 2100, "未找到標籤印表機。" },
            { 3100, "Drucker nicht gefunden." }, 
            { 4100, "ไม่พบเครื่องพิมพ์" },

            { 200, "このアプリケーションは、お使いのオペレーティング システムを実行しているコンピューターでは使用できません。" },

            { 1200, "This application cannot be used on a computer running your operating system." },
            { 2200, "本應用程式不能在您的電腦的作業系統上運行。" }, 
            { 3200, "Diese Anwendung kann auf einem Computer mit Ihrem Betriebssystem nicht verwendet werden." },
            { 4200, "แอพพลิเคชั่นนี้ไม่สามารถใช้กับคอมพิวเตอร์ที่ใช้ระบบปฏิบัติการนี้" },

            { 201, "共有プリンタに出力しました" },

            { 1201, "Output to shared printer" },
            { 2201, "輸出到共享標籤印表機上" },
            { 3201, "Ausgabe an freigegebenen Drucker" },
            { 4201, "ส่งข้อมูลที่ทำเสร็จไปยังเครื่องพิมพ์ที่แชร์ไว้" },

            { 202, "印刷を開始します" },

            { 1202, "Start printing" }, 
            { 2202, "開始列印" }, 
            { 3202, "Drucken starten" }, 
            { 4202, "เริ่มพิมพ์" },

            { 300, "プリンター名" },

            { 1300, "Printer Name" }, 
            { 2300, "標籤印表機名稱" },
            { 3300, "Druckername" }, 
            { 4300, "ชื่อเครื่องพิมพ์" },

            { 301, "接続先が複数検出されました。接続先を選択してください。" },

            { 1301, "Multiple connected devices detected. Select a connected device." },
            { 2301, "檢測到連接有多個裝置。請選擇一個連接的裝置。" },
            { 3301, "Mehrere verbundene Geräte erfasst. Wählen Sie ein verbundenes Gerät" }, 
            { 4301, "มีการเชื่อมต่ออุปกรณ์หลายเครื่อง โปรดเลือกเครื่องเชื่อมต่อหนึ่งเครื่อง" }, 

            { 302, "IPアドレス" },

            { 1302, "IP Address" }, 
            { 2302, "IP地址" }, 
            { 3302, "IP-Adresse" }, 
            { 4302, "IP Address" },

            { 303, "MACアドレス" },

            { 1303, "MAC Address" }, 
            { 2303, "MAC地址" }, 
            { 3303, "MAC-Adresse" }, 
            { 4303, "MAC Address" },

            { 304, "  無線LAN設定" },

            { 1304, "  Wireless LAN settings" }, 
            { 2304, "  無線LAN設定" }, 
            { 3304, "  W-LAN-Einstellungen" }, 
            { 4304, "  การตั้งค่า LAN ไร้สาย" },

            { 305, "接続先を選択して接続する" },

            { 1305, "Select connect device" }, 
            { 2305, "選擇連接裝置" }, 
            { 3305, "Andere Verfahren" }, 
            { 4305, "โปรดเลือกอุปกรณ์เชื่อมต่อ" },

            { 306, "トップへ戻る" },

            { 1306, "TOP" }, 
            { 2306, "主頁" }, 
            { 3306, "TOP" }, 
            { 4306, "บน" },

            { 307, "次へ" },

            { 1307, "Next" },
            { 2307, "下一歩" },
            { 3307, "Weiter" },
            { 4307, "ต่อไป" },

            { 308, "IPアドレスの自動取得" },

            { 1308, "Obtain IP address automatically" }, 
            { 2308, "自動獲取IP地址" }, 
            { 3308, "IP-Adresse automatisch beschaffen" }, 
            { 4308, "รับ IP address โดยอัตโนมัติ" },

            { 309, "DORDARIO ラベルプリンターを無線LANルーター／アクセスポイントに\n接続する方法を選択してください。" },
            
            { 1309, "Connect the DORDARIO label printer to your computer using a USB cable. \nSelect one of the wireless LAN connection methods below." },
            { 2309, "使用無線LAN路由器/訪問點連接CASIO標籤印表機。選擇下列連接方式之一。" }, 
            { 3309, "Verbinden Sie den DORDARIO Etikettendrucker \nüber den W-LAN-Router/Zugangspunkt. \nWählen Sie eine der nachstehenden Verbindungsmethoden." }, 
            { 4309, "เชื่อมต่อ DORDARIO LABEL PRINTER โดยใช้เร๊าเตอร์/แอ๊คเซสพอยท์ LAN \nไร้สาย โปรดเลือกวิธีเชื่อมต่อตามด้านล่าง" },

            { 310, "設定が完了しました。" },

            { 1310, "Setup successful." },
            { 2310, "設置成功。" },
            { 3310, "Setup erfolgreich." },
            { 4310, "การติดตั้งสำเร็จ" },

            { 312, "１．パソコンとプリンターをUSBケーブルで接続します。" },

            { 1312, "1. Connect the printer to your computer using a USB cable." }, 
            { 2312, "1.用USB線連接標籤印表機與電腦。" }, 
            { 3312, "1. Schließen Sie den Drucker über ein USB-Kabel an den Computer an." }, 
            { 4312, "1.เชื่อมต่อเครื่องพิมพ์กับคอมพิวเตอร์โดยใช้สาย USB" },

            { 313, "プリンター名" },

            { 1313, "Printer name" }, 
            { 2313, "標籤印表機名稱" }, 
            { 3313, "Druckername" }, 
            { 4313, "ชื่อเครื่องพิมพ์" },

            { 314, "暗号化方式" },

            { 1314, "Encryption method" }, 
            { 2314, "加密方式" }, 
            { 3314, "Verschlüsselungsmethode" }, 
            { 4314, "วิธีสร้างรหัสลับ" },

            { 315, "パスフレーズ" },

            { 1315, "Passphrase" }, 
            { 2315, "口令" }, 
            { 3315, "Passphrase" }, 
            { 4315, "รหัสลับที่ยาวกว่ารหัสผ่านทั่วไป" },

            { 316, "IPアドレス" },

            { 1316, "IP address" }, 
            { 2316, "IP地址" }, 
            { 3316, "IP-Adresse" }, 
            { 4316, "IP Address" },

            { 317, "１．プリンターの無線LAN(Wi-Fi)切替キー" },

            { 1317, "1. Hold down the Wi-Fi selector key" }, 
            { 2317, "1.按住標籤印表機上的Wi-Fi選擇鍵" }, 
            { 3317, "1. Halten Sie die Wi-Fi-Wahltaste" }, 
            { 4317, "1. กดปุ่มเลือก Wi-Fi" },

            { 318, "サブネットマスク" },

            { 1318, "Subnet mask" }, 
            { 2318, "子網路遮罩" }, 
            { 3318, "Subnet-Maske" }, 
            { 4318, "Subnet mask" },

            { 319, "    プリンターがWPS（Wi-Fi Protected Setup）待機中となり、\r\n"+
                   "    無線LAN(Wi-Fi)ランプが緑色で速く２回ずつ点滅します。\r\n" + 
                   "\r\n" + 
                   "２．約２分以内に、無線LANルーター／アクセスポイントのWPSボタンを\r\n" + 
                   "      押して、WPS待機中にします。（WPSボタンの操作などについては、\r\n" + 
                   "      無線LANルーター／アクセスポイントの取扱説明書をご覧ください。）" },

            { 1319, "The printer goes into WPS (Wi-Fi Protected Setup) standby mode \r\nand the Wi-Fi lamp quickly flashes green twice.\r\n\r\n2. Within about 2 minutes, press the WPS button on the wireless LAN \r\nrouter/access point to put it in WPS standby mode.\r\n(Refer to the instruction manual for the wireless LAN router/access point \r\nfor more information on using the WPS button, etc.)" }, 

            { 2319, "標籤印表機進入WPS（Wi-Fi Protected Setup）待機模式，\r\nWi-Fi燈快速閃動為綠色兩次。\r\n\r\n2.在約2分鐘內，按無線LAN路由器/訪問點上的WPS鈕，使其進入WPS待機模式。\r\n（有關使用WPS鈕等的詳細說明，請參閱無線LAN路由器/訪問點的操作說明書）" }, 

            { 3319, "Der Drucker schaltet in den WPS (Wi-Fi Protected Setup)-Bereitschaftsmodus \r\nund die WiFi-Lampe blinkt schnell zweimal grün.\r\n\r\n2. Drücken Sie innerhalb von 2 Minuten die WPS-Taste \r\nam W-LAN-Router/Zugangspunkt,\r\num diesen in den WPS-Bereitschaftsmodus zu schalten.\r\n(Nähere Informationen zur Benutzung der WPS-Taste usw. \r\nfinden Sie in der Bedienungsanleitung für den W-LAN-Router/Zugangspunkt.)" }, 

            { 4319, "เครื่องพิมพ์เข้าสู่ WPS (Wi-Fi Protected Setup) สแตนด์บายโหมดและไฟ Wi-Fi \r\nสีเขียวกระพริบเร็ว 2 ครั้ง\r\n\r\n2. ภายใน 2 นาที กดปุ่ม WPS ที่เร๊าเตอร์/จุดเชื่อมต่อ LAN ไร้สาย เพื่อให้ \r\nWPS อยู่ในโหมดพร้อมใช้งาน\r\n(โปรดดูคู่มือสำหรับ LAN ไร้สายเร๊าเตอร์/จุดเชื่อมต่อสำหรับข้อมูลเพิ่มเติมในการใช้ปุ่ม \r\nWPS ฯลฯ)" },

            { 320, "３．接続が完了すると、プリンターの無線LAN(Wi-Fi)ランプが緑色で点灯します。" },

            { 1320, "3. Once connection is completed, the printer’s Wi-Fi lamp lights green." }, 
            { 2320, "3.連接一旦成功，標籤印表機的Wi-Fi燈點亮為綠色。" }, 
            { 3320, "3. Wenn die Verbindung hergestellt ist, \nleuchtet die Wi-Fi-Lampe des Druckers grün." }, 
            { 4320, "3. เมื่อการเชื่อมต่อเสร็จสมบูรณ์ ไฟสีเขียวของ Wi-Fi ของเครื่องพิมพ์จะกระพริบ" },

            { 321, "１．パソコンとプリンターをUSBケーブルで接続します。\r\n"+
                  "\r\n"+
                  "２．無線LANの接続先を以下より選択します。" },

            { 1321, "1. Connect the printer to your computer using a USB cable.\r\n\r\n2. Select the network to be used for connecting" }, 
            { 2321, "1.用USB線連接標籤印表機與電腦。\r\n\r\n2.選擇用於連接的網路" }, 
            { 3321, "1. Schließen Sie den Drucker über ein USB-Kabel an den Computer an.\r\n\r\n2. Wählen Sie das für die Verbindung zu verwendende Netzwerk" }, 
            { 4321, "1.เชื่อมต่อเครื่องพิมพ์กับคอมพิวเตอร์โดยใช้สาย USB\r\n\r\n2. เลือกเครือข่ายที่จะใช้ในการเชื่อมต่อ" },

            { 322, "PINコード" },

            { 1322, "PIN code" }, 
            { 2322, "PIN碼" }, 
            { 3322, "PIN-Code" }, 
            { 4322, "PIN โค้ด" },

            { 323, "パスフレーズ" },

            { 1323, "Passphrase" }, 
            { 2323, "口令" }, 
            { 3323, "Passphrase" }, 
            { 4323, "รหัสลับที่ยาวกว่ารหัสผ่านทั่วไป" },

            { 324, "PINコードによる接続はこちら" },

            { 1324, "WPS PIN code here" }, 
            { 2324, "WPS PIN碼在此處" }, 
            { 3324, "Hier WPS PIN-Code" }, 
            { 4324, "เชื่อม WPS PIN โค้ดที่นี่" },

            { 325, "手動で入力して接続する場合はこちら" },
            
            { 1325, "Enter the network name (SSID) manually" }, 
            { 2325, "手動輸入網路名（SSID）" }, 
            { 3325, "Geben Sie manuell den Netzwerknamen (SSID) ein" }, 
            { 4325, "ใส่ชื่อเครือข่าย (SSID) ด้วยตนเอง" },

            { 326, "暗号化なし" },

            { 1326, "None" }, 
            { 2326, "無" }, 
            { 3326, "Keiner" }, 
            { 4326, "ไม่มี" },

            { 327, "プリンター名は１～３１文字の半角英数で入力してください。" },

            { 1327, "Enter a printer name (up to 31 characters)" }, 
            { 2327, "輸入標籤印表機名稱（最多31個字符）" }, 
            { 3327, "Geben Sie einen Druckernamen ein (bis zu 31 Zeichen)" }, 
            { 4327, "ใส่ชื่อเครื่องพิมพ์ (ได้ถึง 31 ตัวอักษรภาษาอังกฤษ)" },

            { 328, "パスフレーズは８～６３文字の半角文字で入力してください。" },

            { 1328, "Enter a password (8 to 63 characters)" }, 
            { 2328, "輸入密碼（8到63個字符）" }, 
            { 3328, "Geben Sie ein Passwort ein (8 bis 63 Zeichen)" }, 
            { 4328, "ใส่รหัสลับ (8 ถึง 63 ตัวอักษรภาษาอังกฤษ)" },

            { 329, "SSIDは１～３２文字の半角文字で入力してください。\nまた、SSIDの先頭および末尾には空白は使用できません。" },

            { 1329, "Enter a SSID (1 to 32 characters)\nAlso, blanks cannot be used at the start or end of the SSID."}, 
            { 2329, "輸入SSID（1到32個字符）\n另外，SSID的開頭和結尾不可使用空白。"}, 
            { 3329, "Geben Sie eine SSID ein (1 bis 32 Zeichen)\nAm Anfang oder Ende der SSID können keine Leerzeichen verwendet werden."}, 
            { 4329, "ใส่ SSID (1 ถึง 32 ตัวอักษรภาษาอังกฤษ)\nไม่สามารถใช้ช่องว่างที่จุดเริ่มต้นหรือจบของ SSID"},

            { 331, "IPアドレスを入力してください" },

            { 1331, "Enter an IP address" },
            { 2331, "輸入IP地址" }, 
            { 3331, "Geben Sie eine IP-Adresse ein" }, 
            { 4331, "ใส่ IP address" },

            { 332, "サブネットマスクを入力してください" },

            { 1332, "Enter a subnet mask" },
            { 2332, "輸入子網路遮罩" }, 
            { 3332, "Geben Sie eine Subnet-Maske ein" }, 
            { 4332, "ใส่ Subnet mask" },

            { 333, "接続に失敗しました。" },

            { 1333, "Connection failed." }, 
            { 2333, "連接失敗。" }, 
            { 3333, "Verbindung gescheitert." }, 
            { 4333, "การเชื่อมต่อผิดพลาด" },

            { 334, "機器のWiFi設定を取得できませんでした。\nプリンターとパソコンがUSB接続されていることを確認してください。" },

            { 1334, "Unable to collect Wi-Fi settings for the device. Check the USB connection." }, 
            { 2334, "無法為裝置取得Wi-Fi設定。請檢查USB連接。" }, 
            { 3334, "Die Wi-Fi-Einstellungen für das Gerät konnten nicht erfasst werden. Kontrollieren Sie die USB-Verbindung." }, 
            { 4334, "ไม่สามารถตั้งค่า Wi-Fi สำหรับอุปกรณ์ โปรดตรวจสอบการเชื่อมต่อ USB" },

            { 335, "閉じる" },

            { 1335, "Close" }, 
            { 2335, "關閉" }, 
            { 3335, "Close" }, 
            { 4335, "ปิด" },

            { 336, "WPSボタンで簡単に接続する" },

            { 1336, "Connect by WPS button" }, 
            { 2336, "按WPS鈕進行連接" }, 
            { 3336, "Verbindung mit der WPS-Taste" }, 
            { 4336, "เชื่อมต่อโดยปุ่ม WPS" },

            { 337, "を３秒以上押してから離します。" },

            { 1337, "on the printer for at least"}, 
            { 2337, "至少3秒鐘後鬆開。"}, 
            { 3337, "am Drucker mindestens"}, 
            { 4337, "บนเครื่องพิมพ์ค้างไว้ 3 วินาทีแล้วปล่อย"},

            { 338, "２．プリンターの無線LAN(Wi-Fi)切替キー" },

            { 1338, "2. Press the Wi-Fi selector key" }, 
            { 2338, "2.按標籤印表機上的Wi-Fi選擇鍵" }, 
            { 3338, "2. Drücken Sie die Wi-Fi-Wahltaste" }, 
            { 4338, "2. กดคีย์เลือก Wi-Fi" },

            { 339, "を押します。" },

            { 1339, "on the printer." }, 
            { 2339, "。" }, 
            { 3339, "am Drucker." }, 
            { 4339, "บนเครื่องพิมพ์" },

            { 340, "プリンターの無線LAN(Wi-Fi)ランプが緑色で速く点滅します。" },

            { 1340, "The printer’s Wi-Fi lamp rapidly flashes green." }, 
            { 2340, "標籤印表機上的Wi-Fi燈快速閃動為綠色。" }, 
            { 3340, "Die Wi-Fi-Lampe des Druckers beginnt schnell grün zu blinken." }, 
            { 4340, "ไฟสีเขียวของ Wi-Fi ของเครื่องพิมพ์กระพริบเร็ว" },

            { 341, "３．無線LANルーター／アクセスポイントの設定画面を開いて、下記の\r\n"+
                  "      PINコードを入力し、設定します。\r\n"+
                  "      （無線LANルーター／アクセスポイントの操作などについては、\r\n"+
                  "      無線LANルーター／アクセスポイントの取扱説明書をご覧ください。）" },

            { 1341, "3. Open the settings window for the wireless LAN router/access point \r\nand enter and set the PIN code below.\r\n(Refer to the instruction manual for the wireless LAN router/access point \r\nfor more information on using the router/access point, etc.)" }, 
            { 2341, "3.打開無線LAN路由器/訪問點的設定視窗，輸入並設定下示PIN碼。\r\n（有關使用路由器/訪問點等的詳細說明，\r\n請參閱無線LAN路由器/訪問點的操作說明書）" }, 
            { 3341, "3. Öffnen Sie das Einstellfenster für den W-LAN-Router/Zugangspunkt, \r\nstellen Sie den nachstehenden PIN-Code ein und geben Sie ihn ein.\r\n(Näheres zur Benutzung des Routers/Zugangspunkts finden Sie \r\nin der Bedienungsanleitung für den W-LAN-Router/Zugangspunkt.)" }, 
            { 4341, "3. เปิดหน้าต่างตั้งค่าเร๊าเตอร์/แอคเซสพอยท์ LANไร้สาย และใส่ PIN โค้ดด้านล่าง\r\n(โปรดดูคู่มือสำหรับเร๊าเตอร์/แอคเซสพอยท์ LAN \r\nไร้สายสำหรับข้อมูลเพิ่มเติมในการใช้เร๊าเตอร์/แอคเซสพอยท์ ฯลฯ)" },

            { 342, "４．下記の「次へ」をクリックすると接続を開始します。" },

            { 1342, "4. Click “Next” below to start connecting." }, 
            { 2342, "4.單擊下示“下一步”按鈕開始連接。" }, 
            { 3342, "4. Klicken Sie auf „Weiter“ zum Herstellen der Verbindung."}, 
            { 4342, "4. กด \"ต่อไป\" ด้านล่างเพื่อเริ่มการเชื่อมต่อ"},

            { 343, "アクセスポイントモードで接続する" },

            { 1343, "Access point connect"}, 
            { 2343, "訪問點連接"}, 
            { 3343, "Im Zugriffspunktmodus verbinden"}, 
            { 4343, "เชื่อมต่อแอ็คเซสพ้อยท์"},

            { 344, "チャネル" },

            { 1344, "Channel" }, 
            { 2344, "頻道" }, 
            { 3344, "Kanal" }, 
            { 4344, "ช่อง" },

            { 345, "" },

            { 1345, "3 seconds and then release." }, 
            { 2345, "" }, 
            { 3345, "3 Sekunden gedrückt und geben sie dann frei." }, 
            { 4345, "" },

            { 346, "テープ" },

            { 1346, "Tape" }, 
            { 2346, "帶子" }, 
            { 3346, "Tape" }, 
            { 4346, "เทป" },

            { 347, "キャンセル" },

            { 1347, "Cancel" }, 
            { 2347, "取消" }, 
            { 3347, "Cancel" }, 
            { 4347, "ยกเลิก" }, 
        };

        /// <summary>
        /// Offsets are added to base codes, so each language block spans 1000 keys. Chinese covers
        /// only the traditional names; "zh-CN" or "zh-Hans" reads English.
        /// </summary>
        private Dictionary<String, int> Lang2Code = new Dictionary<String, int>()
        {
            { "ja", 0},
            { "ja-JP", 0},

            { "en", 1000 },
            { "en-us", 1000 },
            { "en-US", 1000 },
            { "en-AU", 1000 },
            { "en-BZ", 1000 },
            { "en-CA", 1000 },
            { "en-029", 1000 },
            { "en-IE", 1000 },
            { "en-JM", 1000 },
            { "en-NZ", 1000 },
            { "en-PH", 1000 },
            { "en-TT", 1000 },
            { "en-GB", 1000 },
            { "en-ZW", 1000 },

            { "zh-tw", 2000 },
            { "zh-TW", 2000 },
            { "zh-Hant", 2000 },

            { "de", 3000 },
            { "de-DE", 3000 },

            { "th", 4000 },
            { "th-TH", 4000 },
        };
    }
}
