using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcMaterialSelect: every field shares offset 0, so Value and the typed fields are
    /// views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcMaterialSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterial AIfcMaterial; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterialList AIfcMaterialList; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterialLayerSetUsage AIfcMaterialLayerSetUsage; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterialLayerSet AIfcMaterialLayerSet; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterialLayer AIfcMaterialLayer; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
