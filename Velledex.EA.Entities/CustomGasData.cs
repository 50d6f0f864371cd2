namespace Velledex.EA.Entities
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Custom gas database and Ref data store class
    /// </summary>
    public class CustomGasData : ICloneable
    {
        /// <summary>
        /// These counts are static and writable. Changing them affects only lists built afterwards,
        /// including the lists rebuilt by Clear.
        /// </summary>
        public static int NumberOfPressurePoints = 9;
        public static int NumberOfTemperaturePoints = 7;

        // Max number of density points is calculated from matrix.
        public static int NumberOfDensityPoints = NumberOfPressurePoints * NumberOfTemperaturePoints;

        public static int NumberOfViscosityPoints = 5;

        /// <summary>
        /// Requested density list
        /// </summary>
        public BindingList<CustomGasPoint> Data;

        /// <summary>
        /// Requested ref density
        /// </summary>
        public BindingList<CustomGasPoint> ReferenceData;

        /// <summary>
        /// Requested viscosity list
        /// </summary>
        public BindingList<ViscosityPoint> ViscosityData;

        private bool useDensityOrCompressibility;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomGasData()
        {
            Data = new BindingList<CustomGasPoint>();
            for (int i = 0; i < NumberOfDensityPoints; i++)
            {
                // Counters start at 1, giving 1 to 63 for the default grid. The single reference
                // point uses counter 0.
                Data.Add(new CustomGasPoint(i + 1));
            }

            ReferenceData = new BindingList<CustomGasPoint>();
            ReferenceData.Add(new CustomGasPoint(0));
            ViscosityData = new BindingList<ViscosityPoint>();
            for (int i = 0; i < NumberOfViscosityPoints; i++)
            {
                ViscosityData.Add(new ViscosityPoint(i + 1));
            }
        }

        /// <summary>
        /// The copy constructor builds new point objects, so editing a clone does not change the
        /// source lists.
        /// </summary>
        private CustomGasData(CustomGasData src)
        {
            Data = new BindingList<CustomGasPoint>();
            foreach (var cgp in src.Data)
            {
                var cg = new CustomGasPoint();
                cg.Counter = cgp.Counter;
                cg.Density = cgp.Density;
                cg.Compressibility = cgp.Compressibility;
                cg.SystemPressure = cgp.SystemPressure;
                cg.SystemTemperature = cgp.SystemTemperature;
                Data.Add(cg);
            }

            ReferenceData = new BindingList<CustomGasPoint>();
            foreach (var cgp in src.ReferenceData)
            {
                // Counter is not copied for reference points, so a cloned reference point keeps
                // its parameterless-constructor counter instead of the source's 0.
                var cg = new CustomGasPoint();
                cg.Density = cgp.Density;
                cg.Compressibility = cgp.Compressibility;
                cg.SystemPressure = cgp.SystemPressure;
                cg.SystemTemperature = cgp.SystemTemperature;
                ReferenceData.Add(cg);
            }

            ViscosityData = new BindingList<ViscosityPoint>();
            foreach (var cgp in src.ViscosityData)
            {
                var cg = new ViscosityPoint();
                cg.Counter = cgp.Counter;
                cg.Viscosity = cgp.Viscosity;
                cg.Temperature = cgp.Temperature;
                ViscosityData.Add(cg);
            }
        }

        /// <summary>
        /// Flag that indicated whether to include density or compressibility part of gas data into calculations
        /// </summary>
        public bool UseDensity
        {
            get
            {
                return useDensityOrCompressibility;
            }

            set
            {
                useDensityOrCompressibility = value;
            }
        }

        /// <summary>
        /// Clears Custom Gas database 
        /// </summary>
        public void Clear()
        {
            if (Data != null)
            {
                Data.Clear();
                // create new collection.
                for (var i = 0; i < NumberOfDensityPoints; i++)
                {
                    Data.Add(new CustomGasPoint(i + 1));
                }
            }

            if (ReferenceData != null)
            {
                ReferenceData.Clear();
                ReferenceData.Add(new CustomGasPoint(0));
            }

            if (ViscosityData != null)
            {
                ViscosityData.Clear();

                for (var i = 0; i < NumberOfViscosityPoints; i++)
                {
                    // These viscosity points are created without a counter, unlike in the
                    // constructor, where they are numbered 1 to 5.
                    ViscosityData.Add(new ViscosityPoint());
                }
            }
        }
          
        /// <summary>
        /// return true if there are new data input
        /// </summary>
        /// <returns></returns>
        public bool IsExistChanges()
        {
            //indecate whether there are changes in data
            var status = false;

            foreach (var info in Data)
            {
                // Zero means empty here, so a point holding a real value of 0 does not count as a
                // change.
                if (info.Density != 0 || info.Compressibility != 0)
                {
                    status = true;
                    break;
                }
            }

            // Each list is scanned only while nothing has been found yet. Data, ReferenceData and
            // ViscosityData must be non-null, or the loops throw.
            if (!status)
            {
                foreach (var info in ReferenceData)
                {
                    if (info.Density != 0 || info.Compressibility != 0)
                    {
                        status = true;
                        break;
                    }
                }
            }

            if (!status)
            {
                foreach (var info in ViscosityData)
                {
                    if (info.Viscosity != 0)
                    {
                        status = true;
                        break;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Sets all Custom gas values to be empty
        /// </summary>
        public void SetAllToEmpty()
        {
            SetDensityListToEmpty();
            SetRefListToEmpty();
            SetViscosityListToEmpty();
        }

        /// <summary>
        /// Sets all Custom gas density and compressibility values to be empty
        /// </summary>
        public void SetDensityListToEmpty()
        {
            foreach (var info in Data)
            {
                info.Density = info.Compressibility = 0;
                info.ClearErrors();
            }
        }

        /// <summary>
        /// Sets Custom gas with chosen index density and compressibility values to be empty
        /// </summary>
        public void SetDensityListToEmpty(int index)
        {
            // Valid indices are 0 to Count - 1. Anything else, including any index when the list
            // is empty, throws ArgumentException.
            if (index < 0 || index > Data.Count - 1)
            {
                throw new ArgumentException("Index incorrect");
            }

            Data[index].Density = Data[index].Compressibility = 0;
            Data[index].ClearErrors();
        }

        /// <summary>
        /// Sets all Custom gas viscosity values to be empty
        /// </summary>
        public void SetViscosityListToEmpty()
        {
            foreach (var item in ViscosityData)
            {
                item.Viscosity = 0;
                item.ClearErrors();
            }
        }

        /// <summary>
        /// Valid indices are 0 to Count - 1; anything else throws ArgumentException. Only the
        /// viscosity value at that index is zeroed, and its errors are cleared.
        /// </summary>
        public void SetViscosityListToEmpty(int index)
        {
            if (index < 0 || index > ViscosityData.Count - 1)
            {
                throw new ArgumentException("Index incorrect");
            }

            ViscosityData[index].Viscosity = 0;
            ViscosityData[index].ClearErrors();
        }

        /// <summary>
        /// Sets Ref Gas Density and Compressibility to be empty
        /// </summary>
        public void SetRefListToEmpty()
        {
            foreach (var info in ReferenceData)
            {
                info.Density = info.Compressibility = 0;
                info.ClearErrors();
            }
        }

        public object Clone()
        {
            // A deep copy of all three lists. UseDensity is copied as well.
            return new CustomGasData(this) { UseDensity = UseDensity };
        }
    }
}
