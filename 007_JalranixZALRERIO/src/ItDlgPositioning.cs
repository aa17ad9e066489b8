/*
 * Dialog where the user picks an element type, a level and a starting position number, and sees
 * the highest number already used. On load the type combo is filled first and the level combo
 * second; selecting a level runs getMaxPosNo, which reads the project data and existing numbers
 * and proposes a start number unless the user has typed one. The caller then reads the choices
 * through getElementType, getStartPosNo and move.
 */
using Jalranix.ZALRERIO.ComboEnumeration;
using Jalranix.ZALRERIO.ProjectData;
using JalranixLocalisation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using static Jalranix.ZALRERIO.ItPosNrCreator;

namespace Jalranix.ZALRERIO
{
  public partial class ItDlgPositioning : Form
  {
    const string _Name = "Name";
    private readonly Document m_doc;
    ItProjectData m_projData;
    private static readonly string _lclErrorMessageInvalidPOsNr = Localisation.Localise("errorMessageInvalidPosNr");
    private static readonly string _lclError = Localisation.Localise("error");

    /// <summary>
    /// Initialize class for precast element positioning
    /// </summary>
    public ItDlgPositioning( Document doc )
    {
      InitializeComponent();
      Localisation.Localise( this );

            m_doc = doc;
            // Project data stored in the project information is used when present; otherwise
            // ItProjectData.Instance supplies it. The document is attached in either case.
            m_projData = m_doc.ProjectInformation.load<ItProjectData>(ItProjectData.guid, false) ?? ItProjectData.Instance(m_doc);
            m_projData.doc = m_doc;
    }
    #region HelperFunction
    /// <summary>
    /// Wird aufgerufen, wenn des Dialogfeld geöffnet wird.
    /// </summary>
    private void ItDlgPositioning_Load( object sender, EventArgs e )
    {
      txtPosNo.Text = "1";
      // The tag must hold an int, because getMaxPosNo unboxes it with (int), which would fail on
      // the designer's string "0". A value of 0 means the number was not typed by the user.
      txtPosNo.Tag = 0;
      cboElementType.setItems<ElemType>();
      cboElementType.SelectedIndexChanged +=cboElementType_SelectedIndexChanged;
      // The handler is attached before index 0 is selected, so it runs at once. The level combo is
      // still empty at that point, so no lookup happens until setLevelCombo selects the first
      // level and fires cboLevel_SelectedIndexChanged.
      cboElementType.SelectedIndex = 0;
      setLevelCombo();
    }

    void setLevelCombo()
    {
      cboLevel.Visible = false;
      var levelCollector = new FilteredElementCollector(m_doc);
      levelCollector.OfClass( typeof(Level) );
      var levelList = levelCollector.OfType<Object>().ToList();
      // With no levels the combo stays hidden and empty, and getMaxPosNo never gets past its level
      // check.
      if ( levelList.none() )
        return;
      cboLevel.DisplayMember = _Name;
      cboLevel.Items.AddRange( levelList.ToArray() );
      cboLevel.SelectedIndex = 0;
      cboLevel.Visible = true;
    }

    /// <summary>
    /// Die höchste Positionsnummer wird neu ermittelt, wenn der Elementtyp geändert wird.
    /// </summary>
    private void cboElementType_SelectedIndexChanged( object sender, EventArgs e )
    {
      var type = cboElementType.SelectedItem.getValue<ElemType>();
      if ( cboLevel.Items.Count > 0 )
        getMaxPosNo( type );
    }

    private void cboLevel_SelectedIndexChanged( object sender, EventArgs e )
    {
      var type = getElementType();
      getMaxPosNo( type );
    }

    private void txtPosNo_KeyPress( object sender, KeyPressEventArgs e )
    {
      // Marks the start number as typed by the user, so later type or level changes stop
      // overwriting it.
      txtPosNo.Tag = 1;
    }

    private void cmdStart_Click( object sender, EventArgs e )
    {
      // int.MaxValue is the value getStartPosNo returns for text that does not parse.
      if ( getStartPosNo() == int.MaxValue )
      {
        System.Windows.Forms.MessageBox.Show( _lclErrorMessageInvalidPOsNr, _lclError, MessageBoxButtons.OK, MessageBoxIcon.Hand );
      }
    }

    //<summary>
    //Holt die höchste Positionsnummer
    //</summary>
    //<param name="art">Elementtyp.</param>
    void getMaxPosNo( ElemType art )
    {
      if ( art == ElemType.none )
        return;
      if ( cboLevel.SelectedIndex == -1 )
        return;
      // Element types without product-type project data get no proposal.
      var data = m_projData.getProjData( art ) as IItProjDataProductType;
      if ( data == null )
        return;
      var startPositionsNumber = data.startPositionsNumber2;
      Level startLvl = cboLevel.SelectedItem as Level;
      Level endLvl;
      // Turns the selected level and the product's start-number setting into the start and end
      // levels used for the search below.
      LevelExtensions.forProjectLevel(startPositionsNumber, startLvl, out startLvl, out endLvl);

      int maxUsedPosNr, maxUsedProdNr;
      ItPosNrCreator.getHighestPosAndProdNo(m_doc, art, startLvl, endLvl, out maxUsedPosNr, out maxUsedProdNr);
      txtMaxPosNo.Text = string.Empty + maxUsedPosNr;

      var firstStartPosTup = LevelExtensions.getStartNumber(cboLevel.SelectedItem as Level, startPositionsNumber);
      // The proposal from Item3 replaces the text only when it is empty or was not typed.
      // Resetting the tag lets later changes replace it again.
      if ( txtPosNo.Text == string.Empty || 1 != (int) txtPosNo.Tag )
      {
        txtPosNo.Text = string.Empty + firstStartPosTup.Item3;
        txtPosNo.Tag = 0;
      }
    }

    /// <summary>
    /// Aktueller Produkttyp.
    /// </summary>
    public ElemType getElementType()
    {
      if ( cboElementType.SelectedIndex == -1 )
        return ElemType.none;
      var type = cboElementType.SelectedItem.getValue<ElemType>();
      // Values that are not members of ElemType also map to none.
      return Enum.IsDefined( typeof(ElemType), type ) ? type : ElemType.none;
    }

    /// <summary>
    /// Gibt die Positionsnummer des neuen Produktes zurück.
    /// </summary>
    public int getStartPosNo()
    {
      int id;
      // A typed 2147483647 therefore reads the same as invalid input.
      return int.TryParse( txtPosNo.Text, out id ) ? id : int.MaxValue;
    }

    /// <summary>
    /// Gibt zurück wenn die Anderen Produkte verschoben werden sollen.
    /// </summary>
    public Boolean move
    {
      get { return chkShift.Checked; }
    }
    #endregion HelperFunction
    public ProductType getProductType()
    {
      return default(ProductType);
    }
  }
}
