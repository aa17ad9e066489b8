// Stand-in for the host's View: a named view of the model.
namespace Autodesk.Revit.DB
{
    public partial class View : Element
    {
        protected View() { Category = Category.For(BuiltInCategory.OST_Views); }

        public ViewType ViewType
        {
            get => (ViewType)(LookupParameter("ViewType")?.AsInteger() ?? 0);
            internal set => AddParameter("ViewType", StorageType.Integer).Load((int)value);
        }

        /// <summary>
        /// Always false here, whereas the host returns true for view templates.
        /// </summary>
        public bool IsTemplate => false;
        public bool CanBePrinted => ViewType != ViewType.ProjectBrowser && ViewType != ViewType.Undefined;

        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Medium;

        public int Scale
        {
            get => LookupParameter("Scale")?.AsInteger() ?? 100;
            set => AddParameter("Scale", StorageType.Integer).Set(value);
        }

        internal static View New(string name, ViewType viewType)
        {
            var view = new View();
            view.LoadName(name);
            view.ViewType = viewType;
            return view;
        }
    }
}
