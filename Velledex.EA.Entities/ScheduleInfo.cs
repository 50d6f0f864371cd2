namespace Velledex.EA.Entities
{
    /// <summary>
    /// A pipe schedule of the flow repository: nominal pipe size, schedule name and the inside
    /// diameter (inches) they give.
    /// </summary>
    public class ScheduleInfo
    {
        public string Size { get; set; }
        public string Schedule { get; set; }
        public double Diameter { get; set; }
    }
}
