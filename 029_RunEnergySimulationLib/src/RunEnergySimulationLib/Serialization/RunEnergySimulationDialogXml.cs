using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RunEnergySimulationLib.Serialization
{
	/// <summary>
	/// This file defines an XML format that BatchRun uses for storing the answers given by 
	/// the user to the RunEnergySimulation dialog box.  There are a bunch of simple classes 
	/// defined in this file.  Each of these classes is contructable as a plain 
	/// old structure.  Additionally, each of the classes is annoted as needed
	/// with XML attribuates so that the framework can (our code we just tickle the framework
	/// into doing it for us) serialize type instancesself.  The serialized output is 
	/// in a human-readable XML format.  It was our intention to make these XML attributes as 
	/// impercetable a part of these classes as possible. 
	/// </summary>

	public class RunEnergySimulationDialogXml
	{
		/// <summary>
		/// Plain numeric value kept as an XML attribute; Merge always overwrites it with the
		/// incoming document's value.
		/// </summary>
		[XmlAttribute]    public long   utc                          = 0;
		[XmlAttribute]    public string culture                      = string.Empty;
		[XmlAttribute]    public bool   UseExistingProject           = false;
		[XmlAttribute]    public bool   RefreshExistingProjects      = false;

		[XmlElement]      public string RunName = string.Empty;
		
		/// <summary>
		/// Starts non-null so the extension helpers and Merge can read it, though each helper still
		/// checks for null because deserialized input may lack it.
		/// </summary>
		[XmlElement]      public ExistingProjects        ExistingProjects        = new ExistingProjects();
        
    }


	public static class XRunEnergySimulationDialogXml
	{
		/// <summary>
		/// Null-tolerant at every level: a null doc, a null ExistingProjects or a null Project
		/// array all count as 0.
		/// </summary>
		public static int ExistingProjectsCount( this RunEnergySimulationDialogXml doc )
		{
			return doc != null && doc.ExistingProjects != null && doc.ExistingProjects.Project != null
			       ? doc.ExistingProjects.Project.Length
			       : 0;
		}


		public static bool HasProjects( this RunEnergySimulationDialogXml doc )
		{
			return ExistingProjectsCount( doc ) > 0; 
		}


		public static bool HasNoProjects( this RunEnergySimulationDialogXml doc )
		{
			return ExistingProjectsCount( doc ) == 0;
		}


		/// <summary>
		/// Counts only the transient DisplayedProjectList, which is never serialized, so a freshly
		/// deserialized document always reports 0 here.
		/// </summary>
		public static int DisplayedProjectsCount( this RunEnergySimulationDialogXml doc )
		{
			return doc != null && doc.ExistingProjects != null && doc.ExistingProjects.DisplayedProjectList != null
			       ? doc.ExistingProjects.DisplayedProjectList.Count
			       : 0;
		}

		
		public static bool HasProjectsDisplayed( this RunEnergySimulationDialogXml doc )
		{
			return DisplayedProjectsCount( doc ) > 0; 
		}


		public static bool HasNoProjectsDisplayed( this RunEnergySimulationDialogXml doc )
		{
            return DisplayedProjectsCount(doc) == 0;
		}


		/// <summary>
		/// Overwrites mergedResult in place; docToMerge is only read. Neither argument may be null,
		/// since both are dereferenced directly.
		/// </summary>
		public static void Merge( this RunEnergySimulationDialogXml     mergedResult , 
			                      RunEnergySimulationDialogXml docToMerge )
		{
			mergedResult.utc                          = docToMerge.utc; 
			mergedResult.culture                      = docToMerge.culture; 
			
			// Created here because XExistingProjects.Merge writes to its first argument without a
			// null check.
			if(mergedResult.ExistingProjects == null )
				mergedResult.ExistingProjects = new ExistingProjects();

			// This must run before the UseExistingProject check below, because that check counts
			// the merged projects.
			XExistingProjects.Merge( mergedResult.ExistingProjects        , docToMerge.ExistingProjects  ); 


			// If we're loosing our projects, assure switch back to New Project mode 
			mergedResult.UseExistingProject = XExistingProjects.ProjectCount( mergedResult.ExistingProjects ) > 0 ? mergedResult.UseExistingProject : false;
			
		}

	}



    /// <summary>
    /// SelectedIndex -1 means "no choice made", and GetIndexOfProjectLastSelected then derives one
    /// from LastUsedProjectId.
    /// </summary>
    public class ExistingProjects
	{
        /// <summary>
        /// Up to the first 'N' projects we have found that we haven't yet read the associated bills for. 
        /// </summary>
        [XmlIgnore] public LinkedList<Project> DisplayedProjectList = null;
		/// <summary>
		/// Serialized as an XML attribute separate from Project.Length; only Merge copies it, and
		/// only when the incoming list is non-empty.
		/// </summary>
		[XmlAttribute] public int Count = -1;
		[XmlAttribute] public int SelectedIndex = -1;
		/// <summary>
		/// ID_UNDEFINED (-1) marks "none"; the lookup only uses ids above zero.
		/// </summary>
		[XmlAttribute] public int LastUsedProjectId = CeaConstants.ID_UNDEFINED;
        [XmlElement]   public Project[] Project = new Project[0];  // Every defined project.
	}


	public static class XExistingProjects
	{
		public static int ProjectCount( this ExistingProjects doc )
		{
			return doc != null && doc.Project != null
				       ? doc.Project.Length
				       : 0;
		}


		public static bool HasProjects( this ExistingProjects doc )
		{
			return ProjectCount(doc) > 0;
		}


		public static bool HasNoProjects( this ExistingProjects doc )
		{
			return ProjectCount(doc) == 0;
		}


		/// <summary>
		/// Returns SelectedIndex when it is 0 or more. Otherwise it returns the Index of the
		/// project whose Id matches LastUsedProjectId, or 0. A positive match is also stored back
		/// into SelectedIndex, so the result is cached.
		/// </summary>
		public static int GetIndexOfProjectLastSelected( this ExistingProjects data )
		{
			// If an index has been explicitley specified, assume it is correct and return it to caller.
			int result = System.Math.Max(data.SelectedIndex, 0);


			// If index has not been specified then by convention it is value "-1" indicating the caller must
			// make a determination....
			if (data.SelectedIndex < 0)
			{
				// If the last project selected possible...
				if (data.LastUsedProjectId > 0 ) 
				{
					// And the details around that project exist, then...
					if( data.Project != null )
					{
						foreach( var project in data.Project )
						{
							// Elements of the Project array are dereferenced without a null check.
							if( project.Id != data.LastUsedProjectId ) continue;
							
							// ... use the Companies logic that determines the project index.
							if( project.Index > 0 ) result = data.SelectedIndex = project.Index;
							
							// We're done no need to examine each remaining project.
							break;
						}
					}
				}				
			}

			// Example: SelectedIndex -1 and LastUsedProjectId 42 matching a project with Index 3
			// returns 3. If that project's Index is 0 or below, the result is 0.
			return result;
		}



		/// <summary>
		/// Returns the zero-based array position, not Project.Index. The loop does not stop at a
		/// match, so with duplicate ids the last match wins.
		/// </summary>
		public static bool FindProjectById( this ExistingProjects data, int givenId, out int index )
		{
			index = -1;

			if( data.Project != null )
			{
				for( int nProject = 0, len = data.Project.Length; nProject < len; nProject++ )
				{
					if( data.Project[ nProject ].Id != givenId ) continue;

					// Store the index of our found project into our output parameter.
					index = nProject;
				}
			}

			// Our return conveys True only if our output parameter actually found a project.
			return index >= 0;
		}



			

        /// <summary>
        /// We are proposing this as the long term How To model a Merge function for an XML type source message.
        /// One should be able to copy and past this and then do a search and replace for 'ExistingProjects' converting
        // common references to this type all over your prospective source tree, to the then NEW source tree type 
        // and if no other type have the same name yet your code will for the most part compile right away!
        ///  
        /// The major adjustments you'll need to make once the code compiles is making sure the 'liabilities' the
        /// original implementers of this type along the way were also copied when you copy. For example some of
        /// these types have XmlAttributes or XmlText modifiers applied to special class variables, rectify that code
        /// to be what it needs to be for the NEW she type if it is at all different the current model. Sometimes a merge
        /// has to be agreed to for some of more complicated colelction types, and occasionally this code does manually 
        /// merge some collection types. Your collection types may vary and but be obvious to code around. 
        /// 
        /// Anyway what ever your type is and came happen to be object graph corner cases, your new merge code
        /// should resemble in its contruction these sample mergein code / xml responses you are merging.
        /// 
        /// Generallly this code should not mutate the first argument 'mergedResult' to the 2nd 'docToMerge' argument.
        /// Though in cases where merge code inspects merely to calculate what other child nodes should be merged, it may
        /// be need read a value in the 'docToMerge' tree to calculate that outcome.  For example the INDEX field of
        /// a project entry may need be read in so system is aware of how many projects total this GS cluster currently contains. 
        /// 
        /// Again adjust the flag types, the RETURN types and more complicated collection;type merge considerations when you copy.
        /// </summary>

		public static void Merge( this ExistingProjects mergedResult , 
			                                      ExistingProjects docToMerge )
		{
			// There's a newly seelcted set of projects, no longer anything being highlighted.
			mergedResult.SelectedIndex = -1;


			// We don't expect the EXTERIOR call to HasProjects to fail - if it does that's because of a layering development bug, but reagardles
			// if probing short circuits to prevent a potential NULL POINTER EXCEPTION. 
			if( HasNoProjects( docToMerge  ) )
			{
				// If there's no projects in the new doc, assure we have no projects in the outgoing doc either.
				mergedResult.Project = new RunEnergySimulationLib.Serialization.Project[ 0 ];
			}
			else
			{
				// Projects are replaced wholesale, not combined, and the array reference is shared
				// with docToMerge. When docToMerge is empty, the old LastUsedProjectId and Count
				// are kept.
				mergedResult.LastUsedProjectId = docToMerge.LastUsedProjectId;
				mergedResult.Project           = docToMerge.Project;
                mergedResult.Count = docToMerge.Count;
			}
		}
	}



	public class Project 
	{
		public override string ToString()
		{
			return this.Title;
		}

		/// <summary>
		/// Not serialized; its contents are set outside this file.
		/// </summary>
		[XmlIgnore]     public object          LinkedListNode  = null;
		/// <summary>
		/// Index -1 means unassigned; GetIndexOfProjectLastSelected only adopts an Index above 0.
		/// </summary>
		[XmlAttribute]  public int             Index           = -1;
		[XmlAttribute]  public int             Id              = 0;

		[XmlElement]    public string          Title           = string.Empty;  
		[XmlElement]    public Location        Location        = new Location();  
		[XmlElement]    public WeatherStation  WeatherStation  = new WeatherStation();  
		[XmlElement]    public BuildingType    BuildingType    = new BuildingType();  
		[XmlElement]    public Schedule        Schedule        = new Schedule();  
		[XmlElement]    public UtilityData     UtilityData     = new UtilityData();          // ... describes over all what utility bill data type is seleccted for run ...
	}




	public class Location
	{
		/// <summary>
		/// NaN marks an unknown coordinate. Compare it with double.IsNaN, because NaN == NaN is
		/// false.
		/// </summary>
		[XmlAttribute]  public double     Latitude            = double.NaN;
		[XmlAttribute]  public double     Longitude           = double.NaN;
		[XmlElement]    public string     City                = string.Empty;
		[XmlElement]    public string     State               = string.Empty;
	}

	public class WeatherStation
	{
		[XmlAttribute]  public int        Id                  = -1;
        [XmlAttribute] public int DataYear = -1;   
	}

	public class BuildingType
	{
		[XmlAttribute]  public int       Id                  = -1;

		/// <summary>
		/// XmlText makes the name the element's text content, as in &lt;BuildingType
		/// Id="5"&gt;name&lt;/BuildingType&gt;.
		/// </summary>
		[XmlText]       public string    LocalizedName       = string.Empty;
	}

	public class Schedule
	{
		[XmlAttribute]  public int     Id                   = -1;

		[XmlText]       public string  LocalizedName        = string.Empty;
	}

	public class UtilityData
	{
		/// <summary>
		/// Up to the first 'N' projects we have found that we haven't yet read the associated bills for. 
		/// </summary>
		[XmlIgnore] public LinkedList<Bill> DisplayedBillList = null;
		[XmlAttribute] public int Count = -1;
		[XmlAttribute] public int SelectedIndex = -1;
		/// <summary>
		/// Guid.Empty means no bill was used, and the lookup is then skipped.
		/// </summary>
		[XmlAttribute] public Guid LastUsedBillId = Guid.Empty;
		[XmlElement]   public Bill[] Bill = new Bill[0];  // Every defined bill.
	}


	/// <summary>
	/// Convience functions for inspecting the utility bill tree. 
	/// </summary>
	public static class XUtilityData
	{
		public static int DisplayedBillCount( this UtilityData doc )
		{
			return doc != null && doc.DisplayedBillList != null
				       ? doc.DisplayedBillList.Count
				       : 0;
		}



		public static int BillCount( this UtilityData doc )
		{
			return doc != null && doc.Bill != null
				       ? doc.Bill.Length
				       : 0;
		}


		public static bool HasBills( this UtilityData doc )
		{
			return BillCount(doc) > 0; 
		}

		public static bool HasBillsDisplayed( this UtilityData doc )
		{
			return DisplayedBillCount( doc ) > 0; 
		}


		public static bool HasNoBills( this UtilityData doc )
		{
			return BillCount( doc ) == 0;
		}

		public static bool HasNoBillsDisplayed( this UtilityData doc )
		{
			return DisplayedBillCount( doc ) == 0;
		}


		/// <summary>
		/// Unlike the project version, this returns the array position plus one, not Bill.Index.
		/// Example: a match at position 0 gives 1, so 0 is left meaning "no match".
		/// </summary>
		public static int GetIndexOfBillLastSelected( this UtilityData data )
		{
			// If an index has been explicitley specified, assume it is correct and return it to caller.
			int result = System.Math.Max(data.SelectedIndex, 0);

			// If index has not been specified then by convention it is value "-1" indicating the caller must
			// make a determination....
			if ( data.SelectedIndex < 0 )
			{
				// If the last project selected possible...
				if ( data.LastUsedBillId != Guid.Empty ) 
				{
					// And the details around that project exist, then...
					if ( data.Bill != null )
					{
						for( int nBill = 0, len = data.Bill.Length; nBill < len; ++nBill )
						{
							// Elements of the Bill array are dereferenced without a null check.
							if( data.Bill[ nBill ].Id != data.LastUsedBillId ) continue;
							
							// ... store the 1 based index and preserve it.
							data.SelectedIndex = result = nBill + 1;
							
							// We're done no need to examine each remaining bill.
							break;
						}
					}
				}				
			}

			return result;
		}
	}




	public class Bill 
	{
		public override string ToString()
		{
			return this.Name;
		}



		[XmlIgnore]     public object          LinkedListNode  = null;
		[XmlAttribute]  public int             Index           = -1;
		[XmlAttribute]  public Guid            Id              = Guid.Empty;
		[XmlElement]    public string          Name            = string.Empty;
	}
}
