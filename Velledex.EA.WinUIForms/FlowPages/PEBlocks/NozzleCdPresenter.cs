//Entities
using Velledex.EA.Entities;


namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
    /// <summary>
    /// Supplies the nozzle throat and temperature labels, a visible pipe-material flag and
    /// constant-Cd limits, all as constants that do not depend on the element passed in.
    /// </summary>
    class NozzleCdPresenter : IBlockPresenter
    {
        private readonly IViewBlock view;
        private readonly PrimaryElement pe;

        private string nameElementDiameter;
        private bool pipeMaterialVisible;
        private string referenceTempName;
        private double lowConstantCdLimit;
        private double highConstantCdLimit;

        public NozzleCdPresenter(IViewBlock view, PrimaryElement pe)
        {
            this.view = view;
            this.pe = pe;
        }

        #region IBlockPresenter Members

        public string NameElementDiameter
        {
            get { return nameElementDiameter; }
        }

        public bool PipeMaterialVisible
        {
            get { return pipeMaterialVisible; }
        }

        public string ReferenceTempName
        {
            get { return referenceTempName; }
        }

        public double LowConstantCdLimit
        {
            get { return lowConstantCdLimit; }
        }

        public double HighConstantCdLimit
        {
            get { return highConstantCdLimit; }
        }

        /// <summary>
        /// Every call resets all five values, so the result never depends on earlier calls or on
        /// pe; the Cd range is 0.6 to 1.1.
        /// </summary>
        public void Init()
        {
            pipeMaterialVisible = true;
            lowConstantCdLimit = 0.6;
            highConstantCdLimit = 1.1;

            nameElementDiameter = "Nozzle throat diameter:";
            referenceTempName = "Nozzle Temperature";
        }

        /// <summary>
        /// Reruns Init, which returns the same constants each time, so an element edit never shows
        /// here.
        /// </summary>
        public void Update()
        {
            this.Init();
        }

        /// <summary>
        /// The body is empty, so an orifice material edit changes nothing in this presenter.
        /// </summary>
        internal void OrificeMaterialChanged()
        {
        }

        #endregion

    }
}
