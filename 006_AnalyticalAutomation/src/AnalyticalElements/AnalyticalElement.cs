using System;
using System.Collections.Generic;
using System.Linq;
using AnalyticalAutomation.Properties;
using Autodesk.DesignScript.Interfaces;
using Autodesk.DesignScript.Runtime;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt;
using Revit.Elements;
using Dynamo.Graph.Nodes;
using RevitDB = Autodesk.Revit.DB;
using RevitServices.Transactions;

namespace AnalyticalAutomation.AnalyticalElements
{
    /// <summary>
    /// Base class of the analytical elements wrapping Revit analytical elements
    /// </summary>
    public abstract class AnalyticalElement : Revit.Elements.Element
    {
        #region Methods

        /// <summary>
        /// Converts an existing Revit analytical element into the corresponding analytical element
        /// </summary>
        /// <param name="element">Revit analytical member or analytical panel</param>
        /// <returns name="AnalyticalElement">Returns the resulting analytical element
        /// AnalyticalMember | AnalyticalPanel
        /// </returns>
        public static AnalyticalElement ConvertFromElement(Revit.Elements.Element element)
        {
            // Analytical elements exist only in project documents, so family documents are refused
            // first.
            if (RevitShared.Document.IsFamilyDocument)
                throw new Exception(Resources.R100);

            if (element == null)
                throw new ArgumentNullException(nameof(element));

            // The element is looked up again in the active document to get its current Revit type.
            var elRvt = RevitShared.Document.GetElement(element.InternalElement.Id);

            if (elRvt is Autodesk.Revit.DB.Structure.AnalyticalMember)
                return AnalyticalMember.ConvertFromRVTElement(element);
            else if (elRvt is Autodesk.Revit.DB.Structure.AnalyticalPanel)
                return AnalyticalPanel.ConvertFromRVTElement(element);
            else
                throw new Exception(string.Format(Resources.R101, nameof(element), element.Id));
        }

        /// <summary>
        /// Associate physical Revit element with analytical element. Physical element can be a structural framing, structural column, wall or floor.
        /// </summary>
        /// <param name="element">Revit physical element to be associated with; null removes an existing association</param>
        /// <param name="editExistingAssociation">In case Physical element or Analytical element are already assoicated, do we need to break associaiton and create new association to provided physical element? False by default</param>
        /// <returns name="association">Returns the current analytical element with associations updated</returns>
        public AnalyticalElement AssociateElement(Revit.Elements.Element element, bool editExistingAssociation = false)
        {
            if (RevitShared.Document.IsFamilyDocument)
                throw new Exception(Resources.R102);

            // check physicalElement
            // primary assoication categories (StructuralFraming, StructuralColumns, Walls, Floors)
            var primaryAssociationCategories = new List<RevitDB.BuiltInCategory>()
            {
                BuiltInCategory.OST_StructuralFraming,
                BuiltInCategory.OST_StructuralColumns,
                BuiltInCategory.OST_Walls,
                BuiltInCategory.OST_Floors
            };
            if (element != null)
            {
                // Only framing, columns, walls and floors can be linked; other categories throw
                // before the document is touched.
                if (!primaryAssociationCategories.Contains(element.SuppsDynRvt().GetEnumCategory()))
                {
                    throw new Exception(string.Format(Resources.R103,
                        nameof(element), element.Id));
                }
            }

            //GetAssociationManager
            var associationManager =
                AnalyticalToPhysicalAssociationManager.GetAnalyticalToPhysicalAssociationManager(RevitShared.Document);

            // Without an association manager nothing can change, so the element is returned
            // unchanged.
            if (associationManager == null)
                return this;

            var analyticalElementId = this.InternalElementId;
            var isAnalyticalAssociated = associationManager.HasAssociation(analyticalElementId);

            // Null means remove; a transaction is opened only when there is something to remove.
            if (element == null)
            {
                //remove association (if previosly assoiciated) and return
                if (isAnalyticalAssociated)
                {
                    TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
                    associationManager.RemoveAssociation(analyticalElementId);
                    TransactionManager.Instance.TransactionTaskDone();
                }

                return this;
            }

            var physicalElementId = element.InternalElement.Id;
            var isPhysicalElementIdAssociated = associationManager.HasAssociation(physicalElementId);

            // if association already exists, do not change 
            if (associationManager.GetAssociatedElementId(analyticalElementId).Equals(physicalElementId))
                return this;

            // if editing of existing association is disabled and one or both elements are already associated
            if (!editExistingAssociation)
            {
                // Without permission to edit, any existing link on either side throws and names
                // the ids involved.
                if (isAnalyticalAssociated && isPhysicalElementIdAssociated)
                    throw new Exception(string.Format(Resources.R104,
                                            analyticalElementId.Value,
                                            physicalElementId.Value)
                                        + Environment.NewLine
                                        + string.Format(Resources.R105,
                                            nameof(editExistingAssociation))
                    );
                else if (isAnalyticalAssociated)
                    throw new Exception(string.Format(Resources.R106,
                                            analyticalElementId.Value)
                                        + Environment.NewLine
                                        + string.Format(Resources.R105,
                                            nameof(editExistingAssociation))
                    );
                else if (isPhysicalElementIdAssociated)
                    throw new Exception(string.Format(Resources.R107,
                                            physicalElementId.Value)
                                        + Environment.NewLine
                                        + string.Format(Resources.R105,
                                            nameof(editExistingAssociation))
                    );
            }

            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);

            //Remove exsting associations
            if (isAnalyticalAssociated)
                associationManager.RemoveAssociation(analyticalElementId);
            // Both old links are removed before adding, so each element keeps at most one
            // association.
            if (isPhysicalElementIdAssociated)
                associationManager.RemoveAssociation(physicalElementId);

            associationManager.AddAssociation(analyticalElementId, physicalElementId);
            TransactionManager.Instance.TransactionTaskDone();

            return this;
        }

        #endregion //Methods

        #region Overrides
        /// <summary>
        ///     Converts this type to a string, used in various serialization methods.
        /// </summary>
        /// <returns>The invariant string representation of the object.</returns>
        [IsVisibleInDynamoLibrary(false)]
        public override string ToString(string format, IFormatProvider formatProvider)
        {
            // The format and provider are ignored; the plain ToString result is used.
            return ToString();
        }

        #endregion //Overrides
    }
}
