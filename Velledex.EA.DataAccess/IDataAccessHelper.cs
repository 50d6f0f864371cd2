namespace Velledex.EA.DataAccess
{
    /// <summary>
    /// A data store helper made by DataAccessHelperFactory; callers use it only as a marker of the
    /// store kind, so it has no members.
    /// </summary>
    public interface IDataAccessHelper
    {
    }
}
