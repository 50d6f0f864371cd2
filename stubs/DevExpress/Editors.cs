// Plain stand-in for the DevExpress WinForms controls, which these machines lack (see README).
// DevExpress.XtraEditors: each editor derives from its Windows Forms counterpart; appearance and
// look-and-feel settings are kept as plain properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>
    /// The editors show their bound values as the .NET binding does: read again when the bound object raises
    /// PropertyChanged for the bound member (Mono's binding does not listen to INotifyPropertyChanged).
    /// </summary>
    internal static class BoundValues
    {
        internal static void Follow(Control control)
        {
            // A binding removed (Remove, Clear) stays joined to its control and its object under Mono and still carries
            // values between them (a page that binds its editor to another variable wrote one into the other): it shows
            // its object's values no more and writes the control's on each change no more. One that writes on validation
            // still does so when its editor is validated (an editor unbound while its entry is wrong, as the blocks do,
            // passes the corrected entry on before it is bound again; Mono's BindingSource binding would not show it
            // otherwise).
            control.DataBindings.CollectionChanging += (sender, e) =>
            {
                if (e.Action == CollectionChangeAction.Remove)
                    Detach((Binding)e.Element);
                else if (e.Action == CollectionChangeAction.Refresh)
                    foreach (Binding removed in control.DataBindings)
                        Detach(removed);
            };
            control.DataBindings.CollectionChanged += (sender, e) =>
            {
                var binding = e.Element as Binding;
                // A BindingSource's current item that raises PropertyChanged refreshes its bindings in .NET (CurrentItemChanged);
                // Mono's raises only ListChanged, so values set in code behind a page (File > Open) stayed unshown. One being typed in is left as typed.
                var list = binding == null ? null : binding.DataSource as BindingSource;
                if (e.Action == CollectionChangeAction.Add && list != null)
                    list.ListChanged += (o, a) =>
                    {
                        // Read while the item changes, as .NET's binding does, so that the handlers of a page not shown run
                        // before the code that changed it goes on; a change made on another thread is read on the control's.
                        if (a.ListChangedType == ListChangedType.ItemChanged && binding.ControlUpdateMode != ControlUpdateMode.Never && a.NewIndex == list.Position && !control.IsDisposed && control.IsHandleCreated && !control.ContainsFocus)
                        {
                            if (control.InvokeRequired)
                                control.BeginInvoke((Action)(() => Read(binding)));
                            else
                                Read(binding);
                        }
                    };
                var source = binding == null ? null : binding.DataSource as INotifyPropertyChanged;
                if (e.Action != CollectionChangeAction.Add || source == null)
                    return;
                PropertyChangedEventHandler changed = null;
                changed = (o, a) =>
                {
                    if (control.IsDisposed || binding.ControlUpdateMode == ControlUpdateMode.Never)
                        source.PropertyChanged -= changed;
                    else if (control.IsHandleCreated && (string.IsNullOrEmpty(a.PropertyName) || a.PropertyName == binding.BindingMemberInfo.BindingField))
                        control.BeginInvoke((Action)(() => Read(binding)));
                };
                source.PropertyChanged += changed;
            };
        }

        private static void Detach(Binding binding)
        {
            if (binding.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged)
                binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            binding.ControlUpdateMode = ControlUpdateMode.Never;
        }

        /// <summary>Reads the bound value into the control; it only shows, so the binding does not write it back (Mono's would, as if typed).</summary>
        internal static void Read(Binding binding)
        {
            DataSourceUpdateMode mode = binding.DataSourceUpdateMode;
            binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            try
            {
                binding.ReadValue();
            }
            finally
            {
                binding.DataSourceUpdateMode = mode;
            }
        }
    }

    /// <summary>A user control with the appearance settings of the editors.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (sender, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A panel with the border and appearance settings of the editors.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance.Changed += (sender, e) => Appearance.ApplyTo(this);
        }

        public new BorderStyles BorderStyle { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A label that sizes itself by <see cref="AutoSizeMode"/>: Default and Horizontal fit the text on
    /// one line, Vertical keeps the width and wraps, None keeps the size. Its font is the editors' own
    /// (Tahoma 8.25), not its parent's, unless its Appearance or Font sets one.
    /// </summary>
    public class LabelControl : Label
    {
        private static readonly Font EditorsFont = new Font("Tahoma", 8.25F);
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            BoundValues.Follow(this);
            Font = EditorsFont;
            AutoSize = true;
            Appearance.Changed += (sender, e) => Appearance.ApplyTo(this);
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        public new BorderStyles BorderStyle { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ImageAlignToText ImageAlignToText { get; set; }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0)
                return;
            int height = TextRenderer.MeasureText(Text, Font, new Size(Width, 0), TextFormatFlags.WordBreak).Height;
            if (height > 0 && height != Height)
                Height = height;
        }
    }

    /// <summary>A button whose <see cref="Appearance"/> colours and font are put on it when set.</summary>
    public class BaseStyleControl : Button
    {
        public BaseStyleControl()
        {
            Appearance.Changed += (sender, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class BaseButton : BaseStyleControl
    {
        public BorderStyles ButtonStyle { get; set; }
    }

    /// <summary>A push button; <see cref="AllowFocus"/> false keeps it out of the tab order.</summary>
    public class SimpleButton : BaseButton
    {
        private bool allowFocus = true;

        public bool AllowFocus
        {
            get { return allowFocus; }
            set
            {
                allowFocus = value;
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }

        public string ToolTip { get; set; }
    }

    /// <summary>
    /// A text editor with a value. <see cref="EditValue"/> set in code or by a binding shows its text
    /// through Properties.DisplayFormat (Properties.EditFormat while focused); typing makes the text
    /// the new value. Either way <see cref="EditValueChanging"/> may change or cancel the value (a
    /// cancelled keystroke is undone) and <see cref="EditValueChanged"/> follows. A text change while
    /// the editor has focus sets <see cref="IsModified"/>; a passed validation clears it and makes the value the
    /// <see cref="OldEditValue"/>.
    /// </summary>
    public class TextEdit : TextBox
    {
        private static Image defaultErrorIcon;
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private string lastText = string.Empty;
        private bool settingText;
        private bool validating;
        private bool showingNull;
        private string errorText = string.Empty;
        private ErrorProvider errorProvider;
        private string toolTip;
        private ToolTipController toolTipController;

        public TextEdit()
        {
            BoundValues.Follow(this);
            properties = CreateProperties();
            properties.PropertiesChanged += (sender, e) => ApplyProperties();
        }

        /// <summary>Raised after the value has changed.</summary>
        public event EventHandler EditValueChanged;

        /// <summary>Raised before the value changes, by typing or in code.</summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>The icon shown beside an editor with an error.</summary>
        public static Image DefaultErrorIcon
        {
            get { return defaultErrorIcon ?? (defaultErrorIcon = SystemIcons.Error.ToBitmap()); }
        }

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        [Bindable(true)]
        public object EditValue
        {
            get { return editValue; }
            set
            {
                showingNull = value == null || value is DBNull;
                try
                {
                    if (SameValue(editValue, value))
                        editValue = value;
                    else if (ChangeValue(value))
                    {
                        IsModified = false;
                        OldEditValue = editValue;
                    }
                    ShowValue(Focused ? properties.EditFormat : properties.DisplayFormat);
                }
                finally
                {
                    showingNull = false;
                }
            }
        }

        /// <summary>The value at the last passed validation or the last value set in code.</summary>
        public object OldEditValue { get; private set; }

        /// <summary>True once the user has changed the text since the last passed validation.</summary>
        public bool IsModified { get; set; }

        /// <summary>True while the user edits the text, that is while the editor has focus.</summary>
        public bool IsEditorActive
        {
            get { return Focused; }
        }

        /// <summary>The error shown beside the editor; empty when there is none.</summary>
        public string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value ?? string.Empty;
                if (errorProvider == null && errorText.Length == 0)
                    return;
                // The editor's error icon does not blink.
                if (errorProvider == null)
                    errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                errorProvider.SetError(this, errorText);
            }
        }

        public Image ErrorIcon { get; set; }

        public bool EnterMoveNextControl { get; set; }

        public bool ShowToolTips { get; set; } = true;

        public string ToolTipTitle { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                toolTipController?.SetToolTip(this, value);
            }
        }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController?.Detach(this);
                toolTipController = value;
                toolTipController?.SetToolTip(this, toolTip);
            }
        }

        /// <summary>
        /// Clears the error and, when the user has changed the text and CausesValidation is set,
        /// validates the editor as leaving it does. Called while the editor validates, it only clears
        /// the error. Returns false when a handler cancels.
        /// </summary>
        public bool DoValidate()
        {
            ErrorText = string.Empty;
            if (validating || !CausesValidation || !IsModified)
                return true;
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel)
                return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Reads the value of the editor's binding again and redraws it: the blocks call it after they change the
        /// bound object in code.
        /// </summary>
        public override void Refresh()
        {
            foreach (Binding binding in DataBindings)
                BoundValues.Read(binding);
            base.Refresh();
        }

        /// <summary>Clears the value in code (not as typing): the empty value becomes the <see cref="OldEditValue"/>.</summary>
        public override void ResetText()
        {
            EditValue = string.Empty;
        }

        /// <summary>The size that shows the whole text.</summary>
        public Size CalcBestSize()
        {
            Size text = TextRenderer.MeasureText(Text, Font);
            return new Size(text.Width + Width - ClientSize.Width + 4, Math.Max(Height, text.Height));
        }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            // A null the editor is given only shows: the bindings do not write it back (Mono's would, as DBNull).
            foreach (EventHandler handler in EditValueChanged?.GetInvocationList() ?? new Delegate[0])
                if (!showingNull || !(handler.Target is Binding))
                    handler(this, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText)
            {
                bool wasModified = IsModified;
                // Only a change while the editor has focus counts; text set in code on another control's event does not.
                IsModified |= Focused;
                if (!ChangeValue(Text))
                {
                    IsModified = wasModified;
                    int caret = Math.Max(0, SelectionStart - (Text.Length - lastText.Length));
                    SetText(lastText);
                    SelectionStart = Math.Min(caret, lastText.Length);
                    return;
                }
            }
            lastText = Text;
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Enter || e.Handled)
                return;
            if (properties.ValidateOnEnterKey)
                DoValidate();
            if (EnterMoveNextControl)
            {
                e.SuppressKeyPress = true;
                (FindForm() ?? Parent)?.SelectNextControl(this, !e.Shift, true, true, true);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            ShowValue(properties.EditFormat);
            base.OnEnter(e);
        }

        /// <summary>Validates as DoValidate does: the error shown is cleared and the handlers set it again.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            validating = true;
            ErrorText = string.Empty;
            try
            {
                base.OnValidating(e);
            }
            finally
            {
                validating = false;
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            IsModified = false;
            OldEditValue = editValue;
            base.OnValidated(e);
            ShowValue(properties.DisplayFormat);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider?.Dispose();
                toolTipController?.Detach(this);
            }
            base.Dispose(disposing);
        }

        private bool ChangeValue(object value)
        {
            var e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel)
                return false;
            editValue = e.NewValue;
            OnEditValueChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>True when both are equal, or one is the text of the other (a typed value read back).</summary>
        private static bool SameValue(object current, object value)
        {
            if (Equals(current, value))
                return true;
            if (current == null || value == null || value is string || !(current is string))
                return false;
            try
            {
                return Equals(Convert.ChangeType(current, value.GetType()), value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return false;
            }
        }

        private void ShowValue(FormatInfo format)
        {
            if (!IsModified)
                SetText(format.GetDisplayText(editValue));
        }

        private void SetText(string text)
        {
            if (text == Text)
                return;
            settingText = true;
            try
            {
                Text = text;
            }
            finally
            {
                settingText = false;
            }
        }

        private void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            CharacterCasing = properties.CharacterCasing;
        }
    }

    /// <summary>A text editor for a date, with the date settings of the editors.</summary>
    public class DateEdit : TextEdit
    {
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }
    }

    /// <summary>A picture box whose <see cref="EditValue"/> is its image.</summary>
    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            BoundValues.Follow(this);
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }
    }

    /// <summary>A check box whose Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.PropertiesChanged += (sender, e) => Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
    }

    /// <summary>A list box with the border and appearance settings of the editors.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public ToolTipController ToolTipController { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A progress bar: <see cref="Position"/> is its value, kept within Properties.Maximum.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties.PropertiesChanged += (sender, e) =>
            {
                Maximum = Properties.Maximum;
                Step = Properties.Step;
            };
        }

        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public bool ShowProgressInTaskBar { get; set; }
    }

    /// <summary>
    /// A group of radio buttons, one for each of Properties.Items, down then across in columns;
    /// <see cref="SelectedIndex"/> is the checked one (-1 for none).
    /// </summary>
    public class RadioGroup : Panel
    {
        private int selectedIndex = -1;
        private bool building;

        public RadioGroup()
        {
            Properties.Items.CollectionChanged += (sender, e) => BuildButtons();
        }

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count)
                    value = -1;
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutButtons();
        }

        private void BuildButtons()
        {
            building = true;
            SuspendLayout();
            while (Controls.Count > Properties.Items.Count)
                Controls[Controls.Count - 1].Dispose();
            while (Controls.Count < Properties.Items.Count)
            {
                var button = new RadioButton { AutoCheck = true };
                button.CheckedChanged += ButtonCheckedChanged;
                Controls.Add(button);
            }
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Text = Properties.Items[i].Description;
                ((RadioButton)Controls[i]).Checked = i == selectedIndex;
            }
            LayoutButtons();
            ResumeLayout();
            building = false;
        }

        private void LayoutButtons()
        {
            if (Controls.Count == 0)
                return;
            // Down, then across: as many rows as fit at a text line each, and columns for the items left.
            int rows = Math.Max(1, Math.Min(Controls.Count, ClientSize.Height / Font.Height));
            int columns = (Controls.Count + rows - 1) / rows;
            int height = ClientSize.Height / rows, width = ClientSize.Width / columns;
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].SetBounds(i / rows * width, i % rows * height, width, height);
        }

        private void ButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (!building && button.Checked)
                SelectedIndex = Controls.IndexOf(button);
        }
    }
}
