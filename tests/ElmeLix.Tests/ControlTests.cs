using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace ElmeLix.Tests
{
    public class NumericTextBoxTests
    {
        /// <summary>
        /// Set up as FrmRptDetails' Designer does; values come in as the form puts them (Text, Single,
        /// TextForDBNull) and the box keeps out what is not a number in its range, sign and decimals.
        /// </summary>
        [Fact]
        public void KeepsNonNumericTextAndValuesOutOfRangeOut()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ko-KR");
            try
            {
                Check();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        private static void Check()
        {
            using (var box = new XTextBox.NumericTextBox())
            {
                box.AllowNegative = true;
                box.MaxDecimalPlaces = 2;
                box.MaxWholeDigits = 10;
                box.RangeMax = 100000D;
                box.RangeMin = -100000D;
                box.Single = 0F;

                box.TextForDBNull = 42.5;
                Assert.Equal(42.5f, box.Single);

                box.Text = "12a";                       // not a number
                Assert.Equal("42.5", box.Text);
                box.Text = "1.234";                     // typed/pasted with too many decimals: a computed
                Assert.Equal("1.23", box.Text);         // value is rounded to the decimals allowed
                box.Single = 100001F;                   // above RangeMax
                Assert.Equal(1.23f, box.Single);
                box.Text = "-100000.01";                // below RangeMin
                Assert.Equal(1.23f, box.Single);

                box.Text = "-7.5";                      // negative numbers are allowed here...
                Assert.Equal(-7.5f, box.Single);
                box.AllowNegative = false;              // ...and kept out when the sign is not
                box.Text = "-3";
                Assert.Equal(-7.5f, box.Single);

                box.TextForDBNull = DBNull.Value;       // an empty cell shows as an empty box
                Assert.Equal("", box.Text);
                Assert.Equal(0f, box.Single);
            }
        }
    }
}
