// Stand-in for the host's RebarFreeFormAccessor: the free-form data of a bar; changing it is a change of the bar.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarFreeFormAccessor : System.IDisposable
    {
        private readonly Rebar m_rebar;
        private RebarWorkInstructions m_instructions = RebarWorkInstructions.Straight;

        internal RebarFreeFormAccessor(Rebar rebar) { m_rebar = rebar; }

        public RebarWorkInstructions WorkshopInstructions
        {
            get => m_instructions;
            set { m_rebar.Document.CheckModifiable(); m_instructions = value; m_rebar.Document.MarkModified(m_rebar.Id); }
        }
        public void Dispose() { }
    }
}
