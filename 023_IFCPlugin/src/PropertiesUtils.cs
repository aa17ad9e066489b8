/*
 * Helpers that turn plain values and modeler bodies into IFC2X3 entities for export. The property
 * helpers build property sets, single values, list values, enumerated values and enumerations, and
 * add the new entity to EarlyBindingInstanceModel under the conditions noted for each method. A
 * value type is chosen by passing the Type of the IFC wrapper, such as typeof(IfcReal), and each
 * object is converted with the Convert class or an as-string cast. ConvertModelerToIfcBrep reads
 * vertex and face index data from a ModelerBody and rebuilds it as a faceted brep of poly loops,
 * without registering it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IFC2X3;
using Autodesk.AdvanceSteel.Modeler;
using EbInstanceModel;

namespace IFCPlugin
{
    /// <summary>
    /// IFC exporter of C# AdvanceSteel properties utilities.
    /// </summary>
    class PropertiesUtils
    {
        /// <summary>
        /// Create a IfcPropertySet from a name, description and a list of property.
        /// </summary>
        /// <param name="name">Name of the property set.</param>
        /// <param name="description">Description of the property set.</param>
        /// <param name="listProp">List of property (IfcProperty) contained in the set.</param>
        /// <returns>IfcPropertySet class wrapper.</returns>
        public static IfcPropertySet CreatePropertySet( string name, string description, List<IfcProperty> listProp )
        {
            // Each set draws a GlobalId from ContextIFC and shares the owner history; the
            // properties in listProp are attached as given, with no check or conversion.
            var ifcPropertySet = new IfcPropertySet
            {
                GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(),
                OwnerHistory = ContextIFC.Instance.IfcOwnerHistory,
                Name = name,
                Description = description,
                HasProperties = listProp
            };
            EarlyBindingInstanceModel.Add( ifcPropertySet );
            return ifcPropertySet;
        }

        /// <summary>
        /// Builds one property whose NominalValue wrapper is picked by type. For example,
        /// typeof(IfcInteger) with the value "42" goes through Convert.ToInt32 and yields an
        /// IfcInteger of 42.
        /// </summary>
        public static IfcPropertySingleValue CreatePropertySingleValue(string name, string description, Type type, Object value, IfcUnit unit)
        {
            IfcPropertySingleValue ifcPropSingle = new IfcPropertySingleValue
            {
                Name = name
            };

            // Description is set only when one is given.
            if (description != null)
            {
                ifcPropSingle.Description = description;
            }
            try
            { 
                // The string types use an as-cast, so a non-string value becomes a null label
                // rather than throwing.
                if (type == typeof(IfcLabel))
                {
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcLabel { Value = (value as string) } };
                }
                else if (type == typeof(IfcInteger))
                {
                    // Convert.ToInt32 rounds a fractional double to the nearest even integer, so
                    // 2.5 becomes 2.
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcInteger { Value = Convert.ToInt32(value) } };
                }
                else if (type == typeof(IfcReal))
                {
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcReal { Value = Convert.ToDouble(value) } };
                }
                else if (type == typeof(IfcPositiveLengthMeasure))
                {
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcPositiveLengthMeasure { Value = Convert.ToDouble(value) } };
                }
                else if (type == typeof(IfcBoolean))
                {
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcBoolean { Value = Convert.ToBoolean(value) } };
                }
                else if (type == typeof(IfcTimeStamp))
                {
                    // The DateTime goes through IfcTimeStamp.GetTimeStamp and is then narrowed to
                    // int by the cast.
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcTimeStamp { Value = (int)IfcTimeStamp.GetTimeStamp(Convert.ToDateTime(value)) } };
                }
                else if (type == typeof(IfcIdentifier))
                {
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcIdentifier { Value = (value as string) } };
                }
                else if (type == typeof(IfcPlaneAngleMeasure))
                {
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcPlaneAngleMeasure { Value = Convert.ToDouble(value) } };
                }
                else if (type == typeof(IfcCountMeasure))
                {
                    ifcPropSingle.NominalValue = new IfcValue { Value = new IfcCountMeasure { Value = Convert.ToInt32(value) } };
                }
                // This is also reached when type matches none of the branches; the property is
                // then registered with a unit but no NominalValue.
                ifcPropSingle.Unit = unit;

                EarlyBindingInstanceModel.Add(ifcPropSingle);
            }
            catch( Exception )
            {
            }
            return ifcPropSingle;
        }

        /// <summary>
        /// Shared by the list and enumeration helpers, this converts every element by the same
        /// rules as CreatePropertySingleValue and keeps their order. An unmatched type, including
        /// IfcCountMeasure, which has no branch here, returns an empty list. Conversion exceptions
        /// are not caught and pass to the caller.
        /// </summary>
        private static List<IfcValue> ConvertValueToListIfcValue(Type type, List<Object> values)
        {
            List<IfcValue> listIfcProp = new List<IfcValue>();
            if (type == typeof(IfcLabel))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcLabel { Value = (value as string) } });
                }
            }
            else if (type == typeof(IfcInteger))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcInteger { Value = Convert.ToInt32(value) } });
                }
            }
            else if (type == typeof(IfcReal))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcReal { Value = Convert.ToDouble(value) } });
                }
            }
            else if (type == typeof(IfcPositiveLengthMeasure))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcPositiveLengthMeasure { Value = Convert.ToDouble(value) } });
                }
            }
            else if (type == typeof(IfcBoolean))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcBoolean { Value = Convert.ToBoolean(value) } });
                }
            }
            else if (type == typeof(IfcTimeStamp))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcTimeStamp { Value = (int)IfcTimeStamp.GetTimeStamp(Convert.ToDateTime(value)) } });
                }
            }
            else if (type == typeof(IfcIdentifier))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcIdentifier { Value = (value as string) } });
                }
            }
            else if (type == typeof(IfcPlaneAngleMeasure))
            {
                foreach (var value in values)
                {
                    listIfcProp.Add(new IfcValue { Value = new IfcPlaneAngleMeasure { Value = Convert.ToDouble(value) } });
                }
            }
            return listIfcProp;
        }

        public static IfcPropertyListValue CreatePropertyListValue(string name, string description, Type type, List<Object> values, IfcUnit unit)
        {
            IfcPropertyListValue ifcListPropValue = new IfcPropertyListValue
            {
                Name = name
            };

            if (description != null)
            {
                ifcListPropValue.Description = description;
            }

            ifcListPropValue.ListValues = ConvertValueToListIfcValue(type, values);
            ifcListPropValue.Unit = unit;

            // Only a non-empty list is added to the model; with no values or an unmatched type,
            // the entity is returned unregistered.
            if( ifcListPropValue.ListValues.Count != 0)
                EarlyBindingInstanceModel.Add(ifcListPropValue);

            return ifcListPropValue;
        }

        public static IfcPropertyEnumeratedValue CreatePropertyEnumeratedValue(string name, string description, Type type, List<Object> values, IfcPropertyEnumeration enumerationReference)
        {
            IfcPropertyEnumeratedValue ifcEnumValue = new IfcPropertyEnumeratedValue
            {
                Name = name
            };

            if (description != null)
            {
                ifcEnumValue.Description = description;
            }

            // Unlike the list helper, this registers the entity even when the converted list is
            // empty; the referenced enumeration is attached as given.
            ifcEnumValue.EnumerationValues = ConvertValueToListIfcValue(type, values);
            ifcEnumValue.EnumerationReference = enumerationReference;
            EarlyBindingInstanceModel.Add(ifcEnumValue);
            return ifcEnumValue;
        }

        public static IfcPropertyEnumeration CreatePropertyEnumeration(string name, Type type, List<Object> values, IfcUnit unit)
        {
            // This lists the allowed values; an IfcPropertyEnumeratedValue points to it through
            // EnumerationReference.
            IfcPropertyEnumeration ifcEnumeration = new IfcPropertyEnumeration
            {
                Name = name,
                EnumerationValues = ConvertValueToListIfcValue(type, values),
                Unit = unit
            };
            EarlyBindingInstanceModel.Add(ifcEnumeration);
            return ifcEnumeration;
        }

        /// <summary>
        /// Method to convert a AS ModelerBody to an IfcFacetedBrep.
        /// </summary>
        /// <param name="body">AS ModelerBody to convert.</param>
        /// <returns>IfcFacetedBrep wrapper</returns>
        public static IfcFacetedBrep ConvertModelerToIfcBrep(ModelerBody body)
        {
            //Create an IfcFacetedBrep
            IfcFacetedBrep facetedBrep = new IfcFacetedBrep();

            //Get the brepInfo from the ModelerBody
            Autodesk.AdvanceSteel.Geometry.Point3d[] arrVert;
            ModelerBody.FaceInfo[] faceInfos;
            // getBrepInfo returns the vertex positions and, for each face, contours of indices
            // into that vertex array.
            body.getBrepInfo(out arrVert, out faceInfos);

            // If either output is null, the method returns an IfcFacetedBrep that has no Outer
            // shell.
            if( arrVert != null && faceInfos != null)
            {
                //Convert the Brep vertices to IfcCartesianPoints.
                List<IfcCartesianPoint> listIfcVert = Extensions.ToIfcCartesianPoints(arrVert);

                //Create an IfcClosedShell for the IfcFacetedBrep
                IfcClosedShell base_ShellClosed = new IfcClosedShell();
                // The shell is linked before its faces are added; the faces list is filled through
                // that same reference, so this order does not change the result.
                facetedBrep.Outer = base_ShellClosed;
                base_ShellClosed.CfsFaces = new List<IfcFace>();

                //Proceed each face to create IfcFace
                foreach (ModelerBody.FaceInfo faceInfo in faceInfos)
                {
                    IfcFace ifcFace = new IfcFace();
                    //Add the face to the closed shell.
                    base_ShellClosed.CfsFaces.Add(ifcFace);

                    //The face is an Outer bound.
                    ifcFace.Bounds = new List<IfcFaceBound>();
                    IfcFaceOuterBound ifc_faceOuterBound = new IfcFaceOuterBound();
                    ifcFace.Bounds.Add(ifc_faceOuterBound);
                    // Orientation true means the loop is used in the order of the body's contour
                    // indices.
                    ifc_faceOuterBound.Orientation = true;
                    //The IfcFaceOuterBound has an IfcPolyLoop for bound.
                    IfcPolyLoop ifc_PolyLoopOuter = new IfcPolyLoop();
                    ifc_faceOuterBound.Bound = ifc_PolyLoopOuter;
                    ifc_PolyLoopOuter.Polygon = new List<IfcCartesianPoint>();
                    //The bound is compose of IfcCartesianPoint of the father shape.
                    foreach (int id in faceInfo.OuterContour)
                    {
                        // Points are looked up in listIfcVert by contour id, so a box corner used
                        // by three faces puts the same list entry into three loops; an id beyond
                        // the list throws ArgumentOutOfRangeException.
                        ifc_PolyLoopOuter.Polygon.Add(listIfcVert[id]);
                    }

                    //The face might contains inner face. 
                    if (faceInfo.InnerContours != null)
                    {
                        // Each inner contour becomes a plain IfcFaceBound, a hole in the face,
                        // placed after the single outer bound; a null InnerContours leaves the
                        // face with only its outer bound.
                        foreach (int[] outerContour in faceInfo.InnerContours)
                        {
                            //Create an IfcFaceBound
                            IfcFaceBound ifc_FaceBound = new IfcFaceBound();
                            ifcFace.Bounds.Add(ifc_FaceBound);
                            ifc_FaceBound.Orientation = true;

                            //Add an IfcPolyLoop to the IfcFaceBound
                            IfcPolyLoop ifc_PolyLoop = new IfcPolyLoop();
                            ifc_FaceBound.Bound = ifc_PolyLoop;
                            ifc_PolyLoop.Polygon = new List<IfcCartesianPoint>();
                            foreach (int id in outerContour)
                            {
                                ifc_PolyLoop.Polygon.Add(listIfcVert[id]);
                            }
                        }
                    }
                }
            }
            // Unlike the property helpers, this does not add the brep to
            // EarlyBindingInstanceModel.
            return facetedBrep;
        }
    }
}
