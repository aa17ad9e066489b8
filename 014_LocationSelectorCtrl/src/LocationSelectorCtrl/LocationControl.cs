using System;												// We use a bunch of things from here
using System.Linq;											// We use linq functions here
using System.Windows;										// We use a bunch of things from here
using System.Windows.Controls;								// We use a bunch of things from here
using System.Windows.Threading;								// We use timers from here
using System.Windows.Input;									// We use mouse cursors from here
using Microsoft.Win32;										// We use the registry here
using System.Globalization;									// We us globalization from here

using LocationSelectorCtrlRes;								// We are using our localization resource alot here
using EcotectUtilities;										// We need the Time Zone Manager here

namespace LocationSelectorCtrl
{
	/// <summary>
	/// An interface for obtaining user-defined/project location information.
	/// </summary>
	public partial class LocationControl : UserControl
	{
		// ======= Member Variables ======= //
		private const int MONTHS_IN_THE_YEAR = 12;							// This is a constant
		private const int MAX_WEATHER_STATIONS = 8;							// This is a constant
		private const double DEGREE_TO_RAD = 0.017453292519943295;			// Converts degrees to radians
		private const double RAD_TO_DEGREE = 57.29577951308232;				// Converts radians to degrees
		private bool m_bUserHasSubscription;								// If the user does not have an active subscription, then disable stating weather station selection
		private bool m_bGoogleMapsPageLoaded;								// This is set only after the Google Maps page has loaded properly
		private LocalizationResourceWrapper m_pLocalizationResources = new LocalizationResourceWrapper();		// Our instance of the localization resources
		private string m_sProductKey = "";									// We need the product key for the Climate Server
		private string m_nExclamationImagePath;								// This holds the path to show our exclamation image
		private string m_sHashValue = "";									// We need the hash value for the Climate Server
		private string m_sSerialNo = "";									// We need the serial number (i.e. user key) for the Climate Server
		private string m_sLastVerifiedAddress;								// This is the address as verified by the user when either Search button or Enter key was clicked
		private bool m_bImperialUnits = true;								// We may need to show the distances to stations in kilometres also
		private ScriptableClass scriptableClass = null;						// We keep a reference to this
		private const double m_dDefaultLatitude = 42.4148635864258;			// This is the default latitude (MIT's to be precise)
		private const double m_dDefaultLongitude = -71.2580718994141;		// This is the default longitude (MIT's to be precise)
		private const double m_dDefaultTimeZone = -5;						// This is the default time zone
		private string m_sGoogleMapsUrl;									// We are relying on Google Maps' services
		private string m_sPreferredLanguage;								// We can have multiple languages supported

		private string m_sRegistryBase;										// We use this as the base for our keys (which we store the previously-used addresses)

		private double m_dLatitude;											// We save the latitude which the user selects
		private double m_dLongitude;										// We save the longitude which the user selects
		private double m_dTimeZone;											// We save the time zone which the user selects

		private string m_sStationName;										// We save the weather station name (if from Climate Server) which the user selects
		private int [] m_anStationYears;									// This is a list of years available for the weather station
		private int m_nStationYear;											// This is the year of the weather stations data to use

		private double [] m_adSummerDryBulb;								// These are the design day summer dry bulb temperatures from Climate Server
		private double [] m_adSummerWetBulb;								// These are the design day summer wet bulb temperatures from Climate Server
		private double [] m_adMeanDailyRange;								// This is the design day meaning daily range from Climate Server
		private double m_dWinterDryBulb;									// This is the design day winter dry bulb temperature from Climate Server
		private double m_dClearnessNumber;									// This is the design day clearness number from Climate Server
		private double m_dElevation;										// We need the elevation of the weather station
		private bool m_bLocationChanged;									// We track if the location changed (i.e. the user typed something in)
		private bool m_bStationChanged;										// We track if the weather station changed (and thus we need new design day data)
		private DispatcherTimer m_DelayedRedrawTimer;						// For redraw hackery

		// ======= Timer To Load Map To Speed Up Loading ======= //
		private DispatcherTimer m_LoadMapTimer;								// This is the timer object; we use this do delayed loading of the map so that we can speed up the loading of this control
		

		public static readonly DependencyProperty ShowDaylightSavingTimeOptionProperty = DependencyProperty.Register( "ShowDaylightSavingTimeOption", typeof( bool ), typeof( LocationControl ) );

		public bool ShowDaylightSavingTimeOption
		{
			get { return (bool)this.GetValue( ShowDaylightSavingTimeOptionProperty ); }
			set { this.SetValue( ShowDaylightSavingTimeOptionProperty, value ); }
		}
		
		public LocationControl()                                              
		{
			this.DataContext = this;

			ShowDaylightSavingTimeOption = true;

			InitializeComponent();										// VS auto-generated stuff

			// ======= Initialize Our Design Day Arrays ======= //
			m_adSummerDryBulb = new double[MONTHS_IN_THE_YEAR];			// Allocate memory for design day summer dry bulbs
			m_adSummerWetBulb = new double[MONTHS_IN_THE_YEAR];			// Allocate memory for design day summer wet bulbs
			m_adMeanDailyRange = new double[MONTHS_IN_THE_YEAR];		// Allocate memory for design day mean daily range

			// ======= Need To Listen For Any Changes In Text ======= //
			System.ComponentModel.DependencyPropertyDescriptor descriptor =	System.ComponentModel.DependencyPropertyDescriptor.FromProperty( ComboBox.TextProperty, typeof( ComboBox ) );
			descriptor.AddValueChanged( comboBoxAddress, comboBoxAddress_OnTextInput );
			this.Loaded += ( s, e ) => { descriptor.RemoveValueChanged( comboBoxAddress, comboBoxAddress_OnTextInput ); descriptor.AddValueChanged( comboBoxAddress, comboBoxAddress_OnTextInput ); };
			this.Unloaded += ( s, e ) => { descriptor.RemoveValueChanged( comboBoxAddress, comboBoxAddress_OnTextInput ); SavePreviousAddresses(); };
			
			InitializeAndSetDefaultValues();							// Our own initialization stuff
			

			m_LoadMapTimer = new DispatcherTimer();						// Create a new timer object
			m_LoadMapTimer.Interval = TimeSpan.FromSeconds( 0.5 );		// Have it elapse after .5 seconds
			m_LoadMapTimer.Tick += new EventHandler( dispatcherTimer_Tick ); // Have it call this function when it does elapse after

			// ======= Our Timer For Scaling ======= //
			m_DelayedRedrawTimer = new DispatcherTimer();							// Create a new timer object
			m_DelayedRedrawTimer.Interval = TimeSpan.FromSeconds( 0.5 );			// Have it elapse after .5 seconds
			m_DelayedRedrawTimer.Tick += new EventHandler( redrawTimer_Tick );		// Have it call this function when it does elapse after

		}

		/// <summary>
		/// This function saves the previously-used addresses to the registry, on the UI thread when the control unloads
		/// </summary>
		private void SavePreviousAddresses()
		{
			RegistryKey pTopKey;												// For the Registry stuff
			RegistryKey pKey;													// Our own key below HKEY_CURRENT_USER
			string psValueName;

			// ======= 1. Create Or Open Our User-Defined ======= //
			pTopKey = Registry.CurrentUser;										// We need the HKEY_CURRENT_USER first
			pKey = pTopKey.CreateSubKey( m_sRegistryBase );

			for( int i=0; i<comboBoxAddress.Items.Count;i++)
			{
				psValueName = string.Format( "{0}{1:00}", m_pLocalizationResources.GetString( "LocSelCtl_Registry_PreviousAddressPrefix" ), i + 1 );
				pKey.SetValue( psValueName, comboBoxAddress.Items[i] );
			}

		}



		// ================================================ //
		// ======= BEGIN FUNCTION IMPLEMENTATIONS  ======== //
		// ================================================ //

		/// <summary>
		/// This function initializes the user control and setting the default values to start
		/// </summary>
		private void InitializeAndSetDefaultValues()
		{
			RegistryKey SoftwareKey;
			RegistryKey pKey;
			string psValueName;
			string psPreviousAddress;
			string psHTML;

			m_sRegistryBase = m_pLocalizationResources.GetString( "LocSelCtl_Default_RegistryKeyBase" );
			m_sPreferredLanguage = m_pLocalizationResources.GetString( "LocSelCtl_Default_PreferredLanguage" );
			m_sGoogleMapsUrl = m_pLocalizationResources.GetString( "LocSelCtl_Default_GoogleMapsUrl" );

			// Path to save our exclamation icon
			m_nExclamationImagePath = System.IO.Path.GetTempPath() + "ADLDEXC01625273.png";

			m_pLocalizationResources.SetLanguage( m_sPreferredLanguage );

			comboBoxAddress.Text = m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" );
			m_sLastVerifiedAddress = comboBoxAddress.Text;
			m_dLatitude = m_dDefaultLatitude;
			m_dLongitude = m_dDefaultLongitude;
			m_dTimeZone = m_dDefaultTimeZone;
			checkForDefaultAddress();


			m_sStationName = m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" );
			int.TryParse( m_pLocalizationResources.GetString( "LocSelCtl_Default_StationYear" ), out m_nStationYear );
			m_anStationYears = new int[MAX_WEATHER_STATIONS];

			// ======= Our Hash Value ======= //
			LocalizedHashValue hashValue = new LocalizedHashValue();
			m_sHashValue = hashValue.getData("NotYetUsed"); 

			// ======= Load Our Previously-Used Addresses From The Registry ======= //
			SoftwareKey = Registry.CurrentUser;									// We need the HKEY_CURRENT_USER first
			pKey = SoftwareKey.CreateSubKey( m_sRegistryBase );					// Open the our SOFTWARE key
			for( int i=0; i<10;i++)												// We store 10 locations for this control
			{
				psValueName = string.Format( "{0}{1:00}", m_pLocalizationResources.GetString( "LocSelCtl_Registry_PreviousAddressPrefix" ), i + 1 );
				psPreviousAddress = pKey.GetValue( psValueName, "" ).ToString();

				if( psPreviousAddress.Length > 0 && comboBoxAddress.Items.IndexOf( psPreviousAddress ) < 0 )
					comboBoxAddress.Items.Add( psPreviousAddress );
			}

			// ======= Set Our Localized Strings ======= //
			labelWeatherStations.Content = m_pLocalizationResources.GetString( "LocSelCtl_Content_Label_WeatherStations" );
			labelProjectAddress.Content = m_pLocalizationResources.GetString( "LocSelCtl_Content_Label_ProjectAddress" );
			checkBoxDaylightSavings.Content = m_pLocalizationResources.GetString( "LocSelCtl_Content_CheckBox_DaylightSavings" );
			buttonSearch.Content = m_pLocalizationResources.GetString( "LocSelCtl_Content_Button_Search" );

			ETimeZoneManager.setReferenceBitmap( Properties.Resources.TimeZonesImage );		// Set the static bitmap that will be used to lookup time zones

			m_bUserHasSubscription = false;											// Default is false (but note caller may change it with a call to setProductAndSubscription)
			m_bGoogleMapsPageLoaded = false;										// This should be set only once the Google Maps page has loaded properly
			m_bLocationChanged = false;												// We track if the location changed (i.e. the user typed something in)
			m_bStationChanged = false;												// We track if the weather station changed (and thus we need new design day data)

			psHTML = m_pLocalizationResources.GetString( "LocSelCtl_HTML_LoadingPleaseWait" );
			psHTML = psHTML.Replace( "{LocSelCtl_Msg_LoadingGoogleMaps}", m_pLocalizationResources.GetString( "LocSelCtl_Msg_LoadingGoogleMaps" ) );

			webBrowser.NavigateToString( psHTML );

			// Set the background colour of the user control to the system background colour
			// If the OS version is anything below 6 i.e. not Vista or Windows 7 or later, then
			// we will NOT use the background colour of the window (i.e. a super white color).
			// This wasn't necessary but we are doing this as we were letting the system react
			// and this would change the background colour if desired. However, if user is on
			// lower system (i.e. Windows 2003, Windows XP), then this function remains *mostly*
			// a no-op because the Background property remains the gradient system color...
			if ( System.Environment.OSVersion.Version.Major > 5 )
				this.Background = System.Windows.SystemColors.WindowBrush;
		}

		/// <summary>
		/// This function adds an address to the recently used list
		/// </summary>
		/// <param name="address">The address in question that we should add.</param>
		private void addAddressToRecentlyUsedList( string address )
		{
			if( address.Trim().Length > 0 && !address.Equals( m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_UserDefinedLocation" ) )
												&& !address.Equals( m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" ) ) )
			{
				int index = comboBoxAddress.Items.IndexOf( address );			// We will need to know if the address already exists in our list

				if( index >= 0 )											// If the address already is in our list
					comboBoxAddress.Items.RemoveAt( index );				// Remove it so that we may add to the top of the list a fresh copy

				comboBoxAddress.Items.Insert( 0, address );					// Insert our address at the top of the list

				if( comboBoxAddress.Items.Count > 10 )						// We store ten previously used addresses
					comboBoxAddress.Items.RemoveAt( 10 );					// Remove the last one at index 10 (the 11th) 
			}
		}

		/// <summary>
		/// This function checks to see if the address is the default address (i.e. <Default>
		/// </summary>
		private void checkForDefaultAddress()
		{
			// If the user has left the default address, then show it in italic and gray style
			// to tell the user that they need to change the address or click the map
			if( comboBoxAddress.Text.Equals( m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" ) ) )
			{
				comboBoxAddress.Foreground = System.Windows.Media.Brushes.Gray;
				comboBoxAddress.FontStyle = FontStyles.Italic;
			}
			else
			{
				comboBoxAddress.Foreground = System.Windows.Media.Brushes.Black;
				comboBoxAddress.FontStyle = FontStyles.Normal;
			}
		}

		/// <summary>
		/// This function returns the path to our exclamation icon
		/// </summary>
		/// <returns>a string containing the HTML code for the exclamation icon image</returns>
		private string GetExclamationImagePath()
		{
			string psHTML = "<img src=\"" + m_nExclamationImagePath + "\" alt=\"" + m_pLocalizationResources.GetString( "LocSelCtl_Str_Exclamation" ) + "\" />";

			if( !System.IO.File.Exists( m_nExclamationImagePath ) )
			{
				try
				{
					m_pLocalizationResources.GetImage( "ExclamationImage" ).Save( m_nExclamationImagePath, System.Drawing.Imaging.ImageFormat.Png );
				}
				catch
				{
					psHTML = "";
				}
			}

			return psHTML;
		}

		/// <summary>
		/// This function finds an address on the map; it is a convenience function so that
		/// we do not need to repeat this code in more than once place
		/// </summary>
		private void callJavascriptFunction_findAddress()
		{
			string psAddress;

			if( !m_bGoogleMapsPageLoaded )
				timer_HandleTick();

			if( comboBoxAddress.Text.Trim().Length < 1 )
				comboBoxAddress.Text = m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" );

			if( m_bGoogleMapsPageLoaded )
			{
				psAddress = comboBoxAddress.Text;

				// ======= CONVERT THE <Default> TO THE MIT LAT AND LONG ======= //
				if( psAddress.Equals( m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" ) ) )
				{
					psAddress = string.Format( "{0:0.0000000} {1:0.0000000}", m_dDefaultLatitude, m_dDefaultLongitude );
					psAddress = psAddress.Replace( ',', '.' );
				}

				try
				{
					webBrowser.InvokeScript( "findAddress", new Object[] { psAddress } );
				}
				catch
				{
				}

				webBrowser.Focus();
			}
		}

		/// <summary>
		/// This function updates the map height
		/// </summary>
		private void callJavascriptFunction_updateMapHeight()
		{
			if( m_bGoogleMapsPageLoaded )
			{			
				// ======= FINALLY, SET THE HEIGHT TO THE SYSTEM ======= //
				try
				{
					webBrowser.InvokeScript( "updateMapHeight", new Object[] { (int)webBrowser.Height } );
				}
				catch
				{
				}
			}
		}

		// ================================================ //
		// ======== INTERACT WITH CLIMATE DATABASE ======== //
		// ================================================ //
		public void handleJavascript_SetNewAddress( string name )
		{
			// We do a double check to see if C# passes in a UTF-8 string when called from Javascript
			// Convert the raw binary to an array of bytes as if the encoding from Javascript was incorrect
			// convert to a UTF-8 encoding
			byte[] encodedBytes = name.Select( x => (byte)x ).ToArray(); 
			string address = System.Text.Encoding.UTF8.GetString( encodedBytes );

			// If the string that we incorrectly decoded as a UTF8 is the same length of the
			// string we originally passed in, then we may just use the original string
			if( address.Length >= name.Length )
				address = name;

			if( address.Equals( m_pLocalizationResources.GetString( "LocSelCtl_Default_NoAngleBrackets" ) ) )
				address = m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" );

			// =============================================== //
			// ======= SAVE OUR ADDRESS STRING AS IS ======== //
			// =============================================== //
			m_sLastVerifiedAddress = address;
			addAddressToRecentlyUsedList( address );

			comboBoxAddress.Text = address;
		}

		/// <summary>
		/// This function is called when the user has double-clicked a new location on the Google Map
		/// </summary>
		public void handleJavascript_SetNewLocation( double lat, double lng )
		{
			// Keep the string attached just in case the user
			// presses some button that might move the map...
			ETimeZoneManager TZManager = new ETimeZoneManager();
			m_dTimeZone = TZManager.CalculateTimeZone( lat, lng );
			comboBoxAddress.Text = lat.ToString() + "," + lng.ToString();
			m_sLastVerifiedAddress = comboBoxAddress.Text;

			m_dLongitude = lng;
			m_dLatitude = lat;

			m_bLocationChanged = true;
		}

		// ================================================ //
		// ===== INTERACT WITH WEATHER STATION STUFF ====== //
		// ================================================ //
		private void updateSelectedStationData()
		{
			if( m_bUserHasSubscription )
			{
				if( listBoxStations.SelectedIndex >= 0 && listBoxStations.SelectedIndex < MAX_WEATHER_STATIONS )
				{
					int psNewYear = m_nStationYear;
					string psNewStation = m_sStationName;
					string[] psStationParts = listBoxStations.SelectedItem.ToString().Split( new char[] { ' ' } );
					psNewYear = m_anStationYears[listBoxStations.SelectedIndex];

					if( psStationParts.Length > 0 )
						psNewStation = psStationParts[0];


					// ======= IF WE CHANGED THE STATION, THEN THERE IS NEW DESIGN ======= //
					// ======= DAY INFORMATION AND WE SHOULD DOWNLOAD THAT FROM THE CLIMATE ======= //
					// ======= SERVER ======= //
					if( !m_sStationName.Equals( psNewStation ) || m_nStationYear != psNewYear )
					{
						m_bStationChanged = true;
						m_sStationName = psNewStation;					// This is now the new station to use
						m_nStationYear = psNewYear;						// This is now the new year to use

						int psStationNumber = 0;
						int.TryParse( psStationParts[0], out psStationNumber );

						if( psStationNumber > 0 )
						{
							this.Cursor = Cursors.Wait;						// Show a waiting cursor

							try
							{
								// We need to get the monthly summer information from the
								// climate server
								ThorClient.Thor pThor = new ThorClient.Thor( m_sProductKey, m_sHashValue, m_sSerialNo );
								if( pThor != null )
								{
									ThorClient.ThorReference.LoadCalcWx pLoadCalc = pThor.GetLoadCalcWx( psStationNumber, psNewYear );

									for( int i=0; i<MONTHS_IN_THE_YEAR; i++ )
									{
										m_adSummerDryBulb[i] = pLoadCalc.coolingDryBulb[i];
										m_adSummerWetBulb[i] = pLoadCalc.coolingWetBulb[i];
										m_adMeanDailyRange[i] = pLoadCalc.meanDailyRange[i];
									}

									m_dElevation = (double)pLoadCalc.elevation;
									m_dWinterDryBulb = pLoadCalc.heatingDryBulb;
									m_dClearnessNumber = pLoadCalc.clearness;
								}
							}
							catch( ThorClient.ThorException pThorException )
							{
								this.Cursor = Cursors.Arrow;
								MessageBox.Show( m_pLocalizationResources.GetString( "LocSelCtl_DlgMsg_ClimateServerError" ) + "\n\n" + pThorException.Message, m_pLocalizationResources.GetString( "LocSelCtl_DlgTitle_ClimateServerError" ), MessageBoxButton.OK, MessageBoxImage.Warning );
							}
							catch( System.Exception )
							{
								this.Cursor = Cursors.Arrow;
								MessageBox.Show( m_pLocalizationResources.GetString( "LocSelCtl_DlgMsg_NoConnectionToClimateServer" ), m_pLocalizationResources.GetString( "LocSelCtl_DlgTitle_ClimateServerError" ), MessageBoxButton.OK, MessageBoxImage.Warning );
							}

						}
					}

					this.Cursor = Cursors.Arrow;						// Back to the normal cursor
				}
			}

		}

		/// <summary>
		/// This function allows us to programmatically select a station (numbered from 1 to 8; rather than see this control as a ListBox, you should
		/// see it as if it is showing the stations now as a button group)
		/// </summary>
		/// <param name="index">The index of the station (from 1 to 8) to select.</param>
		public void handleJavascript_SelectStation( int index )
		{
			if( index > 0 && index <= listBoxStations.Items.Count )
			{
				listBoxStations.Tag = -1;									// Used to keep track that the user is not manually changing the station, that is, the user has to manually click on the station
				listBoxStations.SelectedIndex = index - 1;					// Highlight the station list item
				listBoxStations.Tag = 0;									// Okay, the user is manually select the station now, so reset the tag's value
				listBoxStations.Focus();									// We need to set the focus back to the listBoxStations so that the highlighted station will show bold-faced
			}
		}

		/// <summary>
		/// This function finds (up to) the closest eight weather stations
		/// </summary>
		/// <param name="lat">The latitude in question.</param>
		/// <param name="lng">The longitude in question.</param>
		public void handleJavascript_FindClosestStations( double lat, double lng )
		{
			int psSelectedIndex = 0;
			bool psWasntClickedOnMIT = false;

			ETimeZoneManager TZManager = new ETimeZoneManager();
			m_dTimeZone = TZManager.CalculateTimeZone( lat, lng );


			// Need to update these because the user may not accept
			// any stations after running this
			m_dLongitude = lng;
			m_dLatitude = lat;

			listBoxStations.Tag = -1;											// Need this to say that we are just adding the values back (so that idx does not become 0)
			listBoxStations.Items.Clear();										// Remove any stations already in the list before adding more


			// ======= Connect To Climate Server ======= //
			this.Cursor = Cursors.Wait;											// Show a waiting cursor

			if( m_bUserHasSubscription )										// Only if user has subscription, only then do we access our server
			{
				try
				{
					int i = 0;

					ThorClient.Thor pThor = new ThorClient.Thor( m_sProductKey, m_sHashValue, m_sSerialNo );

					foreach ( ThorClient.ThorReference.Station s in pThor.GetStations( (float)lat, (float)lng, MAX_WEATHER_STATIONS, 0 ) )
					{
						double psLat = (double)s.stationLat.Value;
						double psLon = (double)s.stationLon.Value;
						double psDistance = (double)s.distance.Value;
						string psId = s.stationId.ToString();
						
						// ======= HIGHLIGHT THE STATION THAT IS CURRENTLY IN USE ======= //
						// ======= TO THE USER (IF THE STATION NUMBER CORRECPONDS TO THE ======= //
						// ======= STATION THAT THE USER WAS ALREADY USING ======= //
						// ======= NOTE: THIS IS NOT THE SAME THING AS THE STATION LOADED ABOVE ======= //
						if( m_sStationName.Equals( s.stationId.ToString() ) )
							psSelectedIndex = i;

						// ======= ONLY KEEP THE YEARS FOR AS MANY STATIONS AS WE HAVE ROOM FOR ======= //
						if( i < MAX_WEATHER_STATIONS )
						{
							if( s.dataYears.Length < 1 )
								m_anStationYears[i] = 0;
							else
								m_anStationYears[i] = (int)s.dataYears[0];
						}

						// ======= SHOW DISTANCES IN MILES OR KILOMETERS TO USER DENDING ON THE UNITS THEY WANT ======= //
						if( m_bImperialUnits )
							listBoxStations.Items.Add( psId + " " + string.Format( "({0:0.00} {1})", psDistance, m_pLocalizationResources.GetString( "LocSelCtl_Format_MilesAway" ) ) );
						else
							listBoxStations.Items.Add( psId + " " + string.Format( "({0:0.00} {1})", psDistance * 1.609344, m_pLocalizationResources.GetString( "LocSelCtl_Format_KilometresAway" ) ) );

						i++;

						// ======= UPDATE THE MAP MARKERS ======= //
						if( m_bGoogleMapsPageLoaded )
						{
							string psToStr;
							string psElevStr = string.Format( "{0:0.0000}", s.elevation );
							string psTmpStr;

							if( m_bImperialUnits )
								psToStr = string.Format( "{0:0.00} {1}", psDistance, m_pLocalizationResources.GetString( "LocSelCtl_Format_MilesAway" ) );
							else
								psToStr = string.Format( "{0:0.00} {1}", psDistance * 1.609344, m_pLocalizationResources.GetString( "LocSelCtl_Format_KilometresAway" ) );

							psTmpStr = string.Format(	"<table width=\"{0}\"><tr><td style=\"white-space: nowrap\">{1}</td><td><strong>{2}</strong></td></tr>"
													+	"<tr><td>{3}</td><td>{4}</td></tr>"
													+	"<tr><td>{5}</td><td style=\"white-space: nowrap\">{6}</tr>"
													+	"<tr><td>{7}</td><td style=\"white-space: nowrap\">{8}</td></tr>"
													+	"<tr><td>{9}</td><td>{10}</td></tr>"
													+	"<tr><td>{11}</td><td>{12}</td></tr></table>\n",
													m_pLocalizationResources.GetString( "LocSelCtl_Default_GoogleMapsToolTipWidth" ),
													m_pLocalizationResources.GetString( "LocSelCtl_Title_WeatherStation" ), psId.ToString(),
													m_pLocalizationResources.GetString( "LocSelCtl_Title_Year" ), ( s.dataYears.Length > 0 ? (object)s.dataYears[0] : "" ),
													m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_Latitude" ), lat,
													m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_Longitude" ), lng,
													m_pLocalizationResources.GetString( "LocSelCtl_Title_Distance" ), psToStr,
													m_pLocalizationResources.GetString( "LocSelCtl_Title_Elevation" ), psElevStr
													);

							try
							{
								webBrowser.InvokeScript( "addNewStationMarker", new Object[] { psLat, psLon, psId, psTmpStr } );
							}
							catch
							{
							}

							if( s.stationId.ToString().Equals( "59387" ) && i == 1 )
								psWasntClickedOnMIT = true;
							else
								psWasntClickedOnMIT = false;
						}
					}
				}
				catch( ThorClient.ThorException pThorException )
				{
					this.Cursor = Cursors.Arrow;						// Back to the normal cursor
					psWasntClickedOnMIT = false;
					MessageBox.Show( m_pLocalizationResources.GetString( "LocSelCtl_DlgMsg_ClimateServerError" ) + "\n\n" + pThorException.Message, m_pLocalizationResources.GetString( "LocSelCtl_DlgTitle_ClimateServerError" ), MessageBoxButton.OK, MessageBoxImage.Warning );
				}
				catch( System.Exception )
				{
					this.Cursor = Cursors.Arrow;						// Back to the normal cursor
					psWasntClickedOnMIT = false;
					MessageBox.Show( m_pLocalizationResources.GetString( "LocSelCtl_DlgMsg_NoConnectionToClimateServer" ), m_pLocalizationResources.GetString( "LocSelCtl_DlgTitle_ClimateServerError" ), MessageBoxButton.OK, MessageBoxImage.Warning );
				}
			}


			// ======= UPDATE THE LIST BOX ITEMS ======= //
			if( listBoxStations.Items.Count > 0 )
			{
				if( psWasntClickedOnMIT && listBoxStations.Items.Count == 1 )
				{
					listBoxStations.Items[0] = m_pLocalizationResources.GetString( "LocSelCtl_Msg_NoStationsAvailable" );
					MessageBox.Show( m_pLocalizationResources.GetString( "LocSelCtl_DlgMsg_NoConnectionToClimateServer" ), m_pLocalizationResources.GetString( "LocSelCtl_DlgTitle_ClimateServerError" ), MessageBoxButton.OK, MessageBoxImage.Warning );
				}

				if( m_bGoogleMapsPageLoaded )
				{
					try
					{
						// We have to convert from 0-based to (1-based) index for the map's anchors
						webBrowser.InvokeScript( "highlightStation", new Object[] { psSelectedIndex + 1, 0 } );
					}
					catch
					{
					}
				}

				listBoxStations.SelectedIndex = psSelectedIndex;
			}
			else // The Climate Server wasn't available BUT we should tell the user that there were no stations available...
			{
				listBoxStations.Items.Add( m_pLocalizationResources.GetString( "LocSelCtl_Msg_NoStationsAvailable" ) );
			}

			// ======= Reset and show the ======= //
			this.Cursor = Cursors.Arrow;										// Back to the normal cursor
			listBoxStations.Tag = 0;											// These items are back to normal now; we can handle any changes again
		}

		/// <summary>
		/// This function manually adds a station to the list of items and selects it (assumming no map present)
		/// </summary>
		/// <param name="id">THe identification string of the weather station to add and select.</param>
		public void AddStation( string id )
		{
			listBoxStations.Tag = -1;												// Stop handling events in here until we are done; this tells the listBoxStation SelectionChanged that we don't need to do any updating with the map while we are adding the item
			int indx = listBoxStations.Items.Add( id );								// Add the item and remember which index it is in the list
			listBoxStations.SelectedIndex = indx;									// SelectedIndex needs the list box item's index, not the count...
			listBoxStations.Tag = 0;												// We are now ready to handle events again

			listBoxStations.Focus();
		}


		// ========================================================================================= //
		// ======= THESE ARE THE FUNCTION WE WILL USE TO INTERACT WITH OUR BINARY VERSION ====== //
		// ========================================================================================= //
		public bool hasLocationChanged()
		{
			return m_bLocationChanged;
		}

		public string getPlaceName()
		{
			return comboBoxAddress.Text;
		}

		public double getLatitude()
		{
			return m_dLatitude * DEGREE_TO_RAD;
		}

		public double getLongitude()
		{
			return m_dLongitude * DEGREE_TO_RAD;
		}

		public double getTimeZone()
		{
			return m_dTimeZone;
		}

		public bool getUseDST()
		{
			return checkBoxDaylightSavings.IsChecked.Value;
		}

		public bool isPlaceNameVerified()
		{
			// =========================================================== //
			// ======= TELL THE USER THEY SHOULD CLICK THE SEARCH ======= //
			// ======= BUTTON BEFORE LEAVING THIS LOCATION SCREEN  ======= //
			// =========================================================== //
			if( !m_sLastVerifiedAddress.Equals( comboBoxAddress.Text, StringComparison.CurrentCultureIgnoreCase ) )
				return false;

			return true;
		}
		
		public double calculateTimeZone( double dLatitude, double dLongitude )
		{
			ETimeZoneManager TZManager = new ETimeZoneManager();

			double lat = dLatitude * RAD_TO_DEGREE;				// Human-readable latitude in degrees, not binary version
			double lng = dLongitude * RAD_TO_DEGREE;			// Human-readable longitude in degrees, not binary version
			
			return TZManager.CalculateTimeZone( lat, lng );
		}

		public bool hasStationChanged()
		{
			return m_bStationChanged;
		}

		public string getWeatherStationName()							// We have HTM and UserWarm stations as well as user-defined...
		{
			string psStationName = m_sStationName;

			// ======= IF WE CHANGED THE STATION TO USE, THEN WE HAVE TO ADD THE YEAR TO THE STATION NAME TOO ======= //
			if( hasStationChanged() )
				psStationName = string.Format( "{0}_{1:0000}", m_sStationName, m_nStationYear );

			return psStationName;

		}
		
		public int geWeatherStationYear()
		{
			return m_nStationYear;
		}
		
		public double getElevation()
		{
			return m_dElevation;
		}

		// Needed for load calc stuff
		public double getSummerDryBulbTemperature( int nMonth )
		{
			if( nMonth < 0 || nMonth >= MONTHS_IN_THE_YEAR )
				return 0.0;

			return m_adSummerDryBulb[nMonth];
		}

		public double getSummerWetBulbTemperature( int nMonth )
		{
			if( nMonth < 0 || nMonth >= MONTHS_IN_THE_YEAR )
				return 0.0;

			return m_adSummerWetBulb[nMonth];
		}

		public double getMeanDailyTemperature( int nMonth )
		{
			if( nMonth < 0 || nMonth >= MONTHS_IN_THE_YEAR )
				return 0.0;

			return m_adMeanDailyRange[nMonth];
		}

		// Needed for Energy 99 for clear sky calc
		// Warning: These values may be wrong,
		//			not sure what they use these for
		public double getWinterDryBulbTemperature()
		{
			return m_dWinterDryBulb;
		}

		// Same as above
		// Warning: These values may be wrong,
		//			not sure what they use these for
		public double getClearnessNumber()
		{
			return m_dClearnessNumber;
		}

		public void setConsumerSecret( string consumerSecret )
		{
			m_sHashValue = consumerSecret;
		}

		public void setProductSerial( string product, string serial )
		{
			setProductAndSubscription( product, serial, m_bUserHasSubscription );
		}

		/// <summary>
		/// This function sets the product key and whether or not the user has a current subscription (if so, then it allows the user to change the weather station)
		/// </summary>
		///<param name="product">The product key for identifying which application/product is using us.</param>
		///<param name="serial">The user's identification key which is their serial number.</param>
		/// <param name="hasSubscription">True if the user has a current subscription, or False if the user is on a trial or the subscription has expired.</param>
		public void setProductAndSubscription( string product, string serial, bool hasSubscription )
		{
			m_sProductKey = product;
			m_bUserHasSubscription = hasSubscription;
			m_sSerialNo = serial;

			if( m_bUserHasSubscription )
			{
				if( panelStations.Width < 200 )
					panelStations.Width = 205;

				webBrowser.Margin = new Thickness( 0, 31, 0, 1 );
				panelStations.Visibility = Visibility.Visible;
			}
			else
			{
				panelStations.Width = 0;

				webBrowser.Margin = new Thickness( 0, 5, 0, 1 );
				panelStations.Visibility = Visibility.Hidden;
			}
		}

		public void setLocationData( string sName, double dLatitude, double dLongitude, double dTimeZone, double dElevation, bool bUseDST )
		{
			if( sName == "" || sName == "<Default>" )
				comboBoxAddress.Text = m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" );
			else
				comboBoxAddress.Text = sName;

			m_dLatitude = dLatitude * RAD_TO_DEGREE;
			m_dLongitude = dLongitude * RAD_TO_DEGREE;
			m_dTimeZone = dTimeZone;
			m_dElevation = dElevation;
			checkBoxDaylightSavings.IsChecked = bUseDST;
			
			m_sLastVerifiedAddress = comboBoxAddress.Text;

			m_bLocationChanged = false;

			checkForDefaultAddress();
		}

		public void setWeatherStationName( string sStationName )
		{
			string [] psStationInfo = sStationName.Split( new char[] { '_' } ); 

			// ======= ASSUME THAT ANY CALL THAT RESETS OUR WEATHER STATION IS ======= //
			// ======= CALLING/RESETTING US TO USE A DEFAULT (I.E. HTM, UW, et al) ======= //
			m_bStationChanged = true;
			m_sStationName = sStationName;
			m_nStationYear = 0;

			// ======= LOOK FOR USER-DEFINED STATIONS ======= //
			if( psStationInfo.Length > 1 && psStationInfo[0].Length > 0 && psStationInfo[1].Length > 0 )
			{
				int psStationYear = 0;
				int.TryParse( psStationInfo[1], out psStationYear );

				// Year has to be greater than 1 to be valid...
				if( psStationYear > 1 )
				{
					m_bStationChanged = false;
					m_sStationName = psStationInfo[0];
					m_nStationYear = psStationYear;
				}
			}
			else // If we reset the selection, then just trigger a change to update the map
				 // information and button states
			{
				m_bLocationChanged = true;
			}
		}

		// Need for load calc stuff
		public void setSummerMonthValues( int nMonth, double dDryBulb, double dWetBulb, double dRange )
		{
			if( nMonth >= 0 && nMonth < MONTHS_IN_THE_YEAR )
			{
				m_adSummerDryBulb[nMonth] = dDryBulb;
				m_adSummerWetBulb[nMonth] = dWetBulb;
				m_adMeanDailyRange[nMonth] = dRange;
			}
		}

		// Need for Energy 99 for clear sky calc
		// Warning: These values may be wrong,
		//			not sure what they use these for
		public void setWinterValues( double dDryBulb, double dClearness )
		{
			m_dWinterDryBulb = dDryBulb;
			m_dClearnessNumber = dClearness;
		}

		/// <summary>
		/// This function allows us to change between displaying distances from weather stations in miles or kilometres
		/// </summary>
		/// <param name="imperial">If True, then miles otherwise kilometres.</param>
		public void imperialUnits( bool imperial )
		{
			m_bImperialUnits = imperial;
		}

		/// <summary>
		/// This function calls the search function on the Google Maps
		/// </summary>
		public void Search()
		{
			callJavascriptFunction_findAddress();
		}

		/// <summary>
		/// Loads the map using the timer (activated after 0.5 seconds); because Microsoft's IE WebBrowser is SLOW, if the user exits the calling
		/// application quickly (after only a second), it might be nicer and faster as far as the user is concerned not to start loading the map
		/// immediately.
		/// </summary>
		public void loadMap()
		{
			m_LoadMapTimer.Interval = TimeSpan.FromSeconds( 0.5 );		// Have it elapse after .5 seconds
			m_LoadMapTimer.Start();										// Start the timer
		}

		/// <summary>
		/// Returns true if the JS map has been loaded and the timer completed; False otherwise
		/// </summary>
		public bool isMapLoaded()
		{
			return m_bGoogleMapsPageLoaded;
		}
		
		/// <summary>
		/// This function stops the timer that loads the map
		/// </summary>
		public void cancelTimers()
		{
			// Cancel the .5-second wait
			if( m_DelayedRedrawTimer != null && m_DelayedRedrawTimer.IsEnabled )
				m_DelayedRedrawTimer.Stop();

			// Cancel the .5-second wait
			if( m_LoadMapTimer != null && m_LoadMapTimer.IsEnabled )
				m_LoadMapTimer.Stop();
		}

		/// <summary>
		/// This function scales the interface
		/// </summary>
		/// <param name="byX">the amount to scale teh interface by in the X</param>
		/// <param name="byY">the amount to scale the interface by in the Y</param>
		public void scaleInterface( double byX, double byY )
		{
			if( byX < 0.1 )
				byX = 0.1;
			if( byY < 0.1 )
				byY = 0.1;
			if( byX < 10.0 )
				byX = 10.0;
			if( byY < 10.0 )
				byY = 10.0;

			this.LayoutTransform = new System.Windows.Media.ScaleTransform( 1.0, 1.0 );
		}

		public void delayedRedraw()
		{
		}

		// ============================================================================ //
		// ======= MAKE SURE WE ARE INSIDE A TRY-CATCH BLOCKS ONCE WE ARE HERE  ======= //
		// ======= BECAUSE THE USER MAY BE BEHIND A FIREWALL OF SOME SORT THAT   ======= //
		// ======= BLOCKS  ACTIVEX CONTROLS; THIS KEEPS OUR BINARY FROM CRAPPING ======= //
		// ======= CRAPPING OUT MISERABLY WITH A CRYTIC 'COM' ERROR MESSAGE      ======= //
		// ============================================================================ //
		/// <summary>
		/// This function handles the timer callback and loads after a half-second delay
		/// </summary>
		public void timer_HandleTick()
		{
			string psHTML;
			
			// If we are not connected the Internet, then just show the message and get out...
			if( !EInternetUtils.IsConnectedToInternet() )
			{
				psHTML = m_pLocalizationResources.GetString( "LocSelCtl_HTML_NotConnected" );
				psHTML = psHTML.Replace( "{LocSelCtl_Msg_ServiceDisrupted}", m_pLocalizationResources.GetString( "LocSelCtl_Msg_ServiceDisrupted" ) );
				psHTML = psHTML.Replace( "{LocSelCtl_Msg_CheckConnection}", m_pLocalizationResources.GetString( "LocSelCtl_Msg_CheckConnection" ) );

				psHTML = psHTML.Replace( "{ExclamationImage}", GetExclamationImagePath() );

				webBrowser.NavigateToString( psHTML );
				return;
			}

			/// ======= THIS IS THE URL FOR THE GOOGLE MAPS WE MAY FIND ON THE RESOURCES FILE ======= //
			string psLoc = m_sGoogleMapsUrl;
			string psName = comboBoxAddress.Text;

			if( psName.Equals( "" ) || psName.Equals( m_pLocalizationResources.GetString( "LocSelCtl_Default_AngleBrackets" ) ) )
				psName = m_pLocalizationResources.GetString( "LocSelCtl_Default_NoAngleBrackets" );

			// ======= HAVE TO CONVERT TO INVARIANT STRING TO PROPERLY USE '.' and not a ',' ======= //
			psLoc = psLoc + "?name=" + psName
						  + "&lat=" + m_dLatitude.ToString( CultureInfo.InvariantCulture ) 
						  + "&lng=" + m_dLongitude.ToString( CultureInfo.InvariantCulture );

			scriptableClass = new ScriptableClass( this );						// Our own do-nothing C# class to attach to the JS object
			webBrowser.ObjectForScripting = scriptableClass;					// Attach the our do-nothing C# class object to the JS object here

			Uri pSElLoc = new Uri( psLoc, UriKind.RelativeOrAbsolute );			// Convert the path into a URI for the web browser to find; the actual URI ACTUALLY should occur 
			webBrowser.Navigate( pSElLoc );										// Retrieve the Google Map's HTML and JS and use it in our WebBrowser control (if available)
		}

		// ============================================================ //
		// ============================================================ //
		// ============================================================ //



		// ============================================================ //
		// =============== EVENT HANDLER IMPLEMENTATIONS ============== //
		// ============================================================ //
		private void comboBoxAddress_KeyDown( object sender, KeyEventArgs e )
		{
			if( (e.Key == Key.Return) || (e.Key == Key.Return) )
			{
				// Add the address and load it on the map as if the user had clicked the Find button...
				callJavascriptFunction_findAddress();
				e.Handled = true;
			}
		}

		private void comboBoxAddress_OnTextInput( object sender, EventArgs e )
		{
			// Need this to check for the <Default> value and set the color accordingly
			// This is because we are using the on the TextChanged_OnTextInput event and when we are setting .Text = "" at the start, the event doesn't fire...
			checkForDefaultAddress();
		}

		private void buttonSearch_Click( object sender, RoutedEventArgs e )
		{
			// Add the address and load it on the map as if the user had hit enter...
			callJavascriptFunction_findAddress();
		}



		private void webBrowser_Navigated( object sender, System.Windows.Navigation.NavigationEventArgs e )
		{
			// ======= REMEMBER THAT THE MAP IS NOT LOADED YET, BUT WAIT UNTIL JS SAYS WE SHOULD HAVE 100% ======= //
			m_bGoogleMapsPageLoaded = false;
		}

		bool sendTranslateStringCommand( int index, string value )
		{
			try
			{
				webBrowser.InvokeScript( "translateString", new Object[] { index, value } );
			}
			catch
			{
				return false;
			}

			return true;
		}

		public void initMapData()
		{
			m_bGoogleMapsPageLoaded = true;
			webBrowser.Focus();

			// Translate the strings; NOTE: THESE MUST MATCH THE VALUES DEIFNED IN THE JS VARIABLE TranslatedStrings
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_PROJECT, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_ProjectAddress" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_LATITUDE, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_Latitude" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_LONGITUDE, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_Longitude" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_USERDEF, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_UserDefinedLocation" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_MOVE_TO_EXACT_COORDS, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_MoveToExactCoords" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_SELECT_STATION, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_SelectStation" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_GOOGLE_ERROR_CODE, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GoogleErrorCode" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_COULD_NOT_FIND, m_pLocalizationResources.GetString( "LocSelCtl_Str_CouldNotFind" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_DID_YOU_MEAN, m_pLocalizationResources.GetString( "LocSelCtl_Str_DidYouMean" ) );
			sendTranslateStringCommand( (int)EGEO_WEBTEXT_STRINGS.GSWS_CLICK_AND_DRAG, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_ClickAndDrag" ) );
			sendTranslateStringCommand( 200 /*GEO_SUCCESS*/, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GEO_SUCCESS" ) );
			sendTranslateStringCommand( 601 /*GEO_MISSING_ADDRESS*/, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GEO_MISSING_ADDRESS" ) );
			sendTranslateStringCommand( 602 /*GEO_UNKNOWN_ADDRESS*/, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GEO_UNKNOWN_ADDRESS" ) );
			sendTranslateStringCommand( 603 /*GEO_UNAVAILABLE_ADDRESS*/, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GEO_UNAVAILABLE_ADDRESS" ) );
			sendTranslateStringCommand( 610 /*GEO_BAD_KEY*/, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GEO_BAD_KEY" ) );
			sendTranslateStringCommand( 620 /*GEO_TOO_MANY_QUERIES*/, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GEO_TOO_MANY_QUERIES" ) );
			sendTranslateStringCommand( 500, m_pLocalizationResources.GetString( "LocSelCtl_MapMsg_GEO_SERVER_ERROR" ) );
		}

		private void webBrowser_LoadCompleted( object sender, System.Windows.Navigation.NavigationEventArgs e )
		{
			string psHTML;
			
			// If we have already successfully loaded Google's Map's files, then
			// don't handle this event again...
			if( !m_bGoogleMapsPageLoaded )
			{
				// ======= IF THE USER TYPED IN THE WRONG URL, TELL HIM TO CHECK HIS INTERNET CONNECTION ======= //
				if( webBrowser.Source.AbsoluteUri.StartsWith( m_sGoogleMapsUrl ) )
				{
					psHTML = m_pLocalizationResources.GetString( "LocSelCtl_HTML_NotConnected" );
					psHTML = psHTML.Replace( "{LocSelCtl_Msg_ServiceDisrupted}", m_pLocalizationResources.GetString( "LocSelCtl_DlgMsg_NoConnectionToMappingService" ) );
					psHTML = psHTML.Replace( "{LocSelCtl_Msg_CheckConnection}", m_pLocalizationResources.GetString( "LocSelCtl_Msg_CheckAccessSettings" ) );

					psHTML = psHTML.Replace( "{ExclamationImage}", GetExclamationImagePath() );

					webBrowser.NavigateToString( psHTML );
				}
				else if( webBrowser.Source.AbsoluteUri.EndsWith( "location_error.html" ) )
				{
					psHTML = m_pLocalizationResources.GetString( "LocSelCtl_HTML_BadAPIConnection" );
					psHTML = psHTML.Replace( "{LocSelCtl_Default_GoogleMapsUrl}", m_sGoogleMapsUrl );

					psHTML = psHTML.Replace( "{ExclamationImage}", GetExclamationImagePath() );

					webBrowser.NavigateToString( psHTML );
				}
			}
		}

		private void listBoxStation_SelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			// Don't highlight anything if nothing has been selected (i.e. Index = -1). We also do not handle events (like ServerConnect calls) if the Tag value is less than zero...
			if( m_bGoogleMapsPageLoaded && (int)listBoxStations.Tag >= 0 )
			{
				try
				{
					// We have to convert from 0-based to (1-based) for the map's anchors
					webBrowser.InvokeScript( "highlightStation", new Object[] { listBoxStations.SelectedIndex + 1, 1 } );
				}
				catch
				{
				}
			}

			updateSelectedStationData();
		}

		private void webBrowser_SizeChanged( object sender, SizeChangedEventArgs e )
		{
		}

		private void dispatcherTimer_Tick( object sender, EventArgs e )
		{
			// ======= MAKE SURE TO STOP THIS TIMER.  IT IS A ONE-TIME TIMER AND DOES NOT REPEAT ======= //
			m_LoadMapTimer.Stop();

			// ======= RUN THE FUNCTION THAT LOADS THE MAP ======= //
			timer_HandleTick();
		}

		/// <summary>
		/// This function is called when the OS does its redrawing, and if we are manually invalidating it
		/// </summary>
		/// <param name="sender">Our object's pointer; do not remove this.</param>
		/// <param name="e">Our event's pointer; do not remove this.</param>
		private void redrawTimer_Tick( object sender, EventArgs e )
		{
			// ======= MAKE SURE TO STOP THIS TIMER.  IT IS A ONE-TIME TIMER AND DOES NOT REPEAT ======= //
			m_DelayedRedrawTimer.Stop();

			// ======= IT'S POSSIBLE THAT THIS REDRAW MAGIC MIGHT WORK SOMETIMES; IT'S FLAKEY ======= //
			comboBoxAddress.InvalidateVisual();
			labelWeatherStations.InvalidateVisual();
			labelProjectAddress.InvalidateVisual();
			checkBoxDaylightSavings.InvalidateVisual();
			buttonSearch.InvalidateVisual();
			this.InvalidateVisual();
		}



		private void contextMenuBrowser_Click( object sender, RoutedEventArgs e )
		{
			
		}


		/// <summary>
		/// This class gets our garbage string of data which we use as our API hash / consumer
		/// key for accessing the climate server. It sounds harder than it is.
		/// </summary>
		private class LocalizedHashValue
		{
			// This function reads our hash value.
			/// <returns>A string containing our hardcoded/hex string hash value.</returns>
			private string getHash()
			{
				return "0123456789:;<=>?@ABCDEFGHIJKLMNO";
			}

			// This function reads our garbage string.
			/// <returns>A string containing our garbage string hash value.</returns>
			private string getGarbage()
			{
				return "CONSUMER_SECRET_PLACEHOLDER_0000";
			}

			/// <param name="key">The key that we will ignore; this is just here for legacy sakes.</param>
			/// <returns>A string containing our API hash value.</returns>
			public string getData(string key)
			{
				int subscript;
				string hash = getHash();
				string garbage = getGarbage();
				string hashValue = "";

				for( int i=0; i<32; i++ )
				{
					subscript = hash[i] - 48;
					hashValue += ((char)(garbage[subscript] + 5)).ToString();
				}

				return hashValue;
			}

		}

	}
}
