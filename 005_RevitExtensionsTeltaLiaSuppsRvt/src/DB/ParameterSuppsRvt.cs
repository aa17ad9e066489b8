/*
 * Wraps a Revit parameter so its value can be overwritten with the value of another parameter.
 */
using Autodesk.Revit.DB;

namespace RevitExtensionsTeltaLia.SuppsRvt.DB
{
    public class ParameterSuppsRvt
    {
        private Parameter _parameter;

        public ParameterSuppsRvt(Parameter parameter)
        {
            _parameter = parameter;
        }

        /// <summary>
        /// Returns without changes when either parameter is null. Otherwise it reads the source
        /// with the accessor that matches the source's StorageType and passes that value to Set on
        /// the wrapped parameter, so the target must accept the source's storage type.
        /// </summary>
        public void SetByCopyingOtherParameterValue(Parameter otherParameter)
        {
            if (_parameter == null || otherParameter == null) { return; }

            switch (otherParameter.StorageType)
            {
                case StorageType.Integer:
                    _parameter.Set(otherParameter.AsInteger());
                    break;
                case StorageType.Double:
                    _parameter.Set(otherParameter.AsDouble());
                    break;
                case StorageType.String:
                    _parameter.Set(otherParameter.AsString());
                    break;
                case StorageType.ElementId:
                    _parameter.Set(otherParameter.AsElementId());
                    break;
                // Any other storage type, such as None, falls back to the source's display text
                // from AsValueString.
                default:
                    _parameter.Set(otherParameter.AsValueString());
                    break;
            }
        }
    }
}
