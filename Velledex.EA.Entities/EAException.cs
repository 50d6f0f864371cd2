/*
 * Defines an application exception whose Message comes from a protected field, plus three
 * subclasses. Two of them carry the id, category and phase or type of a fluid or primary element
 * that was not found. The third reports configuration-file problems.
 */
using System;

namespace Velledex.EA.Entities
{
	
	public class EAException : ApplicationException
	{
		protected string msg;
		
		public override string Message
		{
			get 
			{ 
				return msg;
			}
		}
		
		/// <summary>
		/// Leaves msg null, so Message returns null unless a subclass sets msg, as the two
		/// not-found exceptions do after calling this constructor.
		/// </summary>
		public EAException() : base() {}
		public EAException(string message)
		{
			msg = message;
		}
		
	}// class EAException
	
	public class FluidNotFoundException : EAException
	{
		public int FluidId;
		public int FluidCategory;
		public string FluidPhase;
		public FluidNotFoundException( string message, int id, int cat, string phase) : base()
		{
			msg = message;
			FluidId = id;
			FluidCategory = cat;
			FluidPhase = phase;
		}

	}// class FluidNotFoundException
	
	public class PrimaryElementNotFoundException : EAException
	{
		public int PrimaryElementId;
		public int PrimaryElementType;
		public int PrimaryElementCategory;
		public PrimaryElementNotFoundException(string message, int id, int type, int cat) : base()
		{
			msg = message;
			PrimaryElementId = id;
			PrimaryElementCategory = cat;
			PrimaryElementType = type;
		}
	}// class PrimaryElementNotFoundException	
	
	public class ConfigFileException : EAException
	{
		public ConfigFileException(string message) : base(message) {}
	}


}// namespace Velledex.EA.Entities
