//Entities
using Velledex.EA.Entities;


namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
    /// <summary>
    /// Supplies Venturi throat and temperature labels with constant-Cd limits of 0.6 to 1.2. It
    /// hides the pipe material choice because the tube material is copied from the orifice
    /// material.
    /// </summary>
    public class VenturiCdPresenter : IBlockPresenter
    {
        private readonly IViewBlock view;
        private readonly PrimaryElement pe;

        private string nameElementDiameter;
        private bool pipeMaterialVisible;
        private string referenceTempName;
        private double lowConstantCdLimit;
        private double highConstantCdLimit;

        public VenturiCdPresenter(IViewBlock view, PrimaryElement pe)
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

        public void Init()
        {
            // Changed is read before anything else so it can be put back after the tube material
            // copy, leaving the element's changed state as it was before Init.
            bool bTemp = pe.Changed;

            // This true is overwritten below, so after Init the flag is always false.
            pipeMaterialVisible = true;
            lowConstantCdLimit = 0.6;
            highConstantCdLimit = 1.2;
            nameElementDiameter = "Venturi throat diameter:";
            referenceTempName = "Venturi Temperature";

            //TubeMaterial is changed with OrificeMaterial
            pipeMaterialVisible = false;
            // AvoidPropertyChanged is set only around the assignment, which keeps the copy from
            // notifying while later edits notify normally.
            pe.AvoidPropertyChanged = true;
            pe.TubeMaterialName = pe.OrificeMaterialName;
            pe.Changed = bTemp;
            pe.AvoidPropertyChanged = false; 
        }

        public void Update()
        {
            this.Init();
        }

        /// <summary>
        /// Keeps the tube material equal to the orifice material after an edit; unlike Init, it
        /// does not save or restore Changed.
        /// </summary>
        internal void OrificeMaterialChanged()
        {
            pe.AvoidPropertyChanged = true;
            pe.TubeMaterialName = pe.OrificeMaterialName;
            pe.AvoidPropertyChanged = false;
        }
        #endregion
    }
}
