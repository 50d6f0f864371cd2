/*
 * Supplies the labels a calibrated primary-element block shows. Init always marks pipe material
 * visible and names the meter tube as the reference temperature, then picks the diameter label
 * from the element's Category, Type and Id. Update simply repeats Init, so the labels follow any
 * change to those fields.
 */
using System;
using Velledex.EA.Entities;


namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
    public class Calibrated485Presenter : IBlockPresenter
    {
        private readonly IViewBlock view;
        private readonly PrimaryElement pe;

        private string nameElementDiameter;
        private bool pipeMaterialVisible;
        private string referenceTempName;

        public Calibrated485Presenter(IViewBlock view, PrimaryElement pe)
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
        /// Elements matching neither branch leave nameElementDiameter unchanged from any earlier
        /// call, or null on the first call.
        /// </summary>
        public void Init()
        {
            pipeMaterialVisible = true;
            referenceTempName = "Meter Tube Temperature";

            // Category 2, Type 20 and Id 2 must all match for the orifice label, while the cone
            // branch checks only Category 6 and Type 4 and ignores Id.
            if (pe.Category == 2
                && pe.Type == 20
                && pe.Id == 2)
            {
                nameElementDiameter = "Orifice diameter:";
            }
            else if (pe.Category == 6
                && pe.Type == 4)
            {
                nameElementDiameter = "Cone diameter:";
            }
            
        }

        public void Update()
        {
            this.Init();
        }

        /// <summary>
        /// The body is empty, so material edits change no label here.
        /// </summary>
        internal void OrificeMaterialChanged()
        {
        }

        #endregion
    }
}
