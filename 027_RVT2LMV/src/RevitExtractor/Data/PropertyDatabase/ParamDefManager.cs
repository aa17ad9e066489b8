using System.Collections.Generic;
using Autodesk.Revit.DB;
using RVT2LMV;

namespace RevitExtractor.Data.PropertyDatabase
{
    /// <summary>
    /// Resolves parameter definitions and names for the property database, caching the names by
    /// parameter id until Clear.
    /// </summary>
    public class ParamDefManager : IParamDefManager
    {
        public const string DefaultGroup = "Other";

        private readonly Dictionary<ElementId, string> m_names = new Dictionary<ElementId, string>();

        public DefinitionProxy GetParamDef(Parameter param)
        {
            return param?.Definition == null ? null : new DefinitionProxy(param.Definition);
        }

        public string GetEnglishName(ElementId paramId, DefinitionProxy defProxy)
        {
            if (!m_names.TryGetValue(paramId, out var name))
                m_names[paramId] = name = defProxy?.Name;
            return name;
        }

        /// <summary>
        /// The host's stand-in has one language, so the localized name is the English one.
        /// </summary>
        public string GetLocalizedName(ElementId paramId, DefinitionProxy defProxy) => GetEnglishName(paramId, defProxy);

        public string GetGroupName(ElementId paramId, DefinitionProxy defProxy) => DefaultGroup;

        public void Clear()
        {
            m_names.Clear();
        }
    }
}
