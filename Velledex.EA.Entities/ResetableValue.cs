/*
 * Holds a value together with an original copy for rollback. The first Value assignment while the
 * reset flag is false stores the value as both current and original and sets the flag. Later
 * assignments change only the current value and mark Changed. Reset copies the original back only
 * when the flag is set, and Freeze makes the current value the new original.
 */
namespace Velledex.EA.Entities {
	public class ResetableValue<T>: IResetable, IChangeable {
		private T curValue;
		private T orgValue;
		private bool reset;
		private bool status;
		public ResetableValue() {
			curValue = default(T);
			orgValue = default(T);
			reset = false;
			status = false;
		}
		/// <summary>
		/// The reset flag stays false here, so the first Value assignment still overwrites the
		/// original.
		/// </summary>
		public ResetableValue(T param) {
			orgValue = default(T);
			curValue = param;
		}
		public T Value {
			get { 
				return curValue; 
			}
			set {
				if (!reset) {
					curValue = value;
					orgValue = curValue;
					reset = true;
				}
				else {
					curValue = value;
					status = true;
				}
			}
		} 
		public bool Changed { 
			get { 
				return status; 
			}
			set {
				status = value; 
			}
		}

		#region IResetable Members

		bool IResetable.ResetFlag {
			get {
				return reset;
			}
			set {
				reset = value;
			}
		}

		void IResetable.Freeze() {
			orgValue = curValue;
		}

		void IResetable.Reset() {
			if (reset)
				curValue = orgValue;
		}

		#endregion
	}
}
