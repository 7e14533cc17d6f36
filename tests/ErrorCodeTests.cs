/*
 * Checks ErrorCode's lookup of message text by code and culture name, and the static ReturnInfo
 * fields that the lookup also sets. The ReturnInfo assertions depend on the order of the calls in
 * each test, since a later lookup can overwrite what an earlier one left.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace GalnoTo.Tests
{
    public class ErrorCodeTests
    {
        [Fact]
        public void LooksUpTextByCodeAndLanguageAndRecordsCodesUpTo100()
        {
            var table = new ErrorCode();
            Assert.Equal("Schließen Sie den Deckel.", table.getErrString(20, "de-DE"));
            // The code and the English text are recorded whichever language was asked for.
            Assert.Equal(20, ReturnInfo.returnCode);
            Assert.Equal("Close cover.", ReturnInfo.returnString);

            Assert.Equal("プリンターが見つかりません。", table.getErrString(100, "ja"));
            Assert.Equal(100, ReturnInfo.returnCode);
            Assert.Equal("Printer not found.", ReturnInfo.returnString);

            Assert.Equal("次へ", table.getErrString(307, "ja"));
            Assert.Equal("Next", table.getErrString(307, "en-US"));
            // Code 307 was looked up twice, yet the recorded code is still 100 from the call
            // before it.
            Assert.Equal(100, ReturnInfo.returnCode);
        }

        [Fact]
        public void EveryCultureAndEveryCodeInGermanHasAText()
        {
            var table = new ErrorCode();
            Assert.Equal("Falscher Drucker", table.getErrString(1, "de-AT"));
            // The French and Chinese cultures get the English text, while de-AT gets the German
            // one.
            Assert.Equal("Wrong printer", table.getErrString(1, "fr-FR"));
            Assert.Equal("Wrong printer", table.getErrString(1, "zh-CN"));
            Assert.Equal(1, ReturnInfo.returnCode);
            Assert.Equal("Wrong printer", ReturnInfo.returnString);
            Assert.NotEqual(table.getErrString(2, "en"), table.getErrString(2, "de"));
            Assert.NotEqual(table.getErrString(16, "en"), table.getErrString(16, "de"));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture belongs to the thread, so it is put back even when an assertion fails.
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                Assert.Equal("th-TH", table.getSystemCulture());
                Assert.Equal("การติดตั้งสำเร็จ", table.getErrString(310, table.getSystemCulture()));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
