namespace Velledex.EA.Entities
{
    using System.ComponentModel;
    using System.Drawing;
    using System;

    /// <summary>
    /// Flag describing the changed state of a property.
    /// </summary>
    internal enum ChangedFlag
    {
        /// <summary>
        /// The value was not change since last time the flag was set or reset
        /// </summary>
        None,

        /// <summary>
        /// This flag forces the property to be change
        /// </summary>
        Changed,

        /// <summary>
        /// This flag forces the property to be in not change state
        /// </summary>
        NotChanged
    }

    /// <summary>
    /// A generic version of the device property class.
    /// It provides generic variations on the getter and setter.
    /// </summary>
    /// <typeparam name="T">The type of the property</typeparam>
    public class DeviceProperty<T> : IDeviceProperty, INotifyPropertyChanged
    {
        /// <summary>
        /// Property id for the value
        /// </summary>
        public static readonly string IdValue = "Value";

        /// <summary>
        /// Property id for the old value
        /// </summary>
        public static readonly string IdOldValue = "OldValue";

        /// <summary>
        /// Property if for the changed flag
        /// </summary>
        public static readonly string IdChanged = "Changed";

        /// <summary>
        /// Property id for the highlighted color
        /// </summary>
        public static readonly string IdHighlightColor = "HighlightColor";

        /// <summary>
        /// The value being edited. OldValue is the baseline it is compared against to decide
        /// Changed, and prevValue is the single step that Undo can go back to.
        /// </summary>
        private T value;
        private T oldValue;

        /// <summary>
        /// When false, OnPropertyChanged raises nothing. The fields still change, so bound views
        /// fall behind until Notify is called.
        /// </summary>
        private bool allowNotifications = true;

        private T prevValue;          // Permits to reproduce the backward/forward semantics
        private readonly string name; // Property Name
        private Color defcolor;       // Default Background color of the control	
        private bool dynamic;
        private bool lastReadStatus;
        private bool readOnly;
        private bool modifyColorToYellow;
        private bool notifying;       // Views are being told of this property (OnPropertyChanged)
        /// <summary>
        /// None means Changed is worked out by comparing value with oldValue. Changed and
        /// NotChanged override that comparison until a setter or reset puts the flag back to None.
        /// </summary>
        private ChangedFlag changed;

        /// <summary>
        /// Implements INotifyPropertyChanged interface
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised both with PropertyChanged for the value or the highlight colour: the PropertyNameChanged events through
        /// which a simple binding that does not listen to INotifyPropertyChanged (Mono's) shows the change. Like a
        /// binding that does, it shows the value and the colour again when either changes.
        /// </summary>
        public event EventHandler ValueChanged, HighlightColorChanged;

        /// <summary>
        /// The read function which is defined in <see cref="Device3051SMV"/>.
        /// If not null, the client can call <see cref="DeviceProperty&lt;T&gt;.Read"/>
        /// </summary>
        public event EventHandler<DeviceIOEventArgs> ReadValue;

        /// <summary>
        /// The write function which is defined in <see cref="Device3051SMV"/>.
        /// If not null, the client can call <see cref="DeviceProperty&lt;T&gt;.Write"/>
        /// </summary>
        public event EventHandler<DeviceIOEventArgs> WriteValue;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="defaultValue">The default value</param>
        /// <param name="name">The name of the property</param>
        public DeviceProperty(T defaultValue, string name)
        {
            // Starts as true so the property is not treated as failed before its first Read.
            lastReadStatus = true; // set lastReadStatus to true for all devices unless something happened.
            defcolor = SystemColors.Window;
            // Value, oldValue and prevValue all start equal, so a new property is not Changed and
            // Undo has nothing to swap.
            this.value = prevValue = oldValue = defaultValue;
            this.name = name;
        }

        /// <summary>
        /// Copies all values of dp to target
        /// </summary>        
        /// <param name="target">copy destination</param>
        internal void CopyTo(DeviceProperty<T> target)
        {
            // Copies the event delegates as well, so the target reads and writes through the same
            // handlers. The name and the readOnly field are not copied.
            target.value = Value;
            target.oldValue = OldValue;
            target.prevValue = PreviousValue;
            target.defcolor = defcolor;
            target.dynamic = Dynamic;
            target.allowNotifications = AllowNotifications;
            target.lastReadStatus = lastReadStatus;
            target.modifyColorToYellow = modifyColorToYellow;
            target.changed = changed;
            target.ReadValue = ReadValue;
            target.WriteValue = WriteValue;
        }

        /// <summary>
        /// Makes value, oldValue and prevValue all equal nullValue and detaches both IO handlers.
        /// This leaves ReadOnly true and makes Read a no-op, apart from setting lastReadStatus to
        /// false.
        /// </summary>
        internal void SetNull(T nullValue)
        {
            value = nullValue;
            // ResetValues must run after value is assigned, because it copies value into oldValue.
            ResetValues();
            prevValue = nullValue;
            ReadValue = null;
            WriteValue = null;
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propname">the name of the property that has been changed</param>
        protected void OnPropertyChanged(string propname)
        {
            bool outer = notifying;
            notifying = true;
            try
            {
                // Checked on every call, so handlers added after construction are honoured.
                if (allowNotifications && PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propname));
                }
                if (allowNotifications && (propname == IdValue || propname == IdHighlightColor))
                {
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                    HighlightColorChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            finally
            {
                notifying = outer;
            }
        }

        /// <summary>
        /// Retrieves the default color for the specific property.
        /// Normally it is SystemColors.Window unless the editor is
        /// read-only for this property (like with the MeterName).
        /// </summary>
        protected Color DefColor
        {
            get
            {
                if (ReadOnly)
                {
                    return SystemColors.Control;
                }

                return defcolor;
            }
        }

        /// <summary>
        /// Determines if the property's value can be changed by the client.
        /// If the device's write function is null, ReadOnly will be true by
        /// definition.
        /// </summary>
        public bool ReadOnly
        {
            // With no WriteValue handler the property is read-only whatever readOnly holds, so
            // setting ReadOnly to false cannot make it writable.
            get { return (WriteValue == null) || readOnly; }
            set
            {
                readOnly = value;
            }
        }

        /// <summary>
        /// Gets the current value of the property. Internally this is the
        /// newValue that is set by the user. After A submit, this two values are the same value
        /// </summary>
        public T Value
        {
            get
            {
                return value;
            }

            set
            {
                // What a view writes back while this parameter tells it of its value (Mono's binding writes what its
                // control then shows, a unit list's first entry for a value it lacks; .NET's binding writes nothing
                // while it shows a value), or while the device's values are shown again, is no edit.
                if (notifying || Device3051SMV.Instance.Showing)
                {
                    return;
                }

                // Takes the device-wide entity lock, so the lock's owner instance must exist
                // before any value is assigned. The comparison and the backup into prevValue
                // happen as one step.
                lock (Device3051SMV.Instance.DeviceEntitySync)
                {
                    // Clears any forced Changed or NotChanged flag on every assignment, even when
                    // the value turns out to be the same.
                    changed = ChangedFlag.None;

                    // if both are null then no changes
                    if (ValueAsObject == null && value == null)
                    {
                        // Both null: nothing is stored or notified, and the flag has already been
                        // cleared.
                        return;
                    }

                    // if either of them is null or the values are different
                    if (ValueAsObject == null || !this.value.Equals(value))
                    {
                        prevValue = Value; // Backup old value
                        this.value = value; // store new value                                             
                        // No IdValue notification is raised here, because the caller already has
                        // the new value; only Changed and HighlightColor are refreshed.
                        OnPropertyChanged(IdChanged);
                        OnPropertyChanged(IdHighlightColor);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the previous Value for the property.
        /// </summary>
        public T PreviousValue => prevValue;

      /// <summary>
        /// This property is set by a <see cref="DeviceProperty&lt;T&gt;"/> when its
        /// value is being written or read, whatever had changed during this network
        /// IO is copied with this value so that the change can be highlighted after
        /// the read.
        /// </summary>
        public T OldValue
        {
            get
            {
                return oldValue;
            }

            set
            {
                oldValue = value;
            }
        }

        /// <summary>
        /// Retrieves the name given to this property when it was constructed
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Retrieves/sets the background color of the property
        /// </summary>
        public Color WindowColor
        {
            get
            {
                return defcolor;
            }

            set
            {                
                defcolor = value;
            }
        }

        /// <summary>
        /// Reports/forces to changed if the value has changed since the last
        /// call to <see cref="DeviceProperty&lt;T&gt;.Read"/> or to
        /// <see cref="DeviceProperty&lt;T&gt;.ResetValues"/>
        /// </summary>
        public bool Changed
        {
            get
            {
                // A NotChanged flag wins over any difference between value and oldValue.
                if (changed == ChangedFlag.NotChanged)
                {
                    return false; // the flag do not allow to consider it changed
                }

                // if the flag is not explicite changed 
                if (changed != ChangedFlag.Changed)
                {
                    // and if the value is null or both are equals
                    if (ValueAsObject == null || value.Equals(oldValue))
                    {
                        // this value is changed if the property want to be highlighted
                        return modifyColorToYellow && (value == null) && (oldValue != null);
                    }
                }

                return true; // the two values are different (or a flag has changed the property to changed)
            }

            set
            {
                // The setter compares against the computed getter, so setting false on a property
                // that is already unchanged leaves the None flag alone.
                if (value != Changed)
                {
                    if (value)
                    {
                        changed = ChangedFlag.Changed;
                        // The flag is set again after the first notification, so a handler that
                        // touches the flag cannot hide the Changed state from the HighlightColor
                        // notification.
                        OnPropertyChanged(IdChanged);
                        changed = ChangedFlag.Changed;
                        OnPropertyChanged(IdHighlightColor);
                    }
                    else
                    {
                        // Forcing false raises no notification; callers must refresh the view
                        // themselves.
                        changed = ChangedFlag.NotChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Reset the flag the oldValue of the element with the current value
        /// </summary>
        internal void ResetValues()
        {
            // After this call oldValue is the new baseline, so Changed is false until value moves
            // again.
            changed = ChangedFlag.None;
            oldValue = value;
        }

        /// <summary>
        /// Retrieves/sets whether the property's value is Dynamic. Dynamic values do
        /// not get highlighted like all the other regular properties. When not dynamic,
        /// this property gets highlighted after a <see cref="Read"/> if it has been changed or
        /// the value before the read is different from the previous value.
        /// </summary>
        public bool Dynamic
        {
            get
            {
                return dynamic;
            }

            set
            {
                dynamic = value;
            }
        }

        /// <summary>
        /// Retrieves the result of the last read
        /// </summary>
        public bool LastReadStatus
        {
            set
            {
                // Uses the same entity lock as the Value setter. The highlight is re-notified only
                // when the status actually flips.
                lock (Device3051SMV.Instance.DeviceEntitySync)
                {                    
                    if (lastReadStatus != value)
                    {
                        lastReadStatus = value;
                        OnPropertyChanged(IdHighlightColor);
                    }
                }
            }
        }

        /// <summary>
        /// Allows/forbid to notifications of change in the property
        /// </summary>
        public bool AllowNotifications
        {
            get
            {
                return allowNotifications;
            }

            set
            {
                allowNotifications = value;
            }
        }

        /// <summary>
        /// Gets the highlighted color
        /// </summary>
        public Color HighlightColor
        {
            get
            {
                // Dynamic properties are never yellowed because of Changed, but a pending
                // modify-colour request or a failed last read still turns them yellow.
                if ((!dynamic && Changed) || modifyColorToYellow || !lastReadStatus)
                {
                    return Color.Yellow;
                }

                return DefColor;
            }
        }

        /// <summary>
        /// Forces to raise a notify property changed
        /// </summary>
        public void Notify()
        {
            OnPropertyChanged(IdOldValue);
            OnPropertyChanged(IdChanged);
            OnPropertyChanged(IdHighlightColor);
        }

        /// <summary>
        /// Compares the value with its previous value and fires a
        /// <see cref="PropertyChanged"/> event if there is a change. The event is
        /// responsible for manually updating the screen.
        /// </summary>
        public void Submit()
        {
            // When Changed is true, the current value becomes the baseline. Otherwise only a
            // pending yellow highlight is cleared.
            if (Changed)
            {
                ResetValues();
                OnPropertyChanged(IdOldValue);
                OnPropertyChanged(IdChanged);
                OnPropertyChanged(IdHighlightColor);
            }
            else
            {
                ResetColorIfModify();
            }
        }

        /// <summary>
        /// Sets only the old value to the new value and sets the change flag
        /// to false, resulting in the original value being lost.
        /// </summary>
        public void Commit()
        {
            Submit();
            // Submit already clears the yellow highlight on its unchanged path. This call also
            // clears it after a changed submit, where modifyColorToYellow would otherwise stay
            // set.
            ResetColorIfModify();
        }

        /// <summary>
        /// Restores the old value to the original value and sets the change
        /// flag to false. The UI is responsible for manually updating the screen.
        /// </summary>
        public void Cancel()
        {
            if (Changed)
            {
                // The flag is cleared before RestoreValue so that the HighlightColor notification
                // raised there already shows the default colour.
                modifyColorToYellow = false;
                RestoreValue();
            }
            else
            {
                if (modifyColorToYellow)
                {
                    modifyColorToYellow = false;
                    OnPropertyChanged(IdHighlightColor);
                }
            }
        }

        private void RestoreValue()
        {
            // The edited value is kept in prevValue, so an Undo after Cancel brings the edit back.
            prevValue = value;
            value = oldValue;
            changed = ChangedFlag.None;
            OnPropertyChanged(IdValue);
            OnPropertyChanged(IdChanged);
            OnPropertyChanged(IdHighlightColor);
        }

        /// <summary>
        /// Sets the value to the oldest value that has ever existed for this property
        /// with the SetAndWrite check that the value from the device is the same as the
        /// src Dp.
        /// </summary>
        public void RestoreDeviceValue()
        {
            // Also restores when the flag was forced to NotChanged, for example by
            // SetWithoutChanged after a read, even though Changed then reports false.
            if (Changed || changed == ChangedFlag.NotChanged)
            {
                RestoreValue();
            }
        }

        /// <summary>
        /// Clears the value and changed flag
        /// </summary>
        /// <remarks>Specially for non very user interface</remarks>
        public void Reset()                          
        {
            modifyColorToYellow = false;
            // Resets to default(T), not to the constructor's default value. prevValue is left as
            // it was.
            this.value = oldValue = default(T);       
            changed = ChangedFlag.None;
            OnPropertyChanged(IdValue);
            OnPropertyChanged(IdOldValue);            
            OnPropertyChanged(IdHighlightColor);
        }

        /// <summary>
        /// Undoes the last change to the UI only
        /// </summary>
        public void Undo()
        {
            // When value is null, this runs even if prevValue is also null. Undo swaps value and
            // prevValue, so calling Undo twice redoes the change.
            if (ValueAsObject == null || !value.Equals(prevValue))
            {
                T temp = prevValue;
                prevValue = value;
                value = temp;
                changed = ChangedFlag.None;
                OnPropertyChanged(IdValue);
                OnPropertyChanged(IdChanged);
                OnPropertyChanged(IdHighlightColor);
            }
        }

        /// <summary>
        /// Sets the new device value and send to the device, this leaves the <see cref="Dynamic"/>
        /// property flaged correctly
        /// </summary>
        /// <param name="newValue">The value to set the property to</param>
        public void SetAndWrite(T newValue)
        {
            // The baseline is moved before Write, so even a failed write leaves the property
            // showing as unchanged.
            this.oldValue = this.value = newValue;
            // Write may call Read on related properties while holding the communication lock.
            Write();
            // This runs after Write, so any flag set during the refresh of related properties is
            // cleared on this property.
            changed = ChangedFlag.None;
            OnPropertyChanged(IdValue);
            OnPropertyChanged(IdOldValue);
        }

        /// <summary>
        /// Sets the value and flags the changes.
        /// NOTE: this flags no changes and sets the Old Value as well
        /// </summary>
        /// <param name="newValue">The value to set the property to</param>
        public void Set(T newValue)
        {
            // prevValue is not touched, so Undo after Set returns to whatever the last edit left
            // in prevValue.
            this.oldValue = this.value = newValue;
            changed = ChangedFlag.None;
            OnPropertyChanged(IdValue);
            OnPropertyChanged(IdOldValue);
            ResetColorIfModify();
        }

        /// <summary>
        /// Checks if this property needs to modify the backgound color of the view.
        /// </summary>
        public void ResetColorIfModify()
        {
            if (modifyColorToYellow)
            {
                modifyColorToYellow = false;
                OnPropertyChanged(IdChanged);
                OnPropertyChanged(IdHighlightColor);
            }
        }

        /// <summary>
        /// Sets the value of the property and causes the background of the UI to change color (yellow)
        /// indicating that the value has changed since the last read. After calling commit or submit
        /// this property is guarantee to be false.
        /// <para>
        /// <c>NOTE:</c> In the relationships system a read value must be entered in the device before the read-write.
        /// In the case of entering the value for read-write or in the read-write there is the special case that the
        /// dialog is in a zero color, which is appropriate for a read-write <see cref="Changed"/> value. So in order
        /// to enable this method to change the background of the UI we changed the field <see cref="Changed"/> to have
        /// true indicator for the original value. The <see cref="Changed"/> property will change to false
        /// </para>
        /// <para>
        /// <c>NOTE:</c> The transmitter might change the value so this isn't an undo operation only an update in the highlighting color.</para>
       /// </summary>
        /// <param name="newValue">new value</param>
        public void SetAndModifyColor(T newValue)
        {
            // Assigns the field directly, so prevValue is left alone and no lock is taken. The
            // value is not treated as an undoable edit.
            value = newValue;
            modifyColorToYellow = true;

            // Captured before the flag is forced, because forcing it to true is what makes Changed
            // report true.
            bool oldChange = Changed;
            Changed = true;

            // When the property was already changed, the setter below raises nothing, so the value
            // change is announced here instead.
            if (oldChange)
            {
                OnPropertyChanged(IdValue);
            }
        }

        /// <summary>
        /// Sets the value of the property and causes the background of the UI to change color (yellow)
        /// indicating that the value has changed since the last read. After calling commit or submit
        /// this property is guarantee to be false.
        /// <para>
        /// <c>NOTE:</c> If the current value is changed, the change will happen only in the old value and the changed
        /// property gets the value of true
        /// </para>
        /// </summary>
        /// <param name="newValue">new value</param>
        public void SetIfNotChanged(T newValue)
        {
            // A pending user edit is kept. Only the baseline takes the device value, and the
            // property stays marked changed instead of yellow-highlighted.
            if (Changed)
            {
                oldValue = newValue;
                modifyColorToYellow = false;
                Changed = true;
            }
            else
            {
                Set(newValue);
            }
        }

        /// <summary>
        /// Sets the value of the property and flags it as unchanged. <c>Read</c>
        /// sets the value this way since we want to set the value without causing
        /// any hightlight changes.
        /// </summary>
        /// <param name="newValue">The value to set the property to</param>
        public void SetWithoutChanged(T newValue)
        {
            // A forced NotChanged flag is kept; a forced Changed flag is dropped.
            if (changed != ChangedFlag.NotChanged)
            {
                changed = ChangedFlag.None;
            }

            // if both are nulls no changes
            if (ValueAsObject == null && newValue == null)
            {
                return;
            }

            // if either of them is null or the value are different
            if (ValueAsObject == null || !value.Equals(newValue))
            {
                prevValue = Value; // Backup old value
                value = newValue; // store new value
                // The value is forced to count as unchanged even though it now differs from
                // oldValue, so a read does not highlight it. RestoreDeviceValue can still roll it
                // back.
                changed = ChangedFlag.NotChanged; // setting to changed=false
                OnPropertyChanged(IdValue);
            }
        }

       /// <summary>
       /// A wrapper around the <see cref="ReadValue"/> Sets the <see cref="LastReadStatus"/> to that of the Read.
       /// </summary>
        public void Read()
        {
            // Serialises device IO on the communication lock. Write also takes this lock and calls
            // Read on related properties, which relies on Monitor being re-entrant on the same
            // thread.
            lock (Device3051SMV.Instance.DeviceCommLock)
            {
                DeviceIOEventArgs ioArgs = new DeviceIOEventArgs();
                
                if (ReadValue != null)
                {
                    // The handler is expected to store the result through ioArgs.Result. Without a
                    // handler, Result stays false and the read is recorded as failed.
                    ReadValue(this, ioArgs);
                    // Submit makes whatever the handler stored the new baseline.
                    Submit();
                }

                // updated the last read status
                lastReadStatus = ioArgs.Result;

                // notify that the HighlightColor has changed
                OnPropertyChanged(IdHighlightColor);
            }            
        }

       /// <summary>
       /// A wrapper around <see cref="WriteValue"/>. If the write succeeds the related properties are refreshed.
       /// </summary>
        public void Write()
        {
            lock (Device3051SMV.Instance.DeviceCommLock)
            {
                // With no handler nothing happens, and no status is recorded.
                if (WriteValue != null)
                {
                    DeviceIOEventArgs ioArgs = new DeviceIOEventArgs();

                    WriteValue(this, ioArgs);                    

                    // Refresh any with relations to this one.
                    if (ioArgs.Result && Device3051SMV.Instance.RefreshRelations.ContainsKey(this))
                    {
                        foreach (var rp in Device3051SMV.Instance.RefreshRelations[this])
                        {
                            rp.Read();
                        }
                    }
                }
            }          
        }

        /// <summary>
        /// Getter for internal access - the user of this should not know that the
        /// underlying value is boxed, and allow reassigning new value
        /// </summary>
        public object ValueAsObject
        {
            // Boxes value; a null Nullable gives null. The null checks above use this so that
            // Equals is never called on null.
            get { return value; }
        }
    }
}
