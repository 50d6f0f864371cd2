//Entities
using Velledex.EA.Entities;


namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
    /// <summary>
    /// Supplies the orifice diameter and temperature labels, a visible pipe-material flag and
    /// constant-Cd limits, all as constants independent of the element passed in.
    /// </summary>
    public class OrificeCdPresenter : IBlockPresenter
    {
        private readonly IViewBlock view;
        private readonly PrimaryElement pe;

        private string nameElementDiameter;
        private bool pipeMaterialVisible;
        private string referenceTempName;
        private double lowConstantCdLimit;
        private double highConstantCdLimit;

        public OrificeCdPresenter(IViewBlock view, PrimaryElement pe)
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
        /// Resets every value on each call. The Cd range here is 0.3 to 1.0, lower and narrower
        /// than the 0.6 to 1.1 the nozzle presenter sets.
        /// </summary>
        public void Init()
        {
            pipeMaterialVisible = true;
            nameElementDiameter = "Orifice diameter:";
            referenceTempName = "Orifice Temperature";
            lowConstantCdLimit = 0.3;
            highConstantCdLimit = 1.0;
        }

        /// <summary>
        /// Rerunning Init restores the same constants, so Update never reflects changes to the
        /// element.
        /// </summary>
        public void Update()
        {
            this.Init();
        }

        /// <summary>
        /// The body is empty, so material edits leave the labels and limits as they are.
        /// </summary>
        internal void OrificeMaterialChanged()
        {
        }

        #endregion
    }
}
