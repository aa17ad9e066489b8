/*
 * Reads and writes a connection type's applicability range table as raw bytes, passing them
 * through an unmanaged buffer from MarshalBufferManager, and checks a connection handler against a
 * range table, a single row or a single condition. Each check builds one descriptor per connected
 * element, collects the end locations of the connection's drivers inside a FabricationTransaction,
 * and hands both arrays to the table, row or condition to decide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.ApplicabilityRanges;
using Autodesk.Revit.DB.Structure;
using Autodesk.SteelConnectionsDB.Utils;

namespace Autodesk.SteelConnectionsDB
{
    public static class ApplicabilityRangesAccess
    {
        /// <summary>
        /// The handler type first reports the buffer size; an exact-size buffer is then allocated
        /// and filled, and its bytes are copied into the table's Data.
        /// </summary>
        public static RuleApplicabilityRangeTable GetRanges(StructuralConnectionHandlerType connectionType)
        {
            var ranges = new RuleApplicabilityRangeTable();

            int bufSize = connectionType.GetRangesOfApplicabilityBufferSize();
            // A zero size returns a freshly constructed table without touching any buffer.
            if (bufSize == 0) //no ranges defined
                return ranges;
            // Disposing the manager releases the unmanaged buffer; ranges.Data keeps the managed
            // copy returned by GetBytes.
            using (var mbm = new MarshalBufferManager(bufSize))
            {
                connectionType.GetRangesOfApplicabilityBuffer(mbm.Buffer, bufSize);
                ranges.Data = mbm.GetBytes();
            }

            return ranges;
        }

        /// <summary>
        /// Copies rangeTable.Data into an unmanaged buffer and passes that buffer and its size to
        /// the handler type; the buffer is released after the call returns.
        /// </summary>
        public static void SaveRanges(StructuralConnectionHandlerType connectionType, RuleApplicabilityRangeTable rangeTable)
        {
            using (var mbm = new MarshalBufferManager(rangeTable.Data))
            {
                connectionType.SetRangesOfApplicabilityBuffer(mbm.Buffer, mbm.BufferSize);
            }
        }
    }

    public static class ApplicabilityRangeValidator
    {
        /// <summary>
        /// Returns false when the handler is null or no descriptors were built; otherwise it
        /// returns the table's own verdict.
        /// </summary>
        public static bool Validate(StructuralConnectionHandler connHandler, RuleApplicabilityRangeTable table, String forceSource, String forcePath)
        {
            bool bRes = false;
            if (null == connHandler)
                return bRes;
            List<RuleApplicabilityObjectDescriptor> lDescs;
            List<RuleApplicabilityPropertyId.eLocation> lStructEnds;
            bool bDescFilled = FillDescriptors(connHandler, out lDescs, out lStructEnds, forceSource, forcePath);
            if (bDescFilled)
                bRes = table.Validate(lDescs.ToArray(), lStructEnds.ToArray());

            return bRes;
        }
        /// <summary>
        /// Same flow as the table overload, but the result is the row's validation result, with
        /// eInvalidInput for a null handler.
        /// </summary>
        public static RuleApplicabilityCondition.eValidationResult Validate(StructuralConnectionHandler connHandler, RuleApplicabilityRangeRow row, String forceSource, String forcePath)
        {
            var bRes = RuleApplicabilityCondition.eValidationResult.eInvalidInput;
            if (null == connHandler)
                return bRes;
            List<RuleApplicabilityObjectDescriptor> lDescs;
            List<RuleApplicabilityPropertyId.eLocation> lStructEnds;
            bool bDescFilled = FillDescriptors(connHandler, out lDescs, out lStructEnds, forceSource, forcePath);
            if (bDescFilled)
                bRes = row.Validate(lDescs.ToArray(), lStructEnds.ToArray());

            return bRes;
        }
        public static RuleApplicabilityCondition.eValidationResult Validate(StructuralConnectionHandler connHandler,
            RuleApplicabilityCondition condition,
            String forceSource, String forcePath)
        {
            var bRes = RuleApplicabilityCondition.eValidationResult.eInvalidInput;
            if (null == connHandler)
                return bRes;
            List<RuleApplicabilityObjectDescriptor> lDescs;
            List<RuleApplicabilityPropertyId.eLocation> lStructEnds;
            bool bDescFilled = FillDescriptors(connHandler, out lDescs, out lStructEnds, forceSource, forcePath);
            if (bDescFilled)
                bRes = condition.Validate(lDescs.ToArray(), lStructEnds.ToArray());

            return bRes;
        }
        /// <summary>
        /// Both out lists are created before the null check, so callers always get non-null lists,
        /// even when false is returned. Apart from a null handler the method returns true.
        /// </summary>
        private static bool FillDescriptors(StructuralConnectionHandler connHandler, 
            out List<RuleApplicabilityObjectDescriptor> descs,
            out List<RuleApplicabilityPropertyId.eLocation> ends,
            String forceSource, String forcePath)
        {
            descs = new List<RuleApplicabilityObjectDescriptor>();
            ends = new List<RuleApplicabilityPropertyId.eLocation>();
    
            if (null == connHandler)
                return false;

            using (new FabricationTransaction(connHandler.Document, false, "Validate ranges"))
            {
                var connected = connHandler.GetConnectedElementIds();
                foreach (var id in connected)
                {
                    // Descriptors follow the order of GetConnectedElementIds.
                    descs.Add(ApplicabilityRangeDescBuilder.Build(connHandler.Document, id, forceSource, forcePath));
                }

                // The connection's steel object, viewed as an AutoConstructionObject, provides the
                // driver information; only the end locations go into the ends list.
                var steelObj = ApplicabilityRangeDescBuilder.GetSteelObject(connHandler.Document, connHandler.Id);
                var autoConn = steelObj as Autodesk.AdvanceSteel.ConstructionTypes.AutoConstructionObject;
                var connRule = new RuleApplicabilityConnection(autoConn);
                Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement[] steelElems;
                Autodesk.AdvanceSteel.ApplicabilityRanges.RuleApplicabilityPropertyId.eLocation[] locs;
                connRule.GetDriversInfo(out steelElems, out locs);
                ends = locs.ToList();
               
            }
            return true;
        }

    }
}
