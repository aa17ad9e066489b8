/*
 * Runs when elements change and removes bending-detail tags whose tagged free-form rebar was
 * modified. Execute scans every IndependentTag that is a rebar bending detail and pairs each
 * modified tagged element with its tag. It then keeps only the pairs whose element is a free-form
 * Rebar that is not a free-form bent element, and deletes those tags in a single call.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BendingDetails.Properties;
using BendingDetails.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BendingDetails
{
  /// <summary>
  /// Updater which deletes rebar free-form elements corresponding to the rebar bending details when they are moved.
  /// </summary>
  class BendingDetailUpdater : IUpdater
  {
    private readonly AddInId AddinId;
    private readonly UpdaterId UpdaterId;

    /// <summary>
    /// The id combines the add-in id with a fixed GUID and is passed out so the caller gets the
    /// same id that GetUpdaterId later returns.
    /// </summary>
    public BendingDetailUpdater(AddInId id, out UpdaterId retUpdaterId)
    {
      AddinId = id;
      UpdaterId = new UpdaterId(AddinId, new Guid("69c641d9-c838-42bb-983f-d30b8d01d4bb"));
      
      retUpdaterId = UpdaterId;
    }
    void IUpdater.Execute(UpdaterData data)
    {
      Document doc = data.GetDocument();
      ICollection<ElementId> modifiedIds = data.GetModifiedElementIds();

      // Key is the modified tagged element and value is its bending-detail tag; a tag appears once
      // for each of its modified elements.
      IList<KeyValuePair<ElementId, ElementId>> modifiedFreeForms = 
        new List<KeyValuePair<ElementId, ElementId>>();

      IndependentTag[] bendingDetails = new FilteredElementCollector(doc)
        .OfClass(typeof(IndependentTag))
        .Cast<IndependentTag>()
        .ToArray();

      foreach (IndependentTag tag in bendingDetails)
      {
        if (tag != null && RebarBendingDetail.IsBendingDetail(tag))
        {
          IList<ElementId> freeFormIds = tag.GetTaggedLocalElementIds();
          foreach (ElementId freeFormId in freeFormIds)
          {
            if (modifiedIds.Contains(freeFormId))
            {
              modifiedFreeForms.Add(new KeyValuePair<ElementId, ElementId>(freeFormId, tag.Id));
            }
          }
        }
      }

      IList<ElementId> tagsForDeletion = new List<ElementId>();
      foreach (KeyValuePair<ElementId, ElementId> modifiedFreeForm in modifiedFreeForms)
      {
        // Elements that are not Rebar, are not free-form, or are free-form bent elements leave
        // their tag in place.
        Rebar freeFormRebar = doc.GetElement(modifiedFreeForm.Key) as Rebar;

        if (freeFormRebar == null)
        {
          continue;
        }

        if (!freeFormRebar.IsRebarFreeForm())
        {
          continue;
        }

        if (freeFormRebar.IsFreeFormBentElement())
        {
          continue;
        }

        tagsForDeletion.Add(modifiedFreeForm.Value);
      }

      // When no tag qualifies, Delete is not called.
      if (tagsForDeletion.Count == 0)
      {
        return;
      }

      doc.Delete(tagsForDeletion);
    }
    public string GetAdditionalInformation()
    {
      return Resources.string_Bending_Detail_updater_GetAdditionalInformation;
    }
    public ChangePriority GetChangePriority()
    {
      return ChangePriority.FabricationPart;
    }
    UpdaterId IUpdater.GetUpdaterId()
    {
      return UpdaterId;
    }
    public string GetUpdaterName()
    {
      return Resources.string_Bending_Detail_updater_Name;
    }
  }
}
