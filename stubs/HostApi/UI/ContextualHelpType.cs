// Stand-in for the host's ContextualHelpType.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType { None, Url, ContextId, ChmFile }
}
