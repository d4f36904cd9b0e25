/*
 * In-memory category store that adds case-insensitive name lookup and a built-in "no category"
 * entry under a fixed id. Get never returns null: an unknown id yields a fresh fallback category
 * with Order -1. Deleting the fallback id reports success even when no such category was ever
 * stored.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Views.Resources.TextUI;

#endregion

namespace CarroDeLaCompra.Repositories
{
    public class MemoryCategoriesRespository : MemoryRepositoryBase<Category>, ICategoriesRepository, IRespository<Category>
    {
        public IEnumerable<Category> FindByName(string criteria)
        {
            // The match is a lowercase substring test, so empty criteria matches every category,
            // and a null criteria throws.
            criteria = criteria.ToLower();
            return from c in Entities.Values
                   where c.Name.ToLower().Contains(criteria)
                   select c;
        }

        public Category GetByName(string name)
        {
            // Exact match ignoring case. The first match is returned when several names differ
            // only in case, and null when none matches.
            name = name.ToLower();
            return (from c in Entities.Values
                    where c.Name.ToLower() == name
                    select c).FirstOrDefault(); ;
        }

        public Category LiberateCategory
        {
            get
            {
                // A new instance is built on each read and is not stored in Entities.
                return new Category() { Id = LiberateCategoryId, Name = TextUI.NoCategory, Order = -1 };
            }
        }

        public override bool Delete(string entityId)
        {
            // The fallback id counts as deleted when it was never stored, and every other id goes
            // to the base Delete.
            if (entityId == LiberateCategoryId && !Exist(LiberateCategoryId))
            {
                return true;
            }
            else
            {
                return base.Delete(entityId);
            }
        }

        public string LiberateCategoryId
        {
            get
            {
                Guid a = Guid.Empty;
                return a.ToString();
            }
        }

        //Si no pregunto por el null, la app peta al hacer un click en un objeto sin categoría
        public override Category Get(string entityId)
        {
            // Both a missing id and a base lookup that returns null fall back to the no-category
            // entry.
            Category cat = base.Get(entityId);
            if (cat == null)
            {
                cat = LiberateCategory;
            }

            return cat;
        }
    }
}
