/*
 * Exercises ConfirmPO and CancelconfirmPo on a single purchase order keyed 1000011115. Each
 * operation succeeds only when the order starts in the opposite state, and then it flips the
 * Audited flag. Otherwise it prints the failure reason and leaves the data file exactly as
 * written.
 */
using System.IO;
using U8APITest;
using Xunit;

namespace U8API.Tests
{
    public class PurchaseOrderTests : JobTest
    {
        /// <summary>
        /// The two fixtures differ only in Audited, so each test picks its starting state by
        /// choosing one. The failure tests also compare the file text against these exact strings.
        /// </summary>
        private const string Unconfirmed = "{\"PurchaseOrder\":[{\"Head\":{\"poid\":\"1000011115\"},\"Body\":[],\"Audited\":false}]}";
        private const string Confirmed = "{\"PurchaseOrder\":[{\"Head\":{\"poid\":\"1000011115\"},\"Body\":[],\"Audited\":true}]}";

        [Fact]
        public void ConfirmPO_confirms_the_order()
        {
            File.WriteAllText(DataFile, Unconfirmed);

            Assert.Equal("审核成功", Run(Program.ConfirmPO).Trim());

            Assert.True(Vouchers("PurchaseOrder")[0].GetProperty("Audited").GetBoolean());
        }

        [Fact]
        public void CancelconfirmPo_cancels_the_confirmation()
        {
            File.WriteAllText(DataFile, Confirmed);

            Assert.Equal("弃审成功", Run(Program.CancelconfirmPo).Trim());

            Assert.False(Vouchers("PurchaseOrder")[0].GetProperty("Audited").GetBoolean());
        }

        [Fact]
        public void ConfirmPO_of_a_confirmed_order_fails_with_the_reason()
        {
            File.WriteAllText(DataFile, Confirmed);

            Assert.Equal("审核失败单据已审核", Run(Program.ConfirmPO).Trim());

            Assert.Equal(Confirmed, File.ReadAllText(DataFile));
        }

        [Fact]
        public void CancelconfirmPo_of_an_unconfirmed_order_fails_with_the_reason()
        {
            File.WriteAllText(DataFile, Unconfirmed);

            Assert.Equal("弃审失败单据未审核", Run(Program.CancelconfirmPo).Trim());

            Assert.Equal(Unconfirmed, File.ReadAllText(DataFile));
        }
    }
}
