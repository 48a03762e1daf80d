namespace UpdateUtil
{
    /// <summary>
    /// Derives from UpdateException, so handlers for that type also catch download failures.
    /// </summary>
    public class DownloadException : UpdateException
    {
        public DownloadException(string message)
            : base(message)
        {
        }
    }
}
