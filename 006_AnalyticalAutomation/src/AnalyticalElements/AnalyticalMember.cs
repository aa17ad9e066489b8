/*
 * Wraps a Revit structural analytical member for Dynamo. It can create a new member from a
 * DesignScript curve, create, reshape or reuse the member associated with a physical element, or
 * wrap an existing member. Each constructor passes through SafeInit into
 * InternalSetAnalyticalMember, which stores the Revit object together with its id and unique id.
 * ByElement first looks up an existing association, then chooses whether to create, reshape or
 * only wrap the member. It then copies the cross-section rotation, structural role, section type
 * and material from the element. The public setters SetCurve and SetStructuralRole place their
 * document edits between EnsureInTransaction and TransactionTaskDone.
 */
namespace AnalyticalAutomation.AnalyticalElements
{
    using System;
    using System.Linq;
    using Autodesk.DesignScript.Geometry;
    using Autodesk.DesignScript.Runtime;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt;
    using DynamoServices;
    using Dynamo.Graph.Nodes;
    using Revit.GeometryConversion;
    using RevitServices.Transactions;
    using Curve = Autodesk.DesignScript.Geometry.Curve;

    /// <summary>
    /// This class is responsible for creating/updating a Revit analytical members
    /// given a design script curve. It can also get the curve of an existing analytical member.
    /// </summary>
    /// <family>analyticalMember</family>
    [RegisterForTrace]
    public class AnalyticalMember : AnalyticalElement
    {
        /// <summary>
        /// Wraps a member that already exists in the document and leaves its geometry and
        /// parameters unchanged.
        /// </summary>
        private AnalyticalMember( Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMember ) // Constructor used for an existing analytical member
        {
            SafeInit( () =>
            {
                InitExistingAnalyticalMember( analyticalMember );
            } );
        }

        private AnalyticalMember( Autodesk.Revit.DB.Curve curve, Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMember ) // Constructor used for an existing analytical member, with a new curve
        {
            SafeInit( () =>
            {
                InitExistingAnalyticalMember( analyticalMember );
            } );

            // The new curve is applied only after SafeInit has bound the existing member, so that
            // same member is reshaped in place and no new element is created. This helper does not
            // open a transaction itself.
            setCurve( curve );
        }

        /// <summary>
        /// Revit creates a new member in the active document along the converted curve.
        /// </summary>
        private AnalyticalMember( Autodesk.Revit.DB.Curve curve ) // Constructor used for a brand new analytical member
        {
            SafeInit( () =>
            {
                InitNewAnalyticalMember( curve );
            } );
        }

        internal Autodesk.Revit.DB.Structure.AnalyticalMember InternalAnalyticalMember { get; private set; }

        public override Element InternalElement { get { return InternalAnalyticalMember; } }

        /// <summary>
        /// Returns null when the element is null, when the document has no association manager,
        /// when the element has no association, or when the associated id does not resolve to an
        /// AnalyticalMember.
        /// </summary>
        private static Autodesk.Revit.DB.Structure.AnalyticalMember getTracedAnalyticalMemberIfExists(
            Revit.Elements.Element element )
        {
            if( element == null )
            {
                return null;
            }

            AnalyticalToPhysicalAssociationManager analyticalToPhysicalAssocManager =
                AnalyticalToPhysicalAssociationManager.GetAnalyticalToPhysicalAssociationManager( RevitShared.Document );

            if( analyticalToPhysicalAssocManager == null || !analyticalToPhysicalAssocManager.HasAssociation( element.InternalElement.Id ) )
            {
                return null;
            }

            ElementId analyticalMemberId = analyticalToPhysicalAssocManager.GetAssociatedElementId( element.InternalElement.Id );
            // The as cast gives null when the associated element is some other kind of element,
            // and that null becomes this method's null result.
            var analyticalMember = RevitShared.Document.GetElement( analyticalMemberId ) as Autodesk.Revit.DB.Structure.AnalyticalMember;

            if( analyticalMember == null )
            {
                return null;
            }

            return analyticalMember;
        }

        private void InitExistingAnalyticalMember( Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMember )
        {
            InternalSetAnalyticalMember( analyticalMember );
        }

        private void InitNewAnalyticalMember( Autodesk.Revit.DB.Curve curve )
        {
            InternalSetAnalyticalMember( Autodesk.Revit.DB.Structure.AnalyticalMember.Create( RevitShared.Document, curve ) );
        }

        /// <summary>
        /// Keeps the wrapped object, its ElementId and its UniqueId in step. Every constructor path
        /// reaches this method through SafeInit.
        /// </summary>
        private void InternalSetAnalyticalMember( Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMember )
        {
            this.InternalAnalyticalMember = analyticalMember;
            this.InternalElementId = analyticalMember.Id;
            this.InternalUniqueId = analyticalMember.UniqueId;
        }

        [IsVisibleInDynamoLibrary( false )]
        public void SetCurve( Curve curve )
        {
            if( curve == null )
            {
                return;
            }

            AnalyticalAutomation.Geometry.Curve.CurveValidForAnalyticalMemberStatus status;
            if( !AnalyticalAutomation.Geometry.Curve.IsValidForAnalyticalMemberWithStatus( curve, out status ) )
            {
                throw new Exception( string.Format( Properties.Resources.R108, status.Message, "curve" ) );
            }

            TransactionManager.Instance.EnsureInTransaction( RevitShared.Document );
            setCurve( curve.ToRevitType() );
            TransactionManager.Instance.TransactionTaskDone();
        }

        /// <summary>
        /// Has no transaction of its own. SetCurve supplies one around this call.
        /// </summary>
        private void setCurve( Autodesk.Revit.DB.Curve curve )
        {
            InternalAnalyticalMember.SetCurve( curve );
        }

        /// <summary>
        /// The centreline of this analytical member.
        /// </summary>
        public Curve Curve
        {
            get
            {
                // Reads the current Revit curve on every access and converts it to DesignScript
                // geometry, so edits made elsewhere show up here.
                return InternalAnalyticalMember.GetCurve().ToProtoType( true );
            }
        }

        public object StructuralRole
        {
            // Returns the Revit enum boxed as object.
            get
            {
                return this.InternalAnalyticalMember.StructuralRole;
            }
        }

        /// <summary>
        /// A null argument maps to StructuralRoleUndefined. The method returns the same instance so
        /// that calls can be chained.
        /// </summary>
        public AnalyticalMember SetStructuralRole( AnalyticalStructuralRole? structuralRole )
        {
            if( !structuralRole.HasValue )
            {
                structuralRole = AnalyticalStructuralRole.StructuralRoleUndefined;
            }

            TransactionManager.Instance.EnsureInTransaction( RevitShared.Document );
            this.InternalAnalyticalMember.StructuralRole = structuralRole.Value;
            TransactionManager.Instance.TransactionTaskDone();

            return this;
        }

        /// <summary>
        /// Creates (or gets, if such analytical member already exists) an analytical member given a centreline curve.
        /// </summary>
        /// <param name="curve">Centreline curve for the analytical member.</param>
        /// <returns>The created Analytical Member.</returns>
        public static AnalyticalMember ByCurve( Curve curve )
        {
            // The checks run in order and each one throws: family document first, then a null
            // curve, then geometric validity.
            if( RevitShared.Document.IsFamilyDocument )
            {
                throw new Exception( Properties.Resources.R109 );
            }

            if( curve == null )
            {
                throw new ArgumentNullException( "curve" );
            }

            AnalyticalAutomation.Geometry.Curve.CurveValidForAnalyticalMemberStatus status;
            if( !AnalyticalAutomation.Geometry.Curve.IsValidForAnalyticalMemberWithStatus( curve, out status ) )
            {
                throw new Exception( string.Format( Properties.Resources.R110, status.Message, "curve" ) );
            }

            return new AnalyticalMember( curve.ToRevitType() );
        }

        /// <summary>
        /// Creates (or gets, if such analytical member already exists) an analytical member given a Revit element.
        /// </summary>
        /// <param name="element">Element to create analytical member</param>
        /// <param name="updateGeometry">True to update analytical geometry, false otherwise - true by default</param>
        /// <param name="updateParameters">True to update analytical parameters, false otherwise - true by default</param>
        /// <param name="addAssociation">True to create an association with the element, false otherwise - true by default</param>
        /// <returns>The created Analytical Member.</returns>
        [NodeCategory( "Create" )]
        public static AnalyticalMember ByElement(
            Revit.Elements.Element element,
            bool updateGeometry = true,
            bool updateParameters = true,
            bool? addAssociation = true )
        {
            if( RevitShared.Document.IsFamilyDocument )
            {
                throw new Exception( Properties.Resources.R109 );
            }

            if( element == null )
            {
                throw new ArgumentNullException( "element" );
            }

            RevitElements.Element.ElementValidForAnalyticalMemberStatus status;
            // The element's actual location must pass the analytical member check. The error
            // message includes the element id so the failing input can be identified.
            if( !RevitElements.Element.HasActualLocationValidForAnalyticalMemberWithStatus( element, out status ) )
            {
                throw new Exception( string.Format( Properties.Resources.R111, status.Message, "element", element.Id ) );
            }

            AnalyticalMember analyticalMember;

            // Here's where we make sure that if we've traced once, we don't re-create
            Autodesk.Revit.DB.Structure.AnalyticalMember existingAnalyticalMemberIfExists = getTracedAnalyticalMemberIfExists( element );

            if( existingAnalyticalMemberIfExists == null ) // If no association, proceed with creation
            {
                Curve elementCurve = RevitElements.Element.GetActualLocation( element ) as Curve;

                // An element whose location is not a curve, such as a point location, makes the
                // method return null instead of throwing.
                if( elementCurve == null )
                {
                    return null;
                }

                analyticalMember = new AnalyticalMember( elementCurve.ToRevitType() );
                analyticalMember.deriveGeometricalParameters( element );
            }
            else if( updateGeometry ) // Feature : option to update geometry or not
            {
                Curve elementCurve = RevitElements.Element.GetActualLocation( element ) as Curve;

                if( elementCurve == null )
                {
                    return null;
                }

                // If the element's curve almost equals the existing member's curve, the member is
                // only wrapped. Otherwise the constructor that takes a curve reshapes it to the
                // element's location.
                analyticalMember = elementCurve.IsAlmostEqualTo( existingAnalyticalMemberIfExists.GetCurve().ToProtoType( true ) )
                            ? new AnalyticalMember( existingAnalyticalMemberIfExists )
                            : new AnalyticalMember( elementCurve.ToRevitType(), existingAnalyticalMemberIfExists );

                // Section rotation is derived whenever geometry is created or updated. It is not
                // derived when updateGeometry is false.
                analyticalMember.deriveGeometricalParameters( element );
            }
            else
            {
                // With updateGeometry false, the associated member is wrapped as it is, even if
                // the element has moved.
                analyticalMember = new AnalyticalMember( existingAnalyticalMemberIfExists );
            }

            if( updateParameters )
            {
                analyticalMember.deriveNonGeometricalParameters( element );
            }

            // addAssociation has three states. True links the element, false passes null to
            // AssociateElement, and null leaves any association as it was.
            if( addAssociation != null )
            {
                if( (bool) addAssociation )
                {
                    analyticalMember.AssociateElement( element, true );
                }
                else
                {
                    analyticalMember.AssociateElement( null, true );
                }
            }
            return analyticalMember;
        }

        private void deriveGeometricalParameters( Revit.Elements.Element element )
        {
            setSectionRotation( element );
        }

        /// <summary>
        /// Resets the cross-section rotation to zero, which is the value setSectionRotation also
        /// uses for a full turn.
        /// </summary>
        private void cleanGeometricalParameters()
        {
            this.InternalAnalyticalMember.CrossSectionRotation = 0;
        }

        private void deriveNonGeometricalParameters( Revit.Elements.Element element )
        {
            setStructuralRole( element );
            setSectionType( element );
            setStructuralMaterial( element );
        }

        private void cleanNonGeometricalParameters()
        {
            // Resets role, section type and material, using ElementId -1 as the "none" value that
            // ToString and setStructuralMaterial also recognise.
            this.InternalAnalyticalMember.StructuralRole = Autodesk.Revit.DB.Structure.AnalyticalStructuralRole.StructuralRoleUndefined;
            this.InternalAnalyticalMember.SectionTypeId = new ElementId( -1 );
            this.InternalAnalyticalMember.MaterialId = new ElementId( -1 );
        }

        private void setStructuralRole( Revit.Elements.Element element )
        {
            AnalyticalStructuralRole structuralRole;
            // Structural columns become column members and structural framing becomes beam
            // members. Every other category gets an undefined role.
            switch( element.SuppsDynRvt().GetEnumCategory() )
            {
                case BuiltInCategory.OST_StructuralColumns:
                    structuralRole = AnalyticalStructuralRole.StructuralRoleColumn;
                    break;
                case BuiltInCategory.OST_StructuralFraming:
                    structuralRole = AnalyticalStructuralRole.StructuralRoleBeam;
                    break;
                default:
                    structuralRole = AnalyticalStructuralRole.StructuralRoleUndefined;
                    break;
            }

            InternalAnalyticalMember.StructuralRole = structuralRole;
        }

        private void setSectionRotation( Revit.Elements.Element element )
        {
            // Sources are tried in order: the on-ray parameter value, then the family instance
            // transform. Some cases return early without writing anything, so the member keeps its
            // previous rotation.
            double crossSectionRotation = 0;

            // Current API doesn't allow use for Beam System - Workaround
            Parameter atRayInputLocpWorkPoints = element.InternalElement.get_Parameter( BuiltInParameter.STRUCTURAL_CURVE_ON_RAY );
            if( atRayInputLocpWorkPoints != null )
            {
                crossSectionRotation = atRayInputLocpWorkPoints.AsDouble();
            }
            else
            {
                Parameter beamSystemAlignmentMethod =
                    element.InternalElement.get_Parameter( BuiltInParameter.BEAM_SYS_ALIGNMENT_METHOD );

                // A beam system is skipped unless its alignment method parameter exists and equals
                // 0.
                if( element.InternalElement.Category.BuiltInCategory == BuiltInCategory.OST_BeamSystem &&
                    (beamSystemAlignmentMethod == null || beamSystemAlignmentMethod.AsInteger() != 0) )
                {
                    return;
                }

                FamilyInstance fi = element.InternalElement as FamilyInstance;
                if( fi == null )
                {
                    return;
                }

                // Workaround: Assuming that local BasisY always points up - found to be true from testing.
                crossSectionRotation = fi.GetTotalTransform().BasisX.AngleOnPlaneTo( XYZ.BasisX, XYZ.BasisZ );
            }

            // Snaps values within 0.0001 of a full turn to zero. For example, 6.28315 differs from
            // 2π by about 0.000035, so it is stored as 0.
            if( Math.Abs( Math.Abs( crossSectionRotation ) - 2 * Math.PI ) <= 0.0001 )
            {
                crossSectionRotation = 0;
            }

            InternalAnalyticalMember.CrossSectionRotation = crossSectionRotation;
        }

        private void setSectionType( Revit.Elements.Element element ) // For internal purposes only
        {
            // Re-fetches the element by unique id. Anything that is not a family instance leaves
            // the section type unchanged. A family instance gives its type (Symbol) id.
            var fi = RevitShared.Document.GetElement( element.UniqueId ) as FamilyInstance;
            if( fi != null )
            {
                InternalAnalyticalMember.SectionTypeId = fi.Symbol.Id;
            }
        }

        private void setStructuralMaterial( Revit.Elements.Element element )
        {
            // Finds the structural material by matching the parameter id against the built-in
            // parameter value among the element's ordered parameters.
            Parameter structuralMaterial = RevitShared.Document.GetElement( element.UniqueId )
                .GetOrderedParameters().FirstOrDefault( param => param.Id.Value == (long) BuiltInParameter.STRUCTURAL_MATERIAL_PARAM );

            var materialId = new ElementId( -1 );
            if( structuralMaterial != null )
            {
                // A missing parameter or a null id both store -1, meaning no material.
                materialId = structuralMaterial.AsElementId() ?? new ElementId( -1 );
            }

            InternalAnalyticalMember.MaterialId = materialId;
        }

        internal static AnalyticalMember ConvertFromRVTElement( Revit.Elements.Element element )
        {
            // Re-reads the element from the active document by id and wraps it as an existing
            // member.
            return new AnalyticalMember( RevitShared.Document.GetElement( element.InternalElement.Id ) as Autodesk.Revit.DB.Structure.AnalyticalMember );
        }

        /// <summary>
        /// Returns a String that represents this AnalyticalMember.
        /// </summary>
        /// <returns>
        /// A String that represents this AnalyticalMember.
        /// </returns>
        [IsVisibleInDynamoLibrary( false )]
        public override string ToString()
        {
            // A deleted or invalidated Revit object falls back to the class name. This avoids
            // reading properties from a dead object.
            if( this.InternalAnalyticalMember != null && this.InternalAnalyticalMember.IsValidObject )
            {
                var role = this.InternalAnalyticalMember.StructuralRole.ToString();

                // An id of -1 for the material or section is shown with the resource placeholder
                // text, so no lookup of a missing element is attempted.
                string material = this.InternalAnalyticalMember.MaterialId.Value != -1
                    ? RevitShared.Document.GetElement( this.InternalAnalyticalMember.MaterialId ).Name : Properties.Resources.R112;
                string type = this.InternalAnalyticalMember.SectionTypeId.Value != -1
                    ? RevitShared.Document.GetElement( this.InternalAnalyticalMember.SectionTypeId ).Name : Properties.Resources.R112;

                return string.Format( Properties.Resources.R113, role, material, type, Curve.ToString() );
            }
            else
            {
                return this.GetType().Name;
            }
        }
    }
}
