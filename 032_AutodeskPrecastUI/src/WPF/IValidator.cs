/*
 * Checks a double against a settable limit and reports its validator kind and error message.
 */
using Autodesk.Precast.UI.Config;

namespace Autodesk.Precast.UI.WPF
{
    public interface IValidator
    {
        double LimitValue { get; set; }

        UnitValidator.ValidatorType GetValidatorType();

        string GetErrorMessage();

        bool Validate(double value);
    }
}
