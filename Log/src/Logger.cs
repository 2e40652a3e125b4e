/*
 * Buffers log records in named in-memory queues and writes them to a daily file from one
 * background thread. Each Writer overload formats a record with Builder and passes it to
 * MessageReceiver. Under a lock on the shared queue list, MessageReceiver finds or creates the
 * queue by name, sets its status, enqueues the record and makes sure the writer thread runs.
 * DoWork writes out only closed queues through WriteToFile and then drops them. Open queues stay
 * buffered until a later call closes them.
 */
namespace Log
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Text;
    using System.Threading;

    public class Logger
    {
        /// <summary>
        /// Shared by callers and the writer thread and created on first use. It is also the object
        /// locked around every queue access.
        /// </summary>
        private static Queues _myQueues;
        private static Thread _LogWriteThread;

        /// <summary>
        /// Guards lazy creation of the queue list and the thread, and serializes file writes in
        /// WriteToFile.
        /// </summary>
        private static object mylock = new object();
        /// <summary>
        /// Keeps DoWork looping. Every enqueue sets it to true, and the writer sets it to false
        /// once no queues are left.
        /// </summary>
        private static bool WriterFlag = false;

        private static Queues MyQueues
        {
            get
            {
                if (_myQueues == null)
                {
                    lock (mylock)
                    {
                        // The second check under the lock stops two threads that both saw null
                        // from each creating a list.
                        if (_myQueues == null)
                        {
                            _myQueues = new Queues();
                        }
                    }
                }
                return _myQueues;
            }
        }

        private static Thread LogWriteThread
        {
            get
            {
                if (_LogWriteThread == null)
                {
                    lock (mylock)
                    {
                        if (_LogWriteThread == null)
                        {
                            // Creating the thread also starts it, so reading LogWriteThread is
                            // what launches the writer.
                            _LogWriteThread = new Thread(new ThreadStart(DoWork));

                            if (_LogWriteThread.ThreadState != ThreadState.Running)
                                _LogWriteThread.Start();
                        }
                    }
                }
                return _LogWriteThread;
            }
        }

        public Logger()
        {
        }

        public static void Writer(string Name, QueueStatus Status, string Message)
        {
            MessageReceiver(Name, Status, Builder(Name, Message));
        }

        public static void Writer(string Message)
        {
            Writer("defalut", QueueStatus.Close, Message);
        }

        public static void Writer(string Name, QueueStatus Status, Exception Message)
        {
            MessageReceiver(Name, Status, Builder(Name, Message));
        }

        public static void Writer(Exception Message)
        {
            Writer("defalut", QueueStatus.Close, Message);
        }

        /// <summary>
        /// Each record is a row of asterisks, then the queue name, the local time to
        /// ten-thousandths of a second, and the text, each on its own line.
        /// </summary>
        private static string Builder(string QueueName, string Message)
        {
            string dataRecord = string.Empty;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("*****************************************************************");
            sb.AppendLine("QueueName：" + QueueName);
            sb.AppendLine("Datatime：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff"));
            sb.AppendLine("Message：" + Message);

            dataRecord = sb.ToString();

            sb.Clear();

            return dataRecord;
        }

        /// <summary>
        /// Same layout as the string overload, with the exception's message, source, stack trace
        /// and target site in place of the text.
        /// </summary>
        private static string Builder(string QueueName, Exception Message)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("*****************************************************************");
            sb.AppendLine("QueueName：" + QueueName);
            sb.AppendLine("Datatime：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff"));
            sb.AppendLine("ErrorMessage：" + Message.Message);
            sb.AppendLine("Source：" + Message.Source);
            sb.AppendLine("StackTrace：" + Message.StackTrace);
            sb.AppendLine("TargetSite：" + Message.TargetSite);

            string dataRecord = sb.ToString();

            sb.Clear();

            return dataRecord;
        }

        private static void MessageReceiver(string Name, QueueStatus Status, string Message)
        {
            IQueueInfo myQueue = null;

            lock (MyQueues)
            {
                if (MyQueues.Exists(Name))
                {
                    myQueue = MyQueues.GetQueue(Name);
                }
                else
                {
                    myQueue = MyQueues.New();
                    myQueue.Name = Name;
                }

                // The latest caller's status wins. Sending Close to a queue that was Open makes
                // all its buffered records writable on the next pass.
                myQueue.Status = Status;

                myQueue.MessageQueue.Enqueue(Message);

                // Example: when the 1,560,000th record lands in an Open queue, the queue is closed
                // and renamed Name_Out. It is then written out, and the next record for Name
                // starts a fresh queue.
                if (myQueue.MessageQueue.Count >= 1560000)
                {
                    if (myQueue.Status == QueueStatus.Open)
                    {
                        myQueue.Status = QueueStatus.Close;
                        myQueue.Name = myQueue.Name + "_Out";
                    }
                }

                StartLogWriteThread();
            }
        }

        private static void StartLogWriteThread()
        {
            WriterFlag = true;

            // A finished thread cannot be started again, so the field is cleared and the property
            // is read again to create and start a new thread.
            if (LogWriteThread.ThreadState == ThreadState.Stopped)
            {
                _LogWriteThread = null;
                Thread restartedThread = LogWriteThread;
            }
        }

        private static void DoWork()
        {
            while (WriterFlag)
            {
                lock (MyQueues)
                {
                    // GetQueues returns a new list of the closed queues, so removing items from
                    // MyQueues inside this loop leaves the enumeration intact.
                    foreach (IQueueInfo item in MyQueues.GetQueues())
                    {
                        if (item.MessageQueue.Count == 0)
                        {
                            MyQueues.Remove(item);
                        }
                        else
                        {
                            // All records are written in arrival order before the queue is
                            // dropped. Later records under the same name create a new queue.
                            while (item.MessageQueue.Count > 0)
                            {
                                WriteToFile(item.MessageQueue.Dequeue());
                            }

                            MyQueues.Remove(item);
                        }
                    }

                    // Open queues keep Count above zero, so the loop keeps polling until they are
                    // closed and written. The writer stops under the lock that MessageReceiver
                    // takes, so a message queued after this finds no writer and starts a new one.
                    if (MyQueues.Count <= 0)
                    {
                        WriterFlag = false;
                        _LogWriteThread = null;
                        return;
                    }
                }
            }
        }

        private static void WriteToFile(string Message)
        {
            try
            {
                lock (mylock)
                {
                    // The folder is the LogFilePath app setting plus \Log, and the name carries
                    // today's date, so each day gets its own file. If the setting is missing,
                    // ToString throws and the catch below handles it.
                    string Path = ConfigurationManager.AppSettings["LogFilePath"].ToString() + @"\Log";
                    string FileName = "Log - " + DateTime.Now.ToString("yyyy-MM-dd") + ".log";

                    if (!Directory.Exists(Path)) Directory.CreateDirectory(Path);

                    // The true argument opens the file for appending. The file is opened and
                    // closed again for each record.
                    StreamWriter sw = new StreamWriter(Path + @"\" + FileName, true, Encoding.UTF8);

                    try
                    {
                        sw.WriteLine(Message);
                        sw.Flush();
                    }
                    finally
                    {
                        // The file is closed also when the write throws, e.g. on a full disk.
                        if (sw != null)
                        {
                            sw.Close();
                            sw.Dispose();
                            sw = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only printed to the console. The record is not retried.
                Console.Out.WriteLine(e);
            }
        }
    }
}
