using Jalranix.ZALRERIO.Config;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Reinforcement
{
    //This is part of a structure designed for the JSON convertation
    public class CFSConstraints
    {
        /// <summary>
        /// name that will appear on any list of CFS rules to distinguish it from others.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Valid Flat Surface width, i.e. the mesh normal to the plane of the surface (backup for variables below)
        /// </summary>
        [DataMember]
        public double WidthMax { get; set; } = 3.6.MeterToFeet();

        /// <summary>
        /// Valid Flat Surface width, i.e. the mesh normal to the plane of the surface (backup for variables below)
        /// </summary>
        [DataMember]
        public double WidthMin { get; set; } = 0.5.MeterToFeet();

        /// <summary>
        /// Valid Flat Surface length and width, i.e. the mesh parallel to the plane of the surface
        /// </summary>
        [DataMember]
        public double LengthMax { get; set; } = 10.0.MeterToFeet();

        /// <summary>
        /// Valid Flat Surface length and width, i.e. the mesh parallel to the plane of the surface
        /// </summary>
        [DataMember]
        public double LengthMin { get; set; } = 1.0.MeterToFeet();

        /// <summary>
        /// LengthWires Min, Used to define the number of Wires in a Flat Serface if it has more mesh wires than this, we have give some wires specific meshtype if not we can leave it as it does not affect analysis after that
        /// </summary>
        [DataMember]
        public double LengthWiresMin { get; set; } = 0.365.MeterToFeet();

        /// <summary>
        /// LengthWires Max, Used to define the number of Wires in a Flat Serface if it has more mesh wires than this, we have give some wires specific meshtype if not we can leave it as it does not affect analysis after that
        /// </summary>
        [DataMember]
        public double LengthWiresMax { get; set; } = 13.0.MeterToFeet();

        /// <summary>
        /// Allowed wire diameters in a flat surface
        /// </summary>
        [DataMember]
        public List<double> Diameters { get; set; } = new List<double>();

        /// <summary>
        /// Spacing Constraints between wires
        /// </summary>
        [DataMember]
        public double SpacingXDir { get; set; } = 0.05.MeterToFeet();

        /// <summary>
        /// Spacing Constraints between wires
        /// </summary>
        [DataMember]
        public double SpacingYDir { get; set; } = 0.05.MeterToFeet();

        /// <summary>
        /// Wire spot weld point diameter (have to be removed from Wire Coordinates list) in reference to Wire End Points
        /// </summary>
        [DataMember]
        public double WPointDiameter { get; set; } = 0.026.MeterToFeet();

        /// <summary>
        /// Adds 1-2 weld points per wire. OverlappingBar  
        /// </summary>
        [DataMember]
        public double OverlappingBar { get; set; } = 0.025.MeterToFeet();

        /// <summary>
        /// Adds 2 welding points per bar wire. If one end point would be added, it'd also add some added to neighboring beams. 
        /// </summary>
        [DataMember]
        public bool TwoWPointsPerWire { get; set; } = true;

        /// <summary>
        /// Not written by WriteTo nor read by ReadFrom, so it does not survive a save and load
        /// through the configuration tree.
        /// </summary>
        public List<Guid> DisabledRules { get; set; } = new List<Guid>();

        /// <summary>
        /// Prefix for new child node names. With 2 existing children, the new node is named
        /// "NodeCFSTypeName3".
        /// </summary>
        public static readonly string _NodeCFSTypeName = "NodeCFSTypeName";


        /// <summary>
        /// writes the current constraints according to this structure to the cfgNode so that it is saved.
        /// </summary>
        /// <param name="cfsNodeTypes"></param>
        public ItCfgNode WriteTo(ItCfgNode cfsNodeTypes)
        {
            // A null parent returns null and nothing is written.
            if (cfsNodeTypes.isNull())
                return null;

            // Name is required because it is the key used to find an existing node. A null Name
            // throws instead of writing.
            if (Name.isNull())
            {
                throw new NullReferenceException("ItCFSConstraints not initialized; default values used.");
            }

            ItCfgNode dbRoot = null;
            // Matches on the "Name" child, so saving again under the same Name overwrites that
            // node instead of adding a duplicate.
            var list = cfsNodeTypes.children().Where((child) => child["Name"].value == Name);

            if (list.any())
                dbRoot = list.First();
            else
            {
                // The suffix is the child count plus one, taken before the new child is appended.
                var childCount = cfsNodeTypes.childCount;
                dbRoot = cfsNodeTypes.appendChild(_NodeCFSTypeName + ((childCount + 1).ToString()));
                if (dbRoot.isNull())
                    return null;
            }

            // forcePath creates any missing child, so a node found by name still gains keys it
            // lacked.
            dbRoot.forcePath("Name").value = Name;
            dbRoot.forcePath("WidthMax").valueAsDouble = WidthMax;
            dbRoot.forcePath("WidthMin").valueAsDouble = WidthMin;
            dbRoot.forcePath("LengthMax").valueAsDouble = LengthMax;
            dbRoot.forcePath("LengthMin").valueAsDouble = LengthMin;
            dbRoot.forcePath("LengthWiresMax").valueAsDouble = LengthWiresMax;
            dbRoot.forcePath("LengthWiresMin").valueAsDouble = LengthWiresMin;
            dbRoot.forcePath("SpacingXDir").valueAsDouble = SpacingXDir;
            dbRoot.forcePath("SpacingYDir").valueAsDouble = SpacingYDir;
            dbRoot.forcePath("WPointDiameter").valueAsDouble = WPointDiameter;
            dbRoot.forcePath("OverlappingBar").valueAsDouble = OverlappingBar;
            dbRoot.forcePath("TwoWPointsPerWire").valueAsBool = TwoWPointsPerWire;
            // Diameters are stored as one string joined by the local separator. ReadFrom splits on
            // the same separator.
            dbRoot.forcePath("Diameters").value = string.Join(ItConstants.LocalStringSeparator,
                Diameters.Select(d => d.toStringCfg()));

            // Returns the parent node passed in, not the node that was written.
            return cfsNodeTypes;
        }

        /// <summary>
        /// reads the information in cfgNode configuration into the current object
        /// </summary>
        /// <param name="cfsNodeRule"></param>
        public bool ReadFrom(ItCfgNode cfsNodeRule)
        {
            // A null or childless node returns false and leaves every value unchanged.
            if (cfsNodeRule.isNull())
                return false;

            if (cfsNodeRule.childCount == 0)
                return false;

            // Each value is overwritten from its key, so keys missing from the node are not kept
            // at their defaults.
            Name = cfsNodeRule["Name"].value;

            WidthMax = cfsNodeRule["WidthMax"].valueAsDouble;
            WidthMin = cfsNodeRule["WidthMin"].valueAsDouble;
            LengthMax = cfsNodeRule["LengthMax"].valueAsDouble;
            LengthMin = cfsNodeRule["LengthMin"].valueAsDouble;
            LengthWiresMax = cfsNodeRule["LengthWiresMax"].valueAsDouble;
            LengthWiresMin = cfsNodeRule["LengthWiresMin"].valueAsDouble;

            SpacingXDir = cfsNodeRule["SpacingXDir"].valueAsDouble;
            SpacingYDir = cfsNodeRule["SpacingYDir"].valueAsDouble;
            WPointDiameter = cfsNodeRule["WPointDiameter"].valueAsDouble;
            OverlappingBar = cfsNodeRule["OverlappingBar"].valueAsDouble;
            TwoWPointsPerWire = cfsNodeRule["TwoWPointsPerWire"].valueAsBool;


            // Cleared first so that reading into the same object twice does not add the diameters
            // again.
            Diameters.Clear();
            var diams = cfsNodeRule["Diameters"].value;
            // The separator string is split character by character, so each character in it acts
            // as a separator on its own.
            var _diameters = diams.Split(ItConstants.LocalStringSeparator.ToCharArray());

            foreach (var diam in _diameters)
            {
                // Skips the empty pieces left by separators at the ends or next to each other.
                if (!string.IsNullOrEmpty(diam))
                {
                    try
                    {
                        Diameters.Add(diam.asDoubleCfg());
                    }
                    catch
                    {
                        // An entry that cannot be parsed is reported by the assert and left out;
                        // reading continues with the next entry.
                        ItDebug.assert(false, $"{diam} failed to be parsed into a double. Missing data in config!");
                    }
                }
            }

            return true;
        }
    }
}
