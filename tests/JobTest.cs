using System;
using System.IO;
using System.Text.Json;
using Xunit;

// The jobs share the console and the ERP_DATA setting, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace U8API.Tests
{
    /// <summary>Gives each test its own ERP store file and captures what a job prints.</summary>
    public abstract class JobTest : IDisposable
    {
        protected readonly string DataFile = Path.Combine(Path.GetTempPath(), "erp-test-" + Guid.NewGuid().ToString("N") + ".json");

        protected JobTest()
        {
            Environment.SetEnvironmentVariable("ERP_DATA", DataFile);
        }

        public void Dispose()
        {
            File.Delete(DataFile);
            Environment.SetEnvironmentVariable("ERP_DATA", null);
        }

        protected string Run(Action job)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                job();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>The stored vouchers of one kind.</summary>
        protected JsonElement Vouchers(string kind)
        {
            return JsonDocument.Parse(File.ReadAllText(DataFile)).RootElement.GetProperty(kind);
        }

        /// <summary>The job is refused with the reason, printed as its code prints it, and the store is left as it was.</summary>
        protected void AssertRefused(string store, Action job, string reason)
        {
            File.WriteAllText(DataFile, store);
            string output = Run(job);
            Assert.Contains("API异常：" + reason, output);
            Assert.Contains("异常原因：" + reason, output);
            Assert.Equal(store, File.ReadAllText(DataFile));
        }
    }
}
