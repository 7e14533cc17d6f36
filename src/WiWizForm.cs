/*
 * Drives a borderless wizard dialog that reads a device's wireless LAN or access-point settings
 * over USB through Print, lets the user edit them, and writes them back. Four routes share one
 * form: pick a network found by a netsh scan, send a PIN, enter station settings by hand, or set
 * up the device's own access point. The fields selectVal (route) and step (page within it) are set
 * by the start-page and link handlers. buttonNext_Click dispatches on both to validate input, call
 * setWlanSetting or WlanConfig, and show the finishing page. Pages are panels moved onto
 * outerpanel and switched by visibility, and onInit returns everything to the start page.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace GalnoTo
{
    /// <summary>
    /// Inherits MetroForm with Resizable off and no shadow, and onInit turns the control box off,
    /// so panel9 and buttonClose act as the title bar.
    /// </summary>
    public class WiWizForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Collects the station settings that the scan and manual routes write; the Next handler
        /// refills its fields from the form just before each write, so the values onInit stores are
        /// only defaults.
        /// </summary>
        public WifiSettingValue NewWifiSettingValue = new WifiSettingValue();
        /// <summary>
        /// Holds the access-point settings; onInit defaults them to channel 11 of a 13-channel
        /// range, and AP step 1 overwrites name, SSID, auth, password and channel from the form
        /// before writing.
        /// </summary>
        public APSettingValue NewAPSettingValue = new APSettingValue();

        /// <summary>
        /// Page counter within the chosen route. It is 1 on the start page, is raised by
        /// button1_Click, buttonWPS_Click and each successful Next, and is read by the switch in
        /// buttonNext_Click.
        /// </summary>
        private int step;
        /// <summary>
        /// Route selector for buttonNext_Click: 1 scan list, 2 PIN, 3 manual entry, 4 access point,
        /// 0 after onInit while Next is hidden. buttonWPS_Click also stores 4, but its page only
        /// leads on through linkLabel1, which replaces it with 2.
        /// </summary>
        private int selectVal;

        #region interface
        [DllImport("WiFiScan_x64.dll", CharSet = CharSet.Unicode)]
        private static extern int LDMWiFiScan_x64();
        [DllImport("WiFiScan_x86.dll", CharSet = CharSet.Unicode)]
        private static extern int LDMWiFiScan_x86();
        #endregion interface
        /// <summary>
        /// Networks kept by Reload_SSID, in the same order as listBox1's items, so
        /// listBox1.SelectedIndex indexes this array directly.
        /// </summary>
        private wlanInterface[] Interfacelist;
        /// <summary>
        /// PIN copied from textBoxPIN at PIN step 2 and passed by setWlanSetting(true) to SetPin.
        /// </summary>
        private string pinVal;

        /// <summary>
        /// Supplies every localized string by numeric id and language; the same lookup serves
        /// labels, button texts and message box texts.
        /// </summary>
        private ErrorCode errorCode = new ErrorCode();

        private string lang;
        /// <summary>
        /// Caption for every message box the wizard shows.
        /// </summary>
        private readonly string formName = "Wireless LAN Setup";
        /// <summary>
        /// Eight-character values that linkLabel1_LinkClicked puts into textBoxPIN for each device
        /// code; textcheck enables Next only for text of that length.
        /// </summary>
        private readonly string GY159_PINCODE = "29385379";
        private readonly string GY166_PINCODE = "29366378";
        private readonly string GY168_PINCODE = "29386376";
        private readonly string GY169_PINCODE = "29396375";
        /// <summary>
        /// deviceName picks the USB manager through selectWinUsbManager; deviceCode is copied into
        /// the settings objects, passed to SetPin and used to choose the PIN.
        /// </summary>
        private string deviceName;
        private string deviceCode;

        /// <summary>
        /// Owns the font file loaded by setFormFont; the form's Font is built from one of its
        /// families, so both are disposed together in Dispose.
        /// </summary>
        private System.Drawing.Text.PrivateFontCollection fontcollection = new System.Drawing.Text.PrivateFontCollection();
        private System.Drawing.Font displayFont = null;

        /// <summary>
        /// Pointer position, relative to the pressed title-bar control, at the start of a drag.
        /// </summary>
        private System.Drawing.Point mousePoint;

        /// <summary>
        /// Shows every error message of the wizard.
        /// </summary>
        private TopMostMessageBox tmMessageBox = new TopMostMessageBox();

        /// <summary>
        /// Static, so every WiWizForm instance shares this Print object; it serves the reads that
        /// fill the edit pages (scan step 2, manual entry and AP entry), while writes use new Print
        /// objects.
        /// </summary>
        private static Print _PrintObject = new Print();
        /// <summary>
        /// Static, so the flag is shared across instances; WiWizForm_SizeChanged keeps it equal to
        /// whether the last size change left a form minimized.
        /// </summary>
        private static bool isMinimized = false;

        /// <summary>
        /// Sets up the dialog for a language and device code. TopMost is set before the controls
        /// are built, texts are localized before onInit resets the pages, and the font is swapped
        /// last. onInit runs before deviceName and deviceCode are assigned below, so the DeviceCode
        /// it stores in both settings objects is the field's value at that moment; every write path
        /// stores deviceCode again first.
        /// </summary>
        public WiWizForm(string _lang, string _deviceCode)
        {
            this.TopMost = true;
            InitializeComponent();

            lang = _lang;
            setFormLang();
            
            onInit();

            setFormFont();

            // Maps the incoming code to the name for selectWinUsbManager and the code for the
            // settings; GY158 also hides the access-point button. Any code not listed falls to the
            // GY168 pair, e.g. an empty string.
            if (_deviceCode == DeviceCode.GY158)
            {
                deviceName = DeviceCode.GY158;
                deviceCode = DeviceCode.GY158_code;
                buttonAP.Visible = false;
            }
            else if(_deviceCode == DeviceCode.GY159)
            {
                deviceName = DeviceCode.GY159;
                deviceCode = DeviceCode.GY159_code;
            }
            else if (_deviceCode == DeviceCode.GY166)
            {
                deviceName = DeviceCode.GY166;
                deviceCode = DeviceCode.GY166_code;
            }
            else if (_deviceCode == DeviceCode.GY169)
            {
                deviceName = DeviceCode.GY169;
                deviceCode = DeviceCode.GY169_code;
            }
            else
            {
                deviceName = DeviceCode.GY168;
                deviceCode = DeviceCode.GY168_code;
            }
        }

        /// <summary>
        /// Replaces the form font with Noto Sans from a file at a relative path, which resolves
        /// against the process's current directory; if the file or the family is missing the form
        /// keeps its designer font.
        /// </summary>
        private void setFormFont()
        {
            string FontPath = "..\\..\\fonts\\NotoSans-Regular.ttf";

            if (System.IO.File.Exists(FontPath) == false)
            {
                return;
            }

            // The collection from the field initializer is disposed and a new one built, so a
            // repeated call does not leave two collections alive.
            fontcollection.Dispose();
            fontcollection = new System.Drawing.Text.PrivateFontCollection();
            fontcollection.AddFontFile(FontPath);

            System.Drawing.FontFamily family = null;
            // If several families carry the name the last one wins; with no match family stays
            // null and the method returns.
            foreach (System.Drawing.FontFamily ff in fontcollection.Families)
            {
                if (ff.Name == "Noto Sans")
                {
                    family = ff;
                }
            }
            if (family == null)
            {
                return;
            }

            // Keeps the current size and unit so the designer layout keeps its proportions with
            // the new face.
            displayFont = new System.Drawing.Font(family, this.Font.Size, System.Drawing.FontStyle.Regular, this.Font.Unit);
            this.Font = displayFont;
        }

        /// <summary>
        /// Fills window title, title-bar label, buttons and page labels with localized strings by
        /// id. Some ids feed more than one label, e.g. 313 feeds label15, label7 and label27, and
        /// 303 feeds label9 and label12.
        /// </summary>
        private void setFormLang()
        {
            this.Text = (errorCode.getErrString(304, lang));
            label32.Text = (errorCode.getErrString(304, lang));
            buttonCancel.Text = (errorCode.getErrString(306, lang));
            buttonNext.Text = (errorCode.getErrString(307, lang));
            checkBoxIP.Text = (errorCode.getErrString(308, lang));
            label1.Text = (errorCode.getErrString(309, lang));
            label11.Text = (errorCode.getErrString(310, lang));
            label13.Text = (errorCode.getErrString(312, lang));
            label15.Text = (errorCode.getErrString(313, lang));
            label17.Text = (errorCode.getErrString(314, lang));
            label18.Text = (errorCode.getErrString(315, lang));
            label19.Text = (errorCode.getErrString(316, lang));
            label2.Text = (errorCode.getErrString(317, lang));
            label20.Text = (errorCode.getErrString(318, lang));
            label3.Text = (errorCode.getErrString(319, lang));
            label7.Text = (errorCode.getErrString(313, lang));
            label4.Text = (errorCode.getErrString(320, lang));
            label5.Text = (errorCode.getErrString(321, lang));
            label6.Text = (errorCode.getErrString(322, lang));
            label8.Text = (errorCode.getErrString(323, lang));
            label9.Text = (errorCode.getErrString(303, lang));
            linkLabel1.Text = (errorCode.getErrString(324, lang));
            linkLabel2.Text = (errorCode.getErrString(325, lang));
            //Access Point
            label10.Text = (errorCode.getErrString(337, lang));
            label14.Text = (errorCode.getErrString(338, lang));
            label21.Text = (errorCode.getErrString(339, lang));
            label22.Text = (errorCode.getErrString(340, lang));
            label23.Text = (errorCode.getErrString(341, lang));
            label24.Text = (errorCode.getErrString(342, lang));
            label30.Text = (errorCode.getErrString(344, lang));
            label31.Text = (errorCode.getErrString(345, lang));
            label27.Text = (errorCode.getErrString(313, lang));
            label12.Text = (errorCode.getErrString(303, lang));
            label26.Text = (errorCode.getErrString(314, lang));
            label28.Text = (errorCode.getErrString(315, lang));

            // Text widths change with the language, so each key icon is placed right after the
            // label before it and the following label right after the icon, keeping each sentence
            // on the PIN-related pages joined around the picture.
            pictureBox1.Left = label2.Right;
            label10.Left = pictureBox1.Right;
            pictureBox2.Left = label14.Right;
            label21.Left = pictureBox2.Right;
        }
        #region Initialize

        /// <summary>
        /// Resets the wizard to the start page and default values; called by the constructor,
        /// buttonCancel_Click and button3_Click. It leaves listBox1, Interfacelist and the
        /// edit-page text boxes as they are, since each route refills them when entered.
        /// </summary>
        private void onInit()
        {
            step = 1;
            selectVal = 0;
            // The pages are moved out of their tab pages onto outerpanel and the tab control is
            // hidden, so only the panel with Visible true shows.
            panel1.Parent = outerpanel;
            panel2.Parent = outerpanel;
            panel3.Parent = outerpanel;
            panel4.Parent = outerpanel;
            panel5.Parent = outerpanel;
            panel6.Parent = outerpanel;
            panel7.Parent = outerpanel;
            panel8.Parent = outerpanel;

            tabControl1.Visible = false;

            // Next stays hidden on the start page until a route handler shows it. Its text goes
            // back to id 307 because the finishing page changes it to id 335.
            buttonNext.Visible = false;
            buttonNext.Text = errorCode.getErrString(307, lang);
            buttonCancel.Visible = false;
            buttonCancel.Enabled = true;

            // Index 0 is a localized entry and index 1 WPA/WPA2; the Next handlers store
            // SelectedIndex as Auth, so Auth 0 and 1 match these entries. Setting SelectedIndex
            // raises SelectedIndexChanged, which makes the password box read-only at index 0.
            comboBoxAuth3.Items.Clear();
            comboBoxAuth3.Items.Add(errorCode.getErrString(326, lang));
            comboBoxAuth3.Items.Add("WPA/WPA2");
            comboBoxAuth3.SelectedIndex = 0;

            comboBoxAPAuth.Items.Clear();
            comboBoxAPAuth.Items.Add(errorCode.getErrString(326, lang));
            comboBoxAPAuth.Items.Add("WPA/WPA2");
            comboBoxAPAuth.SelectedIndex = 0;

            // Defaults: no authentication, DHCP 0 and empty strings; the scan route later stores
            // DHCP 1 and the manual route takes DHCP from checkBoxIP.
            NewWifiSettingValue.Auth = 0;
            NewWifiSettingValue.DeviceCode = deviceCode;
            NewWifiSettingValue.DHCP = 0;
            NewWifiSettingValue.IpAddress = "";
            NewWifiSettingValue.MacAddress = "";
            NewWifiSettingValue.NetMask = "";
            NewWifiSettingValue.Password = "";
            NewWifiSettingValue.PrinterName = "";
            NewWifiSettingValue.SSID = "";

            // Channel 11 matches the combo index 10 chosen below, and MaxChannel 13 sets how many
            // channel entries are listed.
            NewAPSettingValue.Auth = 0;
            NewAPSettingValue.Channel = 11;
            NewAPSettingValue.DeviceCode = deviceCode;
            NewAPSettingValue.Password = "";
            NewAPSettingValue.PrinterName = "";
            NewAPSettingValue.SSID = "";
            NewAPSettingValue.MacAddress = "";
            NewAPSettingValue.MaxChannel = 13;

            comboBoxAPChannel.Items.Clear();
            // Adds "1" through "13" as strings; buttonAP_Click removes "12" and "13" by these
            // texts when the device reports another maximum, and each call here rebuilds the full
            // list.
            for( int i = 0; i < NewAPSettingValue.MaxChannel; i++ )
            {
                comboBoxAPChannel.Items.Add((i+1).ToString());
            }
            // Index 10 is the entry "11", since channel equals index plus one.
            comboBoxAPChannel.SelectedIndex = 10;

            panel1.Visible = true;
            panel2.Visible = false;
            panel3.Visible = false;
            panel4.Visible = false;
            panel5.Visible = false;
            panel6.Visible = false;
            panel7.Visible = false;
            panel8.Visible = false;
            // Brings back the password label and box that scan step 2 hides for open networks.
            label8.Visible = true;
            textBoxPasswd1.Visible = true;

            // Gives focus to the close control rather than to a page field.
            this.ActiveControl = buttonClose;

            // Turns off the input method editor for the name, SSID and address fields so their
            // text is typed directly.
            textBoxPrinter3.ImeMode = ImeMode.Disable;
            textBoxSSID3.ImeMode = ImeMode.Disable;
            ipAddressControlIP.ImeMode = ImeMode.Disable;
            ipAddressControlSubNet.ImeMode = ImeMode.Disable;

            // The dialog draws its own title bar, so every call to onInit (start, Cancel, button3)
            // leaves the control box off.
            this.ControlBox = false;

            //lang resource
            if (lang == "ja")
            {
                // The start-page buttons are images with their text drawn in, so an image set is
                // chosen per language, with English for any code other than ja, zh-tw and th; the
                // hover handlers below pick from the same sets.
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_ja;
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_ja;
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_ja;
            }
            else if (lang == "zh-tw")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_zh_tw;
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_zh_tw;
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_zh_tw;
            }
            else if (lang == "th")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_th;
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_th;
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_th;
            }
            else
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_en;
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_en;
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_en;
            }
        }

        #endregion Initialize

        #region Wireless LAN
        /// <summary>
        /// Advances the wizard one page for the route in selectVal and the page in step. Each write
        /// page validates its fields first; a failed check shows a message, focuses the field and
        /// breaks out with step unchanged. A successful write shows panel2, relabels Next with id
        /// 335, hides Cancel and moves Next into Cancel's place; the next click then closes the
        /// form.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            #region WiFi-WPS
            if (selectVal == 1)
            {
                // Scan route: step 2 is the network list, step 3 the name and password page, step
                // 4 the finishing page.
                switch (step)
                {
                    case 2:
                        {
                            // Reads the device's current settings so the name and password boxes
                            // open with its values; WlanConfig is called with false here and its
                            // ref argument supplies the values.
                            WifiSettingValue Wifi_Info = new WifiSettingValue();
                            Wifi_Info.DeviceCode = deviceCode;
                            _PrintObject.selectWinUsbManager(deviceName);
                            Cursor currentCursor = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;
                            // UsbOpen returns bool?, and only true counts as success: null or
                            // false skips the read, and the check below treats a failed open and a
                            // failed read alike.
                            bool? readResult = _PrintObject.UsbOpen();
                            if (readResult == true)
                            {
                                readResult = _PrintObject.WlanConfig(ref Wifi_Info, false);
                                _PrintObject.UsbClose();
                                if (readResult == true)
                                {
                                    textBoxPrinter1.Text = Wifi_Info.PrinterName;
                                    textBoxPasswd1.Text = Wifi_Info.Password;
                                }
                            }
                            // On failure message 334 is shown and the list page stays with step at
                            // 2.
                            if (readResult != true)
                            {
                                tmMessageBox.Show(errorCode.getErrString(334, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            Cursor.Current = currentCursor;
                            // The list index matches Interfacelist because Reload_SSID adds items
                            // and entries together. An open network, Encryption "None", hides the
                            // password field, and step 3 then skips the password check.
                            if (Interfacelist[listBox1.SelectedIndex].Encryption == "None")
                            {
                                label8.Visible = false;
                                textBoxPasswd1.Visible = false;
                            }
                            textBoxdispSSID.Text = Interfacelist[listBox1.SelectedIndex].SSID;
                            panel3.Visible = false;
                            panel4.Visible = true;
                            step++;
                        }
                        break;
                    case 3:
                        {
                            // Printer name: 1 to 31 characters, each between space and tilde, e.g.
                            // "Office 2" passes and a name containing "é" fails.
                            if (textBoxPrinter1.Text.Length == 0 || textBoxPrinter1.Text.Length > 31 ||
                                System.Text.RegularExpressions.Regex.Match(textBoxPrinter1.Text, @"^[ -~]+$").Success == false)
                            {
                                tmMessageBox.Show(errorCode.getErrString(327, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                textBoxPrinter1.Focus();
                                break;
                            }
                            else
                            {
                                if (textBoxPasswd1.Visible)
                                {
                                    // Password: 8 to 63 characters from the class of letters,
                                    // digits, ASCII punctuation without space, and the yen sign.
                                    // E.g. "abcd1234" passes, "abc 1234" fails on the space and
                                    // "abc123" on length.
                                    if (textBoxPasswd1.Text.Length < 8 || textBoxPasswd1.Text.Length > 63 ||
                                        System.Text.RegularExpressions.Regex.Match(textBoxPasswd1.Text, @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$").Success == false)
                                    {
                                        tmMessageBox.Show(errorCode.getErrString(328, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        textBoxPasswd1.Focus();
                                        break;
                                    }
                                }
                            }

                            // The SSID comes from the chosen scan entry, not from a text box. Auth
                            // is 0 for an open network and 1 when the scanned authentication
                            // starts with "WPA"; any other case, such as "Open" with a non-None
                            // encryption, stays 0.
                            NewWifiSettingValue.DeviceCode = deviceCode;
                            NewWifiSettingValue.PrinterName = textBoxPrinter1.Text;
                            NewWifiSettingValue.SSID = Interfacelist[listBox1.SelectedIndex].SSID;
                            int newAuth = 0;
                            if (Interfacelist[listBox1.SelectedIndex].Encryption == "None")
                            {
                                newAuth = 0;
                            }
                            else if (Interfacelist[listBox1.SelectedIndex].Auth.StartsWith("WPA"))
                            {
                                newAuth = 1;
                            }
                            NewWifiSettingValue.Auth = newAuth;
                            NewWifiSettingValue.Password = textBoxPasswd1.Text;
                            // This route always asks for DHCP, so the address fields are emptied.
                            NewWifiSettingValue.IpAddress = "";
                            NewWifiSettingValue.NetMask = "";
                            NewWifiSettingValue.MacAddress = "";
                            NewWifiSettingValue.DHCP = 1;
                            Cursor currentCursor = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;
                            // setWlanSetting shows its own error message; on false the page stays
                            // and only the cursor is restored.
                            if (!setWlanSetting(false))
                            {
                                Cursor.Current = currentCursor;
                                break;
                            }
                            Cursor.Current = currentCursor;

                            panel4.Visible = false;
                            panel2.Visible = true;
                            buttonNext.Text = errorCode.getErrString(335, lang);
                            buttonCancel.Visible = false;
                            // Cancel is hidden on the finishing page, so Next takes its position.
                            buttonNext.Location = buttonCancel.Location;
                            step++;
                        }
                        break;
                    case 4:
                        this.Close();
                        break;
                }
            }
            #endregion WiFi-WPS
            #region WiFi-PIN
            else if (selectVal == 2)
            {
                // PIN route: step 2 sends the PIN and step 3 closes. Step is 2 on arrival because
                // buttonWPS_Click raised it before linkLabel1 switched selectVal to 2.
                switch (step)
                {
                    case 2:
                        {
                            Cursor currentCursor = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;
                            // Only reached with an eight-character PIN, since textcheck keeps Next
                            // disabled otherwise.
                            pinVal = textBoxPIN.Text;
                            if (!setWlanSetting(true))
                            {
                                Cursor.Current = currentCursor;
                                break;

                            }
                            Cursor.Current = currentCursor;
                            panel5.Visible = false;
                            panel2.Visible = true;
                            buttonNext.Text = errorCode.getErrString(335, lang);
                            buttonCancel.Visible = false;
                            buttonNext.Location = buttonCancel.Location;
                            step++;
                        }
                        break;
                    case 3:
                        this.Close();
                        break;
                }
            }
            #endregion WiFi-PIN
            #region Wifi-Manual
            else if (selectVal == 3)
            {
                // Manual route: step is still 2 from button1_Click, because linkLabel2 opens this
                // page from the scan list without raising it.
                switch (step)
                {

                    case 2:
                        {
                            // Same printer-name rule as the scan route.
                            if (textBoxPrinter3.Text.Length < 1 || textBoxPrinter3.Text.Length > 31 ||
                                System.Text.RegularExpressions.Regex.Match(textBoxPrinter3.Text, @"^[ -~]+$").Success == false) //printer name
                            {
                                tmMessageBox.Show(errorCode.getErrString(327, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                textBoxPrinter3.Focus();
                                break;
                            }
                            // SSID: 1 to 32 characters between space and tilde.
                            if (textBoxSSID3.Text.Length < 1 || textBoxSSID3.Text.Length > 32 ||
                                System.Text.RegularExpressions.Regex.Match(textBoxSSID3.Text, @"^[ -~]+$").Success == false) //SSID
                            {
                                tmMessageBox.Show(errorCode.getErrString(329, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                textBoxSSID3.Focus();
                                break;
                            }
                            // Leading or trailing spaces are rejected on their own, e.g. " Home"
                            // and "Home " fail while "My Home" passes. Text[0] cannot throw here
                            // because the check above guarantees at least one character.
                            if( textBoxSSID3.Text[0] == ' ' || textBoxSSID3.Text[textBoxSSID3.Text.Length - 1] == ' ' )
                            {
                                tmMessageBox.Show(errorCode.getErrString(329, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                textBoxSSID3.Focus();
                                break;
                            }
                            // The password is checked only for WPA/WPA2; with index 0 the
                            // read-only box is skipped, but its text is still stored below.
                            if (comboBoxAuth3.SelectedIndex == 1)
                            {
                                if (textBoxPass3.Text.Length < 8 || textBoxPass3.Text.Length > 63 ||
                                    System.Text.RegularExpressions.Regex.Match(textBoxPass3.Text, @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$").Success == false)
                                {
                                    tmMessageBox.Show(errorCode.getErrString(328, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    textBoxPass3.Focus();
                                    break;
                                }
                            }
                            // With DHCP off, both address controls must pass their own Validate
                            // and a four-number pattern; with DHCP on they are not checked, though
                            // their text is still stored.
                            if (checkBoxIP.Checked == false)  //not use DHCP
                            {
                                //IP Address
                                System.Text.RegularExpressions.Match matchIP = System.Text.RegularExpressions.Regex.Match(ipAddressControlIP.Text, @"^(\d+)\.(\d+)\.(\d+).(\d+)$");
                                if (ipAddressControlIP.Validate() == false || matchIP.Success == false)
                                {
                                    tmMessageBox.Show(errorCode.getErrString(331, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ipAddressControlIP.Focus();
                                    break;
                                }
                                //SubNet
                                System.Text.RegularExpressions.Match matchSN = System.Text.RegularExpressions.Regex.Match(ipAddressControlSubNet.Text, @"^(\d+)\.(\d+)\.(\d+).(\d+)$");
                                if (ipAddressControlSubNet.Validate() == false || matchSN.Success == false)
                                {
                                    tmMessageBox.Show(errorCode.getErrString(332, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ipAddressControlSubNet.Focus();
                                    break;
                                }
                            }

                            NewWifiSettingValue.DeviceCode = deviceCode;
                            NewWifiSettingValue.PrinterName = textBoxPrinter3.Text;
                            NewWifiSettingValue.SSID = textBoxSSID3.Text;
                            // Auth is the combo index itself, 0 or 1, matching how linkLabel2
                            // loads it.
                            NewWifiSettingValue.Auth = comboBoxAuth3.SelectedIndex;
                            NewWifiSettingValue.Password = textBoxPass3.Text;
                            if (checkBoxIP.Checked)
                            {
                                NewWifiSettingValue.DHCP = 1;
                            }
                            else
                            {
                                NewWifiSettingValue.DHCP = 0;
                            }
                            NewWifiSettingValue.IpAddress = ipAddressControlIP.Text;
                            NewWifiSettingValue.NetMask = ipAddressControlSubNet.Text;

                            Cursor currentCursor = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;
                            if (!setWlanSetting(false))
                            {
                                Cursor.Current = currentCursor;
                                break;

                            }
                            Cursor.Current = currentCursor;

                            panel6.Visible = false;
                            panel2.Visible = true;
                            buttonNext.Text = errorCode.getErrString(335, lang);
                            buttonCancel.Visible = false;
                            buttonNext.Location = buttonCancel.Location;
                            step++;
                        }
                        break;
                    case 3:
                        this.Close();
                        break;
                }
            }
            #endregion Wifi-Manual
            #region AP
            else if (selectVal == 4)
            {
                // AP route: step 1 validates and writes, step 2 closes. Step is still 1 because
                // buttonAP_Click does not raise it.
                switch (step)
                {
                    case 1:
                        {
                            // Name, SSID and password rules are the same as on the manual route.
                            if (textBoxAPPrinterName.Text.Length < 1 || textBoxAPPrinterName.Text.Length > 31 ||
                                System.Text.RegularExpressions.Regex.Match(textBoxAPPrinterName.Text, @"^[ -~]+$").Success == false) //printer name
                            {
                                tmMessageBox.Show(errorCode.getErrString(327, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                textBoxAPPrinterName.Focus();
                                break;
                            }
                            if (textBoxAPSSID.Text.Length < 1 || textBoxAPSSID.Text.Length > 32 ||
                                System.Text.RegularExpressions.Regex.Match(textBoxAPSSID.Text, @"^[ -~]+$").Success == false) //SSID
                            {
                                tmMessageBox.Show(errorCode.getErrString(329, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                textBoxAPSSID.Focus();
                                break;
                            }
                            if (textBoxAPSSID.Text[0] == ' ' || textBoxAPSSID.Text[textBoxAPSSID.Text.Length - 1] == ' ')
                            {
                                tmMessageBox.Show(errorCode.getErrString(329, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                textBoxAPSSID.Focus();
                                break;
                            }
                            if (comboBoxAPAuth.SelectedIndex == 1)
                            {
                                if (textBoxAPPass.Text.Length < 8 || textBoxAPPass.Text.Length > 63 ||
                                    System.Text.RegularExpressions.Regex.Match(textBoxAPPass.Text, @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$").Success == false)
                                {
                                    tmMessageBox.Show(errorCode.getErrString(328, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    textBoxAPPass.Focus();
                                    break;
                                }
                            }

                            Cursor currentCursor = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;

                            NewAPSettingValue.DeviceCode = deviceCode;
                            NewAPSettingValue.PrinterName = textBoxAPPrinterName.Text;
                            NewAPSettingValue.SSID = textBoxAPSSID.Text;
                            NewAPSettingValue.Auth = comboBoxAPAuth.SelectedIndex;
                            NewAPSettingValue.Password = textBoxAPPass.Text;
                            // The combo lists "1" upward, so index plus one is the channel, e.g.
                            // index 10 stores 11.
                            NewAPSettingValue.Channel = comboBoxAPChannel.SelectedIndex + 1;

                            bool opened;
                            bool configured = false;
                            // A new Print is used for this write and disposed by the using block;
                            // opened and configured carry the results out of it. WlanConfig takes
                            // true here, as in setWlanSetting's write.
                            using (Print _printObject = new Print())
                            {
                                _printObject.selectWinUsbManager(deviceName);
                                opened = _printObject.UsbOpen() == true;
                                if (opened)
                                {
                                    configured = _printObject.WlanConfig(ref NewAPSettingValue, true);
                                    _printObject.UsbClose();
                                }
                                else
                                {
                                    tmMessageBox.Show(errorCode.getErrString(333, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }
                            // A failed open has already shown message 333 inside the block, and
                            // the page stays on step 1.
                            if (!opened)
                            {
                                break;
                            }

                            Cursor.Current = currentCursor;

                            // A failed write after a good open shows the same message 333, so both
                            // failures look alike to the user.
                            if (configured)
                            {
                                Cursor.Current = currentCursor;
                                panel8.Visible = false;
                                panel2.Visible = true;
                                buttonNext.Text = errorCode.getErrString(335, lang);
                                buttonCancel.Visible = false;
                                buttonNext.Location = buttonCancel.Location;
                                step++;
                            }
                            else
                            {
                                tmMessageBox.Show(errorCode.getErrString(333, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }

                        }
                        break;
                    case 2:
                        this.Close();
                        break;
                }
            }
            #endregion AP
        }

        /// <summary>
        /// Opens a new Print over USB for the WLAN connection and either writes NewWifiSettingValue
        /// (isPin false) or sends pinVal with deviceCode (isPin true). After a successful open the
        /// port is closed on both outcomes; each failure shows message 333, and the return value
        /// tells the Next handler whether to advance.
        /// </summary>
        private bool setWlanSetting( bool isPin )
        {
            Print _printObject = new Print();
            _printObject.selectWinUsbManager(deviceName);
            // Of the device calls in this form, only this path sets ConnectTo.Wlan; the reads
            // through _PrintObject and the AP write do not.
            _printObject.ConnectTo = ConnectTo.Wlan;
            if (_printObject.UsbOpen() == true)
            {
                if (!isPin)
                {
                    if (_printObject.WlanConfig(ref NewWifiSettingValue, true) == false)
                    {
                        _printObject.UsbClose();
                        tmMessageBox.Show(errorCode.getErrString(333, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return (false);
                    }
                    _printObject.UsbClose();
                }
                else
                {
                    if (_printObject.SetPin(pinVal, deviceCode) == false)
                    {
                        _printObject.UsbClose();
                        tmMessageBox.Show(errorCode.getErrString(333, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return (false);
                    }
                    _printObject.UsbClose();
                }
            }
            else
            {
                tmMessageBox.Show(errorCode.getErrString(333, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Returns to the start page from any page by re-running onInit, which resets step and
        /// selectVal.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            onInit();
        }
        #endregion Wireless LAN
        #region Wireless LAN with WPS
        /// <summary>
        /// Enters the scan route: step goes from 1 to 2, the list page shows, and Next stays
        /// disabled until listBox1_Click sees a selection.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            selectVal = 1;
            panel1.Visible = false;
            panel3.Visible = true;
            buttonNext.Visible = true;
            buttonCancel.Visible = true;
            buttonNext.Enabled = false;
            step++;
            Reload_SSID();
        }

        /// <summary>
        /// Lists nearby networks by running netsh through the command interpreter and parsing its
        /// text into listBox1 and Interfacelist. The task is waited on at once, so the UI thread
        /// blocks until netsh exits.
        /// </summary>
        private void Reload_SSID()
        {
            // カーソルを待機カーソルにする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //Task ( Thread ) run 
            var task = Task.Run(() =>
            {
                Process _runProcess = new Process();
                // ComSpec names the command interpreter; CHCP 437 sets the console code page
                // before netsh runs, and the parser below matches English labels such as "Network
                // type".
                _runProcess.StartInfo.FileName = System.Environment.GetEnvironmentVariable("ComSpec");
                _runProcess.StartInfo.UseShellExecute = false;
                _runProcess.StartInfo.RedirectStandardOutput = true;
                _runProcess.StartInfo.RedirectStandardInput = true;
                _runProcess.StartInfo.CreateNoWindow = true;
                _runProcess.StartInfo.Arguments = "/c CHCP 437 && netsh wlan show all";
                _runProcess.Start();
                // All output is read before WaitForExit, so a full output pipe cannot stall the
                // child process while this thread waits for it to end.
                string outputLine = _runProcess.StandardOutput.ReadToEnd();
                _runProcess.WaitForExit();
                _runProcess.Close();

                return outputLine;
            });
            task.Wait();
            // カーソルを元に戻す
            Cursor.Current = currentCursor;

            System.IO.StringReader sr = new System.IO.StringReader(task.Result);
            int i = 0;
            listBox1.Items.Clear();

            // Room for 256 networks; one more would throw when its entry is created and end
            // parsing through the catch below.
            Interfacelist = new wlanInterface[256];

            // Any exception ends parsing and keeps the networks listed so far. ReadLine returns
            // null at the end of the text, so a block cut short at the end stops the loop this
            // way.
            try
            {
                // Each network is a run of lines in a fixed order: SSID, optional HESSID, Network
                // type, Authentication, Encryption, BSSID, Signal, Radio type, optional Band,
                // Channel. A line out of that order drops the network.
                while (sr.Peek() > -1)
                {
                    string pLine = sr.ReadLine();

                    if (pLine.StartsWith("SSID"))
                    {
                        // An entry is created for every SSID line, but i rises only when the
                        // network is kept, so a dropped network's entry is overwritten by the next
                        // one.
                        Interfacelist[i] = new wlanInterface();
                        // SSIDs may contain colons, so the pieces after the first are joined back
                        // with ':', e.g. "SSID 1 : lab:5G" gives "lab:5G". Each piece is trimmed,
                        // so spaces next to inner colons are lost.
                        string[] words = pLine.Split(':');
                        string ssid = words[1].Trim();
                        if (words.Length > 2)
                        {
                            for (int j = 2; j < words.Length; j++)
                            {
                                ssid += ":";
                                ssid += words[j].Trim();
                            }
                        }

                        // Lines after the SSID line are trimmed at the start before matching,
                        // while the SSID line is matched untrimmed, so a line beginning with
                        // spaces never starts a network.
                        pLine = sr.ReadLine().TrimStart();
                        if (pLine.StartsWith("HESSID"))
                        {
                            pLine = sr.ReadLine().TrimStart();
                        }
                        //Network Type
                        if (pLine.StartsWith("Network type"))
                        {
                            words = pLine.Split(':');
                            string nwType = words[1].Trim();

                            //Authentication
                            pLine = sr.ReadLine().TrimStart();
                            if (pLine.StartsWith("Authentication"))
                            {
                                words = pLine.Split(':');
                                string auth = words[1].Trim();
                                // Only authentications starting "WPA2" or "WPA-", or exactly
                                // "Open", are kept: "WPA2-Personal" passes, "WPA3-Personal" does
                                // not.
                                if (auth.StartsWith("WPA2") || auth.StartsWith("WPA-") || auth == "Open")
                                {
                                    pLine = sr.ReadLine().TrimStart();
                                    if (pLine.StartsWith("Encryption"))
                                    {
                                        words = pLine.Split(':');
                                        string enc = words[1].Trim();
                                        pLine = sr.ReadLine().TrimStart();
                                        if (pLine.StartsWith("BSSID"))
                                        {
                                            pLine = sr.ReadLine().TrimStart();
                                            if (pLine.StartsWith("Signal"))
                                            {
                                                pLine = sr.ReadLine().TrimStart();
                                                if (pLine.StartsWith("Radio type"))
                                                {
                                                    words = pLine.Split(':');
                                                    string radioType = words[1].Trim();
                                                    // Radio types other than the five listed drop the
                                                    // network, e.g. "802.11a".
                                                    if (radioType == "802.11b" ||
                                                        radioType == "802.11g" ||
                                                        radioType == "802.11n" ||
                                                        radioType == "802.11ac" ||
                                                        radioType == "802.11ax")

                                                    {
                                                        pLine = sr.ReadLine().TrimStart();

                                                        //Band ( Only Win10 )
                                                        if (pLine.StartsWith("Band"))
                                                        {
                                                            pLine = sr.ReadLine().TrimStart();
                                                        }

                                                        if (pLine.StartsWith("Channel"))
                                                        {
                                                            words = pLine.Split(':');
                                                            string channel = words[1].Trim();

                                                            // For 802.11n, ac and ax, channel 14 or higher is
                                                            // dropped, e.g. 802.11ac on channel 36; for 802.11b
                                                            // and g any channel is kept. A channel that is not a
                                                            // whole number throws in int.Parse and ends parsing.
                                                            if ((radioType == "802.11n" && int.Parse(channel) >= 14) ||
                                                                (radioType == "802.11ac" && int.Parse(channel) >= 14) ||
                                                                (radioType == "802.11ax" && int.Parse(channel) >= 14))
                                                            {
                                                                //printer not support ch14 and over
                                                            }
                                                            else
                                                            {
                                                                // Networks with WEP encryption or an empty SSID are
                                                                // not listed.
                                                                if (enc != "WEP" && ssid != "")
                                                                {
                                                                    listBox1.Items.Add(ssid);
                                                                    Interfacelist[i].SSID = ssid;
                                                                    Interfacelist[i].NetworkType = nwType;
                                                                    Interfacelist[i].Auth = auth;
                                                                    Interfacelist[i].Encryption = enc;
                                                                    i++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion WiFi-WPS
        #region WiFi-PIN
        /// <summary>
        /// Opens the PIN page from the page buttonWPS_Click shows: selectVal becomes 2 while step
        /// stays 2, and the PIN for this device code is filled in. GY158 uses the GY159 value; an
        /// unknown code leaves the box empty, which keeps Next disabled.
        /// </summary>
        private void linkLabel1_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectVal = 2;
            panel7.Visible = false;
            panel5.Visible = true;
            buttonNext.Visible = true;
            buttonCancel.Visible = true;
            buttonNext.Enabled = false;
            if (deviceCode == DeviceCode.GY158_code ||
                deviceCode == DeviceCode.GY159_code)
            {
                textBoxPIN.Text = GY159_PINCODE;
            }
            else if (deviceCode == DeviceCode.GY166_code)
            {
                textBoxPIN.Text = GY166_PINCODE;
            }
            else if (deviceCode == DeviceCode.GY168_code)
            {
                textBoxPIN.Text = GY168_PINCODE;
            }
            else if (deviceCode == DeviceCode.GY169_code)
            {
                textBoxPIN.Text = GY169_PINCODE;
            }
            else
            {
                textBoxPIN.Text = "";
            }
            // Called directly because TextChanged does not fire when the new text equals the old,
            // e.g. on a second visit with the same PIN, and Next was just disabled above.
            textcheck();
        }
        #endregion WiFi-WPS
        #region Wifi-Manual
        /// <summary>
        /// Enters the manual route from the scan list: it reads the device's current settings into
        /// the manual page and, only on a good read, switches selectVal to 3 and shows panel6 with
        /// step left at 2.
        /// </summary>
        private void linkLabel2_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e)
        {
            // カーソルを待機カーソルにする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            WifiSettingValue Wifi_Info = new WifiSettingValue();
            Wifi_Info.DeviceCode = deviceCode;
            _PrintObject.selectWinUsbManager(deviceName);
            bool? readResult = _PrintObject.UsbOpen();
            if (readResult == true)
            {
                readResult = _PrintObject.WlanConfig(ref Wifi_Info, false);
                _PrintObject.UsbClose();
            }
            Cursor.Current = currentCursor;

            if (readResult == true)
            {
                textBoxPrinter3.Text = Wifi_Info.PrinterName;
                textBoxMacAddr.Text = Wifi_Info.MacAddress;
                textBoxSSID3.Text = Wifi_Info.SSID;
                textBoxPass3.Text = Wifi_Info.Password;
                try
                {
                    // An Auth outside the two combo entries throws ArgumentOutOfRangeException;
                    // message 334 is shown and the page is not opened. Setting the index also sets
                    // the password box's read-only state.
                    comboBoxAuth3.SelectedIndex = Wifi_Info.Auth;
                }
                catch (ArgumentOutOfRangeException)
                {
                    tmMessageBox.Show(errorCode.getErrString(334, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _PrintObject.UsbClose();
                    return;
                }

                // Only DHCP 1 checks the box; any other value means static addressing, and
                // CheckedChanged enables or disables the address controls to match.
                if (Wifi_Info.DHCP == 1)
                {
                    checkBoxIP.Checked = true;
                }
                else
                {
                    checkBoxIP.Checked = false;
                }
                ipAddressControlIP.Text = Wifi_Info.IpAddress;
                ipAddressControlSubNet.Text = Wifi_Info.NetMask;

                selectVal = 3;

                buttonCancel.Visible = true;
                buttonNext.Visible = true;
                buttonNext.Enabled = true;
                panel6.Visible = true;
                panel3.Visible = false;
            }
            else
            {
                tmMessageBox.Show(errorCode.getErrString(334, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Next is enabled once a list entry is selected. The selection itself is read in
        /// buttonNext_Click.
        /// </summary>
        private void listBox1_Click(object sender, EventArgs e)
        {
            // Next is only ever enabled here; button1_Click and button2_Click disable it before
            // the list is rebuilt.
            if (this.listBox1.SelectedIndex >= 0)
            {
                buttonNext.Enabled = true;
            }
        }
        private void textBoxPIN_TextChanged(object sender, EventArgs e)
        {
            textcheck();
        }

        /// <summary>
        /// Next needs exactly eight characters, e.g. 7 or 9 leave it disabled.
        /// </summary>
        private void textcheck()
        {
            if (this.textBoxPIN.Text.Length != 8)
            {
                buttonNext.Enabled = false;
            }
            else
            {
                buttonNext.Enabled = true;
            }
        }
        #endregion WiFi-WPS

        /// <summary>
        /// With DHCP on, the address controls are disabled and the manual Next step skips their
        /// checks.
        /// </summary>
        private void checkBoxIP_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxIP.Checked)
            {
                ipAddressControlIP.Enabled = false;
                ipAddressControlSubNet.Enabled = false;
            }
            else
            {
                ipAddressControlIP.Enabled = true;
                ipAddressControlSubNet.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the page that leads to the PIN route; Next stays hidden there, so the user goes on
        /// through linkLabel1. The selectVal of 4 set here is replaced by 2 in
        /// linkLabel1_LinkClicked, and step rises to 2 for the PIN Next step.
        /// </summary>
        private void buttonWPS_Click(object sender, EventArgs e)
        {
            selectVal = 4;
            panel1.Visible = false;
            panel7.Visible = true;
            buttonCancel.Visible = true;
            buttonNext.Visible = false;
            step++;
        }

        /// <summary>
        /// Rescans; Next is disabled because the list is rebuilt and the old selection no longer
        /// applies.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            buttonNext.Enabled = false;
            Reload_SSID();
        }

        /// <summary>
        /// Same reset to the start page as Cancel.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            onInit();
        }

        /// <summary>
        /// Repaints the form when it comes back from minimized to normal, then records whether this
        /// change left it minimized.
        /// </summary>
        private void WiWizForm_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal && isMinimized)
            {
                this.Refresh();
            }

            if (this.WindowState == FormWindowState.Minimized)
            {
                isMinimized = true;
            }
            else
            {
                isMinimized = false;
            }
        }

        /// <summary>
        /// WPA/WPA2 (index 1) unlocks the password box; index 0 locks it and the Next check skips
        /// it.
        /// </summary>
        private void comboBoxAuth3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxAuth3.SelectedIndex == 0)
            {
                textBoxPass3.ReadOnly = true;
            }
            else
            {
                textBoxPass3.ReadOnly = false;
            }
        }

        /// <summary>
        /// Enters the access-point route: reads the device's AP settings, fills panel8 and shows it
        /// with step left at 1. Channel entries "12" and "13" are removed when the device's
        /// MaxChannel is not 13, and a stored channel above the maximum is lowered to it, e.g.
        /// MaxChannel 11 with Channel 13 selects index 10.
        /// </summary>
        private void buttonAP_Click(object sender, EventArgs e)
        {
            this.ActiveControl = buttonClose;

            // カーソルを待機カーソルにする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            APSettingValue APSetting = new APSettingValue();
            APSetting.DeviceCode = deviceCode;
            _PrintObject.selectWinUsbManager(deviceName);
            bool? readResult = _PrintObject.UsbOpen();
            if (readResult == true)
            {
                readResult = _PrintObject.WlanConfig(ref APSetting, false);
                _PrintObject.UsbClose();
            }
            Cursor.Current = currentCursor;

            if (readResult == true)
            {
                textBoxAPPrinterName.Text = APSetting.PrinterName;
                textBoxAPMac.Text = APSetting.MacAddress;
                textBoxAPSSID.Text = APSetting.SSID;
                textBoxAPPass.Text = APSetting.Password;
                // Either index assignment throws ArgumentOutOfRangeException for an index outside
                // its combo, e.g. Auth 2; message 334 then appears and the page stays closed.
                try
                {
                    comboBoxAPAuth.SelectedIndex = APSetting.Auth;
                    if (APSetting.MaxChannel != 13 )
                    {
                        comboBoxAPChannel.Items.Remove("12");
                        comboBoxAPChannel.Items.Remove("13");
                    }
                    if (APSetting.Channel > APSetting.MaxChannel )
                    {
                        APSetting.Channel = APSetting.MaxChannel;
                    }
                    comboBoxAPChannel.SelectedIndex = APSetting.Channel - 1;
                }
                catch (ArgumentOutOfRangeException)
                {
                    tmMessageBox.Show(errorCode.getErrString(334, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _PrintObject.UsbClose();
                    return;
                }

                selectVal = 4;
                panel1.Visible = false;
                panel8.Visible = true;
                buttonNext.Visible = true;
                buttonCancel.Visible = true;
                buttonNext.Enabled = true;
            }
            else
            {
                tmMessageBox.Show(errorCode.getErrString(334, lang), formName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rule as comboBoxAuth3 for the access-point password.
        /// </summary>
        private void comboBoxAPAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxAPAuth.SelectedIndex == 0)
            {
                textBoxAPPass.ReadOnly = true;
            }
            else
            {
                textBoxAPPass.ReadOnly = false;
            }
        }

        //Close the dialog 
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Change close button image
        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = GalnoTo.Properties.Resources.close_mouse_over;
        }

        //Change close button image
        private void buttonClose_MouseDown(object sender, MouseEventArgs e)
        {
            buttonClose.BackgroundImage = GalnoTo.Properties.Resources.close_mouse_down;
        }

        //Change close button image
        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = GalnoTo.Properties.Resources.button_close_dialog;
        }

        //Move dialog window position when title-bar press left button
        private void panel9_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Stored in the pressed control's coordinates; label32 uses these handlers too,
                // and a drag's move events come from the control that got the press, so the offset
                // stays consistent.
                this.mousePoint = new System.Drawing.Point(e.X, e.Y);
            }
        }

        private void panel9_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Shifting the form by the pointer's change keeps the grab point under the
                // pointer, e.g. press at (40,10) and move to (55,12) moves the form 15 right and 2
                // down.
                this.Left += e.X - this.mousePoint.X;
                this.Top += e.Y - this.mousePoint.Y;
            }
        }

        /// <summary>
        /// Hover image for the WPS button in the current language; MouseDown shows the pressed
        /// image and MouseLeave restores the one onInit set. The button1 and buttonAP handlers
        /// below follow the same pattern with the same language fallback.
        /// </summary>
        private void buttonWPS_MouseEnter(object sender, EventArgs e)
        {
            if (lang == "ja")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_over_ja;
            }
            else if (lang == "zh-tw")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_over_zh_tw;
            }
            else if (lang == "th")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_over_th;
            }
            else
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_over_en;
            }
        }

        private void buttonWPS_MouseDown(object sender, MouseEventArgs e)
        {
            if (lang == "ja")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_dwn_ja;
            }
            else if (lang == "zh-tw")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_dwn_zh_tw;
            }
            else if (lang == "th")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_dwn_th;
            }
            else
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_dwn_en;
            }
        }

        private void buttonWPS_MouseLeave(object sender, EventArgs e)
        {
            if (lang == "ja")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_ja;
            }
            else if (lang == "zh-tw")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_zh_tw;
            }
            else if (lang == "th")
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_th;
            }
            else
            {
                buttonWPS.BackgroundImage = GalnoTo.Properties.Resources.wps_en;
            }
        }

        /// <summary>
        /// Detail-button counterpart of the WPS hover handler.
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            if (lang == "ja")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_over_ja;
            }
            else if (lang == "zh-tw")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_over_zh_tw;
            }
            else if (lang == "th")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_over_th;
            }
            else
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_over_en;
            }
        }

        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            if (lang == "ja")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_dwn_ja;
            }
            else if (lang == "zh-tw")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_dwn_zh_tw;
            }
            else if (lang == "th")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_dwn_th;
            }
            else
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_dwn_en;
            }
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            if (lang == "ja")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_ja;
            }
            else if (lang == "zh-tw")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_zh_tw;
            }
            else if (lang == "th")
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_th;
            }
            else
            {
                button1.BackgroundImage = GalnoTo.Properties.Resources.detail_en;
            }
        }

        /// <summary>
        /// Access-point counterpart of the WPS hover handler.
        /// </summary>
        private void buttonAP_MouseEnter(object sender, EventArgs e)
        {
            if (lang == "ja")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_over_ja;
            }
            else if (lang == "zh-tw")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_over_zh_tw;
            }
            else if (lang == "th")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_over_th;
            }
            else
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_over_en;
            }
        }

        private void buttonAP_MouseDown(object sender, MouseEventArgs e)
        {
            if (lang == "ja")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_dwn_ja;
            }
            else if (lang == "zh-tw")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_dwn_zh_tw;
            }
            else if (lang == "th")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_dwn_th;
            }
            else
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_dwn_en;
            }
        }

        private void buttonAP_MouseLeave(object sender, EventArgs e)
        {
            if (lang == "ja")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_ja;
            }
            else if (lang == "zh-tw")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_zh_tw;
            }
            else if (lang == "th")
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_th;
            }
            else
            {
                buttonAP.BackgroundImage = GalnoTo.Properties.Resources.ap_en;
            }
        }

        #region WindowsFormsデザイナで生成されたコード
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The form's Font is displayFont, built from fontcollection, so both are released with
            // the form; the fields are nulled so a second call skips them.
            if (disposing)
            {
                if (displayFont != null)
                {
                    displayFont.Dispose();
                    displayFont = null;
                }
                if (fontcollection != null)
                {
                    fontcollection.Dispose();
                    fontcollection = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiWizForm));
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonAP = new System.Windows.Forms.Button();
            this.buttonWPS = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.outerpanel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textBoxdispSSID = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxPasswd1 = new System.Windows.Forms.TextBox();
            this.textBoxPrinter1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPIN = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.textBoxMacAddr = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ipAddressControlSubNet = new IPAddressControlLib.IPAddressControl();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.ipAddressControlIP = new IPAddressControlLib.IPAddressControl();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxIP = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxPass3 = new System.Windows.Forms.TextBox();
            this.textBoxPrinter3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxSSID3 = new System.Windows.Forms.TextBox();
            this.comboBoxAuth3 = new System.Windows.Forms.ComboBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBoxAPChannel = new System.Windows.Forms.ComboBox();
            this.textBoxAPMac = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxAPPass = new System.Windows.Forms.TextBox();
            this.textBoxAPPrinterName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxAPSSID = new System.Windows.Forms.TextBox();
            this.comboBoxAPAuth = new System.Windows.Forms.ComboBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.outerpanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonNext
            // 
            this.buttonNext.BackColor = System.Drawing.Color.White;
            this.buttonNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(49)))), ((int)(((byte)(82)))));
            this.buttonNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(190)))), ((int)(((byte)(227)))));
            this.buttonNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(223)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(49)))), ((int)(((byte)(82)))));
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(190)))), ((int)(((byte)(227)))));
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(223)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonAP);
            this.panel1.Controls.Add(this.buttonWPS);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonAP
            // 
            this.buttonAP.BackColor = System.Drawing.Color.White;
            this.buttonAP.BackgroundImage = global::GalnoTo.Properties.Resources.ap_ja;
            resources.ApplyResources(this.buttonAP, "buttonAP");
            this.buttonAP.FlatAppearance.BorderSize = 0;
            this.buttonAP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.buttonAP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonAP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonAP.Name = "buttonAP";
            this.buttonAP.UseVisualStyleBackColor = false;
            this.buttonAP.Click += new System.EventHandler(this.buttonAP_Click);
            this.buttonAP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonAP_MouseDown);
            this.buttonAP.MouseEnter += new System.EventHandler(this.buttonAP_MouseEnter);
            this.buttonAP.MouseLeave += new System.EventHandler(this.buttonAP_MouseLeave);
            // 
            // buttonWPS
            // 
            this.buttonWPS.BackColor = System.Drawing.Color.White;
            this.buttonWPS.BackgroundImage = global::GalnoTo.Properties.Resources.wps_ja;
            resources.ApplyResources(this.buttonWPS, "buttonWPS");
            this.buttonWPS.FlatAppearance.BorderSize = 0;
            this.buttonWPS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.buttonWPS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonWPS.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonWPS.Name = "buttonWPS";
            this.buttonWPS.UseVisualStyleBackColor = false;
            this.buttonWPS.Click += new System.EventHandler(this.buttonWPS_Click);
            this.buttonWPS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonWPS_MouseDown);
            this.buttonWPS.MouseEnter += new System.EventHandler(this.buttonWPS_MouseEnter);
            this.buttonWPS.MouseLeave += new System.EventHandler(this.buttonWPS_MouseLeave);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.BackgroundImage = global::GalnoTo.Properties.Resources.detail_ja;
            resources.ApplyResources(this.button1, "button1");
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label32.Name = "label32";
            this.label32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel9_MouseDown);
            this.label32.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel9_MouseMove);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label11);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // outerpanel
            // 
            this.outerpanel.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.outerpanel, "outerpanel");
            this.outerpanel.Name = "outerpanel";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.linkLabel2);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.listBox1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::GalnoTo.Properties.Resources.reload_48_48_b;
            resources.ApplyResources(this.button2, "button2");
            this.button2.ForeColor = System.Drawing.Color.Transparent;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(49)))), ((int)(((byte)(82)))));
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.Click += new System.EventHandler(this.listBox1_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textBoxdispSSID);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.textBoxPasswd1);
            this.panel4.Controls.Add(this.textBoxPrinter1);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label7);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // textBoxdispSSID
            // 
            resources.ApplyResources(this.textBoxdispSSID, "textBoxdispSSID");
            this.textBoxdispSSID.Name = "textBoxdispSSID";
            this.textBoxdispSSID.ReadOnly = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // textBoxPasswd1
            // 
            resources.ApplyResources(this.textBoxPasswd1, "textBoxPasswd1");
            this.textBoxPasswd1.Name = "textBoxPasswd1";
            this.textBoxPasswd1.UseSystemPasswordChar = true;
            // 
            // textBoxPrinter1
            // 
            resources.ApplyResources(this.textBoxPrinter1, "textBoxPrinter1");
            this.textBoxPrinter1.Name = "textBoxPrinter1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel5);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.pictureBox2);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.textBoxPIN);
            this.panel5.Controls.Add(this.label13);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // label24
            // 
            this.label24.AutoEllipsis = true;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            this.label23.AutoEllipsis = true;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            this.label22.AutoEllipsis = true;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::GalnoTo.Properties.Resources.WiFiKey_b;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxPIN
            // 
            resources.ApplyResources(this.textBoxPIN, "textBoxPIN");
            this.textBoxPIN.Name = "textBoxPIN";
            this.textBoxPIN.ReadOnly = true;
            this.textBoxPIN.TextChanged += new System.EventHandler(this.textBoxPIN_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.panel6);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.textBoxMacAddr);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.ipAddressControlSubNet);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.ipAddressControlIP);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.checkBoxIP);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Controls.Add(this.textBoxPass3);
            this.panel6.Controls.Add(this.textBoxPrinter3);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.textBoxSSID3);
            this.panel6.Controls.Add(this.comboBoxAuth3);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // textBoxMacAddr
            // 
            resources.ApplyResources(this.textBoxMacAddr, "textBoxMacAddr");
            this.textBoxMacAddr.Name = "textBoxMacAddr";
            this.textBoxMacAddr.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // ipAddressControlSubNet
            // 
            this.ipAddressControlSubNet.AllowInternalTab = false;
            this.ipAddressControlSubNet.AutoHeight = true;
            this.ipAddressControlSubNet.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlSubNet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlSubNet.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.ipAddressControlSubNet, "ipAddressControlSubNet");
            this.ipAddressControlSubNet.Name = "ipAddressControlSubNet";
            this.ipAddressControlSubNet.ReadOnly = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // ipAddressControlIP
            // 
            this.ipAddressControlIP.AllowInternalTab = false;
            this.ipAddressControlIP.AutoHeight = true;
            this.ipAddressControlIP.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.ipAddressControlIP, "ipAddressControlIP");
            this.ipAddressControlIP.Name = "ipAddressControlIP";
            this.ipAddressControlIP.ReadOnly = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // checkBoxIP
            // 
            resources.ApplyResources(this.checkBoxIP, "checkBoxIP");
            this.checkBoxIP.Name = "checkBoxIP";
            this.checkBoxIP.UseVisualStyleBackColor = true;
            this.checkBoxIP.CheckedChanged += new System.EventHandler(this.checkBoxIP_CheckedChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // textBoxPass3
            // 
            resources.ApplyResources(this.textBoxPass3, "textBoxPass3");
            this.textBoxPass3.Name = "textBoxPass3";
            this.textBoxPass3.UseSystemPasswordChar = true;
            // 
            // textBoxPrinter3
            // 
            resources.ApplyResources(this.textBoxPrinter3, "textBoxPrinter3");
            this.textBoxPrinter3.Name = "textBoxPrinter3";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // textBoxSSID3
            // 
            resources.ApplyResources(this.textBoxSSID3, "textBoxSSID3");
            this.textBoxSSID3.Name = "textBoxSSID3";
            // 
            // comboBoxAuth3
            // 
            this.comboBoxAuth3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAuth3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAuth3, "comboBoxAuth3");
            this.comboBoxAuth3.Name = "comboBoxAuth3";
            this.comboBoxAuth3.SelectedIndexChanged += new System.EventHandler(this.comboBoxAuth3_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.panel7);
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label31);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.pictureBox1);
            this.panel7.Controls.Add(this.linkLabel1);
            this.panel7.Controls.Add(this.label4);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.label2);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GalnoTo.Properties.Resources.WiFiKey_b;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(49)))), ((int)(((byte)(82)))));
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.panel8);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label30);
            this.panel8.Controls.Add(this.comboBoxAPChannel);
            this.panel8.Controls.Add(this.textBoxAPMac);
            this.panel8.Controls.Add(this.label12);
            this.panel8.Controls.Add(this.label26);
            this.panel8.Controls.Add(this.label27);
            this.panel8.Controls.Add(this.label28);
            this.panel8.Controls.Add(this.textBoxAPPass);
            this.panel8.Controls.Add(this.textBoxAPPrinterName);
            this.panel8.Controls.Add(this.label29);
            this.panel8.Controls.Add(this.textBoxAPSSID);
            this.panel8.Controls.Add(this.comboBoxAPAuth);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // comboBoxAPChannel
            // 
            this.comboBoxAPChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAPChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAPChannel, "comboBoxAPChannel");
            this.comboBoxAPChannel.Name = "comboBoxAPChannel";
            // 
            // textBoxAPMac
            // 
            resources.ApplyResources(this.textBoxAPMac, "textBoxAPMac");
            this.textBoxAPMac.Name = "textBoxAPMac";
            this.textBoxAPMac.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // textBoxAPPass
            // 
            resources.ApplyResources(this.textBoxAPPass, "textBoxAPPass");
            this.textBoxAPPass.Name = "textBoxAPPass";
            this.textBoxAPPass.UseSystemPasswordChar = true;
            // 
            // textBoxAPPrinterName
            // 
            resources.ApplyResources(this.textBoxAPPrinterName, "textBoxAPPrinterName");
            this.textBoxAPPrinterName.Name = "textBoxAPPrinterName";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // textBoxAPSSID
            // 
            resources.ApplyResources(this.textBoxAPSSID, "textBoxAPSSID");
            this.textBoxAPSSID.Name = "textBoxAPSSID";
            // 
            // comboBoxAPAuth
            // 
            this.comboBoxAPAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAPAuth.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAPAuth, "comboBoxAPAuth");
            this.comboBoxAPAuth.Name = "comboBoxAPAuth";
            this.comboBoxAPAuth.SelectedIndexChanged += new System.EventHandler(this.comboBoxAPAuth_SelectedIndexChanged);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(49)))), ((int)(((byte)(82)))));
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Controls.Add(this.buttonClose);
            this.panel9.Controls.Add(this.label32);
            this.panel9.Name = "panel9";
            this.panel9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel9_MouseDown);
            this.panel9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel9_MouseMove);
            // 
            // buttonClose
            // 
            this.buttonClose.BackgroundImage = global::GalnoTo.Properties.Resources.button_close_dialog;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabStop = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonClose_MouseDown);
            this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            // 
            // WiWizForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackImagePadding = new System.Windows.Forms.Padding(10, 24, 10, 10);
            this.BackMaxSize = 25;
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.outerpanel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonNext);
            this.MaximizeBox = false;
            this.Name = "WiWizForm";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.SizeChanged += new System.EventHandler(this.WiWizForm_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.outerpanel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Finishing page that every route shows after a successful write.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Hosts all pages once onInit moves them here.
        /// </summary>
        private System.Windows.Forms.Panel outerpanel;
        /// <summary>
        /// Hidden by onInit; its pages hold the panels only until then.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Enters the scan route.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Scan list page with rescan button and the link to manual entry.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Items run parallel to Interfacelist.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Name and password page of the scan route.
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBoxPasswd1;
        private System.Windows.Forms.TextBox textBoxPrinter1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// PIN page.
        /// </summary>
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Read-only; its text is set only by linkLabel1_LinkClicked.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPIN;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPage6;
        /// <summary>
        /// Manual entry page.
        /// </summary>
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBoxIP;
        private System.Windows.Forms.ComboBox comboBoxAuth3;
        private System.Windows.Forms.TextBox textBoxPass3;
        private System.Windows.Forms.TextBox textBoxPrinter3;
        private System.Windows.Forms.TextBox textBoxSSID3;
        private System.Windows.Forms.Label label16;
        private IPAddressControlLib.IPAddressControl ipAddressControlSubNet;
        private IPAddressControlLib.IPAddressControl ipAddressControlIP;
        /// <summary>
        /// Opens panel7, the page leading to the PIN route.
        /// </summary>
        private System.Windows.Forms.Button buttonWPS;
        private System.Windows.Forms.TabPage tabPage7;
        /// <summary>
        /// Page shown by buttonWPS_Click, offering linkLabel1.
        /// </summary>
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Opens manual entry from the scan list.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel2;
        /// <summary>
        /// Opens the PIN page.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
        /// <summary>
        /// Rescans networks.
        /// </summary>
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBoxMacAddr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxdispSSID;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabPage tabPage8;
        /// <summary>
        /// Access-point page.
        /// </summary>
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// Entries "1" to "13", or fewer after buttonAP_Click, with channel equal to index plus
        /// one.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAPChannel;
        private System.Windows.Forms.TextBox textBoxAPMac;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBoxAPPass;
        private System.Windows.Forms.TextBox textBoxAPPrinterName;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxAPSSID;
        private System.Windows.Forms.ComboBox comboBoxAPAuth;
        /// <summary>
        /// Enters the access-point route; hidden for GY158.
        /// </summary>
        private System.Windows.Forms.Button buttonAP;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// Title bar drawn by the form; dragging it moves the window.
        /// </summary>
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// PictureBox used as the close button, with images swapped on hover and press.
        /// </summary>
        private System.Windows.Forms.PictureBox buttonClose;
        #endregion WindowsFormsデザイナで生成されたコード                    
    }
}
