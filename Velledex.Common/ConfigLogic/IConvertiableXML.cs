/*
 * Declares two parameterless void conversions, so implementers must read and update their own
 * state.
 */
namespace Velledex.Common.ConfigLogic
{
	public interface IConvertiableXML
	{
		void ToXmlObject();

		void ToAppObject();
	}
}
