// Stand-in for the host's element of a linked external data type: the type a link's instances refer to.
namespace Autodesk.Revit.DB
{
    public class ExternalDataTypeElement : ElementType
    {
        internal ExternalDataTypeElement() { }
        internal ExternalDataType Data { get; set; }
        public ExternalDataTypeStatus Status { get; internal set; } = ExternalDataTypeStatus.Loaded;
    }
}
