// Stand-in for the host's TextBox.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class TextBox : RibbonItem
    {
        internal TextBox(Autodesk.Windows.RibbonTextBox item) : base(item) { }

        public override RibbonItemType ItemType => RibbonItemType.TextBox;

        public event EventHandler<Events.TextBoxEnterPressedEventArgs> EnterPressed;

        public object Value { get => ((Autodesk.Windows.RibbonTextBox)getRibbonItem()).Value; set => ((Autodesk.Windows.RibbonTextBox)getRibbonItem()).Value = value; }
        public string PromptText { get => ((Autodesk.Windows.RibbonTextBox)getRibbonItem()).Prompt; set => ((Autodesk.Windows.RibbonTextBox)getRibbonItem()).Prompt = value; }
        public double Width { get; set; }
        public bool SelectTextOnFocus { get; set; }
        public bool ShowImageAsButton { get; set; }

        /// <summary>What the host does when the user presses Enter in the box.</summary>
        internal void PressEnter() => EnterPressed?.Invoke(this, new Events.TextBoxEnterPressedEventArgs());
    }
}
