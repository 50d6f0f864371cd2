/*
 * Holds a string, a set flag and an original value that Reset can restore, with the same setter
 * rules as EAInt.
 */
namespace Velledex.EA.Entities
{
	public class EAString : IChangeable, IResetable
	{
		string current;
		string original;
		bool reset;
		bool status;
		public EAString()
		{
			current = "";
			original = "";
			status = false;
			reset = false;
		}
		
		/// <summary>
		/// Unlike the parameterless constructor, this one leaves original null. If a caller sets
		/// ResetFlag before any Value assignment or Freeze, Reset sets current to null.
		/// </summary>
		public EAString( string value )
		{
			current = value;
			status = false;
			reset = false;
		}
		
		public string Value
		{ 
			set
			{ 
				if ( !ResetFlag )
				{
					current = value;
					original = current;
				}
				
				status = true;
				current = value;			
			}
			get
			{
				return current;
			}
		}		
			
		#region IChangeable Implementation
		public bool Changed
		{
			set 
			{
				status = value;
				
			}
			get
			{
				return status;
			}
		}
		
		public bool ResetFlag
		{
			set
			{
				reset = value;			
			}
			get
			{
				return reset;
			}
		}
		
		
		public void Reset()
		{
			if (ResetFlag)
			{
				current = original;
			}
		}
		
		public void Freeze()
		{
			original = current;
		}
		#endregion
		
		public void Clear()
		{
			current = "";
			status = false;
		}
		
	}// class EAString
	
}// namespace Velledex.EA.Entities
