using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;


namespace Autodesk.Revit.UI.Selection
{
    /// <summary>
    /// Represents the selection state of the Revit graphics view. It provides methods to get previously 
    /// selected or to set the current selection. It also supports interactive selection of single or 
    /// multiple Revit objects.
    /// </summary>
    public partial class Selection : IDisposable
    {
        /// <summary>
        /// The selection filter that used to filter elements when user select in the view window.
        /// </summary>
        internal static ISelectionFilter s_CurrentSelectionFilter = null;
        /// <summary>
        /// Constructor
        /// </summary>   	 	
        internal Selection(object proxy)
        {
            // The cast yields null when the proxy is not a SelectionProxy, and every pick method
            // would then fail on its first call, so callers must pass a SelectionProxy.
            m_proxy = proxy as Proxy.UI.Selection.SelectionProxy;
        }

        /// <summary>
        /// Picks a single object of a specific type, with the ability to preselect objects by 
        /// constraining pick to a selection filter. 
        /// </summary>
        /// <param name="objectType">The type of object allowed to be picked.</param> 
        /// <param name="selectionFilter">The selection filter which empowers user to pick object of specific types and avoid others.</param>  
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>
        /// <returns>The <see cref="Autodesk.Revit.DB.Reference"/> pointing to the object selected.</returns>       
        /// <remarks>The method returns once the object is selected, the selected object will be highlighted.</remarks>
        public unsafe Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            // The scope is resolved and validated before any argument is checked, so a call made
            // outside a valid scope fails that check even when the arguments are also bad.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObject");
            // Enum.IsDefined rejects values cast from integers that name no ObjectType member;
            // flag combinations are rejected as well unless they match a declared member.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 299, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            //Checks to see if the given filter is of null value.
            if (null == selectionFilter)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 302, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "pSelFilter");

            // Only null is rejected; an empty prompt passes through to the native pick.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 305, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "statusPrompt");

            //Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, false, selectionFilter, statusPrompt, null);

            //Checks to see if any object was selected.
            if (null != references && references.Count > 0)
            {
                // The pick is made with multiple selection off, so only the first entry is used;
                // any further references are dropped.
                Reference reference = references[0];

                // Keeps this wrapper, and so its proxy, reachable until the native pick has
                // returned and its result is read, so a finalizer cannot run in the middle of the
                // call.
                GC.KeepAlive(this);

                return reference;
            }
            // A null or empty result, such as a pick ending with nothing chosen, returns null
            // instead of throwing.
            GC.KeepAlive(this);

            return null;
        }

        /// <summary>
        /// Picks a single object of a specific type, with the ability to preselect objects by 
        /// constraining pick to a selection filter. 
        /// </summary>  	 	
        /// <param name="objectType">The type of object allowed to be picked.</param>
        /// <param name="selectionFilter">The selection filter which empowers user to pick object of specific types and avoid others.</param>       
        /// <returns>The <see cref="Autodesk.Revit.DB.Reference"/> pointing to the object selected.</returns>       
        /// <remarks>The method returns once the object is selected, the selected object will be highlighted.</remarks>
        public unsafe Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter)
        {
            // Same order as the prompted overload: scope check first, then the enum, then the
            // filter.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObject");
            // Out-of-range ObjectType values are refused before the native pick is reached.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 278, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            // Checks to see if the given filter is of Null value.
            if (null == selectionFilter)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 281, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "pSelFilter");

            // Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, false, selectionFilter, null, null);

            //Checks to see if any object was selected.
            if (null != references && references.Count > 0)
            {
                // Single pick: only the first returned reference is kept.
                Reference reference = references[0];

                GC.KeepAlive(this);

                return reference;
            }
            // A null or empty result gives null back to the caller.
            GC.KeepAlive(this);

            return null;
        }

        /// <summary>
        /// Picks a single object of a specific type.
        /// </summary>  
        /// <param name="objectType">The type of object allowed to be picked.</param>
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>  	  	  	  	  	  	      	  	   	  	  	
        /// <returns>The <see cref="Autodesk.Revit.DB.Reference"/> pointing to the object selected.</returns>
        /// <remarks> The method returns once the object is selected, the selected object will be highlighted.</remarks>
        public unsafe Reference PickObject(ObjectType objectType, string statusPrompt)
        {
            // No filter is taken here, so null is passed for it and every object of the given type
            // can be picked.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObject");

            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 257, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            // A null prompt throws, but the parameterless overload passes null on purpose, so the
            // null check belongs to the public contract rather than to the native call.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 260, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "statusPrompt");

            // Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, false, null, statusPrompt, null);

            //Checks to see if any object was selected.
            if (null != references && references.Count > 0)
            {
                // Only the first reference counts, because multiple selection is off.
                Reference reference = references[0];

                GC.KeepAlive(this);

                return reference;
            }
            // Null comes back when nothing was picked.
            GC.KeepAlive(this);

            return null;
        }

        /// <summary>
        /// Picks a single object of a specific type.
        /// </summary>  
        /// <param name="objectType">The type of object allowed to be picked.</param>	  	  	  	  	  	  	  	  	  	  	  	  	
        /// <returns>The <see cref="Autodesk.Revit.DB.Reference"/> pointing to the object selected.</returns>
        /// <remarks> The method returns once the object is selected, the selected object will be highlighted.</remarks>
        public unsafe Reference PickObject(ObjectType objectType)
        {
            // With no filter and no prompt, the native call gets null for both.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObject");

            // The enum check is still needed, since it is the only argument left to validate.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 239, "Autodesk::Revit::UI::Selection::Selection::PickObject"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            // Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, false, null, null, null);

            //Checks to see if any object was selected.
            if (null != references && references.Count > 0)
            {
                // First reference only; multiple selection is off in this overload.
                Reference reference = references[0];

                GC.KeepAlive(this);

                return reference;
            }
            // Null means nothing was picked.
            GC.KeepAlive(this);

            return null;
        }

        /// <summary>
        /// Picks more than one object, with the ability to preselect objects by constraining pick 
        /// to a selection filter. 
        /// </summary>     	 	
        /// <param name="objectType">The type of object allowed to be picked.</param>
        /// <param name="selectionFilter">The selection filter which empowers user to pick object of specific types and avoid others.</param>
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>
        /// <returns>The list of <see cref="Autodesk.Revit.DB.Reference"/>s pointing to selected objects.</returns>
        /// <remarks>Press the ESC key in the Revit application to complete the pick and return.</remarks>
        public unsafe IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            // Multi-pick overloads pass true for multiple selection and return the native list as
            // is, with no null-to-empty conversion.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObjects");
            // Undefined ObjectType values throw before any interaction starts.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 368, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            // The filter is reported under the name pSelFilter, not the C# parameter name
            // selectionFilter.
            if (null == selectionFilter)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 371, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "pSelFilter");

            // An empty prompt is accepted; only null throws.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 374, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "statusPrompt");

            // Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, true, selectionFilter, statusPrompt, null);
            // Keeps the wrapper alive across the native multi-pick, which returns only when the
            // user finishes the pick.
            GC.KeepAlive(this);
            return references;
        }

        /// <summary>
        /// Picks more than one object, with the ability to preselect objects by constraining 
        /// to a selection filter. 
        /// </summary>  	 	
        /// <param name="objectType">The type of object allowed to be picked.</param>
        /// <param name="selectionFilter">The selection filter which empowers user to pick object of specific types and avoid others.</param>
        /// <returns>
        /// The list of <see cref="Autodesk.Revit.DB.Reference"/>s pointing to selected objects.
        /// </returns>
        /// <remarks>Press the ESC key in the Revit application to complete the pick and return.</remarks>
        public unsafe IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter)
        {
            // Same validation order as the other PickObjects overloads, without a prompt.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObjects");

            // Rejects ObjectType values that name no member.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 352, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            // The filter is required in this overload; the filterless overloads pass null
            // themselves.
            if (null == selectionFilter)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 355, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "pSelFilter");

            // Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, true, selectionFilter, null, null);

            // Keeps this wrapper alive until the native list has come back.
            GC.KeepAlive(this);

            return references;
        }

        /// <summary>
        /// Picks more than one object. 
        /// </summary>    	 	
        /// <param name="objectType">The type of object allowed to be picked.</param>
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>
        /// <returns>
        /// The list of <see cref="Autodesk.Revit.DB.Reference"/>s pointing to selected objects.
        /// </returns>
        /// <remarks>Press the ESC key in the Revit application to complete the pick and return.</remarks>  	 	
        public unsafe IList<Reference> PickObjects(ObjectType objectType, string statusPrompt)
        {
            // No filter is given, so null goes to the native call and no objects are screened out.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObjects");

            // Rejects ObjectType values that name no member.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 336, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            // Null prompts throw; callers wanting no prompt should use the single-argument
            // overload.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 339, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "statusPrompt");

            // Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, true, null, statusPrompt, null);

            // Keeps this wrapper alive until the native list has come back.
            GC.KeepAlive(this);

            return references;
        }

        /// <summary>
        /// Picks more than one object. 
        /// </summary>    	 	
        /// <param name="objectType">The type of object allowed to be picked.</param>
        /// <returns>
        /// The list of <see cref="Autodesk.Revit.DB.Reference"/>s pointing to selected objects.
        /// </returns>
        /// <remarks>Press the ESC key in the Revit application to complete the pick and return.</remarks> 
        public unsafe IList<Reference> PickObjects(ObjectType objectType)
        {
            // Both filter and prompt are null in this overload.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickObjects");

            // Rejects ObjectType values that name no member.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
                throw new Exceptions.ArgumentOutOfRangeException(
                  new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 323, "Autodesk::Revit::UI::Selection::Selection::PickObjects"), "objectType",
                  "Please refer to Revit::UI::Selection::ObjectType.");

            // Call Internal UI API to get the actual Selection.
            IList<Reference> references = NativeModScope.PickReferences(NativeModScope.Resolve(modScope), objectType, true, null, null, null);

            // Keeps this wrapper alive until the native list has come back.
            GC.KeepAlive(this);

            return references;
        }

        /// <summary>
        /// Picks a point in the Revit graphics view. 
        /// </summary>
        /// <param name="snapSettings">The snap setting applied to the pick.</param>     
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>
        /// <returns>The selected point.</returns>
        /// <remarks>The method returns after the point is selected, the updated graphics view will be displayed.</remarks>  	 	
        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt)
        {
            // The scope check is left to the three-argument PickPoint; this overload only checks
            // the prompt.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 649, "Autodesk::Revit::UI::Selection::Selection::PickPoint"), "statusPrompt");

            // Placed before the delegating call, this does not cover the call itself; that call
            // runs on this instance, which keeps it reachable.
            GC.KeepAlive(this);

            // true marks snap settings as supplied, so the snap value is used even when it is
            // ObjectSnapTypes.None.
            return PickPoint(snapSettings, statusPrompt, true);
        }

        /// <summary>
        /// Picks a point in the Revit graphics view. 
        /// </summary>   	 	
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>
        /// <returns>The selected point.</returns>
        /// <remarks>The method returns after the point is selected, the updated graphics view will be displayed.</remarks>  	 	
        public XYZ PickPoint(string statusPrompt)
        {
            // Only null is rejected; an empty prompt is passed on.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 663, "Autodesk::Revit::UI::Selection::Selection::PickPoint"), "statusPrompt");

            // Placed before the delegating call, which uses this instance itself.
            GC.KeepAlive(this);

            // false tells the core overload that no snap settings were given, so None here is a
            // placeholder and not a request.
            return PickPoint(ObjectSnapTypes.None, statusPrompt, false);
        }

        /// <summary>
        /// Picks a point in the Revit graphics view.
        /// </summary>   	 	
        /// <param name="snapSettings">The snap setting applied to the pick.</param>
        /// <returns>The selected point.</returns>
        /// <remarks>The method returns after the point is selected, the updated graphics view will be displayed.</remarks>  	 	
        public XYZ PickPoint(ObjectSnapTypes snapSettings)
        {
            // The prompt goes on as null, while the snap settings are flagged as supplied.
            return PickPoint(snapSettings, null, true);
        }

        /// <summary>
        /// Picks a point in the Revit graphics view.
        /// </summary>  		 	
        /// <returns>The selected point.</returns>
        /// <remarks>The method returns after the point is selected, the updated graphics view will be displayed.</remarks>  	 	
        public XYZ PickPoint()
        {
            // Neither snap settings nor a prompt are supplied; None and null only fill the slots.
            return PickPoint(ObjectSnapTypes.None, null, false);
        }

        /// <summary>
        /// Selects a box in the Revit graphics view.
        /// </summary>   
        /// <param name="style">The style of the interactive 3d box. Also onfines the operation that the end 
        /// user may perform based on the selected style. <see cref="Autodesk.Revit.UI.Selection.PickBoxStyle"/></param>  	  	 	          	 	
        /// <returns>The selected box.</returns>
        /// <remarks>The method returns after the box is selected, the updated graphics view will be displayed.</remarks> 
        public PickedBox PickBox(PickBoxStyle style)
        {
            // An empty prompt is passed rather than null, so the core PickBox receives a non-null
            // string.
            return PickBox(style, "");
        }

        /// <summary>
        /// Performs rubber band selection of elements in the Revit graphics view, with the ability to preselect elements by constraining selection with selection filter. 
        /// </summary>  	 	
        /// <param name="selectionFilter">The selection filter which empowers user to pick object of specific types and avoid others.</param>
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>
        /// <returns>The list of <see cref="Autodesk.Revit.DB.Element"/>s in rubber band selected.</returns>
        public unsafe IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter, string statusPrompt)
        {
            // The scope is validated before the arguments, as in the pick methods.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickElementsByRectangle");

            // The filter is reported under the name pSelFilter.
            if (null == selectionFilter)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 539, "Autodesk::Revit::UI::Selection::Selection::PickElementsByRectangle"), "pSelFilter");

            // Only null is rejected; empty prompts are allowed.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 542, "Autodesk::Revit::UI::Selection::Selection::PickElementsByRectangle"), "statusPrompt");

            // Call Internal UI API to get the actual Selection.
            IList<Element> elements = NativeModScope.PickElementsInRectangle(NativeModScope.Resolve(modScope), selectionFilter, statusPrompt); 

            // Keeps the wrapper alive until the rectangle pick has returned.
            GC.KeepAlive(this);

            // The native list is returned unchanged; no empty-list substitution is made here.
            return elements;
        }

        /// <summary>
        /// Performs rubber band selection of elements in the Revit graphics view, with the ability to preselect elements by constraining selection with selection filter.
        /// </summary>  	         	
        /// <param name="selectionFilter">The selection filter which empowers user to pick object of specific types and avoid others.</param>
        /// <returns>The list of <see cref="Autodesk.Revit.DB.Element"/>s in rubber band selected.</returns>
        public unsafe IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter)
        {
            // With no prompt supplied, null is passed for it.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickElementsByRectangle");

            // The filter is reported under the name pSelFilter.
            if (null == selectionFilter)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 526, "Autodesk::Revit::UI::Selection::Selection::PickElementsByRectangle"), "pSelFilter");

            // Call Internal UI API to get the actual Selection.
            IList<Element> elements = NativeModScope.PickElementsInRectangle(NativeModScope.Resolve(modScope), selectionFilter, null);

            // Keeps the wrapper alive until the rectangle pick has returned.
            GC.KeepAlive(this);

            return elements;
        }

        /// <summary>
        /// Performs rubber band selection of elements in the Revit graphics view.
        /// </summary>  	  	 	
        /// <param name="statusPrompt">The text string that confers icon or command data in the UI to guide task execution. 
        /// <see cref="Prompt for UI Aides"/></param>
        /// <returns>The list of <see cref="Autodesk.Revit.DB.Element"/>s in rubber band selected.</returns>
        public unsafe IList<Element> PickElementsByRectangle(string statusPrompt)
        {
            // With no filter supplied, null is passed, so the rectangle takes every element in it.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickElementsByRectangle");

            // Only null is rejected; empty prompts are allowed.
            if (null == statusPrompt)
                throw new Exceptions.ArgumentNullException(new Exceptions.FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APIModScopeHandwritten.cpp", 513, "Autodesk::Revit::UI::Selection::Selection::PickElementsByRectangle"), "statusPrompt");

            // Call Internal UI API to get the actual Selection.
            IList<Element> elements = NativeModScope.PickElementsInRectangle(NativeModScope.Resolve(modScope), null, statusPrompt);

            // Keeps the wrapper alive until the rectangle pick has returned.
            GC.KeepAlive(this);

            return elements;
        }

        /// <summary>
        /// Performs rubber band selection of elements in the Revit graphics view.
        /// </summary>	  	 	
        /// <returns>The list of <see cref="Autodesk.Revit.DB.Element"/>s in rubber band selected.</returns>
        public unsafe IList<Element> PickElementsByRectangle()
        {
            // Both filter and prompt are null in this overload.
            var modScope = getProxyAsSelectionProxy().getNativeObjectAsModScope();
            NativeModScope.ValidateCall(NativeModScope.Resolve(modScope), "PickElementsByRectangle");

            // Call Internal UI API to get the actual Selection.
            IList<Element> elements = NativeModScope.PickElementsInRectangle(NativeModScope.Resolve(modScope), null, null);

            // Keeps the wrapper alive until the rectangle pick has returned.
            GC.KeepAlive(this);

            return elements;
        }

        /// <summary>
        /// Indicates whether this object is valid.
        /// </summary>
        /// <value>
        /// If <c>true</c>, the object is valid, otherwise <c>false</c>.
        /// </value>
        public bool IsValidObject
        {
            get
            {
                // Throws NullReferenceException if the proxy is null, for example after a failed
                // cast in the constructor.
                bool b = getProxyAsSelectionProxy().IsValidObject;

                GC.KeepAlive(this);

                return b;
            }
        }

        /// <summary>
        /// Returns the proxy field as it is, including null.
        /// </summary>
        internal Proxy.UI.Selection.SelectionProxy getProxy()
        {
            return this.m_proxy;
        }

        /// <summary>
        /// Forwards to getProxy with no conversion; the pick methods call this accessor.
        /// </summary>
        internal Proxy.UI.Selection.SelectionProxy getProxyAsSelectionProxy()
        {
            return this.getProxy();
        }

        internal Proxy.UI.Selection.SelectionProxy m_proxy;

        #region IDisposable Members
        /// <summary>
        /// Explicit Dispose path: managed members such as the proxy may be touched.
        /// </summary>
        private void DisposeExplicitly()
        {
            this.ReleaseUnmanagedResources(true);
        }

        /// <summary>
        /// Finalizer path: the proxy may already be finalized, so it is not touched.
        /// </summary>
        private void DisposeFromFinalizer()
        {
            this.ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// The proxy is released only on the explicit path; on the finalizer path nothing is
        /// released here.
        /// </summary>
        protected virtual void ReleaseUnmanagedResources(bool disposing)
        {
            if (disposing)
            {
                if (this.m_proxy != null)
                    ((IDisposable)this.m_proxy).Dispose();
            }
            // Keeps this wrapper alive until the proxy release has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This attribute lets corrupted-state exceptions from native teardown reach handlers in
        /// this method on .NET Framework.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // true comes only from Dispose(); false would come from a finalizer.
            if (disposing)
                this.DisposeExplicitly();
            else
            {
                this.DisposeFromFinalizer();
            }
        }

        /// <summary>
        /// Default deconstructor. Frees unmanaged allocated resources if any exist.
        /// </summary>
        public void Dispose()
        {
            // Releases the proxy, then suppresses finalization so the object is not cleaned up a
            // second time.
            Dispose(true);
            System.GC.SuppressFinalize(this);
            // Keeps the object reachable until SuppressFinalize has run.
            System.GC.KeepAlive(this);
        }
        #endregion
    }
}
