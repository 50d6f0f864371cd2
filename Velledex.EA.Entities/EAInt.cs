/*
 * Holds an int, a flag saying whether it has been set, and an original value that Reset can
 * restore.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.Entities
{
	public class EAInt : IChangeable, IResetable
	{
		int current;
		int original;
		bool reset;
		bool status;
		public EAInt()
		{
			current = 0;
			status = false;
			reset = false;
		}
		
		public EAInt( int value )
		{
			current = value;
			status = false;
			reset = false;
		}
		
		public int Value
		{ 
			set
			{ 
				// Unlike EADouble, this setter never sets ResetFlag. So original follows every
				// assignment until a caller sets ResetFlag, and after that Reset restores the last
				// value stored before then.
				if (!ResetFlag)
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
		
		public void Clear()
		{
			current = 0;
			status = false;
		}
	}// class EAInt
	
}// namespace Velledex.EA.Entities
