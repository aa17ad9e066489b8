using System.Runtime.InteropServices;

namespace LocationSelectorCtrl
{
	/// <summary>
	/// The object the map page's script reaches as window.external; each call is handed to the control.
	/// </summary>
	[ComVisible( true )]
	public class ScriptableClass
	{
		private LocationControl m_pControl;							// The control whose map page calls us

		public ScriptableClass( LocationControl control )
		{
			m_pControl = control;
		}

		public void initMapData()											{ m_pControl.initMapData(); }
		public void setNewAddress( string name )							{ m_pControl.handleJavascript_SetNewAddress( name ); }
		public void setNewLocation( double lat, double lng )				{ m_pControl.handleJavascript_SetNewLocation( lat, lng ); }
		public void findClosestStations( double lat, double lng )			{ m_pControl.handleJavascript_FindClosestStations( lat, lng ); }
		public void selectStation( int index )								{ m_pControl.handleJavascript_SelectStation( index ); }
	}

	/// <summary>
	/// Indices of the map page's translated strings; they must match the page's TranslatedStrings.
	/// </summary>
	public enum EGEO_WEBTEXT_STRINGS
	{
		GSWS_PROJECT = 0,
		GSWS_LATITUDE,
		GSWS_LONGITUDE,
		GSWS_USERDEF,
		GSWS_MOVE_TO_EXACT_COORDS,
		GSWS_SELECT_STATION,
		GSWS_GOOGLE_ERROR_CODE,
		GSWS_COULD_NOT_FIND,
		GSWS_DID_YOU_MEAN,
		GSWS_CLICK_AND_DRAG
	}
}
