using System.Xml.Schema;
using System.Xml.Serialization;

namespace Velledex.EA.Entities
{
	public class DischargeCoefficient
	{
		private EADouble curCd;
		private Chebychev1D curParams;
		private EAString curEquationName;
		public DischargeCoefficient()
		{
			curCd = new EADouble( 0.0 );
			curParams = new Chebychev1D( 7, 46, 0 );
            curEquationName = new EAString("RHGFlangeTapAGA3");
		}

        public DischargeCoefficient(int degree, int points)
        {
            curCd = new EADouble(0.0);
            curParams = new Chebychev1D(degree, points, 0);
            curEquationName = new EAString("RHGFlangeTapAGA3");
        }
		
		/// <summary>
		/// Points, Degree and EquationName are all marked XmlIgnore, so Cd is the only public
		/// property XmlSerializer writes.
		/// </summary>
		[XmlIgnore]
		public int Points
		{
			get
			{
				return curParams.Points;
			}
			set
			{
				curParams.Points = value;
			}
		}
        [XmlIgnore]
        public int Degree
		{
			get
			{
                return curParams.Degree;
			}
			set
			{
                curParams.Degree = value;
			}
		}
		public double Cd
		{
			get
			{
				return curCd.Value;
			}
			set
			{
				curCd.Value = value;
			}
		}
        [XmlIgnore]
        public string EquationName
		{
			get
			{
				return curEquationName.Value;
			}
			set
			{
				curEquationName.Value = value;
			}
		}

		public double ToDouble()
		{
			return curCd.Value;
		}
		public static implicit operator double( DischargeCoefficient eValue )
		{
			return eValue.ToDouble();
		}
		
		public void Clear()
		{
			curCd.Clear();
			curParams.Clear();	
			curEquationName.Clear(); 
		}
	}
}
