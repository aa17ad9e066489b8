/*
 * Tests reading, writing and checking applicability ranges on steel connection types. Connection
 * creates a type and a handler on host element 2 and links a steel joint to the handler. That
 * joint is driven by an HEA200 beam linked to the same element. Heights builds a one-row table
 * with a single ProfileHeight condition. The tests save a table on the type and read it back,
 * check the handler against ranges that include or exclude the driver's profile, and read a type
 * that never had ranges saved.
 */
using System.Collections.Generic;
using Autodesk.AdvanceSteel.ApplicabilityRanges;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Xunit;

namespace Autodesk.SteelConnectionsDB.Tests
{
    public class ApplicabilityRangesTests
    {
        /// <summary>A connection type and a connection on the column, whose joint is driven by its HEA200.</summary>
        private static StructuralConnectionHandler Connection(SteelModel model, out StructuralConnectionHandlerType type)
        {
            // The beam is linked to host element 2, the element the handler is created on below,
            // so the joint's driver and the connection point to one element.
            var column = model.AddBeam(2, "HEA200");
            StructuralConnectionHandler handler;
            using (var t = new Transaction(model.Doc, "connection"))
            {
                t.Start();
                type = StructuralConnectionHandlerType.Create(model.Doc, "Base plate");
                handler = StructuralConnectionHandler.Create(model.Doc, new List<ElementId> { new ElementId(2) }, type.Id);
                t.Commit();
            }
            var joint = new AutoConstructionObject();
            joint.Drivers.Add(column.GetObjectId());
            // Linking the joint to the handler's id lets the validator go from the handler to the
            // joint, then to its driver's HEA200 profile.
            model.Link(joint, handler.Id.IntegerValue);
            return handler;
        }

        private static RuleApplicabilityRangeTable Heights(double min, double max)
        {
            var row = new RuleApplicabilityRangeRow();
            row.Conditions.Add(new RuleApplicabilityCondition(0, new RuleApplicabilityPropertyId("ProfileHeight"), min, max));
            var table = new RuleApplicabilityRangeTable();
            table.Rows.Add(row);
            return table;
        }

        [Fact]
        public void Ranges_SavedOnTheType_ReadBackAndValidated()
        {
            var model = new SteelModel();
            var handler = Connection(model, out var type);

            ApplicabilityRangesAccess.SaveRanges(type, Heights(150, 250));
            var read = ApplicabilityRangesAccess.GetRanges(type);

            // Max of 250 on the read-back condition shows that the values saved on the type come
            // back from it.
            Assert.Equal(250, read.Rows[0].Conditions[0].Max);
            // An HEA200 section is 190 mm deep under the European standard, which lies inside 150
            // to 250, so the handler is valid.
            Assert.True(ApplicabilityRangeValidator.Validate(handler, read, "", ""));
        }

        [Fact]
        public void Ranges_ProfileOutsideTheRange_IsInvalid()
        {
            var model = new SteelModel();
            var handler = Connection(model, out var type);

            // 190 lies below 300, so the table overload returns false and the single-row overload
            // returns eInvalid for the same range.
            Assert.False(ApplicabilityRangeValidator.Validate(handler, Heights(300, 400), "", ""));
            Assert.Equal(RuleApplicabilityCondition.eValidationResult.eInvalid,
                ApplicabilityRangeValidator.Validate(handler, Heights(300, 400).Rows[0], "", ""));
        }

        [Fact]
        public void Ranges_TypeWithoutRanges_ReadsEmpty()
        {
            var model = new SteelModel();
            Connection(model, out var type);

            // Nothing was saved on this type, so GetRanges gives a table with no rows rather than
            // null.
            Assert.Empty(ApplicabilityRangesAccess.GetRanges(type).Rows);
        }
    }
}
