/*
 * Holds a double, a flag saying whether it has been set, and an original value that Reset can
 * restore.
 */
namespace Velledex.EA.Entities
{
	public class EADouble : IChangeable, IResetable
	{
		double current;
		double original;
		bool reset;
		bool status;
		public EADouble()
		{
			current = 0.0;
			status = false;
			reset = false;
		}
		
		public EADouble( double value )
		{
			current = value;
			status = false;
			reset = false;
		}
		
		public double Value
		{ 
			set
			{ 
				// Only the first assignment stores original and sets ResetFlag, and later
				// assignments change only current. For example, set 2 then 5, and Reset gives 2.
				if (!ResetFlag)
				{
					current = value;
					original = current;
					ResetFlag = true;
				}
				
				status = true;
				current = value;			
			}
			get
			{
				return current;
			}
		}		
		#region CBStub Implementation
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
		
		/// <summary>
		/// Leaves original and ResetFlag untouched, so Reset after Clear still restores the earlier
		/// original.
		/// </summary>
		public void Clear()
		{
			current = 0.0;
			status = false;
		}
		
	}// class EADouble
	
}// namespace Velledex.EA.Entities
