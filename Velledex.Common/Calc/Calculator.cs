/*
 * Static numeric helpers over double arrays and scalars: extremes and sums, nearest-value lookup,
 * rounding to multiples of five, flattening between 2-D and 1-D arrays in row or column order, and
 * comparisons with fixed absolute tolerances for double and float.
 */
using System;

namespace Velledex.Common.Calc
{
    public static class Calculator
    {
		public static double Max(double[] array)
		{
			// Because the seed is double.MinValue, an empty array returns double.MinValue instead
			// of throwing.
			double maximum = double.MinValue;
			foreach(double current in array)
			{
				if (current > maximum)
					maximum = current;
			}
			return maximum;
		}

		public static double MaxAbs(double[] array)
		{
			// An empty array also returns double.MinValue here, although any real result is at
			// least zero.
			double maximum = double.MinValue;
			for (int shift = 0; shift < array.Length; shift++) {
				double current = Math.Abs(array[shift]);
				if (current > maximum)
					maximum = current;				
			}

			return maximum;
		}

		public static double Min(double[] array)
		{
			// Likewise, an empty array returns double.MaxValue.
			double minimum = double.MaxValue;
			foreach(double current in array)
			{
				if (current < minimum)
					minimum = current;
			}
			return minimum;
		}

		public static int ClosestPositiveIndex(double[] array, double value)
		{
			double closest = double.MaxValue;
			int index = -1;
			for(int i = 0; i < array.Length; i++)
			{
				// Strict less-than keeps the first index on ties: with value 3 and array {1, 5},
				// both are 2 away and index 0 is returned. An empty array leaves the result at -1.
				if(Math.Abs(array[i] - value) < Math.Abs(closest - value))
				{
					index = i;
					closest = array[i];
				}
			}
			return index;
		}

		public static double ClosestPositive(double[] array, double value)
		{
			// The index is used directly, so an empty array (index -1) throws
			// IndexOutOfRangeException.
			return array[ClosestPositiveIndex(array,value)];
		}

	    public static double Round5(double value)
	    {
            // Math.Round with no mode rounds halves to even: 12.5 gives 2.5, then 2, then 10,
            // while 17.5 gives 3.5, then 4, then 20.
            return Math.Round(value/5, 0)*5;
	    }

        public static double Sum(double[] array)
	    {
	        double sum = 0;
	        foreach (var val in array)
	            sum += val;
	        return sum;
	    }	    

		public static double[] ConvertMatrixToVectorByRows(double[,] z)
		{
			// Row-major flattening: {{1,2},{3,4}} becomes {1,2,3,4}. ConvertVectorToMatrix2
			// reverses this order.
			double[] arrayD = new double[(z.GetUpperBound(0) + 1)*(z.GetUpperBound(1) + 1)];
			int m = 0;
			for(int j = 0; j <= z.GetUpperBound(0); j++)
			{
				for(int k = 0; k <= z.GetUpperBound(1); k++)
					arrayD[m++] = z[j, k];
			}

			return arrayD;
		}

		public static double[] ConvertMatrixToVectorByColumns(double[,] z)
		{
			// Column-major flattening: {{1,2},{3,4}} becomes {1,3,2,4}. ConvertVectorToMatrix
			// reverses this order.
			double[] arrayD = new double[(z.GetUpperBound(0) + 1) * (z.GetUpperBound(1) + 1)];
			int m = 0;
			for (int k = 0; k <= z.GetUpperBound(1); k++)
			{
				for (int j = 0; j <= z.GetUpperBound(0); j++)
					arrayD[m++] = z[j, k];
			}

			return arrayD;
		}

		public static double[,] ConvertVectorToMatrix(double[] v, int rowCount)
		{
			// Integer division drops leftovers: 7 elements with rowCount 3 give a 3x2 matrix and
			// the last element is ignored. A rowCount of 0 throws DivideByZeroException. The
			// matrix is filled column by column.
			int colCount = v.Length/rowCount;
			double[,] matrix = new double[rowCount, colCount];
			int index = 0;
			for(int j = 0; j < colCount; j++)
			{
				for(int i = 0; i < rowCount; i++)
					matrix[i, j] = v[index++];
			}
			return matrix;
		}

		public static double[,] ConvertVectorToMatrix2(double[] v, int rowCount)
		{
			int colCount = v.Length/rowCount;
			double[,] matrix = new double[rowCount, colCount];
			int index = 0;
			// Fills row by row instead, matching ConvertMatrixToVectorByRows.
			for(int i = 0; i < rowCount; i++)
			{
				for(int j = 0; j < colCount; j++)
					matrix[i, j] = v[index++];
			}
			return matrix;
		}

		public static bool EqualsD(double a, double b)
		{
			// The tolerance is absolute, so at magnitudes of 8 or more, where adjacent doubles lie
			// more than 1e-15 apart, this is exact equality.
			return Math.Abs(a-b) < 1.0e-15;
		}

        public static bool Equals1E_14(double a, double b)
        {
            return Math.Abs(a - b) < 1.0e-14;
        }

		public static bool LessOrEqualD(double a, double b)
		{
			return  a < b || EqualsD(a,b) ;
		}

		public static bool MoreOrEqualD(double a, double b)
		{
			return a > b || EqualsD(a, b);
		}

		public static bool EqualsS(float a, float b)
		{
			// From magnitude 1 upward, adjacent floats are at least about 1.19e-7 apart, so only
			// identical values pass.
			return Math.Abs(a-b) < 1.0e-7;
		}

		public static bool LessOrEqualS(float a, float b)
		{
			return  a < b || EqualsS(a,b) ;
		}

		public static bool MoreOrEqualS(float a, float b)
		{
			return a > b || EqualsS(a,b);
		}

        /// <summary>
        /// Find middle point of line between two points
        /// </summary>
        /// <param name="a">Point 1</param>
        /// <param name="b">Point 2</param>
        /// <returns>Mean</returns>
        public static double Mean2(double a, double b)
	    {
            return (a+b)/2;
	    }
	}
}
