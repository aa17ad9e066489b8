/*
 * Keeps the file list from a drag start and, on drop, opens those files on the given dispatcher's
 * thread; the list is cleared after each drop whether or not anything was opened.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using UIFrameworkServices;

namespace ModelBrowser
{
    internal class DropHandler
    {
        IList<string> DropFiles;
        private readonly Dispatcher Dispatcher;

        public DropHandler(Dispatcher dispatcher)
        {
            Dispatcher = dispatcher;
        }

        public void HandleDropFiles()
        {
            if (DropFiles != null && DropFiles.Count > 0 && Dispatcher != null)
            {
                string[] files = new string[DropFiles.Count];
                // Copies the list into a new array so the open call gets its own snapshot.
                DropFiles.CopyTo(files, 0);
                Dispatcher.Invoke(() => DragDropService.openFiles(files));
            }
            DropFiles = null;
        }

        public void OnDragFilesStart(IList<string> files)
        {
            DropFiles = files;
        }
    }
}
