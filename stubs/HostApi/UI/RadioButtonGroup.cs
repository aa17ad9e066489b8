// Stand-in for the host's RadioButtonGroup.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class RadioButtonGroup : RibbonItem
    {
        private readonly List<ToggleButton> m_items = new List<ToggleButton>();
        private ToggleButton m_current;

        internal RadioButtonGroup(Autodesk.Windows.RibbonRadioButtonGroup item) : base(item) { }

        public override RibbonItemType ItemType => RibbonItemType.RadioButtonGroup;

        public ToggleButton AddItem(ToggleButtonData buttonData)
        {
            var button = buttonData.Fill(new ToggleButton(new Autodesk.Windows.RibbonToggleButton()), getRibbonItem().Id);
            buttonData.CopyImages(button);
            button.AssemblyName = buttonData.AssemblyName;
            button.ClassName = buttonData.ClassName;
            ((Autodesk.Windows.RibbonRadioButtonGroup)getRibbonItem()).Items.Add(button.getRibbonItem());
            m_items.Add(button);
            if (m_current == null) m_current = button;
            return button;
        }

        public ToggleButton Current { get => m_current; set => m_current = value; }

        public IList<ToggleButton> GetItems() => m_items.ToArray();
    }
}
