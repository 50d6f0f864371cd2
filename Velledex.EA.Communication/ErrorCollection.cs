/*
 * A mutable list of CommunicationException objects, with only Collection<T> behavior.
 */
namespace Velledex.EA.Communication
{
    using System.Collections.ObjectModel;

    using Velledex.EA.Entities;

    public class ErrorCollection : Collection<CommunicationException>
    {
    }
}
