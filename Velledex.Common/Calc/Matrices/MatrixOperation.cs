/*
 * Performs dense linear algebra on rectangular double arrays: products with matrices and vectors,
 * transposition, row replication, a row-wise block product, column sums, determinants and six
 * inversion routes. Mismatched or non-square inputs mostly yield null rather than an exception.
 * Invert and InvertViaDecimal run Gauss-Jordan on an [A | I] workspace, while InvertBasic and
 * InvertBasicDecimal reduce by column operations after a determinant check. The LU route must call
 * LUConstruction first and pass its packed array and pivot rows, unchanged, to InverseLU.
 * InverseLU calls InverseTriangular and then undoes the pivoting. DecimalFromDouble and
 * DoubleFromDecimal carry data into and out of the decimal twins of each step.
 */
using System;

namespace Velledex.Common.Calc.Matrices
{
    public class MatrixOperation : IMatrixOperable
    {
        /// <summary>
        /// Multiply matrix
        /// </summary>
        /// <param name="firstMatrix">First matrix</param>
        /// <param name="secondMatrix">Second matrix</param>
        /// <returns></returns>
        public double[,] Multiply(double[,] firstMatrix, double[,] secondMatrix)
        {
            // The first matrix's column count must equal the second's row count. For example, a
            // 2x3 times a 3x4 gives a 2x4 result, and a mismatch returns null.
            if (firstMatrix.GetUpperBound(1) != secondMatrix.GetUpperBound(0))
                return null; // We cannot multiply matrix

            double[,] outMatrix = new double[firstMatrix.GetUpperBound(0) + 1, secondMatrix.GetUpperBound(1) + 1]; // Create out matrix

            // These are upper bounds (count minus one), which is why the loops below use <=.
            int firstMatrixRows = firstMatrix.GetUpperBound(0); // Get first matrix rows count
            int secondMatrixCols = secondMatrix.GetUpperBound(1); // Get second matrix cols count
            int matrixMult = firstMatrix.GetUpperBound(1); // Get second matrix rows

            // Calculate elements of the product matrix
            for (int i = 0; i <= firstMatrixRows; i++)
            {
                for (int j = 0; j <= secondMatrixCols; j++)
                {
                    // Each cell is the dot product of row i of the first matrix with column j of
                    // the second.
                    outMatrix[i, j] = 0; // Make first element zero before calculations

                    // Calculate another elements
                    for (int k = 0; k <= matrixMult; k++)
                        outMatrix[i, j] = outMatrix[i, j] + firstMatrix[i, k] * secondMatrix[k, j];
                }
            }
            return outMatrix;
        }

        /// <summary>
        /// Multiply vector by matrix
        /// </summary>
        /// <param name="firstMatrix"></param>
        /// <param name="secondMatrix"></param>
        /// <returns></returns>
        public double[] Multiply(double[] firstMatrix, double[,] secondMatrix)
        {
            // The vector acts as a row vector: its length must equal the matrix row count, and
            // out[j] is the sum over k of v[k]*M[k, j]. The result has one entry per matrix
            // column.
            if (firstMatrix.GetUpperBound(0) != secondMatrix.GetUpperBound(0))
                return null;

            double[] outMatrix = new double[secondMatrix.GetUpperBound(1) + 1];
            int matrixMult = firstMatrix.GetUpperBound(0);

            for (int j = 0; j <= secondMatrix.GetUpperBound(1); j++)
            {
                outMatrix[j] = 0;
                for (int k = 0; k <= matrixMult; k++)
                {
                    outMatrix[j] += firstMatrix[k] * secondMatrix[k, j];
                }
            }
            return outMatrix;
        }

        /// <summary>
        /// Multiply matrix by vector
        /// </summary>
        /// <param name="firstMatrix"></param>
        /// <param name="secondMatrix"></param>
        /// <returns></returns>
        public double[] Multiply(double[,] firstMatrix, double[] secondMatrix)
        {
            // The vector acts as a column: its length must equal the matrix column count, and
            // out[i] is the sum over k of M[i, k]*v[k]. matrixMult below is the last row index,
            // not the shared dimension.
            if (firstMatrix.GetUpperBound(1) != secondMatrix.GetUpperBound(0))
                return null;

            double[] outMatrix = new double[firstMatrix.GetUpperBound(0) + 1];
            int matrixMult = firstMatrix.GetUpperBound(0);
            int secondMatrixRows = secondMatrix.GetUpperBound(0);

            for (int i = 0; i <= matrixMult; i++)
            {
                outMatrix[i] = 0;
                for (int k = 0; k <= secondMatrixRows; k++)
                {
                    outMatrix[i] += firstMatrix[i, k] * secondMatrix[k];
                }
            }
            return outMatrix;
        }

        /// <summary>
        /// Invert matrix
        /// </summary>
        /// <param name="inputMatrix">Input matrix</param>
        /// <returns></returns>
        public double[,] Invert(double[,] inputMatrix)
        {
            // Gauss-Jordan inversion on an [A | I] workspace, swapping rows only for zero pivots.
            int matrixIndex;
            double matrixStep;

            // The workspace is n x 2n. Columns 0..n-1 hold the input and columns n..2n-1 start as
            // the identity. Once the left half has been reduced to the identity, the right half
            // holds the inverse.
            int inmatrixRows = inputMatrix.GetUpperBound(0) + 1;
            int inmatrixCols = inputMatrix.GetUpperBound(1) + 1;

            double[,] workspaceMatrix = new double[inmatrixRows, 2 * inmatrixCols];
            double[,] outputMatrix = new double[inmatrixRows, inmatrixCols];

            // Prerequisite check
            if (inmatrixRows != inmatrixCols)
                return null; // n must equal m

            // Copy values
            for (int i = 0; i < inmatrixRows; i++)
                for (int j = 0; j < inmatrixCols; j++)
                {
                    // Any exact zero on the input diagonal returns null before elimination starts,
                    // including for {{0,1},{1,0}}.
                    workspaceMatrix[j, i] = inputMatrix[j, i];
                    // Only a zero on the original diagonal is rejected; a pivot that turns zero
                    // during elimination is replaced by a row swap.
                    if (j == i && inputMatrix[j, i] == 0)
                        return null;// diagonal element must not be zero
                }


            // Add identity to matrix
            for (int i = 0; i < inmatrixCols; i++)
                for (int j = 0; j < inmatrixCols; j++)
                {
                    workspaceMatrix[i, inmatrixCols + j] = 0;
                    if (j == i)
                        workspaceMatrix[i, inmatrixCols + j] = 1;
                }

            // Process
            matrixIndex = 0;
            do
            {
                // This is the pivot for the current column. If it has become exactly zero, the
                // first lower row with a nonzero entry in that column is swapped in across both
                // halves, so the right half records the same exchange.
                matrixStep = workspaceMatrix[matrixIndex, matrixIndex];
                if (matrixStep == 0)
                {
                    for (int r = matrixIndex + 1; r < inmatrixCols; r++)
                    {
                        if (workspaceMatrix[r, matrixIndex] != 0)
                        {
                            for (int j = 0; j < 2 * inmatrixCols; j++)
                            {
                                double swapValue = workspaceMatrix[matrixIndex, j];
                                workspaceMatrix[matrixIndex, j] = workspaceMatrix[r, j];
                                workspaceMatrix[r, j] = swapValue;
                            }
                            matrixStep = workspaceMatrix[matrixIndex, matrixIndex];
                            break;
                        }
                    }
                }
                // Divides the pivot row by the pivot so the pivot becomes 1. Entries left of
                // matrixIndex in this row are already zero, so starting at matrixIndex is enough.
                // If no swap was found the pivot is still zero, and double division yields
                // infinities or NaN instead of throwing.
                for (int j = matrixIndex; j < 2 * inmatrixCols; j++)
                    workspaceMatrix[matrixIndex, j] = workspaceMatrix[matrixIndex, j] / matrixStep;

                // Removes the pivot column from every other row, above as well as below, which is
                // what leaves the identity in the left half after the last step. Example: pivot
                // row (1, 2 | 0.5, 0) and row (3, 4 | 0, 1) give factor -3 and the new row (0, -2
                // | -1.5, 1).
                for (int i = 0; i < inmatrixCols; i++)
                {
                    if (i != matrixIndex)
                    {
                        matrixStep = -workspaceMatrix[i, matrixIndex];
                        for (int j = matrixIndex; j < 2 * inmatrixCols; j++)
                            workspaceMatrix[i, j] = workspaceMatrix[i, j] + matrixStep * workspaceMatrix[matrixIndex, j];

                    }
                }
                matrixIndex = matrixIndex + 1;
            }
            while (matrixIndex < inmatrixCols);

            // Store answer
            for (int i = 0; i < inmatrixCols; i++)
            {
                // Only the right half is copied out; the left half is now the identity.
                for (int j = 0; j < inmatrixCols; j++)
                    outputMatrix[i, j] = workspaceMatrix[i, j + inmatrixCols];
            }
            return outputMatrix;
        }

        /// <summary>
        /// Transpose matrix
        /// </summary>
        /// <param name="inputMatrix">Input</param>
        /// <returns></returns>
        public double[,] Transpose(double[,] inputMatrix)
        {
            // The output shape is swapped, so an r x c input gives a c x r result.
            double[,] outMatrix = new double[inputMatrix.GetUpperBound(1) + 1, inputMatrix.GetUpperBound(0) + 1];
            int inMatrixRows = inputMatrix.GetUpperBound(0);
            int inMatrixCols = inputMatrix.GetUpperBound(1);

            for (int i = 0; i <= inMatrixRows; i++)
            {
                for (int j = 0; j <= inMatrixCols; j++)
                    outMatrix[j, i] = inputMatrix[i, j];
            }

            return outMatrix;
        }

        /// <summary>
        /// Reproduce the input matrix n times in a column
        /// 123       123
        /// 456   => 456
        ///              123
        ///              456
        /// </summary>
        /// <param name="inputMatrix">Input matrix</param>
        /// <param name="copyNumber">Copy number</param>
        /// <returns></returns>
        public double[,] Reproduction(double[,] inputMatrix, int copyNumber)
        {
            // A zero or negative copyNumber returns null; 1 returns a plain copy.
            if (copyNumber <= 0)
                return null; // copyNumber should be greater than zero

            int colCount = inputMatrix.GetUpperBound(1) + 1;
            int rowCount = inputMatrix.GetUpperBound(0) + 1;
            // Copy k fills output rows rowCount*k through rowCount*k + rowCount - 1, so a 2x3
            // input with copyNumber 2 becomes 4x3 with input rows 0, 1, 0, 1.
            double[,] outMatrix = new double[rowCount * copyNumber, colCount];

            for (int k = 0; k < copyNumber; k++)
                for (int j = 0; j < colCount; j++)
                    for (int i = 0; i < rowCount; i++)
                        outMatrix[i + rowCount * k, j] = inputMatrix[i, j];
            
            return outMatrix;
        }

        /// <summary>
        /// Reproduce input matrix by raw
        /// 1      11
        /// 2  =>  22
        /// </summary>
        /// <param name="inputMatrix">Input matrix</param>
        /// <param name="copyNumber">Copy number</param>
        /// <returns></returns>
        public double[,] ReproductionByRaw(double[,] inputMatrix, int copyNumber)
        {
            if (copyNumber <= 0)
                return null; // copyNumber should be greater than zero

            int colCount = inputMatrix.GetUpperBound(1) + 1;
            int rowCount = inputMatrix.GetUpperBound(0) + 1;
            // step is the next output row, and it advances once per written row. Each input row is
            // written copyNumber times in a row, so 2 rows with copyNumber 3 give input rows 0, 0,
            // 0, 1, 1, 1.
            int step = 0;
            double[,] outMatrix = new double[rowCount * copyNumber, colCount];

            for (int i = 0; i < rowCount; i++)
            { 
                int j = 0;

                while (j < copyNumber)
                {
                    for (int k = 0; k < colCount; k++)
                        outMatrix[step, k] = inputMatrix[i, k];

                    j++;
                    step++;
                }
            }

            return outMatrix;
        }

        /// <summary>
        /// Construct
        /// 123     ...
        /// 456 X { 1234 }
        ///         5678
        /// </summary>
        /// <param name="firstMatrix"></param>
        /// <param name="secondMatrix"></param>
        /// <returns></returns>
        public double[,] Construct(double[,] firstMatrix, double[,] secondMatrix)
        {
            // Only the row counts must match; the column counts may differ.
            if (firstMatrix.GetUpperBound(0) != secondMatrix.GetUpperBound(0))
                return null; // sizes of matrices should be equal

            // The output width is the product of both column counts. Output row i holds one block
            // per column j of the second matrix, and each block is row i of the first matrix
            // scaled by secondMatrix[i, j].
            int colCount = (firstMatrix.GetUpperBound(1) + 1) * (secondMatrix.GetUpperBound(1) + 1);
            double[,] outMatrix = new double[firstMatrix.GetUpperBound(0) + 1, colCount];
            int firstMatrixRows = firstMatrix.GetUpperBound(0);
            int firstMatrixCols = firstMatrix.GetUpperBound(1);
            int secondMatrixCols = secondMatrix.GetUpperBound(1);

            for (int i = 0; i <= firstMatrixRows; i++)
            {
                for (int j = 0; j <= secondMatrixCols; j++)
                {
                    // Block j starts at column j*(first column count). Example: first row (1,2,3)
                    // and second row (4,5) give (4,8,12,5,10,15).
                    for (int k = 0; k <= firstMatrixCols; k++)
                        outMatrix[i, k + j * (firstMatrixCols + 1)] = firstMatrix[i, k] * secondMatrix[i, j];
                }
            }
            return outMatrix;
        }

        /// <summary>
        /// Sum columns of matrix
        /// </summary>
        /// <param name="m">Matrix</param>
        /// <returns></returns>
        public double[] SumMatrixColumns(double[,] m)
        {
            // No explicit zeroing is needed because a new double array starts at zero.
            double[] outMatrix = new double[m.GetUpperBound(1) + 1];

            for (int j = 0; j < m.GetUpperBound(1) + 1; j++)
            {
                for (int i = 0; i < m.GetUpperBound(0) + 1; i++)
                    outMatrix[j] = outMatrix[j] + m[i, j];  
            }
            return outMatrix;
        }

        /// <summary>
        /// Invert matrix by matrix LU-decomposition
        /// </summary>
        /// <param name="fMatrix">Input matrix</param>
        /// <returns></returns>
        public double[,] InvertByLU(double[,] fMatrix)
        {
            // This is a placeholder: LUConstruction replaces it through ref with the real
            // pivot-row array.
            int[] localMatrix = new int[0];

            int inMatrixRows = fMatrix.GetUpperBound(0) + 1;
            // Array.Copy below copies both arrays in row-major order, which works because the copy
            // has the same shape. Working on a copy keeps fMatrix unchanged, since both LU steps
            // write in place.
            int inMatrixCols = fMatrix.GetUpperBound(1) + 1;

            // Local variables
            double[,] xstateLU = new double[inMatrixRows, inMatrixCols];

            // Copy input matrix into xstateLU
            Array.Copy(fMatrix, xstateLU, inMatrixRows * inMatrixCols);

            // Construct matrices LU
            if (LUConstruction(ref xstateLU, ref localMatrix) == null)
                return null;

            // Make inverse LU
            if (InverseLU(ref xstateLU, ref localMatrix) == null)
                return null;

            // Null comes back for empty or non-square input, or when factoring leaves a zero on
            // U's diagonal, which InverseTriangular rejects. Otherwise the copy has been
            // overwritten by the inverse.
            return xstateLU;
        }

        /// <summary>
        /// Invert via decimals
        /// </summary>
        /// <param name="inputMatrix">Input</param>
        /// <returns></returns>
        public double[,] InvertViaDecimal(double[,] inputMatrix)
        {
            // Follows Invert step for step, including the zero-diagonal rejection and row-swap
            // rules, in decimal arithmetic, and converts back to double at the end.
            int matrixIndex;
            decimal matrixStep;

            int inMatrixRows = inputMatrix.GetUpperBound(0) + 1;
            int inMatrixCols = inputMatrix.GetUpperBound(1) + 1;

            decimal[,] workspaceMatrix = new decimal[inMatrixRows, 2 * inMatrixCols];
            decimal[,] outputMatrix = new decimal[inMatrixRows, inMatrixCols];

            // Prerequisite check
            if (inMatrixRows != inMatrixCols)
                return null; // n must equal m

            // Copy values
            for (int i = 0; i < inMatrixRows; i++)
                for (int j = 0; j < inMatrixCols; j++)
                {
                    // The double-to-decimal cast throws OverflowException for NaN, infinities or
                    // magnitudes beyond decimal's range, so such input throws rather than
                    // returning null.
                    workspaceMatrix[j, i] = (decimal)inputMatrix[j, i];
                    if (j == i && inputMatrix[j, i] == 0)
                        return null;  // diagonal element must not be zero
                }

            // Augment input matrix with an identity matrix
            for (int i = 0; i < inMatrixCols; i++)
                for (int j = 0; j < inMatrixCols; j++)
                {
                    workspaceMatrix[i, inMatrixCols + j] = 0.0m;
                    if (j == i)
                        workspaceMatrix[i, inMatrixCols + j] = 1.0m;
                }

            // Reduce input matrix to an identity matrix
            matrixIndex = 0;
            do
            {
                matrixStep = workspaceMatrix[matrixIndex, matrixIndex];
                if (matrixStep == 0.0m)
                {
                    for (int r = matrixIndex + 1; r < inMatrixCols; r++)
                    {
                        if (workspaceMatrix[r, matrixIndex] != 0.0m)
                        {
                            for (int j = 0; j < 2 * inMatrixCols; j++)
                            {
                                decimal swapValue = workspaceMatrix[matrixIndex, j];
                                workspaceMatrix[matrixIndex, j] = workspaceMatrix[r, j];
                                workspaceMatrix[r, j] = swapValue;
                            }
                            matrixStep = workspaceMatrix[matrixIndex, matrixIndex];
                            break;
                        }
                    }
                }
                // Unlike Invert, a zero pivot that no swap could fix makes this decimal division
                // throw DivideByZeroException instead of producing infinities.
                for (int j = matrixIndex; j < 2 * inMatrixCols; j++)
                    workspaceMatrix[matrixIndex, j] = workspaceMatrix[matrixIndex, j] / matrixStep;

                for (int i = 0; i < inMatrixCols; i++)
                {
                    if (i != matrixIndex)
                    {
                        matrixStep = -workspaceMatrix[i, matrixIndex];
                        for (int j = matrixIndex; j < 2 * inMatrixCols; j++)
                            workspaceMatrix[i, j] = workspaceMatrix[i, j] + matrixStep * workspaceMatrix[matrixIndex, j];
                    }
                }
                matrixIndex = matrixIndex + 1;
            }
            while (matrixIndex < inMatrixCols);

            // Transfer inverse matrix into an output matrix
            for (int i = 0; i < inMatrixCols; i++)
                for (int j = 0; j < inMatrixCols; j++)
                    outputMatrix[i, j] = workspaceMatrix[i, j + inMatrixCols];


            // Converts back to double cell by cell, rounding each decimal to the nearest double.
            var fOutputMatrix = new double[outputMatrix.GetLength(0), outputMatrix.GetLength(1)];

            for (int i = 0; i < fOutputMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < fOutputMatrix.GetLength(1); j++)
                    fOutputMatrix[i, j] = (double) outputMatrix[i, j];
            }


            return fOutputMatrix;
        }

        /// <summary>
        /// Inverying
        /// </summary>
        /// <param name="fMatrix"></param>
        /// <returns></returns>
        public double[,] InvertBasicDecimal(double[,] fMatrix)
        {
            decimal[,] tempMatrix, resaultMatrix;
            decimal temp;


            int dim = fMatrix.GetUpperBound(0) + 1;
            int dimm = fMatrix.GetUpperBound(1) + 1;
            tempMatrix = new decimal[dim, dimm];
            resaultMatrix = new decimal[dim, dimm];

            // Replaces the array allocated above with a decimal copy of the input. tempMatrix is
            // reduced in place, so fMatrix is untouched.
            tempMatrix = DecimalFromDouble(fMatrix);

            // DetermineDecimal works on its own copy, so tempMatrix is still intact afterwards.
            // Only an exactly zero determinant returns null.
            if (DetermineDecimal(tempMatrix) == 0.0m)
            {
                return null;
            }
            else
            {
                // resaultMatrix is set to the identity before any column operation.
                for (int i = 0; i < dim; i++)
                {
                    for (int j = 0; j < dim; j++)
                    {
                        resaultMatrix[j, i] = 0.0m;
                    }

                    resaultMatrix[i, i] = 1.0m;
                }

                // li is both the pivot row and the pivot column. Columns are processed left to
                // right and each is finished before the next starts.
                var li = 0;
                while (li < dim)
                {
                    // A pivot smaller than 1e-11 in magnitude is strengthened by adding the first
                    // later column whose entry in row li exceeds 1e-10. The same addition is made
                    // in resaultMatrix. If no column qualifies, the tiny pivot is used as it is.
                    if (Math.Abs(tempMatrix[li, li]) < 0.00000000001m)
                    {
                        var k = li + 1;
                        while (k < dim)
                        {
                            if ((k != li) && (Math.Abs(tempMatrix[li, k]) > 0.0000000001m))
                            {
                                for (int i = 0; i < dim; i++)
                                {
                                    tempMatrix[i, li] = tempMatrix[i, li] + tempMatrix[i, k];
                                    resaultMatrix[i, li] = resaultMatrix[i, li] + resaultMatrix[i, k];
                                }
                                break;
                            }
                            k = k + 1;
                        }
                    }

                    // Scales column li in both matrices so that its pivot becomes 1.
                    temp = 1.0m / tempMatrix[li, li];

                    for (int i = 0; i < dim; i++)
                    {
                        tempMatrix[i, li] = temp * tempMatrix[i, li];
                        resaultMatrix[i, li] = temp * resaultMatrix[i, li];
                    }

                    // Subtracts multiples of column li from every other column to zero the rest of
                    // row li. Example: if row li reads (1, 3) after scaling, temp is 3 and column
                    // 1 becomes column 1 minus 3 times column 0.
                    for (int k = 0; k < dim; k++)
                    {
                        if (k != li)
                        {
                            temp = tempMatrix[li, k];
                            for (int i = 0; i < dim; i++)
                            {
                                tempMatrix[i, k] = tempMatrix[i, k] - temp * tempMatrix[i, li];
                                resaultMatrix[i, k] = resaultMatrix[i, k] - temp * resaultMatrix[i, li];
                            }
                        }
                    }
                    li = li + 1;
                }
                // Converts the accumulated decimal inverse back to double.
                return DoubleFromDecimal(resaultMatrix);
            }
        }

        /// <summary>
        /// BASIC Inverting
        /// </summary>
        /// <param name="fMatrix">Input</param>
        /// <returns></returns>
        public double[,] InvertBasic(double[,] fMatrix)
        {
            // Uses the same column-operation elimination as InvertBasicDecimal, in double
            // arithmetic, with the same 1e-11 and 1e-10 thresholds and an exact-zero determinant
            // check.
            double[,] tempMatrix, resaultMatrix;
            double temp;


            int dim = fMatrix.GetUpperBound(0) + 1;
            int dimm = fMatrix.GetUpperBound(1) + 1;
            tempMatrix = new double[dim, dimm];
            resaultMatrix = new double[dim, dimm];

            // Array.Copy flattens both arrays in row-major order, which is valid because the
            // shapes match. The copy keeps fMatrix intact while tempMatrix is reduced.
            Array.Copy(fMatrix, tempMatrix, dim * dimm);

            if (Determine(tempMatrix) == 0.0)
            {
                return null;
            }
            else
            {
                for (int i = 0; i < dim; i++)
                {
                    for (int j = 0; j < dim; j++)
                    {
                        resaultMatrix[j, i] = 0.0;
                    }

                    resaultMatrix[i, i] = 1.0;
                }

                var li = 0;
                while (li < dim)
                {
                    if (Math.Abs(tempMatrix[li, li]) < 0.00000000001)
                    {
                        var k = li + 1;
                        while (k < dim)
                        {
                            if ((k != li) && (Math.Abs(tempMatrix[li, k]) > 0.0000000001))
                            {
                                for (int i = 0; i < dim; i++)
                                {
                                    tempMatrix[i, li] = tempMatrix[i, li] + tempMatrix[i, k];
                                    resaultMatrix[i, li] = resaultMatrix[i, li] + resaultMatrix[i, k];
                                }
                                break;
                            }
                            k = k + 1;
                        }
                    }

                    temp = 1.0 / tempMatrix[li, li];

                    for (int i = 0; i < dim; i++)
                    {
                        tempMatrix[i, li] = temp * tempMatrix[i, li];
                        resaultMatrix[i, li] = temp * resaultMatrix[i, li];
                    }

                    for (int k = 0; k < dim; k++)
                    {
                        if (k != li)
                        {
                            temp = tempMatrix[li, k];
                            for (int i = 0; i < dim; i++)
                            {
                                tempMatrix[i, k] = tempMatrix[i, k] - temp * tempMatrix[i, li];
                                resaultMatrix[i, k] = resaultMatrix[i, k] - temp * resaultMatrix[i, li];
                            }
                        }
                    }
                    li = li + 1;
                }
                return resaultMatrix;
            }
        }

        /// <summary>
        /// Matrix LU-construction
        /// </summary>
        /// <param name="iMatrix">Input matrix</param>
        /// <param name="sMatrix">Out changes matrix</param>
        /// <returns>Matrix LU</returns>
        public double[,] LUConstruction(ref double[,] iMatrix, ref int[] sMatrix)
        {
            // Factors in place with partial pivoting. Afterwards, entries on and above the
            // diagonal are U and entries below are L's multipliers, with L's unit diagonal
            // implied, so that PA = LU, where P is the sequence of recorded row swaps. Example:
            // {{1,2},{3,4}} swaps rows and becomes the packed {{3,4},{1/3,2/3}} with pivots {1,1}.
            int currentRowIndex = 0;
            double currentItem;

            int iMatrixRows = iMatrix.GetUpperBound(0) + 1;
            int iMatrixCols = iMatrix.GetUpperBound(1) + 1;

            // This is the only null return. A zero column does not stop the factorization.
            if (iMatrixRows == 0 || iMatrixCols == 0 || iMatrixRows != iMatrixCols)
                return null;

            // A new array is assigned through ref, one entry per row. Entry i is the row exchanged
            // with row i at step i, or i itself.
            sMatrix = new int[iMatrixRows];

            for (int i = 0; i < iMatrixRows; i++)
            {
                currentRowIndex = i;
                // Picks the row at or below i with the largest absolute value in column i. Strict
                // greater-than keeps the earliest row on ties.
                for (int j = i + 1; j < iMatrixRows; j++)
                {
                    if (Math.Abs(iMatrix[j, i]) > Math.Abs(iMatrix[currentRowIndex, i]))
                        currentRowIndex = j;
                }

                sMatrix[i] = currentRowIndex;

                // If the whole column from row i down is zero, the swap and scaling are skipped,
                // leaving a zero on U's diagonal that InverseTriangular later rejects.
                if (iMatrix[currentRowIndex, i] != 0.0)
                {
                    if (currentRowIndex != i)
                    {
                        // Swapping full rows also moves the multipliers already stored in earlier
                        // columns, which keeps the packed L consistent with the final row order.
                        for (int j = 0; j < iMatrixCols; j++)
                        {
                            currentItem = iMatrix[i, j];
                            iMatrix[i, j] = iMatrix[currentRowIndex, j];
                            iMatrix[currentRowIndex, j] = currentItem;
                        }
                    }

                    if (i < iMatrixRows - 1)
                    {
                        currentRowIndex = i + 1;
                        // Dividing the entries below the pivot by the pivot turns them into column
                        // i of L.
                        currentItem = 1 / iMatrix[i, i];

                        for (int j = currentRowIndex; j < iMatrixRows; j++)
                            iMatrix[j, i] = currentItem * iMatrix[j, i];
                    }
                }
                if (i < iMatrixRows - 1)
                {
                    // Subtracts multiplier times pivot row from each lower row, only in columns
                    // right of i. With a zero pivot column the multipliers are zero, so this
                    // changes nothing.
                    for (int j = i + 1; j < iMatrixRows; j++)
                    {
                        currentItem = iMatrix[j, i];
                        for (int k = i + 1; k < iMatrixCols; k++)
                            iMatrix[j, k] = iMatrix[j, k] - currentItem * iMatrix[i, k];
                    }
                }
            }
            // Returns the same array it modified, so callers only test it against null.
            return iMatrix;
        }

        /// <summary>
        /// Matrix LU-construction
        /// </summary>
        /// <param name="iMatrix">Input matrix</param>
        /// <param name="sMatrix">Out changes matrix</param>
        /// <returns>Matrix LU</returns>
        public decimal[,] LUConstructionDecimal(ref decimal[,] iMatrix, ref int[] sMatrix)
        {
            // This is the decimal twin of LUConstruction, with identical pivoting, packing, ref
            // replacement of sMatrix and null rules.
            int currentRowIndex = 0;
            decimal currentItem;

            int iMatrixRows = iMatrix.GetUpperBound(0) + 1;
            int iMatrixCols = iMatrix.GetUpperBound(1) + 1;

            if (iMatrixRows == 0 || iMatrixCols == 0 || iMatrixRows != iMatrixCols)
                return null;

            sMatrix = new int[iMatrixRows];

            for (int i = 0; i < iMatrixRows; i++)
            {
                currentRowIndex = i;
                for (int j = i + 1; j < iMatrixRows; j++)
                {
                    if (Math.Abs(iMatrix[j, i]) > Math.Abs(iMatrix[currentRowIndex, i]))
                        currentRowIndex = j;
                }

                sMatrix[i] = currentRowIndex;

                if (iMatrix[currentRowIndex, i] != 0.0m)
                {
                    if (currentRowIndex != i)
                    {
                        for (int j = 0; j < iMatrixCols; j++)
                        {
                            currentItem = iMatrix[i, j];
                            iMatrix[i, j] = iMatrix[currentRowIndex, j];
                            iMatrix[currentRowIndex, j] = currentItem;
                        }
                    }

                    if (i < iMatrixRows - 1)
                    {
                        currentRowIndex = i + 1;

                        currentItem = 1.0m/ iMatrix[i, i];

                        for (int j = currentRowIndex; j < iMatrixRows; j++)
                            iMatrix[j, i] = currentItem * iMatrix[j, i];
                    }
                }
                if (i < iMatrixRows - 1)
                {
                    for (int j = i + 1; j < iMatrixRows; j++)
                    {
                        currentItem = iMatrix[j, i];
                        for (int k = i + 1; k < iMatrixCols; k++)
                            iMatrix[j, k] = iMatrix[j, k] - currentItem * iMatrix[i, k];
                    }
                }
            }
            return iMatrix;
        }

        /// <summary>
        /// Inverse triangluar
        /// </summary>
        /// <param name="iMatrix"></param>
        /// <returns></returns>
        public double[,] InverseTriangular(ref double[,] iMatrix)
        {
            // Inverts the upper triangle in place, column by column, reading and writing only
            // entries on or above the diagonal. L's multipliers below the diagonal survive for
            // InverseLU. Example: {{2,4},{0,5}} becomes {{0.5,-0.4},{0,0.2}}.
            double[] stateArray;
            double coef = 0d;
            double currentItem = 0d;

            int iMatrixRows = iMatrix.GetUpperBound(0) + 1;
            int iMatrixCols = iMatrix.GetUpperBound(1) + 1;

            if (iMatrixRows == 0 || iMatrixCols == 0 || iMatrixRows != iMatrixCols)
                return null;

            stateArray = new double[iMatrixRows];

            for (int i = 0; i < iMatrixCols; i++)
            {
                // A zero diagonal returns null, but columns already processed stay overwritten.
                if (iMatrix[i, i] == 0)
                    return null;

                // The diagonal entry becomes its reciprocal, and coef is the negated reciprocal
                // used to scale the entries above it.
                iMatrix[i, i] = 1 / iMatrix[i, i];
                coef = -iMatrix[i, i];

                if (i > 0)
                {
                    // Saves the original entries above the diagonal in column i, because the loop
                    // below overwrites them while still needing them.
                    for (int t = 0; t < i; t++)
                        stateArray[t] = iMatrix[t, i];

                    // Each entry k above the diagonal becomes row k of the already inverted
                    // leading block times the saved column. For k = i-1 only the diagonal term
                    // exists, hence currentItem = 0. In the example, k = 0 gives 0.5*4 = 2, and
                    // coef -0.2 turns this into -0.4.
                    for (int k = 0; k <= i - 1; k++)
                    {
                        if (k < i - 1)
                        {
                            currentItem = 0d;
                            for (int j = k + 1; j < i; j++)
                                currentItem = currentItem + iMatrix[k, j] * stateArray[j];
                        }
                        else
                            currentItem = 0;

                        iMatrix[k, i] = currentItem + iMatrix[k, k] * stateArray[k];
                    }

                    for (int k = 0; k <= i - 1; k++)
                        iMatrix[k, i] = coef * iMatrix[k, i];
                }
            }
            return iMatrix;
        }

        /// <summary>
        /// Inverse triangluar in decimal
        /// </summary>
        /// <param name="iMatrix"></param>
        /// <returns></returns>
        public decimal[,] InverseTriangularDecimal(ref decimal[,] iMatrix)
        {
            // This is the decimal twin of InverseTriangular, with the same in-place writes and the
            // same zero-diagonal null return.
            decimal[] stateArray;
            decimal coef = 0.0m;
            decimal currentItem = 0.0m;

            int iMatrixRows = iMatrix.GetUpperBound(0) + 1;
            int iMatrixCols = iMatrix.GetUpperBound(1) + 1;

            if (iMatrixRows == 0 || iMatrixCols == 0 || iMatrixRows != iMatrixCols)
                return null;

            stateArray = new decimal[iMatrixRows];

            for (int i = 0; i < iMatrixCols; i++)
            {
                if (iMatrix[i, i] == 0.0m)
                    return null;

                iMatrix[i, i] = 1.0m / iMatrix[i, i];
                coef = -iMatrix[i, i];

                if (i > 0)
                {
                    for (int t = 0; t < i; t++)
                        stateArray[t] = iMatrix[t, i];

                    for (int k = 0; k <= i - 1; k++)
                    {
                        if (k < i - 1)
                        {
                            currentItem = 0.0m;
                            for (int j = k + 1; j < i; j++)
                                currentItem = currentItem + iMatrix[k, j] * stateArray[j];
                        }
                        else
                            currentItem = 0.0m;

                        iMatrix[k, i] = currentItem + iMatrix[k, k] * stateArray[k];
                    }

                    for (int k = 0; k <= i - 1; k++)
                        iMatrix[k, i] = coef * iMatrix[k, i];
                }
            }
            return iMatrix;
        }

        /// <summary>
        /// Inverse LU
        /// </summary>
        /// <param name="iMatrix"></param>
        /// <param name="sMatrix"></param>
        /// <returns></returns>
        public double[,] InverseLU(ref double[,] iMatrix, ref int[] sMatrix)
        {
            // Expects the packed array and pivot rows from LUConstruction, unchanged. It computes
            // U's inverse in place, then applies L's inverse from the right, then turns the row
            // pivoting into column swaps.
            int ii = 0;
            double[] stateArray;
            double currentItem;

            int iMatrixRows = iMatrix.GetUpperBound(0) + 1;
            int iMatrixCols = iMatrix.GetUpperBound(1) + 1;

            if (iMatrixRows == 0 || iMatrixCols == 0 || iMatrixRows != iMatrixCols)
                return null;

            // stateArray holds one column's L multipliers while that column is cleared.
            stateArray = new double[iMatrixRows];

            if (InverseTriangular(ref iMatrix) == null)
                return null;

            // Solves X·L = U⁻¹ from the last column backwards. For column i, the multipliers below
            // the diagonal are saved and zeroed, then column i loses the later columns weighted by
            // those multipliers, giving X[:, i] = U⁻¹[:, i] − Σ X[:, j]·L[j, i] for j > i. The
            // backward order matters because those later columns must already be final.
            for (int i = iMatrixCols - 1; i >= 0 ; i--)
            {
                for (int j = i + 1; j < iMatrixCols; j++)
                {
                    stateArray[j] = iMatrix[j, i];
                    iMatrix[j, i] = 0;
                }

                if (i < iMatrixCols - 1)
                {
                    for (int k = 0; k < iMatrixCols; k++)
                    {
                        currentItem = 0d;
                        for (int j = i + 1; j < iMatrixCols; j++)
                            currentItem = currentItem + iMatrix[k, j] * stateArray[j];

                        iMatrix[k, i] = iMatrix[k, i] - currentItem;
                    }
                }
            }

            // The result so far is the inverse of the row-permuted matrix PA. Swapping columns i
            // and sMatrix[i] in reverse order turns it into A's inverse. The last index is skipped
            // because its pivot entry is always itself. For {{1,2},{3,4}}, the inverse of PA is
            // {{1,-2},{-0.5,1.5}}, and swapping columns 0 and 1 gives {{-2,1},{1.5,-0.5}}.
            for (int i = iMatrixCols - 2; i >= 0; i--)
            {
                ii = sMatrix[i];
                if (ii != i)
                {
                    for (int k = 0; k < iMatrixCols; k++)
                    {
                        currentItem = iMatrix[k, i];
                        iMatrix[k, i] = iMatrix[k, ii];
                        iMatrix[k, ii] = currentItem;
                    }
                }
            }
            return iMatrix;
        }

        /// <summary>
        /// Inverse LU in decimal
        /// </summary>
        /// <param name="iMatrix"></param>
        /// <param name="sMatrix"></param>
        /// <returns></returns>
        public decimal[,] InverseLUDecimal(ref decimal[,] iMatrix, ref int[] sMatrix)
        {
            // This is the decimal twin of InverseLU, with the same backward solve and
            // reverse-order column swaps.
            int ii = 0;
            decimal[] stateArray;
            decimal currentItem;

            int iMatrixRows = iMatrix.GetUpperBound(0) + 1;
            int iMatrixCols = iMatrix.GetUpperBound(1) + 1;

            if (iMatrixRows == 0 || iMatrixCols == 0 || iMatrixRows != iMatrixCols)
                return null;

            stateArray = new decimal[iMatrixRows];

            if (InverseTriangularDecimal(ref iMatrix) == null)
                return null;

            for (int i = iMatrixCols - 1; i >= 0; i--)
            {
                for (int j = i + 1; j < iMatrixCols; j++)
                {
                    stateArray[j] = iMatrix[j, i];
                    iMatrix[j, i] = 0.0m;
                }

                if (i < iMatrixCols - 1)
                {
                    for (int k = 0; k < iMatrixCols; k++)
                    {
                        currentItem = 0.0m;
                        for (int j = i + 1; j < iMatrixCols; j++)
                            currentItem = currentItem + iMatrix[k, j] * stateArray[j];

                        iMatrix[k, i] = iMatrix[k, i] - currentItem;
                    }
                }
            }

            for (int i = iMatrixCols - 2; i >= 0; i--)
            {
                ii = sMatrix[i];
                if (ii != i)
                {
                    for (int k = 0; k < iMatrixCols; k++)
                    {
                        currentItem = iMatrix[k, i];
                        iMatrix[k, i] = iMatrix[k, ii];
                        iMatrix[k, ii] = currentItem;
                    }
                }
            }
            return iMatrix;
        }

        /// <summary>
        /// Invert via LU-decomposition in decimal
        /// </summary>
        /// <param name="fMatrix"></param>
        /// <returns></returns>
        public double[,] InvertByLUDecimal(double[,] fMatrix)
        {
            // Runs the LU inversion in decimal: conversion, factorization, inversion and
            // conversion back. The decimal array allocated below is immediately replaced by
            // DecimalFromDouble's result, and this placeholder is replaced by
            // LUConstructionDecimal.
            int[] localMatrix = new int[0];

            int inMartixRows = fMatrix.GetUpperBound(0) + 1;
            decimal[,] xstateLU;
            int inMatrixCols = fMatrix.GetUpperBound(1) + 1;

            // Local variables
            xstateLU = new decimal[inMartixRows, inMatrixCols];

            // Translate to decimal
            xstateLU = DecimalFromDouble(fMatrix);

            // Construct matrix LU
            if (LUConstructionDecimal(ref xstateLU, ref localMatrix) == null)
                return null;

            // Make inverse LU
            if (InverseLUDecimal(ref xstateLU, ref localMatrix) == null)
                return null;

            // Translate to Double
            return DoubleFromDecimal(xstateLU); 
        }

        /// <summary>
        /// Determine
        /// </summary>
        /// <param name="fMatrix">Matrix</param>
        /// <returns>Determine</returns>
        public double Determine(double[,] fMatrix)
        {
            // Runs Gaussian elimination on a copy and multiplies the pivots together. An exactly
            // zero pivot is replaced by swapping in the first later column with a nonzero entry in
            // the same row, which flips the sign. Example: {{0,2},{3,4}} swaps columns (sign -1),
            // pivot 2 gives -2, and the remaining pivot 3 gives -6.
            int rowSize;
            double result, temp;
            int pos;
            double[,] workspaceMatrix;

            int inMatrixRows = fMatrix.GetUpperBound(0) + 1;
            int inMatrixCols = fMatrix.GetUpperBound(1) + 1;

            workspaceMatrix = new double[inMatrixRows, inMatrixCols];

            Array.Copy(fMatrix, workspaceMatrix, inMatrixRows * inMatrixCols);

            rowSize = inMatrixRows;
            result = 1.0;
            for (int i = 0; i < rowSize; i++)
            {
                if (workspaceMatrix[i, i] == 0)
                {
                    pos = i;
                    do
                    {
                        pos = pos + 1;
                    } while (pos < rowSize && workspaceMatrix[i, pos] == 0.0);

                    // If no later column in this row is nonzero, the matrix is treated as singular
                    // and 0 is returned at once.
                    if (pos >= rowSize || workspaceMatrix[i, pos] == 0.0)
                        return 0;  
                    else
                    {
                        for (int k = 0; k < rowSize; k++)
                        {
                            temp = workspaceMatrix[k, pos];
                            workspaceMatrix[k, pos] = workspaceMatrix[k, i];
                            workspaceMatrix[k, i] = temp;
                        }
                        result = -result;
                    }
                }

                temp = workspaceMatrix[i, i];
                result = result * temp;

                // Only columns right of i in the lower rows are updated. Column i below the
                // diagonal is left stale, because later steps never read it. Only exact zeros
                // trigger a swap, so tiny pivots are used as they are.
                if (i < rowSize - 1)
                {
                    for (int j = i + 1; j < rowSize; j++)
                    {
                        for (int k = i + 1; k < rowSize; k++)
                            workspaceMatrix[j, k] = workspaceMatrix[j, k] - workspaceMatrix[j, i] * (workspaceMatrix[i, k] / temp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Determine in decimal
        /// </summary>
        /// <param name="fMatrix">Input matrix</param>
        /// <returns></returns>
        public decimal DetermineDecimal(decimal[,] fMatrix)
        {
            // This is the decimal twin of Determine, copying element by element and following the
            // same column-swap and sign rules. A product beyond decimal's range throws
            // OverflowException.
            int rowSize;
            decimal result, temp;
            int pos;
            decimal[,] workspaceMatrix;

            int inMatrixRows = fMatrix.GetUpperBound(0) + 1;
            int inMatrixCols = fMatrix.GetUpperBound(1) + 1;

            // Local variables
            workspaceMatrix = new decimal[inMatrixRows, inMatrixCols];

            // Copy input matrix into local matrix
            for (int i = 0; i < fMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < fMatrix.GetLength(1); j++)
                    workspaceMatrix[i, j] = fMatrix[i, j];
            }

            rowSize = inMatrixRows;
            result = 1.0m;

            for (int i = 0; i < rowSize; i++)
            {
                if (workspaceMatrix[i, i] == 0.0m)
                {
                    pos = i;

                    do
                    {
                        pos = pos + 1;
                    }
                    while (pos < rowSize && workspaceMatrix[i, pos] == 0.0m);

                    // Check matrix
                    if (pos >= rowSize || workspaceMatrix[i, pos] == 0.0m)
                        return 0.0m; 
                    else
                    {
                        for (int k = 0; k < rowSize; k++)
                        {
                            temp = workspaceMatrix[k, pos];
                            workspaceMatrix[k, pos] = workspaceMatrix[k, i];
                            workspaceMatrix[k, i] = temp;
                        }

                        result = -result;
                    }
                }

                temp = workspaceMatrix[i, i];

                result = result * temp;

                if (i < rowSize - 1)
                {
                    for (int j = i + 1; j < rowSize; j++)
                    {
                        for (int k = i + 1; k < rowSize; k++)
                            workspaceMatrix[j, k] = workspaceMatrix[j, k] - workspaceMatrix[j, i] * (workspaceMatrix[i, k] / temp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Translate matrix from decimal to double
        /// </summary>
        /// <param name="arr">Input matrix</param>
        /// <returns></returns>
        public double[,] DoubleFromDecimal(decimal[,] arr)
        {
            // The decimal-to-double cast does not throw; each value is rounded to the nearest
            // double.
            double[,] newArray;

            newArray = new double[arr.GetLength(0), arr.GetLength(1)];

            for (int i = 0; i < arr.GetLength(0); i++)
            {
                for (int j = 0; j < arr.GetLength(1); j++)
                    newArray[i, j] = (double)arr[i, j];
            }

            return newArray;
        }

        /// <summary>
        /// Translate matrix from double to decimal
        /// </summary>
        /// <param name="arr">Input matrix</param>
        /// <returns></returns>
        public decimal[,] DecimalFromDouble(double[,] arr)
        {
            // The cast throws OverflowException for NaN, infinities or magnitudes beyond
            // decimal.MaxValue. InvertBasicDecimal and InvertByLUDecimal call this before any
            // check of their own, so such input throws rather than returning null.
            decimal[,] newArray;

            newArray = new decimal[arr.GetLength(0), arr.GetLength(1)];

            for (int i = 0; i < arr.GetLength(0); i++)
            {
                for (int j = 0; j < arr.GetLength(1); j++)
                    newArray[i, j] = (decimal) arr[i, j];
            }

            return newArray;
        }
    }
}
