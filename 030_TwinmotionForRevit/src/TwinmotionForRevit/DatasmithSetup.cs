/*
 * Brings up the Datasmith exporter and keeps a Direct Link bound to a 3D view of the active
 * document. Initialize calls InitializeDatasmith. Only if that sets Initialized does it bind the
 * link and hook view activation, document closing, idling and a view-deletion updater. A failed
 * attempt sets FailedToInitialize, which makes later calls return at once. Startup runs Initialize
 * with no document when the startup option is set, and Shutdown removes what Initialize
 * registered. ViewDeleteUpdater moves the link to another 3D view when its sync view is deleted,
 * or destroys the document's state when no usable 3D view remains.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DatasmithRevitExporter;
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI.Events;

namespace TwinmotionForRevit
{
	public class DatasmithSetup
	{
		/// <summary>
		/// This is set only by InitializeDatasmith on success. The command handler reads it to
		/// decide whether to initialize on demand, and Shutdown reads it to decide whether there is
		/// anything to undo.
		/// </summary>
		static public bool Initialized;

		/// <summary>
		/// It is latched true on the first failure, and nothing here clears it, so every later
		/// Initialize call just logs and returns.
		/// </summary>
		static private bool FailedToInitialize;

		/// <summary>
		/// The delegates are kept so that Shutdown can remove exactly the instances that were
		/// added.
		/// </summary>
		static private EventHandler<ViewActivatedEventArgs> ViewActivatedHandler;

		static private EventHandler<DocumentClosingEventArgs> DocumentClosingHandler;

		static private EventHandler<IdlingEventArgs> IdlingEventHandler;

		/// <summary>
		/// Held so Shutdown can unregister the updater by its id.
		/// </summary>
		static private ViewDeleteUpdater ViewsUpdater;

		public static void Initialize(Document document)
		{
			if (FailedToInitialize)
			{
				TwinmotionApplication.WriteInitializationComment("Skipping initialization because already failed to initialize");
				return;
			}

			InitializeDatasmith();
			if (!Initialized)
			{
				FailedToInitialize = true;
				return;
			}

			// Startup passes null, so in that case no link is set up until a view is activated.
			if (document != null)
			{
				SetActiveDirectLink(document);
			}

			// Subscriptions happen only on the success path. Callers skip Initialize once
			// Initialized is true, so the handlers are attached once.
			ViewActivatedHandler = new EventHandler<ViewActivatedEventArgs>(OnViewActivated);
			TwinmotionApplication.RevitApp.ViewActivated += ViewActivatedHandler;

			DocumentClosingHandler = new EventHandler<DocumentClosingEventArgs>(OnDocumentClosing);
			TwinmotionApplication.ControlledRevitApp.DocumentClosing += DocumentClosingHandler;

			IdlingEventHandler = new EventHandler<IdlingEventArgs>(OnIdling);
			TwinmotionApplication.RevitApp.Idling += IdlingEventHandler;

			// The trigger fires whenever any element in the Views category is deleted.
			ViewsUpdater = new ViewDeleteUpdater(TwinmotionApplication.ControlledRevitApp.ActiveAddInId);
			UpdaterRegistry.RegisterUpdater(ViewsUpdater);
			ElementFilter filter = new ElementCategoryFilter(BuiltInCategory.OST_Views);
			UpdaterRegistry.AddTrigger(ViewsUpdater.GetUpdaterId(), filter, Element.GetChangeTypeElementDeletion());
		}

		private static void InitializeDatasmith()
		{
			TwinmotionApplication.WriteInitializationComment("Initializing Datasmith");
			// Any exception from locating the engine or from initializing is logged and leaves
			// Initialized false.
			try
			{
				var revitEngineDir = DatasmithExporterInitialization.GetRevitEngineDirLocation();
				// A null or empty directory means the check that rejected it has already logged
				// the reason.
				if (string.IsNullOrEmpty(revitEngineDir))
					return;

				var result = DatasmithRevitApplication.InitializeDatasmith(revitEngineDir);
				if (!result)
				{
					TwinmotionApplication.WriteInitializationComment("Datasmith initialization returned an error");
					return;
				}
			}
			catch (Exception ex)
			{
				TwinmotionApplication.WriteInitializationComment($"Exception during Datasmith initialization - {ex.Message}");
				return;
			}

			TwinmotionApplication.WriteInitializationComment("Initialized successfully.");
			Initialized = true;
		}

		public static void Startup()
		{
			if (!DatasmithExporterInitialization.EnableDatasmithInitializationOnStartup)
			{
				return;
			}

			TwinmotionApplication.WriteInitializationComment("Initializating Datasmith on startup (EnableDatasmithInitializationOnStartup is set).");
			Initialize(null);
		}

		public static void Shutdown(UIControlledApplication application)
		{
			// If initialization never succeeded, nothing was subscribed or registered, so there is
			// nothing to undo.
			if (!Initialized)
			{
				return;
			}

			DatasmithRevitApplication.Shutdown();

			application.ViewActivated -= ViewActivatedHandler;
			application.ControlledApplication.DocumentClosing -= DocumentClosingHandler;
			application.Idling -= IdlingEventHandler;

			UpdaterRegistry.UnregisterUpdater(ViewsUpdater.GetUpdaterId());
			ViewsUpdater = null;

			DocumentClosingHandler = null;
		}

		/// <summary>
		/// Returns the active view if it is 3D. Otherwise it collects the View3D elements of the
		/// document held by FDocument.ActiveDocument and drops templates and views that cannot be
		/// printed. From what is left it prefers the one named "{3D}", then takes the first
		/// remaining view, and returns null when none remain.
		/// </summary>
		public static View3D GetOneView3D(Document document)
		{
			View3D activeView3D = document.ActiveView as View3D;
			if (activeView3D != null)
			{
				return activeView3D;
			}
			List<View3D> view3Ds = new FilteredElementCollector(FDocument.ActiveDocument.RevitDoc).OfClass(typeof(View3D)).Cast<View3D>().ToList();
			view3Ds.RemoveAll(view =>
			{
				return view.IsTemplate || !view.CanBePrinted;
			}
			);
			return view3Ds.FirstOrDefault(view => view.Name == "{3D}") ?? view3Ds.FirstOrDefault();
		}

		public static void SetActiveDirectLink(Document document)
		{
			// Family documents never get a direct link.
			if (document.IsFamilyDocument)
			{
				return;
			}
			// The document is made active before the link check, so each activation switches which
			// document the link logic works on.
			FDocument.SetActiveDocument(document);

			// Make sure there is an opened direct link
			if (FDocument.ActiveDocument.ActiveDirectLinkInstance != null)
			{
				return;
			}

			// Use currently open view
			View3D open3dView = GetOneView3D(document);
			// No usable 3D view means no link; the method only logs a warning.
			if (open3dView == null)
			{
				TwinmotionApplication.WriteWarningComment("Could not set up direct link - no 3d view found.");
				return;
			}

			TwinmotionApplication.WriteVerboseComment(string.Format("Setting up direct link for '{0}' '{1}'", open3dView.Name, open3dView.Id));
			// Setup direct link
			FDocument.ActiveDocument.SetActiveDirectLinkInstance(open3dView);
		}

		private static void OnViewActivated(object sender, ViewActivatedEventArgs e)
		{
			// This fires for any view type; SetActiveDirectLink picks a 3D view itself.
			SetActiveDirectLink(e.Document);
		}

		private static void OnDocumentClosing(object sender, DocumentClosingEventArgs e)
		{
			TwinmotionApplication.WriteVerboseComment("Document closing destroying direct link.");
			// Drops the Datasmith state of the closing document.
			FDocument.Destroy(e.Document);
		}

		private static void OnIdling(object Sender, IdlingEventArgs Args)
		{
			// Runs on every Revit idle event for as long as the handler stays subscribed.
			FDirectLink.OnApplicationIdle();
		}
	}

	/// <summary>
	/// Reacts when the view that the active Direct Link synchronizes is deleted.
	/// </summary>
	public class ViewDeleteUpdater : IUpdater
	{
		private AddInId AppId;
		private UpdaterId AppUpdaterId;

		public ViewDeleteUpdater(AddInId InId)
		{
			AppId = InId;
			// A fixed GUID keeps the updater id the same across sessions, and Shutdown unregisters
			// by this id.
			AppUpdaterId = new UpdaterId(AppId, new Guid("5CD4DECE-A9B7-49D6-93CF-85A7E5883170"));
		}

		public void Execute(UpdaterData data)
		{
			if (data.GetDeletedElementIds().Count < 0)
				return;
			// Any other view deletion is ignored.
			if (!data.GetDeletedElementIds().Contains(FDocument.ActiveDocument?.ActiveDirectLinkInstance?.SyncViewId))
				return;

			Document doc = data.GetDocument();
			View3D view3d = DatasmithSetup.GetOneView3D(doc);
			// The link is rebound to a replacement view, and auto-sync is turned off for it.
			if (view3d != null)
			{
				FDocument.ActiveDocument.ActiveDirectLinkInstance.ChangeSyncView(view3d);
				FDocument.ActiveDocument.ActiveDirectLinkInstance.bAutoSync = false;
				return;
			}
			// With no 3D view left, the document's Datasmith state is destroyed and the document
			// is then set active again.
			FDocument.Destroy(doc);
			FDocument.SetActiveDocument(doc);
		}

		public string GetAdditionalInformation()
		{
			return "";
		}

		public ChangePriority GetChangePriority()
		{
			// Ties the updater to the Views change priority.
			return ChangePriority.Views;
		}

		public UpdaterId GetUpdaterId()
		{
			return AppUpdaterId;
		}

		public string GetUpdaterName()
		{
			return "ViewDeleteUpdater";
		}
	}
}
