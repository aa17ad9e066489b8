/*
 * Base for the per-type converters. It holds the Advance Steel object that subclasses read, while
 * they implement the conversion to an IFC product, element creation and property attachment.
 */
using Autodesk.AdvanceSteel.CADAccess;
using IFC2X3;

namespace IFCPlugin
{
    abstract class ObjectConverter
    {
        private FilerObject _ASObject;
        protected FilerObject ASObject { get { return _ASObject; } }

        public ObjectConverter(FilerObject objAS) { _ASObject = objAS; }

        public abstract IfcProduct Convert();
        public abstract FilerObject.eObjectType GetElementType();
        protected abstract IfcProduct CreateIfcProduct();
        protected abstract void AddProperties(IfcProduct ifcElem);
    }
}
