/*
 * Public recipe storage contract adding name search to the generic repository.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public interface IRecipesRepository : IRespository<Recipe>
    {
        IEnumerable<Recipe> FindByName(string criteria);
    }
}
