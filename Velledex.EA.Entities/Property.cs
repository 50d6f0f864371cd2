/*
 * Wraps a value of type T and raises PropertyChanged with whatever property name the caller passes
 * to NotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Linq.Expressions;

namespace Velledex.EA.Entities {
	/// <summary>
	/// Facilitates change notification. 
	/// </summary>
	public class Property<T> : INotifyPropertyChanged {
		// current property value
		private T currentValue;

		#region Constructors
		public Property()
		{
		}

		public Property(T value)
		{
			Value = value;
		}
		#endregion

		#region INotifyPropertChanged steff
		public T Value
		{
			get { return currentValue; }
			set
			{
			}
		}

		public void NotifyPropertyChanged(string propertyName)
		{
			// With no subscribers the event field is null, so raising it without this check would
			// throw.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public void Commit()
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
	}
}
