/*
 * Fills in placement and level data for every 2D view the task context holds, and is enabled only
 * for DWFx output. For each view, Run resolves the Revit View by its unique ID and writes a 4x4
 * placement matrix, a level number and a level name onto the View2DInformation. A failure in
 * either part is logged as a warning and leaves default values, so one bad view does not stop the
 * rest. Two document-wide values, a level numbering by elevation and the project base point
 * elevation, are computed lazily once and shared by all views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.RevitExtractor.Task
{
	/// <summary>
	/// Extracts view information.(level, placement etc.)
	/// </summary>
	public class ViewInfoTask : AbstractTask
	{
		/// <summary>
		/// Maps a level's element ID value to its 1-based rank by elevation; it is built on first
		/// use by GetLevelMap.
		/// </summary>
		private readonly Lazy<IReadOnlyDictionary<long, int>> LevelMap;
		/// <summary>
		/// Project base point elevation, subtracted from plan cut heights in GetTransformMatrix and
		/// read once on first use.
		/// </summary>
		private readonly Lazy<double> ProjectBasePointElevationHeight;

		public ViewInfoTask(TaskContext context) : base(context, "Extract view information")
		{
			LevelMap = new Lazy<IReadOnlyDictionary<long, int>>(() => GetLevelMap());
			ProjectBasePointElevationHeight = new Lazy<double>(() => GetProjectBasePointElevationHeight());
		}

		/// <summary>
		/// Indicate whether this task needs to be run.
		/// </summary>
		/// <returns>True if the task must be run, otherwise returns false.</returns>
		public override bool IsEnabled() => Options.dwfx;

		public override void Run()
		{
			foreach (var view in Context.Get2DViews())
			{
				if (view != null)
					ExtractViewInfo(view);
			}
		}

		private void ExtractViewInfo(ExtractorToolkitInterop.View2DInformation vi2d)
		{
			if (vi2d is null) throw new ArgumentNullException(nameof(vi2d));

			using (var element = Document.GetElement(vi2d.UniqueId))
			{
				// An element that is not a View throws out of ExtractViewInfo and Run, unlike the
				// placement and level steps below, which catch their errors.
				if (!(element is View view))
					throw new ArgumentException($@"Invalid view ID {vi2d.Id}");

				try
				{
					vi2d.Placement = GetTransformMatrix(view);
				}
				catch (Exception e)
				{
					Log.Warn($@"Error occurs while extracting placement matrix for view {view.Name}", e);
					vi2d.Placement = null;
				}

				try
				{
					var info = GetLevelInfo(view);
					vi2d.LevelNumber = info.Key;
					vi2d.LevelName = info.Value;
				}
				catch (Exception e)
				{
					Log.Warn($@"Error occurs while extracting level name and level number for view {view.Name}", e);
					// A failed level lookup leaves no name and level number 0, while GetLevelInfo
					// itself reports -1 for views it cannot place.
					vi2d.LevelName = null;
					vi2d.LevelNumber = 0;
				}
			}
		}

		/// <summary>
		/// Returns (-1, null) for views that are neither plans nor sheets. A sheet counts only if
		/// exactly one non-legend, non-schedule view is placed on it and that view is a plan. The
		/// number comes from LevelMap, or is -1 when the plan's generating level is missing from
		/// the map.
		/// </summary>
		private KeyValuePair<int, string> GetLevelInfo(View view)
		{
			if (view is null) throw new ArgumentNullException(nameof(view));

			var result = new KeyValuePair<int, string>(-1, null);
			if (!(view is ViewPlan) && !(view is ViewSheet))
				return result;

			ViewPlan viewPlan = null;
			if (view is ViewPlan)
			{
				viewPlan = view as ViewPlan;
			}
			else if (view is ViewSheet)
			{
				var viewSheet = view as ViewSheet;
				var views = new List<View>();
				foreach (var viewId in viewSheet.GetAllPlacedViews())
				{
					if (!(viewSheet.Document.GetElement(viewId) is View viewInSheet))
						continue;

					if (viewInSheet.ViewType == ViewType.Legend ||
						viewInSheet is ViewSchedule)
						continue;

					views.Add(viewInSheet);
				}

				if (views.Count == 1)
				{
					viewPlan = views[0] as ViewPlan;
				}
			}

			if (viewPlan is null)
				return result;

			var level = viewPlan.GenLevel;
			if (level is null)
				return result;

			return new KeyValuePair<int, string>(LevelMap.Value.ContainsKey(level.Id.Value) ? LevelMap.Value[level.Id.Value] : -1, level.Name);
		}

		/// <summary>
		/// Builds the view's frame from its right, up and view directions and its origin, inverts
		/// it to map model coordinates into the view, then applies the inverse of the active
		/// project location's transform. Returns null for a sheet that does not hold exactly one
		/// placed plan, drafting or elevation view.
		/// </summary>
		private double[] GetTransformMatrix(View view)
		{
			if (view is null) throw new ArgumentNullException(nameof(view));

			var placement = Transform.CreateTranslation(XYZ.Zero);
			placement.BasisX = view.RightDirection;
			placement.BasisY = view.UpDirection;
			placement.BasisZ = view.ViewDirection;
			placement.Origin = view.Origin;

			// ViewSheet only contains one pieace of geometry, which is at the exact location of the thumbnail.
			// no matter where you place the view within the ViewSheet, the placement matrix should be the canned view's instead of the ViewSheet.
			if (view is ViewSheet)
			{
				var viewSheet = view as ViewSheet;
				var views = new List<View>();
				foreach (var viewId in viewSheet.GetAllPlacedViews())
				{
					if (!(viewSheet.Document.GetElement(viewId) is View viewInSheet))
						continue;

					if (viewInSheet.ViewType == ViewType.Legend ||
						viewInSheet is ViewSchedule)
						continue;

					views.Add(viewInSheet);
				}

				var filteredView = views.Count == 1 ? views[0] : null;
				if (filteredView is null)
					return null;

				if (filteredView is ViewPlan ||
					filteredView is ViewDrafting ||
					filteredView.ViewType == ViewType.Elevation)
				{
					var viewmat = Transform.CreateTranslation(XYZ.Zero);
					viewmat.BasisX = filteredView.RightDirection;
					viewmat.BasisY = filteredView.UpDirection;
					viewmat.BasisZ = filteredView.ViewDirection;
					viewmat.Origin = filteredView.Origin;

					// For a sheet, the single placed view's frame is multiplied onto the sheet's
					// own frame before the inversion.
					placement = placement.Multiply(viewmat);
				}
				else
				{
					// do not post-process other types of view within thumbnail.
					return null;
				}

			}
			placement = placement.Inverse;

			if (!(Document.ActiveProjectLocation is null) && Document.ActiveProjectLocation.GetTransform() != null)
			{
				placement = placement.Multiply(Document.ActiveProjectLocation.GetTransform().Inverse);
			}

			// Only plan views have a cut height, so sheets and other views keep the computed Z.
			// Example: a cut level at elevation 10 with offset 4 gives 14, and with a base point
			// elevation of 2 the origin Z becomes 12.
			var cutHeight = GetCutHeight(view as ViewPlan);
			if (cutHeight != null)
			{
				placement.Origin = new XYZ(placement.Origin.X, placement.Origin.Y, cutHeight.Value - ProjectBasePointElevationHeight.Value);
			}

			// Each basis vector and then the origin fill four consecutive entries, ending in 0, 0,
			// 0 and 1; an identity transform yields 1,0,0,0, 0,1,0,0, 0,0,1,0, 0,0,0,1.
			return new double[16] { placement.BasisX.X, placement.BasisX.Y, placement.BasisX.Z, 0,
									placement.BasisY.X, placement.BasisY.Y, placement.BasisY.Z, 0,
									placement.BasisZ.X, placement.BasisZ.Y, placement.BasisZ.Z, 0,
									placement.Origin.X, placement.Origin.Y, placement.Origin.Z, 1};
		}

		/// <summary>
		/// The cut height is the elevation of the level referenced by the cut plane plus its
		/// offset. It is null when the view has no range or that element is not a Level.
		/// </summary>
		private double? GetCutHeight(ViewPlan viewPlan)
		{
			if (viewPlan is null) return null;

			var viewRange = viewPlan.GetViewRange();
			if (viewRange is null) return null;

			var levelId = viewRange.GetLevelId(PlanViewPlane.CutPlane);
			var offset = viewRange.GetOffset(PlanViewPlane.CutPlane);
			using (var element = viewPlan.Document.GetElement(levelId))
			{
				return (element is Level level) ?
						level.Elevation + offset : (double?)null;
			}
		}

		/// <summary>
		/// Collects each distinct generating level of all plan views, sorts them by elevation and
		/// numbers them from 1, so elevations 0, 10 and -3 get ranks 2, 3 and 1. The ++index runs
		/// during ToDictionary's enumeration, so it follows the sorted order.
		/// </summary>
		private IReadOnlyDictionary<long, int> GetLevelMap()
		{
			if (Document is null)
				return null;

			var levels = new List<Level>();
			foreach (var viewPlan in new FilteredElementCollector(Document).OfClass(typeof(ViewPlan)).OfType<ViewPlan>())
			{
				var level = viewPlan.GenLevel;
				if (level is null) continue;
				if (levels.Where(lvl => lvl.Id == level.Id).Count() == 0) levels.Add(level);
			}
			var index = 0;
			return levels.OrderBy(level => level.Elevation).Select(level => level.Id.Value).ToDictionary(id => id, id => ++index);
		}

		/// <summary>
		/// Reads the elevation parameter of the project base point, returning 0 when there is no
		/// document, no base point or no parameter, or when the read throws.
		/// </summary>
		private double GetProjectBasePointElevationHeight()
		{
			var result = 0.0;
			if (Document is null)
				return result;

			try
			{
				var basePoint = BasePoint.GetProjectBasePoint(Document);
				if (basePoint != null)
				{
					var param = basePoint.get_Parameter(BuiltInParameter.BASEPOINT_ELEVATION_PARAM);
					if (param != null)
						result = param.AsDouble();
				}
			}
			catch (Exception ex)
			{
				Log.Warn("Failed to get the project base point elevation height.", ex);
				result = 0.0;
			}

			return result;
		}
	}
}
