/*
 * Read-only triple of category ID, type ID and ID, set once by the constructor and never changed
 * afterwards.
 */
namespace Velledex.EA.Entities {

	public class PeFlowRepositoryData {
		private readonly int categoryId;
		private readonly int typeId;
		private readonly int Id;

		public int CategoryId 
		{
			get { return categoryId; }
		}

		public int TypeId 
		{
			get { return typeId; }
		}
	
		public int ID
		{
			get{ return Id;}
		}

		public PeFlowRepositoryData(int categoryId, int typeId, int id) 
		{
			this.categoryId = categoryId;
			this.typeId = typeId;
			Id = id;
		}
	}
}
