/*
 * Holds one- and two-dimensional double arrays and scalar doubles as public fields for callers to
 * fill and read.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Velledex.EA.Entities
{
	public class FlowAppResults
	{
		public double[]    CoffTr;
		public double[]    CoffMu;
		public double      CoffVisKf;
		public double[]    CoffVisNort;
		public double[]    CoffVisNortt;
		public double      CoffVisNor;
		public double[]    CoffVisC;
		public double[]    CoffVisCt;
		public double[,]   CoffP;
		public double[,]   CoffT;
		public double[,]   CoffZ;
		public double      CoffCompKf;
		public double[]    CoffCompNort;
		public double[]    CoffCompNortt;
		public double      CoffCompNor;
		public double[]    CoffCompC;
		public double[]    CoffCompCt;
		public double      CoffReMin;
		public double      CoffReMax;

		/// <summary>
		/// Sets nothing, so every array field starts null and every scalar starts at 0 until a
		/// caller assigns it.
		/// </summary>
		public FlowAppResults()
		{
		}
	}
}
