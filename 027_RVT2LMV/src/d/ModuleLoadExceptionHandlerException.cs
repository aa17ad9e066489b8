/*
 * Carries two failures at once: the primary one as InnerException and a later nested one in
 * NestedException. ToString prints both inside start and end markers. GetObjectData and the
 * protected constructor store and restore the nested exception under the key "NestedException", so
 * both sides must keep the same key name.
 */
using System;
using System.Configuration.Assemblies;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace d
{
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders are {0} the exception type, {1} the message, {2} the primary (inner)
        /// exception text and {3} the nested exception text.
        /// </summary>
        private const String formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private Exception m_nestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads back the value that GetObjectData stored; renaming the key on only one side
            // breaks the round trip.
            m_nestedException = (Exception)info.GetValue("NestedException", typeof(Exception));

			// Keeps this object reachable until this point in the method.
			GC.KeepAlive(this);
        }

        public ModuleLoadExceptionHandlerException(String message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException
        {
            get
            {
                return m_nestedException;
            }
            set
            {
                m_nestedException = value;
            }
        }

        public override String ToString()
        {
            String nestedExceptionString, innerExceptionString;

            // A missing inner or nested exception prints as an empty section instead of causing a
            // NullReferenceException.
            innerExceptionString = (InnerException == null) ? String.Empty : InnerException.ToString();
            nestedExceptionString = (NestedException == null) ? String.Empty : NestedException.ToString();

			String returnString = (String.Format(ModuleLoadExceptionHandlerException.formatString, GetType(), ((Message == null) ? String.Empty : Message), 
                (innerExceptionString == null) ? String.Empty : innerExceptionString, (nestedExceptionString == null) ? String.Empty : nestedExceptionString));
            GC.KeepAlive(this);
			return returnString;
		}

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The nested exception is added after the base data, under the same key the
            // deserialization constructor reads.
            info.AddValue("NestedException", NestedException, typeof(Exception));

			GC.KeepAlive(this);
        }
    }
}
