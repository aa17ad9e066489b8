using System.Collections.Generic;

using System.IO;
using System.Linq;
using System.Windows.Forms;

using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using Jalranix.ZALRERIO.ProjectData;
using static Jalranix.ZALRERIO.ItGlobals;
using static Jalranix.ZALRERIO.ItUpdate;
using JalranixLocalisation;
using MivoVel;

using ItSymDic = System.Collections.Generic.Dictionary<Jalranix.ZALRERIO.ProductType, Autodesk.Revit.DB.FamilySymbol>;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// This class provides an interface to create new tags but doesn't implement any functionality for it, instead, derived classes that deal with specific element types will implement it
  /// </summary>
  public abstract class ItAnnotation
  {
    protected Document m_doc;

    static readonly string _error = Localisation.Localise("error");
    public ElementType elementType { get; set; }

    /// <summary>
    /// Holds only symbols that were found, so a missing tag is searched, and its messages shown,
    /// again on every request.
    /// </summary>
    protected ItSymDic tagSymbols = new ItSymDic();

    /// <summary>
    /// constructor with all valid parameters
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="elementType"></param>
    public ItAnnotation(Document doc, ElementType elementType)
    {
      this.elementType = elementType;
      m_doc = doc;
    }

    /// <summary>
    /// Create new tags for the given instances. Instances may not be mark elements.
    /// </summary>
    /// <param name="instances">the elemnent ids of all instances for which a tag should be created</param>
    /// <returns>result of the running this functions, like sucess or a specific error</returns>
    public abstract Result createTags(HashSet<ElementId> instances);
    /// <summary>
    /// Returns the name of the familyType to use for the specified product type
    /// </summary>
    /// <param name="productType">t to get te name of the familyType for</param>
    /// <returns>the name of the familyType as a string or an empty string if there's no matchin type</returns>
    protected abstract string getTagSymbolName(ProductType productType);

    /// <summary>
    /// Returns the tag family symbol for the specified product type, loading it if needed
    /// </summary>
    /// <param name="productType"></param>
    /// <returns>the family symbol or null if there's no matching type</returns>

    protected FamilySymbol getTagFamily(ProductType productType)
    {
      FamilySymbol symbol;
      // A cached symbol skips both the document search and the file load.
      if (tagSymbols.TryGetValue(productType, out symbol))
        return symbol;

      var tagsymbolname = getTagSymbolName(productType);
      if (null != (symbol = loadTagFamily(tagsymbolname, productType)))
        tagSymbols[productType] = symbol;
      return symbol;
    }

    FamilySymbol loadTagFamily(string tagsymbolname, ProductType prodGrp)
    {
      FamilySymbol foundtag = null;

      var CollectTagsFromDb = new FilteredElementCollector(m_doc);
      CollectTagsFromDb.WhereElementIsElementType();
      CollectTagsFromDb.OfCategory(BuiltInCategory.OST_GenericAnnotation);
      CollectTagsFromDb.OfClass(typeof(FamilySymbol));

      var tags = CollectTagsFromDb.ToElements().OfType<FamilySymbol>().ToList();
      // Types are matched by name only; when several families share a type name, the first one
      // collected wins.
      foundtag = tags.FirstOrDefault(tag => tag.Name == tagsymbolname);
      if (foundtag == null)
      {
        /* If not in the DB, get the family from the folder */
        var tagFile = Path.Combine(FamiliesProvider.GetFamiliesPath(FamilyGroup.Annotations), tagsymbolname + FamiliesProvider.RevitFamilyExtension);
        try
        {
          // LoadFamily needs an open transaction; without one, the InvalidOperationException below
          // is reported.
          m_doc.LoadFamily(tagFile);
          // A new collector is built so the types just loaded are included.
          CollectTagsFromDb = new FilteredElementCollector(m_doc);
          CollectTagsFromDb.WhereElementIsElementType();
          CollectTagsFromDb.OfCategory(BuiltInCategory.OST_GenericAnnotation);
          CollectTagsFromDb.OfClass(typeof(FamilySymbol));

          tags = CollectTagsFromDb.ToElements().OfType<FamilySymbol>().ToList();
          foundtag = tags.FirstOrDefault(tag => tag.Name == tagsymbolname);

        }
        catch (Autodesk.Revit.Exceptions.FileNotFoundException)
        {
          MessageBox.Show(Localisation.LocaliseFormat("errorMessageFamilyFileNotFound", tagFile), _error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        catch (Autodesk.Revit.Exceptions.InvalidOperationException)
        {
          MessageBox.Show(Localisation.Localise("errorMessageTransactionNotStarted", "messageReasonLoadFamily"),
              _error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        // Also reached after a caught exception or when the loaded file lacks the named type, so
        // the user can see two messages in a row.
        if (foundtag == null)
        {
          MessageBox.Show(Localisation.LocaliseFormat("errorMessageFamilySymbolNotFound", tagFile, tagsymbolname),
              _error, MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }
      }
      return foundtag;
    }
  }
}
