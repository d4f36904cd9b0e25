/*
 * Adds name search, exact name lookup and the liberate category, by id and entity, to category
 * storage.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public interface ICategoriesRepository : IRespository<Category>
    {
        IEnumerable<Category> FindByName(string criteria);
        Category GetByName(string name);

        string LiberateCategoryId { get; }
        Category LiberateCategory { get; }
    }
}
