/*
 * Tests the category repository against real SQLite files. Each test covers one behavior: creating
 * and reading back, updating, deleting, and how open and schema failures are wrapped. Updates and
 * deletes aimed at unknown ids are checked so that they leave the stored rows unchanged.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging.Abstractions;
using Quaviza.Core.Services.Category;
using Quaviza.Infrastructure;
using Quaviza.Infrastructure.Exceptions;
using Quaviza.Infrastructure.Repositories;
using Xunit;

namespace Quaviza.Tests
{
    public class CategoryDbRepositoryTests
    {
        private static CategoryDbRepository Repository(string path)
        {
            return new CategoryDbRepository(NullLoggerFactory.Instance, new DatabaseAccessFactory(path));
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts with its own empty
        /// temporary file. SQLite treats a zero-byte file as a new database.
        /// </summary>
        private readonly CategoryDbRepository _repository = Repository(Path.GetTempFileName());

        [Fact]
        public void CreatedCategoriesAreReadBack()
        {
            var first = _repository.CreateCategory(new Category { Index = 1, Title = "Letters" });
            var second = _repository.CreateCategory(new Category { Index = 2, Title = "Numbers" });

            Assert.NotEqual(first, second);
            // Sequence equality also checks order, so rows must come back in creation order.
            Assert.Equal(new[] { (first, 1, "Letters"), (second, 2, "Numbers") },
                _repository.ReadAllCategories().Select(o => (o.Id, o.Index, o.Title)));
            Assert.Equal("Numbers", _repository.FindCategoryById(second).Title);
            Assert.True(_repository.CategoryExists(first));
            // second + 1 stands for an id that was never created in this fresh database.
            Assert.False(_repository.CategoryExists(second + 1));
            // Looking up a missing id throws, while CategoryExists returns false for it.
            Assert.Throws<InvalidOperationException>(() => _repository.FindCategoryById(second + 1));
        }

        [Fact]
        public void UpdateChangesOnlyAStoredCategory()
        {
            var id = _repository.CreateCategory(new Category { Index = 1, Title = "Letters" });

            _repository.UpdateCategory(new Category { Id = id, Index = 3, Title = "Symbols" });
            // Updating an unknown id must neither throw nor insert a row. Assert.Single then shows
            // that only the original row remains.
            _repository.UpdateCategory(new Category { Id = id + 1, Index = 4, Title = "Unknown" });

            var category = Assert.Single(_repository.ReadAllCategories());
            Assert.Equal((id, 3, "Symbols"), (category.Id, category.Index, category.Title));
        }

        [Fact]
        public void DeleteRemovesOnlyAStoredCategory()
        {
            var id = _repository.CreateCategory(new Category { Index = 1, Title = "Letters" });
            var kept = _repository.CreateCategory(new Category { Index = 2, Title = "Numbers" });

            _repository.DeleteCategory(id);
            // Deleting an id that doesn't exist must leave the kept row untouched.
            _repository.DeleteCategory(kept + 1);

            Assert.Equal(kept, Assert.Single(_repository.ReadAllCategories()).Id);
        }

        [Fact]
        public void DatabaseFailuresKeepTheSqliteException()
        {
            // A path under a folder that doesn't exist can't be opened. A file holding plain text
            // opens but can't take the schema, so the two paths trigger the two different
            // exceptions.
            var missingFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "categories.db");
            var notADatabase = Path.GetTempFileName();
            File.WriteAllText(notADatabase, "not a database");

            var load = Assert.Throws<DbLoadException>(() => Repository(missingFolder).ReadAllCategories());
            var migration = Assert.Throws<DbMigrationException>(() => Repository(notADatabase).ReadAllCategories());

            Assert.IsType<SqliteException>(load.InnerException);
            Assert.IsType<SqliteException>(migration.InnerException);
        }
    }
}
