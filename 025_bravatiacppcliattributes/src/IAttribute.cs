/*
 * Declares two identical internal assembly-level attributes, repeatable per assembly, in sibling
 * namespaces; each takes a string and keeps no state.
 */
using System;

namespace bravatia.cppcli.attributes
{
    namespace al
    {
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
        internal class CppInlineNamespaceAttribute
            : Attribute
        {
            /// <summary>
            /// The string is discarded, so it survives only as the constructor argument in assembly
            /// metadata.
            /// </summary>
            public CppInlineNamespaceAttribute(String inlineNamespace)
            {

            }
        }
    }

    namespace cp
    {
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
        internal class CppInlineNamespaceAttribute
            : Attribute
        {
            /// <summary>
            /// Same as the other namespace's constructor: nothing is stored.
            /// </summary>
            public CppInlineNamespaceAttribute(String inlineNamespace)
            {

            }
        }
    }

}
