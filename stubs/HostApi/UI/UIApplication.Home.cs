// Stand-in for the host's home-screen members of UIApplication: raising the pin event, opening models by model path and from the home page, and the content
// the home-screen add-in hands over for the model browser.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        /// <summary>What the home-screen add-in shows as the model browser (a UI control the host hosts).</summary>
        public object ModelBrowserContent { get; internal set; }

        internal void RaiseRecentPinStatusChanged() =>
            RecentPinStatusChanged?.Invoke(this, new RecentPinStatusChangedEventArgs(new Proxy.UI.Events.RecentPinStatusChangedEventArgsProxy()));

        /// <summary>Opens a model by its path; a cloud path needs the cloud service, which needs a signed-in user.</summary>
        public UIDocument OpenAndActivateDocument(ModelPath modelPath, OpenOptions openOptions, bool detachAndPrompt)
        {
            if (modelPath is CloudPath)
                throw new Exceptions.InvalidOperationException("Not signed in: cloud models cannot be opened.");
            return OpenAndActivateDocument(modelPath.GetPath());
        }

        /// <summary>Opens a model chosen on the home page and puts it first in the recent files.</summary>
        public void OpenRecentFileOnRevitHome(ModelPath modelPath)
        {
            OpenAndActivateDocument(modelPath, new OpenOptions(), false);
        }
    }

    public partial class UIControlledApplication
    {
        public void SetModelBrowserContent(object content) => m_uiapp.ModelBrowserContent = content;
    }
}
