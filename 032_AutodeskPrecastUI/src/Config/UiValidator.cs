/*
 * Parses and checks text typed into a WinForms TextBox against a Revit spec type, using the unit
 * settings of a Revit Document. Validate picks a path from the ForgeTypeId returned by
 * ValueUnitType: Number is parsed as an integer, Custom is not checked, and any other spec is
 * parsed as a double through UnitFormatUtils.TryParse. The parsed value is kept in IntegerValue or
 * DoubleValue, then the checks registered through AddIntValidityCheck or AddDoubleValidityCheck
 * run in order, and IsValid and Message record the outcome. SetTextBoxContent writes the stored
 * value back into the box, formatted with the document's units.
 */
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using JalranixLocalisation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace Autodesk.Precast.UI.Config
{
    public class UiValidator
    {
        /// <summary>
        /// Each member has exactly one entry in PairEnumToForgeUnits, which links it to a Revit
        /// SpecTypeId.
        /// </summary>
        public enum UiUnitType
        {
            UT_Custom = -1,
            UT_Length = 0,
            UT_Number = 4,
            UT_Reinforcement_Length = 85,
            UT_Mass = 98,
            UT_Reinforcement_Cover = 106,
            UT_Reinforcement_Spacing = 107,
            UT_Weight = 115,
            UT_MassDensity = 122

        };

        /// <summary>
        /// These localised strings are resolved once, when the class is first initialised, and are
        /// used as format strings whose {0} receives the limit of a failed check; _lclWrongValue is
        /// the default when a check is added without a message.
        /// </summary>
        public static readonly string _lclWrongValue = Localisation.Localise("messageWrongValue");
        public static readonly string msgMustBeGreaterThan = Localisation.Localise("messageValueMustBeGreaterThan");
        public static readonly string msgMustBeGreaterThenOrEqual = Localisation.Localise("messageValueMustBeGreaterThenOrEqual");
        public static readonly string msgMustBeLessThan = Localisation.Localise("messageValueMustBeLessThan");
        public static readonly string msgMustBeLessThenOrEqual = Localisation.Localise("messageValueMustBeLessThenOrEqual");
        public static readonly string msgMinLengthLessThanMaxLength = Localisation.Localise("msgMinLengthLessThanMaxLength");

        public static readonly Dictionary<UiUnitType, ForgeTypeId> PairEnumToForgeUnits = new Dictionary<UiUnitType, ForgeTypeId>
        {
            { UiUnitType.UT_Custom, SpecTypeId.Custom},
            { UiUnitType.UT_Length, SpecTypeId.Length},
            { UiUnitType.UT_Number, SpecTypeId.Number},
            { UiUnitType.UT_Reinforcement_Length, SpecTypeId.ReinforcementLength},
            { UiUnitType.UT_Mass, SpecTypeId.Mass},
            { UiUnitType.UT_Reinforcement_Cover, SpecTypeId.ReinforcementCover},
            { UiUnitType.UT_Reinforcement_Spacing, SpecTypeId.ReinforcementSpacing},
            { UiUnitType.UT_Weight, SpecTypeId.Weight},
            { UiUnitType.UT_MassDensity, SpecTypeId.MassDensity},
        };

        /// <summary>
        /// Can stay null after construction; GetUnits then calls SetDocument to look for one
        /// through the control's parent chain.
        /// </summary>
        protected Document _doc;
        private TextBox _control;


        /// <summary>
        /// Held as a delegate and called on every use, so Validate, the Add checks and
        /// SetTextBoxContent read the spec type current at that moment.
        /// </summary>
        public Func<ForgeTypeId> ValueUnitType { get; set; }
        private int _integerValue = 0;
        public int IntegerValue
        {
            set { _integerValue = value; }
            get { return _integerValue; }
        }
        /// <summary>
        /// ValidateDoubleValue passes this field straight to TryParse as an out argument, so every
        /// call to it overwrites the value, even when parsing fails.
        /// </summary>
        private double _doubleValue = 0;
        public double DoubleValue
        {
            set { _doubleValue = value; }
            get { return _doubleValue; }
        }

        //List of add on validation predicates - eg min value of x, max value of x
        public List<Func<int, string>> integerValidityFuncs { get; set; }
        /// <summary>
        /// Each check returns null or empty when the value passes and a message otherwise; they run
        /// in list order.
        /// </summary>
        public List<Func<double, string>> doubleValidityFuncs { get; set; }

        /// <summary>
        /// Starts true and changes only when Validate parses a Number or non-Custom value.
        /// </summary>
        public bool IsValid { get; set; }
        public string Message { get; set; }



        /// <summary>
        /// The document comes from the argument, else from ItGlobals.ActiveDocument; if both are
        /// null, the lookup is retried later by GetUnits.
        /// </summary>
        public UiValidator(
            Func<ForgeTypeId> unitType,
            TextBox control,
            Document doc = null)
        {
            _control = control;
            _doc = doc ?? ItGlobals.ActiveDocument;
            ValueUnitType = unitType;
            integerValidityFuncs = new List<Func<int, string>>();
            doubleValidityFuncs = new List<Func<double, string>>();

            IsValid = true;
        }

        /// <summary>
        /// Climbs from the text box through each Parent, reading by reflection a property named
        /// "Doc" and stopping at the first one that yields a Document.
        /// </summary>
        void SetDocument()
        {
            if (_doc != null)
                return;

            _doc = null;

            var lclControl = _control.isNotNull() == true ? _control as Control : null;

            // With no control, or before its window handle exists, the search is skipped and _doc
            // stays null, so a later GetUnits call tries again.
            if (lclControl.isNull() || lclControl.IsHandleCreated == false) return;

            do
            {
                Type lclType = lclControl.GetType();
                PropertyInfo lclDynProp = lclType.GetProperty("Doc");
                if (null != lclDynProp)
                {
                    _doc = lclDynProp.GetValue(lclControl, null) as Document;   //From here on we get the Units that we need.
                    if (_doc != null) break;
                }

                lclControl = lclControl.Parent;
            } while (null != lclControl);
            // Only reports the failure; GetUnits still falls back to imperial units.
            ItDebug.assert(_doc != null, "Document property could not be found, needed for the Units settings");
        }
        /// <summary>
        /// Returns the document's Units when a document can be found, otherwise a new imperial
        /// Units object, so parsing and formatting always have a unit set.
        /// </summary>
        public Units GetUnits()
        {
            Units lclUnits = new Units(UnitSystem.Imperial);  //should not be needed but is a fallback
            if (_doc == null)
                SetDocument();
            if (_doc != null)
                lclUnits = _doc.GetUnits();
            return lclUnits;
        }

        /////Validation functions

        public static Func<int, string> GetValidityPredicate(int limit, string message, Func<int, int, bool> predicate)
        {
            // The predicate gets (value, limit) and true means the value passes; for example, with
            // (v, l) => v > l and a limit of 0, the value 0 fails and the message gets "0" as {0}.
            var lclFunc = new Func<int, string>((value) =>
            {
                var invalid = !predicate(value, limit);
                var str = (string.Empty);

                if (invalid)
                {
                    str = string.Format(message, limit.ToString());
                }
                return str;
            });
            return lclFunc;
        }

        /// <summary>
        /// The predicate gets (value, limit, -1d). On failure the limit is formatted in the
        /// captured units at the accuracy from ItGlobals.GetMaxAccuracy, so the message shows it in
        /// the user's units; unit and valueUnitType are fixed at creation, not looked up again when
        /// the check runs.
        /// </summary>
        public static Func<double, string> GetValidityPredicate(double limit, string message,
            Func<double, double, double, bool> predicate, Units unit, ForgeTypeId valueUnitType)
        {
            Func<double, string> lclFunc = new Func<double, string>(
                (value) =>
                {
                    var invalid = !predicate(value, limit, -1d);
                    var str = (string.Empty);

                    if (invalid)
                    {
                        var pFormatOptions = new FormatValueOptions();
                        var fos = unit.GetFormatOptions(valueUnitType);
                        fos.Accuracy = ItGlobals.GetMaxAccuracy(fos.GetUnitTypeId());
                        pFormatOptions.SetFormatOptions(fos);
                        string strToDisp = UnitFormatUtils.Format(unit, valueUnitType, limit, true, pFormatOptions);
                        str = string.Format(message, strToDisp);
                    }
                    return str;
                });
            return lclFunc;
        }

        /// <summary>
        /// Same test as the unit-aware overload, but the limit appears in the message as its raw
        /// ToString() text, with no unit conversion.
        /// </summary>
        public static Func<double, string> GetValidityPredicate(double limit, string message, Func<double, double, double, bool> predicate)
        {
            var lclFunc = new Func<double, string>((value) =>
            {
                var invalid = !predicate(value, limit, -1d);
                var str = (string.Empty);

                if (invalid)
                {
                    str = string.Format(message, limit.ToString());
                }
                return str;
            });
            return lclFunc;
        }

        /// <summary>
        /// Text that starts with "=" goes through UnitFormatUtils.TryParse and is rounded to an int
        /// by Convert.ToInt32, which rounds halves to even (2.5 gives 2, 3.5 gives 4); any other
        /// text must be a plain integer for int.Parse.
        /// </summary>
        bool ValidateIntegerValue(string textBoxText)
        {
            string validityMsg = string.Empty;
            if (textBoxText.IndexOf("=", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                double val = 0;
                Units lclUnits = GetUnits();
                if (UnitFormatUtils.TryParse(lclUnits, ValueUnitType(), textBoxText, out val, out validityMsg))
                {
                    try
                    {
                        IntegerValue = Convert.ToInt32(val);
                        IsValid = true;
                    }
                    catch (OverflowException ex)
                    {
                        IsValid = false;
                        Message = string.Copy(ex.Message);
                    }
                }
                else
                {
                    IsValid = false;
                    Message = validityMsg;
                }
            }
            else
            {
                try
                {
                    IntegerValue = int.Parse(textBoxText);
                    IsValid = true;
                }
                catch (Exception ex)
                {
                    IsValid = false;
                    Message = string.Copy(ex.Message);
                }
            }

            if (IsValid)
            {
                // All stops at the first check that returns a message, so Message holds only that
                // first failure; if every check passes, it holds the last check's empty result.
                IsValid = integerValidityFuncs.All((func) =>
                {
                    validityMsg = func(IntegerValue);
                    return string.IsNullOrEmpty(validityMsg);
                });
                Message = validityMsg;
            }
            return IsValid;
        }

        /// <summary>
        /// TryParse decides IsValid; extra checks run only after a successful parse, and Message is
        /// always set, so a parse error message reaches the caller.
        /// </summary>
        bool ValidateDoubleValue(string textBoxText)
        {
            string validityMsg = string.Empty;
            Units eUnit = GetUnits();

            IsValid = UnitFormatUtils.TryParse(eUnit, ValueUnitType(), textBoxText, out _doubleValue, out validityMsg);

            if (IsValid)
            {
                IsValid = doubleValidityFuncs.All((func) =>
                {
                    validityMsg = func(DoubleValue);
                    return string.IsNullOrEmpty(validityMsg);
                });
            }
            Message = validityMsg;

            return IsValid;
        }

        /// <summary>
        /// Custom specs return true without changing IsValid or Message. The integer path runs only
        /// for an exact Number match.
        /// </summary>
        public bool Validate(string textBoxText)
        {
            bool ok = true;
            if (SpecTypeId.Number.StrictlyEquals(ValueUnitType()))
            {
                ok = ValidateIntegerValue(textBoxText);
            }
            else if ((SpecTypeId.Custom.StrictlyEquals(ValueUnitType())) == false)
            {
                ok = ValidateDoubleValue(textBoxText);
            }

            return ok;
        }

        /// <summary>
        /// The Units captured here are used for that check's message from then on. The assert
        /// expects one of the seven spec types accepted by IsDoubleValue.
        /// </summary>
        public void AddDoubleValidityCheck(Func<double, double, double, bool> func, double limit, string message = null)
        {
            bool lclIsDoubleValue = IsDoubleValue(ValueUnitType());
            ItDebug.assert(lclIsDoubleValue, "Wrong validity check for this control! Should this edit a double? The check the 'bIsDoubleValue' value");
            if (message == null)
                message = UiValidator._lclWrongValue;
            var lclUnits = GetUnits();

            Func<double, string> lclFunc = GetValidityPredicate(limit, message, func, lclUnits, ValueUnitType());
            doubleValidityFuncs.Add(lclFunc);
        }

        /// <summary>
        /// Expects the spec to be Number, the only type Validate parses as an integer.
        /// </summary>
        public void AddIntValidityCheck(Func<int, int, bool> func, int limit, string message = null)
        {
            ItDebug.assert(ValueUnitType().StrictlyEquals(SpecTypeId.Number), "Wrong validity check for this control! Should this edit an integer?");
            if (message == null)
                message = UiValidator._lclWrongValue;

            Func<int, string> lclFunc = UiValidator.GetValidityPredicate(limit, message, func);
            integerValidityFuncs.Add(lclFunc);
        }

        /// <summary>
        /// True for seven spec types, from Length to ReinforcementCover; Number, Custom and every
        /// other spec give false.
        /// </summary>
        public static bool IsDoubleValue(ForgeTypeId valueUnitType)
        {
            bool lclIsDoubleValue = false;
            lclIsDoubleValue |= valueUnitType.StrictlyEquals(SpecTypeId.Length);
            lclIsDoubleValue |= valueUnitType.StrictlyEquals(SpecTypeId.Mass);
            lclIsDoubleValue |= valueUnitType.StrictlyEquals(SpecTypeId.MassDensity);
            lclIsDoubleValue |= valueUnitType.StrictlyEquals(SpecTypeId.ReinforcementSpacing);
            lclIsDoubleValue |= valueUnitType.StrictlyEquals(SpecTypeId.Weight);
            lclIsDoubleValue |= valueUnitType.StrictlyEquals(SpecTypeId.ReinforcementLength);
            lclIsDoubleValue |= valueUnitType.StrictlyEquals(SpecTypeId.ReinforcementCover);
            return lclIsDoubleValue;
        }
        /// <summary>
        /// Custom leaves the text as it is. Double specs format DoubleValue with an accuracy chosen
        /// by the Le comparison between the ItGlobals maximum and the document's own accuracy. Any
        /// other spec formats IntegerValue, widened to double, with default options.
        /// </summary>
        public void SetTextBoxContent()
        {
            if (ValueUnitType().StrictlyEquals(SpecTypeId.Custom))
                return; //No point trying to help. This has a specific string outlined in the textBox.Text

            double lclDouble = IsDoubleValue(ValueUnitType()) ?
                                DoubleValue :
                                IntegerValue;

            Units lclUnits = GetUnits();
            if (IsDoubleValue(ValueUnitType()))
            {
                var lclOpts = new FormatValueOptions();

                var lclFos = lclUnits.GetFormatOptions(ValueUnitType());
                double maxAlowed = ItGlobals.GetMaxAccuracy(lclFos.GetUnitTypeId());
                double desired = lclFos.Accuracy;
                lclFos.Accuracy = maxAlowed.Le(desired, -1d) ? maxAlowed : desired;

                lclOpts.SetFormatOptions(lclFos);
                _control.Text = UnitFormatUtils.Format(lclUnits, ValueUnitType(), lclDouble, true, lclOpts);

            }
            else
                _control.Text = UnitFormatUtils.Format(lclUnits, ValueUnitType(), lclDouble, true);
        }
    }
}
