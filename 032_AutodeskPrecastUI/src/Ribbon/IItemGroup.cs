/*
 * Lets a group take items one by one through addItem.
 */
using Autodesk.Windows;

namespace Autodesk.Precast.UI.Ribbon
{
    public interface IItemGroup
    {
        void addItem(ZalrerioItem item);
    }
}
