using System.ComponentModel;
using System.Threading.Tasks;

namespace ModelBrowser
{
    /// <summary>
    /// Watches a task and raises PropertyChanged for "Result" once the task has ended, so a window
    /// can wait for an answer that is still on its way. A failed task leaves Result at its default.
    /// </summary>
    public sealed class NotifyTaskCompletion<TResult> : INotifyPropertyChanged
    {
        public NotifyTaskCompletion(Task<TResult> task)
        {
            Task = task;
            if (!task.IsCompleted)
            {
                _ = WatchTaskAsync(task);
            }
        }

        public Task<TResult> Task { get; }

        public TResult Result => Task.Status == TaskStatus.RanToCompletion ? Task.Result : default(TResult);

        public event PropertyChangedEventHandler PropertyChanged;

        private async Task WatchTaskAsync(Task task)
        {
            try
            {
                await task;
            }
            catch
            {
                // A failed task answers the default result.
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Result)));
        }
    }
}
