using System;
using System.Collections.Generic;
using Analytical = AnalyticalAutomation.AnalyticalElements;
using AnalyticalAutomation.Properties;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Structure;
using Dynamo.Graph.Nodes;
using DynamoUnits;
using Revit.GeometryConversion;

namespace AnalyticalAutomation.Geometry
{
    /// <summary>
    ///     Helper operations for Analytical Automation - for Revit platform
    /// </summary>
    public static class Curve
    {
        #region Methods

        /// <summary>
        /// This method determines whether the Dynamo curve is valid for a Revit analytical line.
        /// For more information, see AnalyticalMember.IsValidCurve(Curve).
        /// </summary>
        /// <param name="curve"> Dynamo curve that needs to be checked. 
        /// A Revit analytical line can only be created from a Revit curve which is open and non-cyclic, and which meets the following requirement:
        /// 1. Straight lines must be no more than 100 feet in length. 
        /// </param>
        /// <returns name="bool"> In Dynamo Revit analytical members must be created using a curve, which represents the central line of the member. \n --> True. The curve can be used to create an analytical line. \n --> False. The curve cannot be used to create an analytical line.</returns>
        [NodeCategory("Query")]
        [MultiReturn(new []{ "bool","exceptionMessage"})]
        public static Dictionary<string, object> IsValidForAnalyticalMember(this Autodesk.DesignScript.Geometry.Curve curve)
        {
            if (curve == null)
                throw new ArgumentNullException(nameof(curve));

            var isValid = curve.IsValidForAnalyticalMemberWithStatus(out var status);

            return new Dictionary<string, object>
            {
                {"bool", isValid}, {"exceptionMessage", status.Message}
            };
        }

            /// <summary>
            /// This method determines whether the Dynamo curve is valid for a Revit analytical line.
            /// For more information, see AnalyticalMember.IsValidCurve(Curve).
            /// </summary>
            /// <param name="curve"> Dynamo curve that needs to be checked. 
            /// A Revit analytical line can only be created from a Revit curve which is open and non-cyclic, and which meets the following requirement:
            /// 1. Straight lines must be no more than 100 feet in length. 
            /// </param>
            /// <returns name="bool"> In Dynamo Revit analytical members must be created using a curve, which represents the central line of the member. \n --> True. The curve can be used to create an analytical line. \n --> False. The curve cannot be used to create an analytical line.</returns>
           internal static bool IsValidForAnalyticalMemberWithStatus(this Autodesk.DesignScript.Geometry.Curve curve, out CurveValidForAnalyticalMemberStatus status)
        {
            // Closed curves are rejected before conversion because analytical members need an open
            // curve.
            if (curve.IsClosed)
            {
                status = new CurveValidForAnalyticalMemberStatus(CurveValidForAnalyticalMemberStatusEnum.CurveClosed);
                return false;
            }

            try
            {
                // Conversion is tried on its own so a conversion failure is reported as a status
                // instead of an exception.
                curve.ToRevitType();//Check if curve can be transferred to DB.Curve
            }
            catch (Exception e)
            {
               status = new CurveValidForAnalyticalMemberStatus(CurveValidForAnalyticalMemberStatusEnum.NotValidForRevit);
                return false;
            }

            // The curve is converted again here; Revit's check covers the other rules, such as
            // line length.
            if (!AnalyticalMember.IsValidCurve(curve.ToRevitType()))
            {
                status = new CurveValidForAnalyticalMemberStatus(CurveValidForAnalyticalMemberStatusEnum.NotValidForRevit);
                return false;
            }

            status = new CurveValidForAnalyticalMemberStatus(CurveValidForAnalyticalMemberStatusEnum.Valid);
            return true;
        }

        #endregion //Methods

        #region Nested Types

        internal class CurveValidForAnalyticalMemberStatus
        {
            internal CurveValidForAnalyticalMemberStatusEnum Status { get; }

            internal string Message
            {
                get
                {
                    switch (Status)
                    {
                        case CurveValidForAnalyticalMemberStatusEnum.CurveClosed:
                            return Resources.R120;
                        case CurveValidForAnalyticalMemberStatusEnum.NotValidForRevit:
                            return Resources.R121;
                    }

                    // Valid and any unlisted status give an empty message.
                    return "";
                }
            }

            internal CurveValidForAnalyticalMemberStatus(CurveValidForAnalyticalMemberStatusEnum status)
            {
                Status = status;
            }
        }

        internal enum CurveValidForAnalyticalMemberStatusEnum
        {
            Valid,
            CurveClosed,
            NotValidForRevit
        }   

        #endregion //Nested Types
    }
}
