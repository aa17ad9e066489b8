/*
 * Declares an empty MSTest class carrying the TestClass attribute; with no test methods,
 * initialization or cleanup, the runner discovers it but finds nothing in it to run.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using EbInstanceModel;
using IFC2X3;

namespace IFCUnitTests
{
    [TestClass]
    public class Dummy_Check_Stuff
    {
    }
}
