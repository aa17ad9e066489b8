/*
 * Geometry wrapper that narrows the base wrapper's type parameter to Dynamo Geometry and passes
 * the object straight through.
 */
using Autodesk.DesignScript.Geometry;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Geometry
{
    public class GeometryDynSuppsDynRvt<T> : BaseDynSuppsDynRvt<T> where T : Autodesk.DesignScript.Geometry.Geometry
    {
        public GeometryDynSuppsDynRvt(T geometry) : base(geometry) { }
    }
}
