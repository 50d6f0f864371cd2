/*
 * Chooses labels and the pipe-material flag for a calibrated block from the element's Category and
 * Type: orifice, cone or Venturi. For a Venturi, the tube material is made to match the orifice
 * material, both in Init and when the orifice material changes. Update reruns Init, so the labels
 * and that copy are refreshed each time.
 */
using System;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
    public class CalibratedPresenter : IBlockPresenter
    {
        private readonly IViewBlock view;
        private readonly PrimaryElement pe;

        private string nameElementDiameter;
        private bool pipeMaterialVisible;
        private string referenceTempName;

        public CalibratedPresenter(IViewBlock view, PrimaryElement pe)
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
        /// Resets defaults first, so a repeated call never keeps labels from an earlier element; an
        /// element matching no branch gets the orifice's labels.
        /// </summary>
        public void Init()
        {
            pipeMaterialVisible = true;
            nameElementDiameter = "Orifice diameter:";
            referenceTempName = "Orifice Temperature";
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
                referenceTempName = "Cone Temperature";
            }
            else if (pe.Category == 4
                && pe.Type == 7)
            {
                // Changed is saved before the copy and restored after it, so syncing the tube
                // material does not by itself leave the element flagged as changed.
                bool bTemp = pe.Changed;
                pipeMaterialVisible = false;
                nameElementDiameter = "Venturi throat diameter:";

                referenceTempName = "Venturi Temperature";
                // AvoidPropertyChanged is set true only around the assignment and cleared straight
                // after, so later edits notify as usual.
                pe.AvoidPropertyChanged = true;
                pe.TubeMaterialName = pe.OrificeMaterialName;
                pe.Changed = bTemp;
                pe.AvoidPropertyChanged = false; 
            }
        }

        public void Update()
        {
            this.Init();
        }

        /// <summary>
        /// Acts on SystemState.Instance.PrimaryElement rather than the pe field. It assigns without
        /// setting AvoidPropertyChanged or saving Changed, and ignores every other category and
        /// type.
        /// </summary>
        internal void OrificeMaterialChanged(string materialName)
        {
            if (SystemState.Instance.PrimaryElement.Category == 4
                && SystemState.Instance.PrimaryElement.Type == 7)
                SystemState.Instance.PrimaryElement.TubeMaterialName = materialName;
        }
        #endregion



    }
}
