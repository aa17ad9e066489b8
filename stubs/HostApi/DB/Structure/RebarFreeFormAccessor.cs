// Stand-in for the host's RebarFreeFormAccessor: the free-form data of a bar; changing it is a change of the bar.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarFreeFormAccessor : System.IDisposable
    {
        private readonly Rebar m_rebar;

        internal RebarFreeFormAccessor(Rebar rebar) { m_rebar = rebar; }

        public RebarWorkInstructions WorkshopInstructions
        {
            get => (RebarWorkInstructions)m_rebar.LookupParameter("Workshop Instructions").AsInteger();
            set => m_rebar.LookupParameter("Workshop Instructions").Set((int)value);
        }
        public void Dispose() { }
    }
}
