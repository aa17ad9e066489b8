using System.Linq;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    ///     Lists the avalaible stack names.
    /// </summary>
    public class StackNamespace
    {
        private readonly string _stackNamespace;

        /// <summary>
        ///     Initializes a new instance of the <see cref="StackNamespace" /> class. The namespace must match the predefined
        ///     namespaces.
        /// </summary>
        /// <param name="value">The value.</param>
        public StackNamespace(string value)
        {
            // Only the four names listed below are accepted; anything else, including null, throws
            // InvalidArgumentException.
            if (!_stackNamespaces.Contains(value))
            {
                throw new InvalidArgumentException("value");
            }

            _stackNamespace = value;
        }

        /// <summary>
        ///     Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return _stackNamespace; }
        }

        /// <summary>
        ///     Gets the Dev Stack Namespace.
        /// </summary>
        /// <value>The dev stack.</value>
        public static StackNamespace StackNamespaceWip
        {
            // The static properties depend on the order of the array: index 0 through 3 means wip,
            // qa, stg, then prod.
            get { return new StackNamespace(_stackNamespaces[0]); }
        }

        /// <summary>
        ///     Gets the QA Stack Namespace.
        /// </summary>
        /// <value>The QA stack.</value>
        public static StackNamespace StackNamespaceWipqa
        {
            get { return new StackNamespace(_stackNamespaces[1]); }
        }

        /// <summary>
        ///     Gets the STG Stack Namespace.
        /// </summary>
        /// <value>The STG stack.</value>
        public static StackNamespace StackNamespaceWipstg
        {
            get { return new StackNamespace(_stackNamespaces[2]); }
        }

        /// <summary>
        ///     Gets the PROD Stack Namespace.
        /// </summary>
        /// <value>The PROD stack.</value>
        public static StackNamespace StackNamespaceWipprod
        {
            get { return new StackNamespace(_stackNamespaces[3]); }
        }

        /// <summary>
        /// This static array is declared after the properties that read it, but since they read it
        /// only when called, it is already set by then.
        /// </summary>
        private static readonly string[] _stackNamespaces =
            {"jalranix.wip", "jalranix.wipqa", "jalranix.wipstg", "jalranix.wipprod"};
    }
}
