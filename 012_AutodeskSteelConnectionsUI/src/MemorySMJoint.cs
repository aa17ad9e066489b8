using System.Collections.Generic;
using System.Globalization;

using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.StructuralAnalysis;
using Autodesk.Revit.DB;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// A joint in memory for its design pages: besides the parameters it carries the forces
    /// (efforts) at the connection's analysis nodes.
    /// </summary>
    internal class MemorySMJoint : MemoryJoint
    {
        private readonly List<NodeData> _nodes;

        public MemorySMJoint(UserAutoConstructionObject realJoint, Document doc, SteelConnectionHandler connHandler, List<NodeData> nodes)
            : base(realJoint, doc, connHandler)
        {
            Joint = realJoint;
            _nodes = nodes;
        }

        public UserAutoConstructionObject Joint { get; set; }

        public bool SaveEffortsOnDemand { get; set; }

        public bool SaveNSAModuleSpecificDataOnDemand { get; set; }

        /// <summary>
        /// Writes the nodes' forces into the joint data (items "Effort{node}_{component}") and
        /// sends the joint to the model.
        /// </summary>
        public void SaveEffortsData(IFiler filer, string name)
        {
            IFiler data = Save();
            for (int i = 0; i < _nodes.Count; i++)
                for (int k = 0; k < _nodes[i].Forces.Length; k++)
                    data.WriteItem(_nodes[i].Forces[k], string.Format(CultureInfo.InvariantCulture, "Effort{0}_{1}", i, k));
            UpdateDrivenConstruction();
        }

        /// <summary>
        /// Drops edited efforts: the data is read again from the joint.
        /// </summary>
        public void ResetEfforts()
        {
            using (IFiler filer = Joint.Save())
                Load(filer);
        }
    }
}
