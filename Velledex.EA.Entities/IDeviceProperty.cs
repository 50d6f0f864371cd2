using System.ComponentModel;
using System.Drawing;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// A value of the device that pages and logic handle without knowing its type. It is
    /// implemented by <see cref="DeviceProperty{T}"/>.
    /// </summary>
    public interface IDeviceProperty : INotifyPropertyChanged
    {
        string Name { get; }

        /// <summary>
        /// True when the value differs from the one last read from or written to the device.
        /// </summary>
        bool Changed { get; set; }

        /// <summary>
        /// A dynamic property is highlighted after a read that changed it.
        /// </summary>
        bool Dynamic { get; set; }

        bool AllowNotifications { get; set; }

        Color HighlightColor { get; }

        /// <summary>
        /// The value, boxed; null for a null value.
        /// </summary>
        object ValueAsObject { get; }

        void Notify();

        void Read();

        void Write();

        void Submit();

        void Commit();

        void Cancel();

        void Reset();

        void Undo();

        void RestoreDeviceValue();
    }
}
