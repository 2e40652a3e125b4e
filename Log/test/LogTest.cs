using System;
using System.Configuration;
using System.IO;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Log.Test
{
    /// <summary>
    /// Records written through Logger.Writer reach the day's file under LogFilePath.
    /// </summary>
    [TestClass]
    public class LogTest
    {
        /// <summary>
        /// Checks up to 100 times, 100 ms apart (about 10 s), until every text is in today's file.
        /// It returns the last content read, so a timeout shows up in the asserts.
        /// </summary>
        private static string WaitForFile(params string[] texts)
        {
            string file = Path.Combine(ConfigurationManager.AppSettings["LogFilePath"], "Log", "Log - " + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            string content = "";
            for (int i = 0; i < 100 && !Array.TrueForAll(texts, content.Contains); i++)
            {
                Thread.Sleep(100);
                if (File.Exists(file)) content = File.ReadAllText(file);
            }
            return content;
        }

        [TestMethod]
        public void MessageAndExceptionRecordsReachTheDayFile()
        {
            string marker = Guid.NewGuid().ToString();
            Logger.Writer("message " + marker);
            try
            {
                throw new InvalidOperationException("failure " + marker);
            }
            catch (Exception e)
            {
                Logger.Writer(e);
            }

            string content = WaitForFile(marker + "\n", "failure " + marker);
            StringAssert.Contains(content, "QueueName：defalut");
            StringAssert.Contains(content, "Message：message " + marker);
            StringAssert.Contains(content, "ErrorMessage：failure " + marker);
            // TargetSite is the method that threw, here the test itself.
            StringAssert.Contains(content, "TargetSite：Void MessageAndExceptionRecordsReachTheDayFile()");
        }

        [TestMethod]
        public void AnOpenQueueIsWrittenOnceItIsClosed()
        {
            string queue = Guid.NewGuid().ToString();
            Logger.Writer(queue, QueueStatus.Open, "first");
            // The Open queue is held back, so even after the full wait the file must not yet hold
            // this queue's name.
            Assert.IsFalse(WaitForFile(queue).Contains(queue));

            Logger.Writer(queue, QueueStatus.Close, "second");
            string content = WaitForFile("QueueName：" + queue);
            // Closing writes both records together, so the name appears in exactly two headers.
            Assert.AreEqual(2, content.Split(new[] { "QueueName：" + queue }, StringSplitOptions.None).Length - 1);
        }
    }
}
