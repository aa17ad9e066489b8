/*
 * Holds a triangle mesh as vertex and facet lists. IsValid requires at least three vertices and
 * one facet.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;

namespace RVT2LMV
{
	public class SpatialTriMesh
	{
		public IList<XYZ> vertices;
		public IList<Int3> facets;

		public SpatialTriMesh()
		{
			vertices = new List<XYZ>();
			facets = new List<Int3>();
		}

		public void DismissMeshInformation()
		{
			// New lists are assigned rather than clearing the old ones, so lists taken earlier
			// keep their contents.
			vertices = new List<XYZ>();
			facets = new List<Int3>();
		}

		public bool IsValid() => vertices != null && facets != null && vertices.Count > 2 && facets.Count > 0;
	}
}
