namespace Velledex.EA.WinUIForms
{
    using Velledex.Common;

    /// <summary>
    /// Class for creating forms.
    /// </summary>
    /// <typeparam name="T">Type of a view.</typeparam>
    public class UIFactory<T> : BaseFactory<T>
    {
        /// <summary>
        /// Creates a view.
        /// </summary>
        /// <param name="args">Parameter for constructor of the view.</param>
        /// <returns>New instance of the view.</returns>
        public new T Create(params object[] args)
        {
            // This hides the base Create, so a call through a BaseFactory<T> reference uses the
            // base version.
            return base.Create(args);
        }
    }
}
