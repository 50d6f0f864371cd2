/*
 * A lazily created singleton that runs delegates on a control's UI thread. The Instance getter
 * uses a double-checked lock so that only one instance is created across threads. Invoke first
 * waits for the control's window handle. If the handle appears, it calls Control.Invoke. If it
 * never appears, Invoke logs an error and returns null.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Velledex.EA.Utils;

namespace Velledex.EA.Entities {
	public sealed class SyncHelper {

		#region Singleton

		private static readonly object Sync = new Object();
		private static SyncHelper theInstance;

		private SyncHelper() { }

		public static SyncHelper Instance {
			get {
				if (theInstance == null) {
					lock (Sync) {
						if (theInstance == null)
							theInstance = new SyncHelper();
					}
				}

				return theInstance;
			}
		}
		#endregion

		#region Public Methods
		public object Invoke(Control ctrl, Delegate dlgt, params object[] args) {
			if (CheckHandle(ctrl)) return ctrl.Invoke(dlgt, args);
			Logger.WriteError("SyncHelper.Invoke",
				String.Format("Could not call method: {0} on UI control: {1} thread - handle is absent.",
					dlgt.Method.Name, ctrl.Name), null);
			// The caller cannot tell this null apart from a delegate that itself returned null.
			return null;
		}

		private const int WaitTime = 100;
		private const int Timeout = 1000;
		/// <summary>
		/// Blocks the calling thread while polling in 100 ms steps. After 10 sleeps the total is
		/// 1000, which is not above Timeout, so the loop gives up only after the 11th sleep, at
		/// 1100 ms.
		/// </summary>
		private bool CheckHandle(Control ctrl) {
			int time = 0;
			while (!ctrl.IsHandleCreated) {
				Thread.Sleep(WaitTime);
				time += WaitTime;
				if (time > Timeout) return false;
			}
			return true;
		}
		#endregion
	}
}
