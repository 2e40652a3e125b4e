/*
 * Holds one named buffer of records with its open or closed status. The queue is created once in
 * the constructor and never replaced, so Logger enqueues and dequeues on it directly.
 */
namespace Log
{
    using System.Collections.Generic;

    internal class QueueInfo : IQueueInfo
    {
        private Queue<string> _MessageQueue;
        private QueueStatus status;
        private string name;

        public QueueInfo()
        {
            _MessageQueue = new Queue<string>();
        }

        public string Name
        {
            get => this.name;

            set => this.name = value;
        }

        public QueueStatus Status
        {
            get => this.status;

            set => this.status = value;
        }

        public Queue<string> MessageQueue
        {
            get
            {
                return _MessageQueue;
            }
        }
    }
}
