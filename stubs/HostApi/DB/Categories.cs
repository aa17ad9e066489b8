// Stand-in for the host's Categories: every built-in category.
using System;
using System.Collections;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Categories : IEnumerable
    {
        internal Categories() { }

        public int Size => Items().Count();

        public Category get_Item(BuiltInCategory builtIn) => Category.For(builtIn);

        public IEnumerator GetEnumerator() => Items().GetEnumerator();

        private static System.Collections.Generic.IEnumerable<Category> Items() =>
            Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>().Distinct().Select(Category.For).Where(c => c != null);
    }
}
