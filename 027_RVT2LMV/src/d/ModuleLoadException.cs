/*
 * A serializable exception for a module that fails to load, with constructors for a message alone
 * or a message plus an inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace d
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const String Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        /// <summary>
        /// The deserialization constructor, used when the exception is rebuilt from serialized
        /// data.
        /// </summary>
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(String message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(String message) : base(message)
        {
        }
    }
}
