using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace ModelBrowser
{
    /// <summary>
    /// Watches a task and raises PropertyChanged for "Result" (and the status properties) once the
    /// task has ended, so a window can bind to an answer that is still on its way.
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

        public bool IsCompleted => Task.IsCompleted;

        public bool IsFaulted => Task.IsFaulted;

        public string ErrorMessage => Task.Exception?.InnerException?.Message;

        public event PropertyChangedEventHandler PropertyChanged;

        private async Task WatchTaskAsync(Task task)
        {
            try
            {
                await task;
            }
            catch
            {
                // The failure is read through IsFaulted and ErrorMessage.
            }

            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler == null)
            {
                return;
            }

            handler(this, new PropertyChangedEventArgs(nameof(IsCompleted)));
            handler(this, new PropertyChangedEventArgs(task.IsFaulted ? nameof(IsFaulted) : nameof(Result)));
            if (task.IsFaulted)
            {
                handler(this, new PropertyChangedEventArgs(nameof(ErrorMessage)));
            }
        }
    }
}
