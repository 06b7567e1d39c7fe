using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Quaviza.Core.Services.Category;
using Quaviza.Infrastructure.DbModels;

namespace Quaviza.Infrastructure.Repositories
{
    public class CategoryDbRepository : DbRepository, ICategoryDbRepository
    {
        public CategoryDbRepository(ILoggerFactory loggerFactory, IDatabaseAccessFactory dbAccessFactory)
            : base(loggerFactory.CreateLogger<CategoryDbRepository>(), dbAccessFactory)
        {
        }

        public IEnumerable<Category> ReadAllCategories()
        {
            using (var access = _databaseAccessFactory.CreateDatabaseAccess())
            {
                // Both the rows and the mapped list are materialised with ToList, so nothing is
                // enumerated after the access is disposed.
                var categories = access.DbContext.Categories.ToList();

                return categories.Select(o => o.ToDomainModel()).ToList();
            }
        }

        public Category FindCategoryById(int id)
        {
            using (var access = _databaseAccessFactory.CreateDatabaseAccess())
            {
                // First throws when no row has this id, so callers that may pass an unknown id
                // should check CategoryExists first.
                return access.DbContext.Categories.First(o => o.Id == id).ToDomainModel();
            }
        }

        public bool CategoryExists(int id)
        {
            using (var access = _databaseAccessFactory.CreateDatabaseAccess())
            {
                return access.DbContext.Categories.Any(o => o.Id == id);
            }
        }

        public void DeleteCategory(int id)
        {
            using (var access = _databaseAccessFactory.CreateDatabaseAccess())
            {
                // An unknown id returns without an error and without saving.
                var found = access.DbContext.Categories.FirstOrDefault(o => o.Id == id);

                if (found != null)
                {
                    access.DbContext.Remove(found);
                    access.DbContext.SaveChanges();
                }
            }
        }

        public int CreateCategory(Category cat)
        {
            using (var access = _databaseAccessFactory.CreateDatabaseAccess())
            {
                // Only Index and Title come from the input. Its Id is ignored, and a new category
                // always gets IsDefault false.
                var category = new CategoryDbModel
                {
                    ConfiguratorIndex = cat.Index,
                    Title = cat.Title,
                    IsDefault = false
                };

                access.DbContext.Add(category);
                access.DbContext.SaveChanges();

                // The Id is read after SaveChanges, once the store-generated key has been filled
                // in.
                return category.Id;
            }
        }

        public void UpdateCategory(Category cat)
        {
            using (var access = _databaseAccessFactory.CreateDatabaseAccess())
            {
                var existing = access.DbContext.Categories.FirstOrDefault(o => o.Id == cat.Id);

                // An unknown Id leaves the database untouched, and IsDefault is never changed
                // here.
                if (existing != null)
                {
                    existing.ConfiguratorIndex = cat.Index;
                    existing.Title = cat.Title;

                    access.DbContext.Update(existing);
                    access.DbContext.SaveChanges();
                }
            }
        }
    }
}
