// Stand-in for the host's ComboBox.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ComboBox : RibbonItem
    {
        private readonly List<ComboBoxMember> m_items = new List<ComboBoxMember>();
        private ComboBoxMember m_current;

        internal ComboBox(Autodesk.Windows.RibbonCombo item) : base(item) { }

        public override RibbonItemType ItemType => RibbonItemType.ComboBox;

        public event EventHandler<Events.ComboBoxCurrentChangedEventArgs> CurrentChanged;

        public ComboBoxMember AddItem(ComboBoxMemberData memberData)
        {
            var member = memberData.Fill(new ComboBoxMember(new Autodesk.Windows.RibbonButton()), getRibbonItem().Id);
            memberData.CopyImages(member);
            member.GroupName = memberData.GroupName;
            ((Autodesk.Windows.RibbonCombo)getRibbonItem()).Items.Add(member.getRibbonItem());
            m_items.Add(member);
            if (m_current == null) m_current = member;
            return member;
        }

        public IList<ComboBoxMember> GetItems() => m_items.ToArray();

        public ComboBoxMember Current
        {
            get => m_current;
            set
            {
                ComboBoxMember old = m_current;
                m_current = value;
                if (old != value) CurrentChanged?.Invoke(this, new Events.ComboBoxCurrentChangedEventArgs(old, value));
            }
        }
    }
}
