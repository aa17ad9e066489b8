/*
 * Holds a reference to one of thirteen entity kinds in a select struct and writes it by passing
 * the shared Value reference to IfcSelect.WriteToP21. Storing through any typed field overwrites
 * Value, so only the last assignment survives and decides what is written.
 */
using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcObjectReferenceSelect: every field shares offset 0, so Value and the typed fields
    /// are views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcObjectReferenceSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        /// <summary>
        /// Typed fields do no type check on read: after storing an IfcPerson, AIfcMaterial returns
        /// that same object typed as IfcMaterial, so check Value's type first.
        /// </summary>
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterial AIfcMaterial; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPerson AIfcPerson; 
        [FieldOffset(0)] 
        public IFC2X3.IfcDateAndTime AIfcDateAndTime; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterialList AIfcMaterialList; 
        [FieldOffset(0)] 
        public IFC2X3.IfcOrganization AIfcOrganization; 
        [FieldOffset(0)] 
        public IFC2X3.IfcCalendarDate AIfcCalendarDate; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLocalTime AIfcLocalTime; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPersonAndOrganization AIfcPersonAndOrganization; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMaterialLayer AIfcMaterialLayer; 
        [FieldOffset(0)] 
        public IFC2X3.IfcExternalReference AIfcExternalReference; 
        [FieldOffset(0)] 
        public IFC2X3.IfcTimeSeries AIfcTimeSeries; 
        [FieldOffset(0)] 
        public IFC2X3.IfcAddress AIfcAddress; 
        [FieldOffset(0)] 
        public IFC2X3.IfcAppliedValue AIfcAppliedValue; 

        public void WriteToP21(StreamWriter writer) 
        { 
            // Only Value is passed on, so the writer sees the object's runtime type, not the field
            // used to store it.
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
