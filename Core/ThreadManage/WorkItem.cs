namespace Core
{
    /// <summary>
    /// One piece of work handed to the thread pool; ThreadErrorHandlerDelegate reports its failure.
    /// </summary>
    public class ThreadPoolWorkItem
    {
    }
}
