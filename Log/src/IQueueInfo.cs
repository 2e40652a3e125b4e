/*
 * One named buffer of formatted log records, tagged open or closed, that Logger fills and drains.
 */
namespace Log
{
    using System.Collections.Generic;

    internal interface IQueueInfo
    {
        string Name { get; set; }
        QueueStatus Status { get; set; }
        Queue<string> MessageQueue { get; }
    }
}
