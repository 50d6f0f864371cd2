/*
 * Holds the parameters of a flow primary element in public, mutable fields, which callers read and
 * write directly. It can be built empty, built from the full argument list, or copied from another
 * instance. Copies are shallow: the alpha arrays, the GOST record and the custom discharge data
 * stay shared between the source and the copy, so a change made to any of them through one
 * instance shows in the other. IsCalibrated reports whether custom discharge coefficient data is
 * attached.
 */
namespace Velledex.Common
{
    public class PrimaryElementParams
    {
        public double beta;
        public double y1;
        public double ed2;
        public double cd;
        public double elementD;
        public double pipeD;
        /// <summary>
        /// An array reference, so any copy made by the copy constructor points at this same array
        /// rather than a duplicate.
        /// </summary>
        public double[] elementAlpha;
        public double[] pipeAlpha;
        public double elementTRef;
        public double pipeTRef;
        public double reynolds;
        public double betaCorrected;
        public double probeWidth;
        public double C1;
        public double C2;
        public double C3;
        public double FC;
        public double flowCoeff;
        public double drainHoleDiameter; 
        public double DischargeCoeff;
        public int orificeLineSize;
        public int pipeLineSize;
        public int betaSize;
        public double actualPipeD;
        public double actualElementD; // Store actual (nominal) Element Size

        // Store reference equations for diagnostics
        public string y1RefEq;
        public string ed2RefEq;
        public string cdRefEq;
        public string reynoldsRefEq;

        /// <summary>
        /// Custom discharge coefficient calibration data; null when the element is not calibrated.
        /// </summary>
        public CustomCdData customCd;

        /// <summary>
        /// Keeps three values exactly as passed to its constructor, with no checks or conversion.
        /// </summary>
        public class GostParams
        {
            public double rh;
            public double ty;
            public double Ra;
            public GostParams(double rh, double ty, double Ra)
            {
                this.rh = rh;
                this.ty = ty;
                this.Ra = Ra;
            }
        }
        /// <summary>
        /// Left null by both the default and the full constructor, so it is only set by assigning
        /// the field or by copying an instance that has it.
        /// </summary>
        public GostParams GostData;

        /// <summary>
        /// Leaves every number at zero and every reference, including customCd and GostData, at
        /// null.
        /// </summary>
        public PrimaryElementParams() { }

        /// <summary>
        /// A null source is ignored, so the result is the same as an empty instance rather than an
        /// exception. Numbers and strings are copied by value, while the arrays, GostData and
        /// customCd are copied as references and stay shared with the source.
        /// </summary>
        public PrimaryElementParams(PrimaryElementParams pe)
        {
            if (pe != null)
            {
                beta = pe.beta;
                y1 = pe.y1;
                ed2 = pe.ed2;
                cd = pe.cd;
                elementD = pe.elementD;
                actualElementD = pe.actualElementD; // Store actual (nominal) Element Size
                pipeD = pe.pipeD;
                elementAlpha = pe.elementAlpha;
                pipeAlpha = pe.pipeAlpha;
                elementTRef = pe.elementTRef;
                pipeTRef = pe.pipeTRef;
                reynolds = pe.reynolds;
                betaCorrected = pe.betaCorrected;
                probeWidth = pe.probeWidth;
                C1 = pe.C1;
                C2 = pe.C2;
                C3 = pe.C3;
                FC = pe.FC;
                flowCoeff = pe.flowCoeff;
                orificeLineSize = pe.orificeLineSize;
                pipeLineSize = pe.pipeLineSize;
                betaSize = pe.betaSize;
                actualPipeD = pe.actualPipeD;
                y1RefEq = pe.y1RefEq;
                ed2RefEq = pe.ed2RefEq;
                cdRefEq = pe.cdRefEq;
                reynoldsRefEq = pe.reynoldsRefEq;
                GostData = pe.GostData;
                

                /* Begin SAR CN90009048 */
                customCd = pe.customCd;
                // The drain hole diameter and the discharge coefficient are copied together with
                // customCd, so a copy keeps the same calibration state as its source.
                drainHoleDiameter = pe.drainHoleDiameter;
                DischargeCoeff = pe.DischargeCoeff;
                /* End SAR CN90009048*/
            }
        }

        /// <summary>
        /// The reference equation strings, customCd and GostData are not parameters here, so they
        /// stay null after this constructor. A caller who leaves out the last two arguments gets
        /// zero for DischargeCoeff and for actualElementD.
        /// </summary>
        public PrimaryElementParams(double beta, double y1, double ed2, double cd, double elementD,
                                    double pipeD, double[] elementAlpha, double[] pipeAlpha,
                                    double elementTRef, double pipeTRef, double reynolds,
                                    double probeWidth, double C1, double C2, double C3,
                                    int orificeLineSize, double calibrationFactor,
                                    int betaSize, int pipeLineSize, double betaCorrected,
                                    double actualPipeD, double flowCoeff, double drainHoleDiameter, 
                                    double DischargeCoeff = 0, double actualElementD = 0)
        {
            this.beta = beta;
            this.y1 = y1;
            this.ed2 = ed2;
            this.cd = cd;
            this.elementD = elementD;
            this.actualElementD = actualElementD; // Store actual (nominal) Element Size
            this.pipeD = pipeD;
            this.elementAlpha = elementAlpha;
            this.pipeAlpha = pipeAlpha;
            this.elementTRef = elementTRef;
            this.pipeTRef = pipeTRef;
            this.reynolds = reynolds;
            this.betaCorrected = betaCorrected;
            this.probeWidth = probeWidth;
            this.C1 = C1;
            this.C2 = C2;
            this.C3 = C3;
            // The calibration factor argument is kept in FC, whose name differs from the
            // parameter's.
            this.FC = calibrationFactor;
            this.flowCoeff = flowCoeff;
            this.orificeLineSize = orificeLineSize;
            this.pipeLineSize = pipeLineSize;
            this.betaSize = betaSize;
            this.actualPipeD = actualPipeD;
            this.flowCoeff = flowCoeff;

            /* Begin SAR CN90009048 */
            this.drainHoleDiameter = drainHoleDiameter;
            this.DischargeCoeff = DischargeCoeff;
            /* End SAR CN90009048*/
        }

        /// <summary>
        /// True exactly when customCd is set. A nonzero DischargeCoeff or FC does not count as
        /// calibrated.
        /// </summary>
        public bool IsCalibrated
        {
            get
            {
                return customCd != null;
            }
        }
    }
}
