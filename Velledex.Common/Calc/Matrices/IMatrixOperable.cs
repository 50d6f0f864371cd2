/*
 * Declares matrix operations on double arrays; the three Multiply overloads are told apart by
 * whether each operand is one- or two-dimensional.
 */
namespace Velledex.Common.Calc.Matrices
{

    /// <summary>
    /// Being internal, it can be implemented and called only within its own assembly.
    /// </summary>
    internal interface IMatrixOperable
    {
        double[,] Transpose(double[,] m_2D);
        double[,] Invert(double[,] m_2D);
        double[,] InvertByLU(double[,] m_2D);
        double[,] Multiply(double[,] fisrtMatrix, double[,] secondMatrix);
        double[] Multiply(double[] firstMatrix, double[,] secondMatrix);
        double[] Multiply(double[,] firstMatrix, double[] secondMatrix);
        double[,] Reproduction(double[,] inputMatrix, int copyNumber);
        double[,] ReproductionByRaw(double[,] inputMatrix, int copyNumber);
        double[,] Construct(double[,] firstMatrix, double[,] secondMatrix);
        double[] SumMatrixColumns(double[,] m);
    }
}
