namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Calculate using the AGA8/NX19 plus GCM as described in AGA3 Part 4
    /// </summary>
    public class AgaGcm1Density : AgaGcm
    {
        public AgaGcm1Density(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        /// <summary>
        /// Returns d from the Method 1 calculation; AgaGcm1Compressibility runs the same
        /// calculation but returns z.
        /// </summary>
        public override double Calculate(double p, double t)
        {
            counter = 0; // reset the iteration counter prior to each calculation
            // The inputs are stored on the instance before CalculateGCM runs, so concurrent calls
            // on one object would overwrite each other's state.
            this.p = p;
            this.t = t;
            CalculateGCM(GcmMethod.Method1);
            return d;
        }
    }

    /// <summary>
    /// Calculate using the AGA8/NX19 plus GCM as described in AGA3 Part 4
    /// </summary>
    public class AgaGcm1Compressibility : AgaGcm
    {
        public AgaGcm1Compressibility(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        /// <summary>
        /// Returns z from the Method 1 calculation.
        /// </summary>
        public override double Calculate(double p, double t)
        {
            counter = 0; // reset the iteration counter prior to each calculation
            this.p = p;
            this.t = t;
            CalculateGCM(GcmMethod.Method1);
            return z;
        }
    }

    /// <summary>
    /// Calculate using the AGA8/NX19 plus GCM as described in AGA3 Part 4
    /// </summary>
    public class AgaGcm2Compressibility : AgaGcm
    {
        public AgaGcm2Compressibility(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        /// <summary>
        /// Method 2 differs from the Method 1 classes only in the GcmMethod passed; this class
        /// returns z.
        /// </summary>
        public override double Calculate(double p, double t)
        {
            counter = 0; // reset the iteration counter prior to each calculation
            this.p = p;
            this.t = t;
            CalculateGCM(GcmMethod.Method2);
            return z;
        }
    }

    /// <summary>
    /// Calculate using the AGA8/NX19 plus GCM as described in AGA3 Part 4
    /// </summary>
    public class AgaGcm2Density : AgaGcm
    {
        public AgaGcm2Density(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        /// <summary>
        /// Returns d from the Method 2 calculation.
        /// </summary>
        public override double Calculate(double p, double t)
        {
            counter = 0; // reset the iteration counter prior to each calculation
            this.p = p;
            this.t = t;
            CalculateGCM(GcmMethod.Method2);
            return d;
        }
    }
}
