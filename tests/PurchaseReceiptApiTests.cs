/*
 * Runs the purchase receipt operations against the PuStoreIn list in the data file and checks both
 * the printed result and the stored vouchers. Adds expect True and a new entry. Audit and
 * CancelAudit flip Audited, and Update rewrites the given head fields and replaces the body. The
 * last four tests go through AssertRefused, each with the message expected for a duplicate key, a
 * missing key or an unaudited receipt.
 */
using System.IO;
using Xunit;

namespace U8API.Tests
{
    public class PurchaseReceiptApiTests : JobTest
    {
        [Fact]
        public void CGRKadd_stores_the_receipt_with_its_body_row()
        {
            // Nothing is written to the data file first. The new receipt is expected as the first
            // PuStoreIn entry, keyed 1000154467 and not audited.
            Assert.Equal("True", Run(PurchaseReceiptApi.CGRKadd).Trim());

            var receipt = Vouchers("PuStoreIn")[0];
            Assert.Equal("1000154467", receipt.GetProperty("Head").GetProperty("id").GetString());
            Assert.Equal("普通采购", receipt.GetProperty("Head").GetProperty("cbustype").GetString());
            Assert.Equal(1, receipt.GetProperty("Body").GetArrayLength());
            Assert.Equal("3001010340", receipt.GetProperty("Body")[0].GetProperty("cinvcode").GetString());
            Assert.False(receipt.GetProperty("Audited").GetBoolean());
        }

        [Fact]
        public void CGRKadd1_gives_the_receipt_the_next_key()
        {
            // With one receipt stored under 1000154484, the added one is expected at index 1 with
            // key 1000154485, the stored key plus one.
            File.WriteAllText(DataFile, "{\"PuStoreIn\":[{\"Head\":{\"id\":\"1000154484\"},\"Body\":[],\"Audited\":false}]}");

            Assert.Equal("True", Run(PurchaseReceiptApi.CGRKadd1).Trim());

            var receipt = Vouchers("PuStoreIn")[1];
            Assert.Equal("1000154485", receipt.GetProperty("Head").GetProperty("id").GetString());
            Assert.Equal("WGRKD2203080001", receipt.GetProperty("Head").GetProperty("ccode").GetString());
            Assert.Equal(1, receipt.GetProperty("Body").GetArrayLength());
            Assert.Equal("2001603644", receipt.GetProperty("Body")[0].GetProperty("cinvcode").GetString());
        }

        [Fact]
        public void Audit_marks_the_receipt_audited()
        {
            File.WriteAllText(DataFile, "{\"PuStoreIn\":[{\"Head\":{\"id\":\"1000154464\"},\"Body\":[],\"Audited\":false}]}");

            Assert.Equal("True", Run(PurchaseReceiptApi.Audit).Trim());

            Assert.True(Vouchers("PuStoreIn")[0].GetProperty("Audited").GetBoolean());
        }

        [Fact]
        public void CancelAudit_marks_the_receipt_unaudited()
        {
            File.WriteAllText(DataFile, "{\"PuStoreIn\":[{\"Head\":{\"id\":\"1000154484\"},\"Body\":[],\"Audited\":true}]}");

            Assert.Equal("True", Run(PurchaseReceiptApi.CancelAudit).Trim());

            Assert.False(Vouchers("PuStoreIn")[0].GetProperty("Audited").GetBoolean());
        }

        [Fact]
        public void Update_overwrites_the_given_head_values_and_the_body()
        {
            // After Update, cmemo changes but cvencode keeps 100005, so only given head values are
            // written. The two body rows become one row, so the body is replaced, not merged.
            File.WriteAllText(DataFile, "{\"PuStoreIn\":[{\"Head\":{\"id\":\"1000154484\",\"cmemo\":\"old\",\"cvencode\":\"100005\"},"
                + "\"Body\":[{\"autoid\":\"1\"},{\"autoid\":\"2\"}],\"Audited\":false}]}");

            Assert.Equal("True", Run(PurchaseReceiptApi.Update).Trim());

            var receipt = Vouchers("PuStoreIn")[0];
            Assert.Equal("WOSHI UPDATE", receipt.GetProperty("Head").GetProperty("cmemo").GetString());
            Assert.Equal("100005", receipt.GetProperty("Head").GetProperty("cvencode").GetString());
            Assert.Equal(1, receipt.GetProperty("Body").GetArrayLength());
            Assert.Equal("1001323717", receipt.GetProperty("Body")[0].GetProperty("autoid").GetString());
        }

        [Fact]
        public void CGRKadd_twice_is_refused()
        {
            // The first run stores 1000154467. Its resulting file text is the starting data for
            // AssertRefused, so the second add meets a duplicate key.
            Run(PurchaseReceiptApi.CGRKadd);

            AssertRefused(File.ReadAllText(DataFile), PurchaseReceiptApi.CGRKadd, "单据已存在：1000154467");
        }

        [Fact]
        public void Audit_of_a_receipt_not_stored_is_refused()
        {
            // The stored receipt has id 7, not the 1000154464 that Audit targets, so the refusal
            // names the missing key.
            AssertRefused("{\"PuStoreIn\":[{\"Head\":{\"id\":\"7\"},\"Body\":[],\"Audited\":false}]}", PurchaseReceiptApi.Audit, "单据不存在：1000154464");
        }

        [Fact]
        public void CancelAudit_of_a_receipt_not_audited_is_refused()
        {
            // The receipt exists but is not audited, so cancelling its audit is refused with a
            // reason that names no key.
            AssertRefused("{\"PuStoreIn\":[{\"Head\":{\"id\":\"1000154484\"},\"Body\":[],\"Audited\":false}]}", PurchaseReceiptApi.CancelAudit, "单据未审核");
        }

        [Fact]
        public void Update_of_a_receipt_not_stored_is_refused()
        {
            // An empty PuStoreIn list means no receipt matches the key Update targets.
            AssertRefused("{\"PuStoreIn\":[]}", PurchaseReceiptApi.Update, "单据不存在：1000154484");
        }
    }
}
