/*
 * Declares three Map overloads pairing a ConfigInfo with a primary element, a fluid, or both.
 */
using Velledex.EA.Entities;

using Velledex.EA.Entities.XML;
using PrimaryElement = Velledex.EA.Entities.PrimaryElement;

namespace Velledex.Common.SvcLogic
{
    public interface IToolkitService
    {
        void Map(ConfigInfo ci, PrimaryElement pe);
        void Map(ConfigInfo ci,Fluid f);
        /// <summary>
        /// Passing cfp by ref lets an implementation replace the caller's reference.
        /// </summary>
        void Map(ConfigInfo ci, Fluid f,ref CalculatedFluidProperties cfp, PrimaryElement pe);
    }
}
