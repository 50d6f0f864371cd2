using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Calibration table of a calibrated primary element: up to MaxNumberOfPoints pairs of pipe
    /// Reynolds number and flow coefficient. Data always holds that many rows; an empty row has
    /// both values 0.
    /// </summary>
    public class CalibrationData : ICloneable
    {
        /// <summary>
        /// Number of calibration points the device holds.
        /// </summary>
        public const int MaxNumberOfPoints = 20;

        /// <summary>
        /// One calibration point; the Nullable properties read an empty (0) value as null.
        /// </summary>
        public class CalibrationPoint : DataErrorPoint
        {
            public CalibrationPoint()
            {
            }

            public CalibrationPoint(int counter)
            {
                Counter = counter;
            }

            public CalibrationPoint(int counter, double pipeReynoldsNumber, double flowCoefficient)
            {
                Counter = counter;
                PipeReynoldsNumber = pipeReynoldsNumber;
                FlowCoefficient = flowCoefficient;
            }

            public int Counter { get; set; }

            public double PipeReynoldsNumber { get; set; }

            public double FlowCoefficient { get; set; }

            public double? NullablePipeReynoldsNumber
            {
                get { return PipeReynoldsNumber == 0 ? (double?)null : PipeReynoldsNumber; }
                set { PipeReynoldsNumber = value ?? 0; }
            }

            public double? NullableFlowCoefficient
            {
                get { return FlowCoefficient == 0 ? (double?)null : FlowCoefficient; }
                set { FlowCoefficient = value ?? 0; }
            }

            public void ClearErrorsPipeReynoldsNumber()
            {
                ClearColumnError("NullablePipeReynoldsNumber");
            }

            public void ClearErrorsFlowCoefficient()
            {
                ClearColumnError("NullableFlowCoefficient");
            }
        }

        public CalibrationData()
        {
            Clear();
        }

        public BindingList<CalibrationPoint> Data { get; set; }

        /// <summary>
        /// Number of points read from a file or the device.
        /// </summary>
        public int NumberOfPoints { get; set; }

        /// <summary>
        /// Number of rows holding a Reynolds number or a flow coefficient.
        /// </summary>
        public int ActualSize
        {
            get
            {
                int size = 0;
                if (Data != null)
                {
                    foreach (CalibrationPoint point in Data)
                    {
                        if (point.PipeReynoldsNumber != 0 || point.FlowCoefficient != 0)
                        {
                            size++;
                        }
                    }
                }
                return size;
            }
        }

        /// <summary>
        /// Replaces the table by MaxNumberOfPoints empty rows numbered from 1.
        /// </summary>
        public void Clear()
        {
            Data = new BindingList<CalibrationPoint>();
            for (int i = 0; i < MaxNumberOfPoints; i++)
            {
                Data.Add(new CalibrationPoint(i + 1));
            }
            NumberOfPoints = 0;
        }

        /// <summary>
        /// Removes a row; the rows below move up, an empty row is added at the end and the rows
        /// are numbered again.
        /// </summary>
        public void DeleteRow(int row)
        {
            if (row < 0 || row >= Data.Count)
            {
                return;
            }
            Data.RemoveAt(row);
            Data.Add(new CalibrationPoint());
            for (int i = 0; i < Data.Count; i++)
            {
                Data[i].Counter = i + 1;
            }
        }

        /// <summary>
        /// Number of different non-zero Reynolds numbers in the table.
        /// </summary>
        public int GetNumberOfUniqueReynoldsNumbers()
        {
            var numbers = new HashSet<double>();
            foreach (CalibrationPoint point in Data)
            {
                if (point.PipeReynoldsNumber != 0)
                {
                    numbers.Add(point.PipeReynoldsNumber);
                }
            }
            return numbers.Count;
        }

        /// <summary>
        /// A deep copy: editing the clone's points leaves this table unchanged.
        /// </summary>
        public object Clone()
        {
            var copy = new CalibrationData();
            copy.Data = new BindingList<CalibrationPoint>();
            foreach (CalibrationPoint point in Data)
            {
                copy.Data.Add(new CalibrationPoint(point.Counter, point.PipeReynoldsNumber, point.FlowCoefficient));
            }
            copy.NumberOfPoints = NumberOfPoints;
            return copy;
        }
    }
}
