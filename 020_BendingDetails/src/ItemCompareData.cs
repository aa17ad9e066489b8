/*
 * Records the hook types, hook rotations, end treatments and single-line flag for one bar position
 * of a reinforcement element, and decides whether two such records match. EqualsTo checks hook
 * angles first. It checks end treatments only when the document's reinforcement settings let
 * shapes define them. Last come hook rotations: the rotation between the two ends for single-line
 * shapes, and the absolute rotation at each end otherwise.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using ReinforcementUtilities;

namespace BendingDetails
{
	internal class ItemCompareData
	{
		private ElementId _hookAtStart = ElementId.InvalidElementId;

		private ElementId _hookAtEnd = ElementId.InvalidElementId;

		private double _hookRotationAtStart;

		private double _hookRotationAtEnd;

		private ElementId _ETAtStart = ElementId.InvalidElementId;

		private ElementId _ETAtEnd = ElementId.InvalidElementId;

		private bool _isSingleLine;

		private Document _doc;

		public ItemCompareData(Element elem, int index)
		{
			_doc = elem.Document;
			Rebar rebar = elem as Rebar;
			// Free-form rebar with bent workshop instructions stops here. It keeps invalid hook
			// and treatment ids, zero rotations and a false single-line flag.
			if (rebar != null && rebar.IsRebarFreeForm() && rebar.GetFreeFormAccessor().WorkshopInstructions == RebarWorkInstructions.Bent)
				return;

            ElementId shapeId = ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(elem, index);
			RebarShape rebarShape = elem.Document.GetElement(shapeId) as RebarShape;
			if (rebarShape != null)
			{
				_isSingleLine = rebarShape.SimpleLine;
			}
            // In each wrapper call, end index 0 fills the start fields and index 1 fills the end
            // fields.
            _hookAtStart = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(elem, index, 0);
            _hookAtEnd = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(elem, index, 1);
            _hookRotationAtStart = ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(elem, index, 0);
            _hookRotationAtEnd = ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(elem, index, 1);
            _ETAtStart = ReinfUtilitiesWrapper.GetEndTreatmentAtIndexAtEnd(elem, index, 0);
            _ETAtEnd = ReinfUtilitiesWrapper.GetEndTreatmentAtIndexAtEnd(elem, index, 1);
		}

		/// <summary>
		/// The single-line flag, and which ends count as hooked, come from this instance only.
		/// </summary>
		public bool EqualsTo(ItemCompareData other)
		{
			if (!equalsHooksStartEnd(_hookAtStart, _hookAtEnd, other._hookAtStart, other._hookAtEnd))
			{
				return false;
			}
			if (ReinforcementSettings.GetReinforcementSettings(_doc).RebarShapeDefinesEndTreatments && !equalsBarStartEnd(_ETAtStart, _ETAtEnd, other._ETAtStart, other._ETAtEnd))
			{
				return false;
			}
			// For a single-line shape hooked at both ends, only the end hook's rotation relative
			// to the start hook matters, wrapped into [0, 2π). So start 0 with end π/2 matches
			// start π/2 with end π.
			if (_isSingleLine && _hookAtStart != ElementId.InvalidElementId && _hookAtEnd != ElementId.InvalidElementId)
			{
				double thisRelativeRotation = getAngleBetween0And2PI(_hookRotationAtEnd - _hookRotationAtStart);
				double otherRelativeRotation = getAngleBetween0And2PI(other._hookRotationAtEnd - other._hookRotationAtStart);
				if (!MathUtils.AlmostEqual(thisRelativeRotation, otherRelativeRotation))
				{
					return false;
				}
			}
			else if (!_isSingleLine)
			{
				// Rotations are compared with AlmostEqual's relative tolerance, and only at ends
				// where this instance has a hook.
				if (_hookAtStart != ElementId.InvalidElementId && !MathUtils.AlmostEqual(_hookRotationAtStart, other._hookRotationAtStart))
				{
					return false;
				}
				if (_hookAtEnd != ElementId.InvalidElementId && !MathUtils.AlmostEqual(_hookRotationAtEnd, other._hookRotationAtEnd))
				{
					return false;
				}
			}
			return true;
		}

		private bool equalsHooksStartEnd(ElementId thisStart, ElementId thisEnd, ElementId otherStart, ElementId otherEnd)
		{
			// Hook types are compared by HookAngle, not by id, so two different hook types with
			// the same angle count as equal. An id that does not resolve to a hook type gets the
			// fixed fallback angle, so two missing hooks match each other.
			RebarHookType thisStartHook = _doc.GetElement(thisStart) as RebarHookType;
			RebarHookType thisEndHook = _doc.GetElement(thisEnd) as RebarHookType;
			RebarHookType otherStartHook = _doc.GetElement(otherStart) as RebarHookType;
			RebarHookType otherEndHook = _doc.GetElement(otherEnd) as RebarHookType;
			double thisStartAngle = (thisStartHook != null) ? thisStartHook.HookAngle : 12.566370614359172;
			double thisEndAngle = (thisEndHook != null) ? thisEndHook.HookAngle : 12.566370614359172;
			double otherStartAngle = (otherStartHook != null) ? otherStartHook.HookAngle : 12.566370614359172;
			double otherEndAngle = (otherEndHook != null) ? otherEndHook.HookAngle : 12.566370614359172;
			if (!MathUtils.AlmostEqual(thisStartAngle, otherStartAngle))
			{
				return false;
			}
			if (!MathUtils.AlmostEqual(thisEndAngle, otherEndAngle))
			{
				return false;
			}
			return true;
		}

		private bool equalsBarStartEnd(ElementId thisStart, ElementId thisEnd, ElementId otherStart, ElementId otherEnd)
		{
			// End treatments, unlike hooks, must be the very same element ids.
			if (thisStart != otherStart)
			{
				return false;
			}
			if (thisEnd != otherEnd)
			{
				return false;
			}
			return true;
		}

		private double getAngleBetween0And2PI(double dfAngle)
		{
			double angle = dfAngle;
			if (MathUtils.AlmostEqual(angle, 0.0) || MathUtils.AlmostEqual(angle, MathUtils.DOUBLE_PI))
			{
				return 0.0;
			}
			// Wraps the angle into [0, 2π). For example, -π/2 with turns = 0 becomes 3π/2, and 5π
			// becomes π. Values within tolerance of 2π snap to 0.
			int turns = (int)Math.Floor(Math.Abs(dfAngle) / MathUtils.DOUBLE_PI);
			if (angle < 0.0)
			{
				angle += MathUtils.DOUBLE_PI * (turns + 1);
			}
			else
			{
				angle -= MathUtils.DOUBLE_PI * turns;
			}
			if (MathUtils.AlmostEqual(angle, MathUtils.DOUBLE_PI))
			{
				angle = 0.0;
			}
			return angle;
		}
	}
}
