using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI {

/// <summary>
/// Context handed to an external command: the UI application, a view and journal key/value data.
/// All three are plain fields with no validation or copying.
/// </summary>
public class ExternalCommandData : Autodesk.Revit.DB.APIObject
{
	private UIApplication m_pApplication;
	private Autodesk.Revit.DB.View m_pView;
	/// <summary>
	/// Null until assigned, since nothing in this class creates the dictionary.
	/// </summary>
	private IDictionary<String, String> m_pJournalData;

	/// <summary>
	/// The setter and getter of Application.
	/// </summary>
	/// <returns>
	/// The UIApplication object representing Revit User Interface Application.
	/// </returns>
	public UIApplication Application
	{
		get
		{
			return m_pApplication;
		}
		set
		{
			m_pApplication = value;
		}
	}

	/// <summary>
	/// The setter and getter of View.
	/// </summary>
	/// <returns>
	/// The Autodesk::Revit::DB::View object representing Revit Database view.
	/// </returns>
	public Autodesk.Revit.DB.View View
	{
		get
		{
			return m_pView;
		}
		set
		{
			m_pView = value;
		}
	}

	/// <summary>
	/// The setter and getter of JournalData.
	/// </summary>
	/// <returns>
	/// The dictionary composed of key/value pairs
	/// </returns>
	public IDictionary<String, String> JournalData
	{
		get
		{
			return m_pJournalData;
		}
		set
		{
			m_pJournalData = value;
		}
	}

	/// <summary>
	/// The constructor of ExternalCommandData.
	/// </summary>
	internal unsafe ExternalCommandData() : base(null)
	{

	}
}
} // namespace Autodesk.Revit.UI
