namespace Log
{
    /// <summary>
    /// The writer thread picks up and writes only queues marked Close.
    /// </summary>
    public enum QueueStatus
    {
        Open = 0,
        Close = 1,
    }
}
