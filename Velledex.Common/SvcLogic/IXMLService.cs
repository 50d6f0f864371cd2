using Velledex.EA.Entities;

using Velledex.EA.Entities.XML;
using PrimaryElement = Velledex.EA.Entities.PrimaryElement;

namespace Velledex.Common.SvcLogic
{
	/// <summary>
	/// Responsible for mapping an entity with the Info object.
	/// Let us suppose of there are n entities and if all of them
	/// implement IXmlService interface, all we do is create a plugin
	/// framework. This will give us the flexibility to switch between 
	/// any kind of entity and a simple method call can provide us 
	/// any of those n non-xml entities which we can then subsequently
	/// cast to our desired entity.
	/// </summary>
	public interface IXMLService
	{
		/// <summary>
		/// Copies the values from ci into the entity passed in.
		/// </summary>
		void Map(ConfigInfo ci, PrimaryElement pe);
		void Map(ConfigInfo ci, Fluid f);
		/// <summary>
		/// cfp is passed by ref, so the mapping can replace the caller's reference.
		/// </summary>
		void Map(ConfigInfo ci, Fluid f, ref CalculatedFluidProperties cfp, PrimaryElement pe);
	}
}
