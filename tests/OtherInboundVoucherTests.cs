/*
 * Checks QtrkAdd against a data file that already holds one otherin voucher with id 7. It must
 * print True and append a second voucher with the next key, 8, and one body row.
 */
using System.IO;
using Xunit;

namespace U8API.Tests
{
    public class OtherInboundVoucherTests : JobTest
    {
        [Fact]
        public void QtrkAdd_signs_in_and_stores_the_receipt_under_the_next_key()
        {
            File.WriteAllText(DataFile, "{\"otherin\":[{\"Head\":{\"id\":\"7\"},\"Body\":[],\"Audited\":false}]}");

            Assert.Equal("True", Run(OtherInboundVoucher.QtrkAdd).Trim());

            var vouchers = Vouchers("otherin");
            Assert.Equal(2, vouchers.GetArrayLength());
            Assert.Equal("8", vouchers[1].GetProperty("Head").GetProperty("id").GetString());
            Assert.Equal(1, vouchers[1].GetProperty("Body").GetArrayLength());
        }
    }
}
