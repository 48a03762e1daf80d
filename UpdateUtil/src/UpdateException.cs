using System;

namespace UpdateUtil
{
    /// <summary>
    /// Common base for this library's update errors. It carries only a message.
    /// </summary>
    public class UpdateException : Exception
    {
        public UpdateException(String message)
            : base(message)
        {
        }
    }
}
