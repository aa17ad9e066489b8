// Stand-in for the workbench of the IDE that 031 hosts (ICSharpCode.SharpDevelop.Gui).
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace ICSharpCode.SharpDevelop.Gui
{
	/// <summary>
	/// The workbench: a thread of its own that runs the queued calls in order until the window closes.
	/// </summary>
	public static class WorkbenchSingleton
	{
		static Thread thread;
		static BlockingCollection<Action> queue;

		public static event EventHandler WorkbenchCreated;
		public static event EventHandler WorkbenchUnloaded;

		public static WorkbenchWindow MainWindow { get; private set; }

		internal static void Start()
		{
			queue = new BlockingCollection<Action>();
			thread = new Thread(Run) { Name = "Workbench" };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		static void Run()
		{
			MainWindow = new WorkbenchWindow();
			if (WorkbenchCreated != null)
				WorkbenchCreated(null, EventArgs.Empty);
			foreach (Action action in queue.GetConsumingEnumerable()) {
				try {
					// In this stub a queued call's exception is written to standard error and the
					// loop goes on; on a WPF dispatcher it would surface as an unhandled
					// dispatcher exception.
					action();
				} catch (Exception ex) {
					Console.Error.WriteLine("Workbench: " + ex);
				}
			}
			MainWindow = null;
			if (WorkbenchUnloaded != null)
				WorkbenchUnloaded(null, EventArgs.Empty);
		}

		internal static bool Close(bool force)
		{
			return SafeThreadFunction(() => {
				if (!force && FileService.OpenedFiles.Any(f => f.IsDirty))
					return false;
				if (!MainWindow.Close())
					return false;
				queue.CompleteAdding();
				return true;
			});
		}

		public static void SafeThreadCall(Action method)
		{
			SafeThreadFunction(() => { method(); return true; });
		}

		public static void SafeThreadCall<A>(Action<A> method, A arg)
		{
			SafeThreadFunction(() => { method(arg); return true; });
		}

		public static R SafeThreadFunction<A, R>(Func<A, R> method, A arg)
		{
			return SafeThreadFunction(() => method(arg));
		}

		/// <summary>Runs the call on the workbench thread and waits for it; its exception is rethrown here.</summary>
		public static R SafeThreadFunction<R>(Func<R> method)
		{
			if (Thread.CurrentThread == thread)
				return method();
			R result = default(R);
			ExceptionDispatchInfo error = null;
			using (var done = new ManualResetEventSlim()) {
				queue.Add(() => {
					try {
						result = method();
					} catch (Exception ex) {
						error = ExceptionDispatchInfo.Capture(ex);
					} finally {
						done.Set();
					}
				});
				done.Wait();
			}
			if (error != null)
				error.Throw();
			return result;
		}

		public static void SafeThreadAsyncCall(Action method)
		{
			queue.Add(method);
		}

		public static void SafeThreadAsyncCall<A>(Action<A> method, A arg)
		{
			queue.Add(() => method(arg));
		}

		public static void SafeThreadAsyncCall<A, B>(Action<A, B> method, A arg1, B arg2)
		{
			queue.Add(() => method(arg1, arg2));
		}
	}

	/// <summary>The main window's state; the stand-in draws nothing.</summary>
	public class WorkbenchWindow
	{
		public event CancelEventHandler Closing;

		public bool Visible { get; set; } = true;

		public System.Windows.Visibility Visibility {
			get { return Visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden; }
			set { Visible = value == System.Windows.Visibility.Visible; }
		}

		public void Activate()
		{
			Visible = true;
		}

		/// <summary>Raises Closing; false when a handler cancels.</summary>
		internal bool Close()
		{
			var e = new CancelEventArgs();
			if (Closing != null)
				Closing(this, e);
			return !e.Cancel;
		}
	}

	public interface IViewContent
	{
		OpenedFile PrimaryFile { get; }
	}
}
