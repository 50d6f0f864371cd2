namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Three values kept together, the counterpart of DevicePages.Pair with a third member. A class,
    /// so that an entry read from a dictionary can be changed in place.
    /// </summary>
    public class Triple<T1, T2, T3>
    {
        private T1 first;
        private T2 second;
        private T3 third;

        public T1 First
        {
            get { return first; }
            set { first = value; }
        }

        public T2 Second
        {
            get { return second; }
            set { second = value; }
        }

        public T3 Third
        {
            get { return third; }
            set { third = value; }
        }

        public Triple(T1 first, T2 second, T3 third)
        {
            this.first = first;
            this.second = second;
            this.third = third;
        }
    }
}
