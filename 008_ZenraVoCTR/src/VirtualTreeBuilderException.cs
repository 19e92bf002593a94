/*
 * An Exception subclass that adds no data or behavior, passing a message, an optional inner cause,
 * or serialized state to the base class.
 */
using System;

namespace ZenraVo.CTR
{
    using System;
    using System.Runtime.Serialization;

    public class VirtualTreeBuilderException : Exception
    {
        public VirtualTreeBuilderException(string message) : base(message)
        {
        }

        public VirtualTreeBuilderException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor used to rebuild the exception from stored data.
        /// </summary>
        public VirtualTreeBuilderException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
