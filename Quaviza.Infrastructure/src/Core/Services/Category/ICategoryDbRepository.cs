/*
 * Storage operations for categories, each addressed by integer id. The tests use the int returned
 * by CreateCategory as the new Id.
 */
using System.Collections.Generic;

namespace Quaviza.Core.Services.Category
{
    public interface ICategoryDbRepository
    {
        IEnumerable<Category> ReadAllCategories();

        Category FindCategoryById(int id);

        bool CategoryExists(int id);

        void DeleteCategory(int id);

        int CreateCategory(Category cat);

        void UpdateCategory(Category cat);
    }
}
