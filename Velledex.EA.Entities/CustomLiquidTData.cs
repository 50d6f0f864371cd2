using System;
using System.ComponentModel;
using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Describes custom temperature dependference for liquid.
    /// </summary>
    public class CustomLiquidTData : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Database density points amount.
        /// </summary>
        public static int NumberOfDensityPoints = 7;
        /// <summary>
        /// Database viscocity points amount.
        /// </summary>
        public static int NumberOfViscosityPoints = 5;

        /// <summary>
        /// The owner is shared by reference, so copies made by Clone point to the same Fluid rather
        /// than a copy of it.
        /// </summary>
        private readonly Fluid owner;

        /// <summary>
        /// Density points list.
        /// </summary>
        public BindingList<LiquidDensityPoint> DensityPoints;

        /// <summary>
        /// Reference density points list.
        /// </summary>
        public BindingList<LiquidDensityPoint> ReferencePoint;

        /// <summary>
        /// Viscosity points list.
        /// </summary>
        public BindingList<LiquidViscosityPoint> ViscosityPoints;
        /// <summary>
        /// The reference density is stored in system units only. The user-unit view converts on
        /// every read, so a change of selected units changes UserReferenceDensity without rewriting
        /// this field.
        /// </summary>
        private double refDensity;

        private CustomLiquidTData()
        {
        }

        /// <summary>
        /// Every point is rebuilt, so editing the clone leaves the source lists untouched. Only
        /// Counter, the value and the temperature are carried across to the new points.
        /// </summary>
        private CustomLiquidTData(CustomLiquidTData src)
        {
            owner = src.owner;
            refDensity = src.refDensity;
            DensityPoints = new BindingList<LiquidDensityPoint>();
            foreach (var dp in src.DensityPoints)
            {
                var point = new LiquidDensityPoint();
                point.Counter = dp.Counter;
                point.SystemDensity = dp.SystemDensity;
                point.SystemTemperature = dp.SystemTemperature;
                DensityPoints.Add(point); 
            }

            ReferencePoint = new BindingList<LiquidDensityPoint>();
            foreach (var dp in src.ReferencePoint)
            {
                var point = new LiquidDensityPoint();
                point.Counter = dp.Counter;
                point.SystemDensity = dp.SystemDensity;
                point.SystemTemperature = dp.SystemTemperature;
                ReferencePoint.Add(point); 
            }

            ViscosityPoints = new BindingList<LiquidViscosityPoint>();
            foreach (var vp in src.ViscosityPoints)
            {
                var point = new LiquidViscosityPoint();
                point.Counter = vp.Counter;
                point.SystemViscosity = vp.SystemViscosity;
                point.SystemTemperature = vp.SystemTemperature;
                ViscosityPoints.Add(point);
            }
        }

        /// <summary>
        /// Default class constructor.
        /// </summary>
        /// <param name="owner">Path owner.</param>
        public CustomLiquidTData(Fluid owner)
        {
            // Point counts are read from the static fields at construction time, so changing those
            // fields affects only instances created later. With the defaults this gives density
            // points 1 to 7, viscosity points 1 to 5 and a single reference point numbered 1.
            this.owner = owner;
            DensityPoints = new BindingList<LiquidDensityPoint>();
            for (int i = 0; i < NumberOfDensityPoints; i++)
            {
                DensityPoints.Add(new LiquidDensityPoint(i + 1));
            }

            ViscosityPoints = new BindingList<LiquidViscosityPoint>();
            for (int i = 0; i < NumberOfViscosityPoints; i++)
            {
                ViscosityPoints.Add(new LiquidViscosityPoint(i + 1));
            }

            ReferencePoint = new BindingList<LiquidDensityPoint>();
            ReferencePoint.Add(new LiquidDensityPoint(1));
        }

        /// <summary>
        /// Value of reference density in user units.
        /// </summary>
        public double UserReferenceDensity
        {
            get { return Units.ConvertFromInt("Density", refDensity); }
            set 
            { 
                // Both names are raised because the user and system views read the same field.
                refDensity = Units.ConvertToInt("Density", value);
                NotifyPropertyChange("UserReferenceDensity");
                NotifyPropertyChange("SystemReferenceDensity");
            }
        }

        /// <summary>
        /// Value of reference density in system units.
        /// </summary>
        public double SystemReferenceDensity
        {
            get { return refDensity; }
            set
            {
                refDensity = value;
                NotifyPropertyChange("SystemReferenceDensity");
                NotifyPropertyChange("UserReferenceDensity"); 
            }
        }

        /// <summary>
        /// Value of reference temperature in user units.
        /// </summary>
        public double UserReferenceTemperature
        {
            // This reads the owning Fluid's reference temperature, not ReferencePoint, and has no
            // setter.
            get { return Units.ConvertFromInt("Temperature", owner.SystemReferenceTemperature); }
        }

        /// <summary>
        /// Generalizes name of property changed notification.
        /// </summary>
        public void NotifyPropertyChange(string propertyName)
        {
            //notify all property name change
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Event - property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Is any new density and viscosity points were inputed.
        /// </summary>
        /// <returns>Is a list valid.</returns>
        public bool IsExistChanges()
        {
            // A value of exactly 0.0 counts as not entered, so a point deliberately set to zero is
            // treated as empty. Temperatures are never checked. The lists are scanned in order and
            // the first nonzero value ends the search.
            bool result = false;

            foreach( LiquidDensityPoint dp in DensityPoints)
            {
                if( dp.SystemDensity != 0.0)
                {
                    result = true;
                    break; 
                } 
            }

            if (result == false)
            {
                foreach (LiquidDensityPoint dp in ReferencePoint)
                {
                    if (dp.SystemDensity != 0.0)
                    {
                        result = true;
                        break;
                    }
                }
            }

            if (result == false)
            {
                foreach (LiquidViscosityPoint vp in ViscosityPoints)
                {
                    if (vp.SystemViscosity != 0.0)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Clears density & viscosity points list.
        /// </summary>
        public void SetAllToEmpty()
        {
            // Values are zeroed and errors cleared, but the points, counters and temperatures
            // stay. IsExistChanges therefore returns false afterwards.
            SetDensityListToEmpty();
            SetRefListToEmpty();
            SetViscosityListToEmpty();
        }

        /// <summary>
        /// Clears density points list.
        /// </summary>
        public void SetDensityListToEmpty()
        {
            foreach (LiquidDensityPoint dp in DensityPoints)
            {
                dp.SystemDensity = 0;
                dp.ClearErrors();
            }
        }

        /// <summary>
        /// Clears density point in list.
        /// </summary>
        /// <param name="index">Index of point to clear.</param>
        public void SetDensityListToEmpty(int index)
        {
            // Valid indexes run from 0 to Count - 1, for example 0 to 6 with the seven default
            // density points. Any other index throws ArgumentException.
            if ((index < 0) || (index > DensityPoints.Count - 1))
            {
                throw new ArgumentException("Index incorrect");
            }

            DensityPoints[index].SystemDensity = 0;
            DensityPoints[index].ClearErrors();
        }

        /// <summary>
        /// Clears viscosity points list.
        /// </summary>
        public void SetViscosityListToEmpty()
        {
            foreach (LiquidViscosityPoint vp in ViscosityPoints)
            {
                vp.SystemViscosity = 0;
                vp.ClearErrors();
            }
        }

        /// <summary>
        /// Clears viscosity point in list.
        /// </summary>
        /// <param name="index">Index of point to clear.</param>
        public void SetViscosityListToEmpty(int index)
        {
            // Valid indexes run from 0 to Count - 1, for example 0 to 4 with the five default
            // viscosity points.
            if ((index < 0) || (index > ViscosityPoints.Count - 1))
            {
                throw new ArgumentException("Index incorrect");
            }

            ViscosityPoints[index].SystemViscosity = 0;
            ViscosityPoints[index].ClearErrors();
        }

        /// <summary>
        /// Clears reference density points list.
        /// </summary>
        public void SetRefListToEmpty()
        {
            foreach (LiquidDensityPoint dp in ReferencePoint)
            {
                dp.SystemDensity = 0;
                dp.ClearErrors();
            }
        }

        /// <summary>
        /// Creates a copy of density & viscosity points lists.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new CustomLiquidTData(this);
        }

        
    }
}
