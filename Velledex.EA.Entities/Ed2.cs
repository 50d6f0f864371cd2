using System.Xml.Schema;
using System.Xml.Serialization;

namespace Velledex.EA.Entities
{
	/// <summary>
	/// Encapsulation of <i>Ed* squared</i>.
	/// </summary>
	public class Ed2
	{
		/// <summary>
		/// Each field wraps its value so that changes can be tracked and reset.
		/// </summary>
		EADouble     curEd2;
		Conventional curParams;
		EAString     curEquationName;

		/// <summary>
		/// Default constructor. Initializes all its member data to some
		/// default values.
		/// </summary>
		public Ed2()
		{
			curEd2          = new EADouble(      0.0 );
			// Default fit settings are degree 2 over 50 generated points, with an increment of
			// 0.0.
			curParams       = new Conventional(2, 50, 0.0);
            curEquationName = new EAString("OrificeNozzleVenturiEdsq");
		}
		
		/// <summary>
		/// Constructor which will create a <c>Conventional</c> object using the
		/// specified parameters.
		/// </summary>
		/// <param name="degree">Maximum polynomial order. Will also determine
		/// the number of curve fit coefficients.</param>
		/// <param name="points">Determines how many pairs of (x,y) points to
		/// generate using the underlying physical equation.</param>
		/// <param name="increment">Using this number, the curve fit algorithm
		/// will estimate the best value of the x-parameter to iterate over.</param>
		public Ed2(int degree, int points, double increment)
		{
			curEd2          = new EADouble(0.0);
			curParams       = new Conventional(degree, points, increment);
            curEquationName = new EAString("OrificeNozzleVenturiEdsq");
		}
		
		/// <summary>
		/// Unlike DischargeCoefficient, none of these properties are marked XmlIgnore, so Points,
		/// Degree, Increment, ED2 and EquationName are all serialized.
		/// </summary>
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
		public double Increment
		{
			get
			{
				return curParams.Increment;
			}
			set
			{
				curParams.Increment = value;
			}
		}
		public double ED2
		{
			get
			{
				return curEd2.Value;
			}
			set
			{
				// The first assignment also becomes the value that Reset restores.
				curEd2.Value = value;
			}
		}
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
			return curEd2.Value;
		}
		/// <summary>
		/// Lets the object be used directly as a number; a null reference throws here.
		/// </summary>
		public static implicit operator double( Ed2 eValue )
		{
			return eValue.ToDouble();
		}
		
		/// <summary>
		/// Clears the value, the equation name and the fit settings, but not the originals saved
		/// for Reset.
		/// </summary>
		public void Clear()
		{
			curEd2.Clear();
			curEquationName.Clear();
			curParams.Clear();	
		}



	}// class Ed2
	
}// namespace Velledex.EA.Entities
