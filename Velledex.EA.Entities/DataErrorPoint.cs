using System.Collections.Generic;
using System.ComponentModel;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// A grid row that keeps the validation error of each of its columns, so the grid can show
    /// them (IDataErrorInfo) and the pages can tell whether any cell of the row is in error.
    /// </summary>
    public abstract class DataErrorPoint : IDataErrorInfo
    {
        private readonly Dictionary<string, string> columnErrors = new Dictionary<string, string>();

        /// <summary>
        /// Stores the error of one column; an empty text clears it.
        /// </summary>
        public void SetColumnError(string columnName, string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                columnErrors.Remove(columnName);
            }
            else
            {
                columnErrors[columnName] = error;
            }
        }

        /// <summary>
        /// The error of one column, or an empty string.
        /// </summary>
        public string GetColumnError(string columnName)
        {
            string error;
            return columnErrors.TryGetValue(columnName, out error) ? error : string.Empty;
        }

        /// <summary>
        /// Clears the errors of every column.
        /// </summary>
        public void ClearErrors()
        {
            columnErrors.Clear();
        }

        /// <summary>
        /// Clears the error of one column.
        /// </summary>
        protected void ClearColumnError(string columnName)
        {
            columnErrors.Remove(columnName);
        }

        /// <summary>
        /// The first error noted on the row, or an empty string when no cell is in error.
        /// </summary>
        public string NoteError
        {
            get
            {
                foreach (string error in columnErrors.Values)
                {
                    return error;
                }
                return string.Empty;
            }
        }

        string IDataErrorInfo.Error
        {
            get { return NoteError; }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get { return GetColumnError(columnName); }
        }
    }
}
