/*
 * A list of message queues with lookups by name and status, used only under Logger's lock. New
 * adds an empty queue to the list before returning it, so the caller only sets its name.
 */
namespace Log
{
    using System.Collections.Generic;

    internal class Queues : List<IQueueInfo>
    {
        public IQueueInfo New()
        {
            IQueueInfo q = new QueueInfo();
            Add(q);
            return q;
        }

        public bool Exists(string Name)
        {
            foreach (IQueueInfo item in this)
            {
                if (item.Name == Name)
                    return true;
            }

            return false;
        }

        public IQueueInfo GetQueue(string Name)
        {
            // Find returns null when no queue has this name, which is why MessageReceiver calls
            // Exists first.
            return Find(q => q.Name == Name);
        }

        public IList<IQueueInfo> GetQueues()
        {
            // Only closed queues are returned, so open queues are never written until something
            // closes them.
            return FindAll(q => q.Status == QueueStatus.Close);
        }
    }
}
