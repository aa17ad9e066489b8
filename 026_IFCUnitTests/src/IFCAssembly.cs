/*
 * An MSTest class for IFC export of assemblies. ClassInit opens a millimetre test model and sets
 * silent and EPD modes as drawing defaults. Every test starts by resetting the early-binding
 * instance model and clearing the static expectation fields. Helpers create beams and plates and
 * weld them with an on-site weld point, each inside its own document lock and transaction.
 * MatchBeamPos and MatchPlane check results against the expected beam directions and planes stored
 * in the static arrays, using the shared tolerance.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Utils;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace IFCUnitTests
{
	[TestClass]
	public class IFCAssembly
	{
		const string _ifFileName = "test_assembly.ifc";
		/// <summary>
		/// Set once in ClassInit from Path.GetTempPath; GetIFCFileName simply appends the fixed
		/// file name to it.
		/// </summary>
		private static string _tempPath = "";
		private static Point3d[] _ptsBeamsStart = null;
		private static Point3d[] _ptsBeamsEnd = null;
		private static Vector3d[] _vBeamsNorms = null;
		private static Plane[] _plPlates = null;
		private static Plane[] _plShortenings = null;
		private static int _nAsmType = 0;
		private static int _nOperation = 0;
		private static bool _bMirrored = false;
		private static int _nAssemblies = 0;
		private static ObjectId _objToMoveId = null;
		private static int _nMoveCode = 0;
		/// <summary>
		/// A 0.01 tolerance shared by every direction and plane comparison in the two matchers.
		/// </summary>
		private static Tol _tol = new Tol(0.01, 0.01);		

		[ClassInitialize]
		public static void ClassInit(TestContext tc)
		{
			_tempPath = Path.GetTempPath();
			Utilities.OpenTestModel(@"model_mm");
			// The document is locked before the transaction and unlocked after it is disposed;
			// each helper below repeats this order.
			DocumentManager.LockCurrentDocument();
			using (var transaction = TransactionManager.StartTransaction())
			{
				DatabaseUtils.setDwgDataDefault("C0_SilentMode", 1);
				DatabaseUtils.setDwgDataDefault("C0_EPDMode", 2);
			}
			DocumentManager.UnlockCurrentDocument();
		}

		[ClassCleanup]
		public static void ClassCleanup()
		{
			EbInstanceModel.EarlyBindingInstanceModel.Reset();
			Utilities.Cleanup();
			Utilities.CloseCurrentModel();
		}

		[TestInitialize]
		public void TestInitialize()
		{
			// Static fields outlive a single test, so each one is reset here so that expectations
			// from one test cannot reach the next.
			EbInstanceModel.EarlyBindingInstanceModel.Reset();
			_nAsmType = 0;
			_nOperation = 0;
			_ptsBeamsStart = null;
			_ptsBeamsEnd = null;
			_vBeamsNorms = null;
			_plPlates = null;
			_plShortenings = null;
			_bMirrored = false;
			_objToMoveId = null;
			_nMoveCode = 0;
			_nAssemblies = 0;
		}

		[TestCleanup]
		public void TestCleanup()
		{
			EbInstanceModel.EarlyBindingInstanceModel.Reset();
		}

		private string GetIFCFileName()
		{
			return _tempPath + _ifFileName;
		}

		private ObjectId BuildBeam(Point3d ptStart, Point3d ptEnd, Vector3d vNormal, string strProfile)
		{
			DocumentManager.LockCurrentDocument();
			ObjectId objId;
			using (var transaction = TransactionManager.StartTransaction())
			{
				// Every beam gets material ASTMA992 and role Column, whatever profile is passed.
				objId = Utilities.CreateBeam(ptStart, ptEnd, vNormal, strProfile, "ASTMA992");
				Beam beam = (Beam)DatabaseManager.Open(objId);
				beam.Role = "Column";
				var role = beam.Role;
			}
			DocumentManager.UnlockCurrentDocument();
			return objId;
		}

		private ObjectId BuildPlate(Plane pl)
		{
			DocumentManager.LockCurrentDocument();
			ObjectId objId;
			using (var transaction = TransactionManager.StartTransaction())
			{
				Plate plate = Utilities.CreatePlate(pl, pl.Origin);
				plate.Role = "Plate";
				objId = plate.GetObjectId();
			}
			DocumentManager.UnlockCurrentDocument();
			return objId;
		}

		private void WeldObjects(ObjectId[] ids, Point3d ptWeldPos)
		{
			DocumentManager.LockCurrentDocument();
			using (var transaction = TransactionManager.StartTransaction())
			{
				var weldPoint = new WeldPoint(ptWeldPos, Vector3d.kXAxis, Vector3d.kYAxis);
				weldPoint.WriteToDb();
				int nObjCount = ids.Length;
				// The opened objects are gathered in a HashSet before connecting, so equal objects
				// are passed to Connect only once.
				HashSet<FilerObject> lstObjs = new HashSet<FilerObject>();
				for (int i = 0; i < nObjCount; i++)
				{
					lstObjs.Add(DatabaseManager.Open(ids[i]));
				}
				var connectionObjs = lstObjs.ToArray();
				weldPoint.Connect(connectionObjs, AtomicElement.eAssemblyLocation.kOnSite);

				Utilities.AddIdToDel(weldPoint.GetObjectId());
			}
			DocumentManager.UnlockCurrentDocument();
		}

		private static bool MatchBeamPos(Vector3d vX, Vector3d vNorm)
		{
			int nBeams = 0;
			// Both point arrays must be set, or the count stays 0 and the result is false. The
			// count comes from the start array, so the end and normal arrays must be at least as
			// long. For example, a start of (0,0,0) and an end of (0,0,3000) give +Z, which
			// matches vX (0,0,1).
			if (_ptsBeamsStart != null && _ptsBeamsEnd != null)
				nBeams = _ptsBeamsStart.Length;
			bool bFound = false;
			for (int i = 0; i < nBeams; i++)
			{
				if ((_ptsBeamsEnd[i] - _ptsBeamsStart[i]).IsCodirectionalTo(vX, _tol) &&
					_vBeamsNorms[i].IsCodirectionalTo(vNorm, _tol))
				{
					bFound = true;
					break;
				}
			}
			return bFound;
		}

		private static bool MatchPlane(Plane pl, Plane[] expected)
		{
			int nPlanes = 0;
			// A null expected array leaves the count at 0, so no plane matches.
			if (expected != null)
				nPlanes = expected.Length;
			bool bFound = false;
			for (int i = 0; i < nPlanes; i++)
			{
				if (expected[i].IsEqualTo(pl, _tol))
				{
					bFound = true;
					break;
				}
			}
			return bFound;
		}
	}
}
