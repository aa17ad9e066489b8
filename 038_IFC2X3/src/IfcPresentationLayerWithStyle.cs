/*
 * Writes a presentation layer that carries styles as one STEP Part 21 entity record. The record
 * holds the uppercased runtime type name, then eight attribute slots in parentheses, separated by
 * commas. The inherited Name, Description, AssignedItems and Identifier come first. The three
 * logical flags and the style set follow them. The slot order in WriteToP21 must follow the
 * EXPRESS declaration above, because a reader matches values by position.
 */
using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcPresentationLayerWithStyle
    //SUBTYPE OF(IfcPresentationLayerAssignment);
    //	LayerOn            : IfcLOGICAL;
    //  	LayerFrozen        : IfcLOGICAL;
    //  	LayerBlocked       : IfcLOGICAL;
    //  	LayerStyles        : SET[1:?] OF IfcPresentationStyleSelect;
    //END_ENTITY;	
    public class IfcPresentationLayerWithStyle : IfcPresentationLayerAssignment
    {
        [ImmediateAttribute]
        public LOGICAL LayerOn;
        [ImmediateAttribute]
        public LOGICAL LayerFrozen;
        [ImmediateAttribute]
        public LOGICAL LayerBlocked;
        /// <summary>
        /// LayerStyles is a list, so the scalar null and derived checks do not apply to it; its own
        /// writer emits the whole set as one slot.
        /// </summary>
        [ImmediateAttribute]
        public List<IfcPresentationStyleSelect> LayerStyles;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcPresentationLayerWithStyle() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The name comes from the runtime type, so this class writes
            // "IFCPRESENTATIONLAYERWITHSTYLE(".
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Each scalar slot takes one of three forms: "$" when unset, "*" when marked derived,
            // or otherwise the value's own text.
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null) p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            // The set is handed straight to the list's writer, which emits it as one parenthesised
            // slot between the commas.
            AssignedItems.WriteToP21(p21File);
            p21File.Write(",");
            if (Identifier == null) p21File.Write("$");
            else if (Identifier.IsDerived) p21File.Write("*");
            else Identifier.WriteToP21(p21File);
            p21File.Write(",");
            // The three flags follow the same rule, so an unset flag still leaves a "$" and the
            // record keeps its seven commas.
            if (LayerOn == null) p21File.Write("$");
            else if (LayerOn.IsDerived) p21File.Write("*");
            else LayerOn.WriteToP21(p21File);
            p21File.Write(",");
            if (LayerFrozen == null) p21File.Write("$");
            else if (LayerFrozen.IsDerived) p21File.Write("*");
            else LayerFrozen.WriteToP21(p21File);
            p21File.Write(",");
            if (LayerBlocked == null) p21File.Write("$");
            else if (LayerBlocked.IsDerived) p21File.Write("*");
            else LayerBlocked.WriteToP21(p21File);
            p21File.Write(",");
            LayerStyles.WriteToP21(p21File);
            // Only the closing parenthesis is written; no instance label or semicolon comes from
            // this method.
            p21File.Write(")");
        }
    }
}
