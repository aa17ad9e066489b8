/*
 * Shared helpers for the bending-detail tests. There is one HostSession, started with
 * BendingDetailsApplication's OnStartup as the host would start it. There are also builders for
 * documents, transactions, bar types, bars and detail types. Lengths are given in millimetres and
 * turned into the host's feet. The assembly attribute runs the tests one after another, and they
 * all use Session.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using BendingDetails;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BendingDetails.Tests
{
    /// <summary>One host session with the add-in started as the host starts it, and a model of bars.</summary>
    internal static class RebarModel
    {
        /// <summary>
        /// Start runs once, when RebarModel is first used; a failed startup assertion surfaces as a
        /// type initialisation error.
        /// </summary>
        internal static readonly HostSession Session = Start();

        private static HostSession Start()
        {
            var session = new HostSession();
            Assert.Equal(ExternalDBApplicationResult.Succeeded, new BendingDetailsApplication().OnStartup(session.CreateControlledApplication()));
            return session;
        }

        /// <summary>
        /// There are 304.8 mm to the foot, so Mm(1000) is about 3.2808.
        /// </summary>
        internal static double Mm(double mm) => mm / 304.8;
        internal static XYZ P(double x, double y) => new XYZ(Mm(x), Mm(y), 0);

        internal static Document NewDocument() => Session.Application.NewProjectDocument((string)null);

        /// <summary>
        /// Runs work inside a started transaction and commits it; if work throws, the using
        /// disposes the transaction without Commit.
        /// </summary>
        internal static T InTransaction<T>(Document doc, Func<T> work)
        {
            using (var t = new Transaction(doc, "model"))
            {
                t.Start();
                T result = work();
                t.Commit();
                return result;
            }
        }

        internal static RebarBarType BarType(Document doc)
        {
            RebarBarType type = RebarBarType.Create(doc);
            type.BarModelDiameter = Mm(12);
            // These 48 mm bend diameters give the ⌀ 48 texts and, with the 12 mm bar, the 30 mm
            // bend radius checked in GeometryTests.
            type.StandardBendDiameter = Mm(48);
            type.StandardHookBendDiameter = Mm(48);
            return type;
        }

        /// <summary>
        /// The same hook, or none, goes at both ends, both oriented Left; the normal is along Z, so
        /// bars drawn at z 0 lie in the XY plane.
        /// </summary>
        internal static Rebar Bar(Document doc, RebarBarType type, IList<Curve> curves, RebarHookType hook = null) =>
            Rebar.CreateFromCurves(doc, RebarStyle.Standard, type, hook, hook, null, XYZ.BasisZ, curves,
                RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);

        internal static RebarBendingDetailType DetailType(Document doc)
        {
            RebarBendingDetailType type = RebarBendingDetailType.Create(doc);
            // All four dimension types are created and their ids stored on the detail type before
            // the loop sets millimetre units on each.
            type.SegmentLengthDimensionTypeId = DimensionType.Create(doc, "Linear", DimensionStyleType.Linear).Id;
            type.AngularDimensionTypeId = DimensionType.Create(doc, "Angular", DimensionStyleType.Angular).Id;
            type.DiameterDimensionTypeId = DimensionType.Create(doc, "Diameter", DimensionStyleType.Diameter).Id;
            type.RadialDimensionTypeId = DimensionType.Create(doc, "Radial", DimensionStyleType.Radial).Id;
            foreach (ElementId id in new[] { type.SegmentLengthDimensionTypeId, type.AngularDimensionTypeId, type.DiameterDimensionTypeId, type.RadialDimensionTypeId })
                ((DimensionType)doc.GetElement(id)).SetUnitsFormatOptions(new FormatOptions(UnitTypeId.Millimeters));
            // Angles are formatted in degrees, so the angular dimensions read 90.
            doc.GetUnits().SetFormatOptions(SpecTypeId.Angle, new FormatOptions(UnitTypeId.Degrees));
            return type;
        }
    }
}
