/*
 * Walks WiWizForm through each of its setup paths with the Wizard harness: scanning a network
 * report, the WPS PIN, manual settings and the printer's access point, plus language text, window
 * dragging and the case with no usable printer. Each test seeds the printer settings file and
 * clicks as a user would. It then checks which panel is showing, which message boxes appeared and
 * what the settings file holds. Messages are compared as the ErrorCode text for a number, not as
 * literal strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IPAddressControlLib;
using Xunit;

namespace GalnoTo.Tests
{
    public class WiWizFormTests
    {
        /// <summary>
        /// A printer on a fixed address (DHCP 0); the scan test expects Next to switch it to DHCP
        /// and clear wifi.IpAddress, while the manual test keeps the fixed address.
        /// </summary>
        private static readonly string[] Office =
        {
            "wifi.PrinterName=Office label printer",
            "wifi.MacAddress=00:80:92:12:34:56",
            "wifi.SSID=office-net",
            "wifi.Auth=1",
            "wifi.Password=office-pass",
            "wifi.DHCP=0",
            "wifi.IpAddress=192.168.10.20",
            "wifi.NetMask=255.255.255.0",
        };

        /// <summary>
        /// Builds one network block in the layout printed by netsh wlan show networks mode=bssid.
        /// The last BSSID digit is the network's number, so network 3 gets 10:20:30:40:50:63, and
        /// the trailing blank line separates blocks.
        /// </summary>
        private static string Network(int number, string ssid, string auth, string encryption, string radio, int channel)
        {
            return "SSID " + number + " : " + ssid + "\n" +
                "    Network type            : Infrastructure\n" +
                "    Authentication          : " + auth + "\n" +
                "    Encryption              : " + encryption + "\n" +
                "    BSSID 1                 : 10:20:30:40:50:6" + number + "\n" +
                "         Signal             : 80%\n" +
                "         Radio type         : " + radio + "\n" +
                "         Band               : 2.4 GHz\n" +
                "         Channel            : " + channel + "\n" +
                "         Basic rates (Mbps) : 1 2 5.5 11\n\n";
        }

        /// <summary>
        /// Of these six networks the scan test expects only Home WPA2, Cafe and lab:floor2 to be
        /// listed; the WEP one, the WPA3 one and the one on channel 36 are left out. The colon in
        /// lab:floor2 is the same character the report puts between label and value.
        /// </summary>
        private static readonly string Networks =
            "Interface name : Wi-Fi\nThere are 6 networks currently visible.\n\n" +
            Network(1, "Home WPA2", "WPA2-Personal", "CCMP", "802.11n", 6) +
            Network(2, "Cafe", "Open", "None", "802.11g", 1) +
            Network(3, "Old WEP", "Open", "WEP", "802.11g", 11) +
            Network(4, "New WPA3", "WPA3-Personal", "CCMP", "802.11ax", 1) +
            Network(5, "Fast 5G", "WPA2-Personal", "CCMP", "802.11n", 36) +
            Network(6, "lab:floor2", "WPA2-Personal", "CCMP", "802.11ac", 11);

        private static string[] Listed(Wizard wizard)
        {
            // Cast throws if any list item is not a string.
            return wizard.Get<ListBox>("listBox1").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void OpensOnPageOneInEveryLanguageDragsAndCloses()
        {
            foreach (string lang in new[] { "ja", "en", "zh-tw", "de", "th" })
            {
                using (var wizard = new Wizard(lang))
                {
                    // Title, first label and manual link must equal the ErrorCode texts for that
                    // language.
                    Assert.Equal(wizard.Message(304, lang), wizard.Form.Text);
                    Assert.Equal(wizard.Message(309, lang), wizard.Text("label1"));
                    Assert.Equal(wizard.Message(325, lang), wizard.Text("linkLabel2"));
                    // Page one shows panel1 and all three path buttons but not Next.
                    Assert.True(wizard.Shows("panel1") && wizard.Shows("button1") && wizard.Shows("buttonWPS") && wizard.Shows("buttonAP"));
                    Assert.False(wizard.Shows("buttonNext"));
                }
            }
            using (var wizard = new Wizard("en", "GY-158"))
            {
                Assert.True(wizard.Shows("button1") && wizard.Shows("buttonWPS"));
                // Model GY-158 drops the access-point button; the other two stay.
                Assert.False(wizard.Shows("buttonAP"));

                var left = wizard.Form.Left;
                var top = wizard.Form.Top;
                Panel titleBar = wizard.Get<Panel>("panel9");
                // Drag worked through: the button goes down at (10, 10) on the title panel and
                // moves to (40, 25) while held, so the form must move 30 right and 15 down.
                wizard.Raise(titleBar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                wizard.Raise(titleBar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 25, 0));
                Assert.Equal(left + 30, wizard.Form.Left);
                Assert.Equal(top + 15, wizard.Form.Top);

                wizard.Click("buttonClose");
                // Close only hides the form; the using block disposes it.
                Assert.False(wizard.Form.Visible);
            }
        }

        [Fact]
        public void ScanPathListsNetworksAndWritesTheChosenOneWithDhcp()
        {
            using (var wizard = new Wizard(printer: Office))
            {
                // The report is written before button1, so the first list holds only this one
                // network.
                File.WriteAllText(wizard.ReportFile, Network(1, "Home WPA2", "WPA2-Personal", "CCMP", "802.11n", 6));
                wizard.Click("button1");
                Assert.Equal(new[] { "Home WPA2" }, Listed(wizard));
                Assert.False(wizard.Get<Button>("buttonNext").Enabled);

                // Next waits for a network to be chosen, again after each Reload.
                wizard.Click("listBox1");
                Assert.False(wizard.Get<Button>("buttonNext").Enabled);
                wizard.Choose(0);
                // The report changes before Reload, and the list must follow the new file rather
                // than keep the first result.
                File.WriteAllText(wizard.ReportFile, Networks);
                wizard.Click("button2");
                Assert.Equal(new[] { "Home WPA2", "Cafe", "lab:floor2" }, Listed(wizard));
                Assert.False(wizard.Get<Button>("buttonNext").Enabled);

                wizard.Choose(2);
                wizard.Click("buttonNext");
                Assert.True(wizard.Shows("panel4"));
                Assert.Equal("lab:floor2", wizard.Text("textBoxdispSSID"));
                // Printer name and passphrase are filled in from the settings file; the SSID comes
                // from the chosen network.
                Assert.Equal("Office label printer", wizard.Text("textBoxPrinter1"));
                Assert.Equal("office-pass", wizard.Text("textBoxPasswd1"));

                wizard.Type("textBoxPasswd1", "lab-pass-2");
                wizard.Click("buttonNext");
                var printer = wizard.Printer();
                // The scan path turns DHCP on and clears the fixed address Office held, adds
                // wifi.DeviceCode for the default model GY-168 and keeps the MAC address line.
                Assert.Equal("lab:floor2", printer["wifi.SSID"]);
                Assert.Equal("1", printer["wifi.Auth"]);
                Assert.Equal("lab-pass-2", printer["wifi.Password"]);
                Assert.Equal("1", printer["wifi.DHCP"]);
                Assert.Equal("", printer["wifi.IpAddress"]);
                Assert.Equal("1681", printer["wifi.DeviceCode"]);
                Assert.Equal("00:80:92:12:34:56", printer["wifi.MacAddress"]);
                Assert.True(wizard.Shows("panel2"));
                // On the last page Next carries the text of message 335 and closes the form when
                // clicked.
                Assert.Equal(wizard.Message(335), wizard.Text("buttonNext"));

                wizard.Click("buttonNext");
                Assert.False(wizard.Form.Visible);
                Assert.Empty(wizard.Messages);
            }
        }

        [Fact]
        public void ScanPathChecksThePassphraseOnlyForEncryptedNetworks()
        {
            using (var wizard = new Wizard(printer: Office))
            {
                File.WriteAllText(wizard.ReportFile, Networks);
                wizard.Click("button1");
                wizard.Choose(0);
                wizard.Click("buttonNext");
                // A seven-character passphrase on the encrypted Home WPA2 network is refused with
                // message 328, the page stays and nothing is written, so the SSID is still
                // office-net.
                wizard.Type("textBoxPasswd1", "1234567");
                wizard.Click("buttonNext");
                Assert.Equal(new[] { wizard.Message(328) }, wizard.Messages);
                Assert.True(wizard.Shows("panel4"));
                Assert.Equal("office-net", wizard.Printer()["wifi.SSID"]);

                // An open network hides the passphrase; after Cancel an encrypted one shows it again.
                wizard.Click("buttonCancel");
                // Cancel goes back to page one, so every retry starts again from button1 with the
                // same report.
                wizard.Click("button1");
                wizard.Choose(1);
                wizard.Click("buttonNext");
                Assert.False(wizard.Shows("textBoxPasswd1"));
                wizard.Click("buttonCancel");
                Assert.True(wizard.Shows("panel1"));
                wizard.Click("button1");
                wizard.Choose(0);
                wizard.Click("buttonNext");
                Assert.True(wizard.Shows("textBoxPasswd1"));

                wizard.Click("buttonCancel");
                wizard.Click("button1");
                wizard.Choose(1);
                wizard.Click("buttonNext");
                // Cafe is open, so the second Next writes at once: SSID Cafe, Auth 0, and no
                // second message, because the passphrase is not checked.
                wizard.Click("buttonNext");
                Assert.Equal("Cafe", wizard.Printer()["wifi.SSID"]);
                Assert.Equal("0", wizard.Printer()["wifi.Auth"]);
                Assert.Single(wizard.Messages);
            }
        }

        [Fact]
        public void WpsPathSendsTheModelsPin()
        {
            using (var wizard = new Wizard())
            {
                wizard.Click("buttonWPS");
                Assert.True(wizard.Shows("panel7"));
                Assert.False(wizard.Shows("buttonNext"));

                // linkLabel1 leads from panel7, which has no Next, to the PIN page.
                wizard.Click("linkLabel1");
                Assert.True(wizard.Shows("panel5"));
                Assert.Equal("29386376", wizard.Text("textBoxPIN"));
                wizard.Click("buttonNext");
                // The settings file is empty in this test, so wps.Pin can only come from the Next
                // on the PIN page.
                Assert.Equal("29386376", wizard.Printer()["wps.Pin"]);
                Assert.True(wizard.Shows("panel2"));
                Assert.Empty(wizard.Messages);
            }
        }

        [Fact]
        public void ManualPathShowsThePrintersSettingsAndWritesWhatIsTyped()
        {
            using (var wizard = new Wizard(printer: Office))
            {
                // No report is written, so nothing is chosen before linkLabel2 opens the manual
                // page filled from the Office settings.
                wizard.Click("button1");
                wizard.Click("linkLabel2");
                Assert.True(wizard.Shows("panel6"));
                Assert.Equal("Office label printer", wizard.Text("textBoxPrinter3"));
                Assert.Equal("00:80:92:12:34:56", wizard.Text("textBoxMacAddr"));
                Assert.Equal("office-net", wizard.Text("textBoxSSID3"));
                // Auth 1 selects index 1, and DHCP 0 leaves the check box clear.
                Assert.Equal(1, wizard.Get<ComboBox>("comboBoxAuth3").SelectedIndex);
                Assert.Equal("office-pass", wizard.Text("textBoxPass3"));
                Assert.False(wizard.Get<CheckBox>("checkBoxIP").Checked);
                Assert.Equal("192.168.10.20", wizard.Text("ipAddressControlIP"));
                Assert.Equal("255.255.255.0", wizard.Text("ipAddressControlSubNet"));

                wizard.Type("textBoxPrinter3", "Warehouse printer");
                wizard.Type("textBoxSSID3", "warehouse");
                wizard.Type("ipAddressControlIP", "192.168.20.30");
                wizard.Click("buttonNext");
                // Fields left untouched, such as passphrase and net mask, are written back
                // unchanged, and DHCP stays 0.
                var printer = wizard.Printer();
                Assert.Equal("Warehouse printer", printer["wifi.PrinterName"]);
                Assert.Equal("warehouse", printer["wifi.SSID"]);
                Assert.Equal("office-pass", printer["wifi.Password"]);
                Assert.Equal("0", printer["wifi.DHCP"]);
                Assert.Equal("192.168.20.30", printer["wifi.IpAddress"]);
                Assert.Equal("255.255.255.0", printer["wifi.NetMask"]);
                Assert.True(wizard.Shows("panel2"));
                Assert.Empty(wizard.Messages);
            }
        }

        [Fact]
        public void ManualPathRefusesEachBrokenRuleAndKeepsThePage()
        {
            using (var wizard = new Wizard(printer: Office))
            {
                wizard.Click("button1");
                wizard.Click("linkLabel2");
                // Each case types one bad value, expects exactly one message with the given code
                // and the page unchanged, then restores the good value, so only one rule is broken
                // at a time.
                Action<string, string, int> refused = (field, text, code) =>
                {
                    string good = wizard.Text(field);
                    wizard.Type(field, text);
                    wizard.Messages.Clear();
                    wizard.Click("buttonNext");
                    Assert.Equal(new[] { wizard.Message(code) }, wizard.Messages);
                    Assert.True(wizard.Shows("panel6"));
                    wizard.Type(field, good);
                };
                refused("textBoxPrinter3", "", 327);
                // A Japanese name is refused with the same message as an empty one.
                refused("textBoxPrinter3", "プリンター", 327);
                refused("textBoxSSID3", " office-net", 329);
                // A leading space and a 33-character SSID are both refused.
                refused("textBoxSSID3", new string('s', 33), 329);
                refused("textBoxPass3", "short", 328);
                refused("ipAddressControlIP", "192.168..20", 331);
                refused("ipAddressControlSubNet", "", 332);
                // None of the refused attempts wrote anything.
                Assert.Equal("office-net", wizard.Printer()["wifi.SSID"]);

                // With no encryption the passphrase, and with DHCP the addresses, are not checked.
                wizard.Get<ComboBox>("comboBoxAuth3").SelectedIndex = 0;
                // Auth index 0 makes the passphrase box read-only and checking DHCP disables the
                // address control; the test then still puts a short passphrase and an empty
                // address in them.
                Assert.True(wizard.Get<TextBox>("textBoxPass3").ReadOnly);
                wizard.Type("textBoxPass3", "short");
                wizard.Get<CheckBox>("checkBoxIP").Checked = true;
                Assert.False(wizard.Get<IPAddressControl>("ipAddressControlIP").Enabled);
                wizard.Type("ipAddressControlIP", "");
                wizard.Messages.Clear();
                wizard.Click("buttonNext");
                Assert.Empty(wizard.Messages);
                // Auth follows the combo's index, and DHCP follows the check box.
                Assert.Equal("0", wizard.Printer()["wifi.Auth"]);
                Assert.Equal("1", wizard.Printer()["wifi.DHCP"]);
            }
        }

        [Fact]
        public void AccessPointPathShowsAndWritesTheApSettings()
        {
            using (var wizard = new Wizard(printer: new[]
            {
                "ap.PrinterName=Field printer",
                "ap.MacAddress=00:80:92:65:43:21",
                "ap.SSID=printer-ap",
                "ap.Auth=1",
                "ap.Password=ap-pass-123",
                "ap.Channel=13",
                "ap.MaxChannel=11",
            }))
            {
                wizard.Click("buttonAP");
                Assert.True(wizard.Shows("panel8"));
                Assert.Equal("Field printer", wizard.Text("textBoxAPPrinterName"));
                Assert.Equal("00:80:92:65:43:21", wizard.Text("textBoxAPMac"));
                Assert.Equal("printer-ap", wizard.Text("textBoxAPSSID"));
                Assert.Equal("ap-pass-123", wizard.Text("textBoxAPPass"));
                Assert.Equal(1, wizard.Get<ComboBox>("comboBoxAPAuth").SelectedIndex);
                ComboBox channel = wizard.Get<ComboBox>("comboBoxAPChannel");
                // The stored channel 13 is above ap.MaxChannel 11; the channel list holds 11
                // entries and shows 11 as selected.
                Assert.Equal(11, channel.Items.Count);
                Assert.Equal("11", channel.SelectedItem);

                wizard.Type("textBoxAPSSID", "printer-ap-2");
                // A two-character passphrase is refused with message 328, and the page stays.
                wizard.Type("textBoxAPPass", "ap");
                wizard.Click("buttonNext");
                Assert.Equal(new[] { wizard.Message(328) }, wizard.Messages);
                Assert.True(wizard.Shows("panel8"));

                wizard.Type("textBoxAPPass", "ap-pass-456");
                channel.SelectedItem = "6";
                wizard.Click("buttonNext");
                var printer = wizard.Printer();
                Assert.Equal("printer-ap-2", printer["ap.SSID"]);
                Assert.Equal("ap-pass-456", printer["ap.Password"]);
                Assert.Equal("6", printer["ap.Channel"]);
                Assert.Equal("11", printer["ap.MaxChannel"]);
                Assert.True(wizard.Shows("panel2"));

                wizard.Click("buttonNext");
                Assert.False(wizard.Form.Visible);
            }
        }

        [Fact]
        public void WithoutAPrinterTheDialogSaysSoAndCancelResets()
        {
            using (var wizard = new Wizard(attached: Wizard.GY158Usb, printer: Office))
            {
                // GY158Usb is attached while the form is for the default GY-168, and the
                // access-point path stops on page one with message 334.
                wizard.Click("buttonAP");
                Assert.Equal(new[] { wizard.Message(334) }, wizard.Messages);
                Assert.True(wizard.Shows("panel1"));

                File.WriteAllText(wizard.ReportFile, Networks);
                wizard.Click("button1");
                wizard.Choose(0);
                wizard.Click("buttonNext");
                wizard.Click("linkLabel2");
                // The scan path adds two more 334 messages and ends on panel3 instead of the
                // passphrase page.
                Assert.Equal(new[] { wizard.Message(334), wizard.Message(334), wizard.Message(334) }, wizard.Messages);
                Assert.True(wizard.Shows("panel3"));

                // The GY-168 device is attached only for the linkLabel2 click. The manual page
                // opens, but once the device is gone again Next raises 333 and keeps the page.
                Environment.SetEnvironmentVariable("WINUSB_DEVICES", Wizard.GY168Usb);
                wizard.Click("linkLabel2");
                Environment.SetEnvironmentVariable("WINUSB_DEVICES", "");
                wizard.Click("buttonNext");
                Assert.Equal(wizard.Message(333), wizard.Messages.Last());
                Assert.True(wizard.Shows("panel6"));

                wizard.Click("buttonCancel");
                Assert.True(wizard.Shows("panel1"));
                Assert.False(wizard.Shows("panel6") || wizard.Shows("buttonNext") || wizard.Shows("buttonCancel"));
                // Cancel resets the pages: comboBoxAuth3 goes back to index 0 and
                // comboBoxAPChannel to 11, though the access-point page never opened.
                Assert.Equal(0, wizard.Get<ComboBox>("comboBoxAuth3").SelectedIndex);
                Assert.Equal("11", wizard.Get<ComboBox>("comboBoxAPChannel").SelectedItem);

                // The WPS pages open without a printer; only the final Next raises 333 and stays
                // on panel5.
                wizard.Click("buttonWPS");
                wizard.Click("linkLabel1");
                wizard.Click("buttonNext");
                Assert.Equal(wizard.Message(333), wizard.Messages.Last());
                Assert.True(wizard.Shows("panel5"));
            }
        }
    }
}
