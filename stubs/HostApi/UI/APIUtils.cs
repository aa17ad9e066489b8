// Stand-in for the host's APIUtils (ribbon name checks).
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    internal static class APIUtils
    {
        /// <summary>Names of ribbon items may not be empty nor contain the id separator.</summary>
        internal static void verifyNameValid(string name, string paramName)
        {
            if (name == null)
                throw new Exceptions.ArgumentNullException(paramName, paramName);
            if (name.Length == 0 || name.Contains("%"))
                throw new Exceptions.ArgumentException("The name may not be empty nor contain '%'.", paramName);
        }
    }
}
