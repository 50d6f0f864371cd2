//Entities
using Velledex.EA.Entities;


namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
    /// <summary>
    /// Supplies orifice labels, a visible pipe-material flag and a drain-hole limit range, all
    /// fixed regardless of the element passed in.
    /// </summary>
    public class OrificeDrainHolePresenter : IBlockPresenter
    {
        private readonly IViewBlock view;
        private readonly PrimaryElement pe;

        private string nameElementDiameter;
        private bool pipeMaterialVisible;
        private string referenceTempName;
        private double lowOrificeDrainHoleLimit;
        private double highOrificeDrainHoleLimit;

        public OrificeDrainHolePresenter(IViewBlock view, PrimaryElement pe)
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

        /// <summary>
        /// The range 0.0 to 0.2 is only in place after Init has run; before that, both limits read
        /// 0 by default.
        /// </summary>
        public double LowOrificeDrainHoleLimit
        {
            get { return lowOrificeDrainHoleLimit; }
        }

        public double HighOrificeDrainHoleLimit
        {
            get { return highOrificeDrainHoleLimit; }
        }

        /// <summary>
        /// Each call resets all five values, so repeated calls and Update always leave the same
        /// labels and limits.
        /// </summary>
        public void Init()
        {
            pipeMaterialVisible = true;
            nameElementDiameter = "Orifice diameter:";
            referenceTempName = "Orifice Temperature";
            lowOrificeDrainHoleLimit = 0.0;
            highOrificeDrainHoleLimit = (0.2);
        }

        /// <summary>
        /// Reruns Init and does nothing else.
        /// </summary>
        public void Update()
        {
            this.Init();
        }

        /// <summary>
        /// The body is empty, so an orifice material edit does not touch the drain-hole limits.
        /// </summary>
        internal void OrificeMaterialChanged()
        {
        }

        #endregion
    }
}
