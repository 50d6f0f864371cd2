namespace Velledex.Common.ConfigLogic
{
	/// <summary>
	/// Contract for a check that reports a message and whether to show it.
	/// </summary>
	public interface IValidate
	{
		string ErrorMessage
		{
			get;
		}

		/// <summary>
		/// Validate fluid data with this rule.
		/// Returns false when the data does not pass; ErrorMessage then holds the reason.
		/// </summary>
		/// <returns>Return true if validation is success else false</returns>
		bool Validate();

		/// <summary>
		/// Lets a failure be reported without showing a message to the user.
		/// </summary>
		bool IsShowMessage
		{
			get;
		}
	}
}
