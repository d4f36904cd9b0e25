/*
 * Answers product queries by filtering the base class's in-memory Entities values; the name
 * searches lower-case both the criteria and each name, so they ignore case.
 */
namespace CarroDeLaCompra.Repositories
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CarroDeLaCompra.Entities;
	
	public class MemoryProductsRepository: MemoryRepositoryBase<Product>, IProductsRepository
	{
		#region IProductsRepository Members
		
		public IEnumerable<Product> FindByName(string criteria)
		{
			criteria = criteria.ToLower();
			
			return Entities.Values.Where(c => c.Name.ToLower().Contains(criteria));
		}
		
		public Product GetByName(string name)
		{
			name = name.ToLower();
			
			// Returns the first name match in the enumeration order of Entities, or null when none
			// matches.
			return Entities.Values.Where(c => c.Name.ToLower() == name).FirstOrDefault();
		}
		
		public IEnumerable<Product> FindByCategoryId(string categoryId)
		{
			return Entities.Values.Where(c => c.CategoryId == categoryId);
		}
		
		public IEnumerable<Product> GetNotMigrated()
		{
			return Entities.Values.Where(c => c.IsMigrated == false);
		}
		
		public IEnumerable<Product> GetAllForAllMarkets()
		{
			return Entities.Values.Where(c => c.OnAllMarkets == true);
		}
		#endregion
	}
}
