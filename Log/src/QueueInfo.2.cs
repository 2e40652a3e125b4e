namespace Log
{
    using System.Collections.Generic;

    internal interface IQueueInfo
    {
        string Name { get; set; }
        QueueStatus Status { get; set; }
        Queue<string> MessageQueue { get; }
    }

    /// <summary>
    /// The writer thread picks up and writes only queues marked Close.
    /// </summary>
    public enum QueueStatus
    {
        Open = 0,
        Close = 1,
    }
}
