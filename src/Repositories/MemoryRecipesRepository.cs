/*
 * Keeps recipes in memory and adds a case-insensitive name search to the shared base repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public class MemoryRecipesRepository : MemoryRepositoryBase<Recipe>, IRecipesRepository
    {
        #region IRecipesRepository Members

        public IEnumerable<Recipe> FindByName(string criteria)
        {
            criteria = criteria.ToLower();

            // The search is a substring match, so empty criteria match every recipe. The query is
            // deferred and runs only when the result is enumerated.
            return this.Entities.Values.Where(c => c.Name.ToLower().Contains(criteria));
        }

        #endregion
    }
}
