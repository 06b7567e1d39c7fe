using Quaviza.Core.Services.Category;

namespace Quaviza.Infrastructure.DbModels
{
    /// <summary>
    /// IsDefault is stored but not carried into the domain Category.
    /// </summary>
    public class CategoryDbModel
    {
        public int Id { get; set; }

        public int ConfiguratorIndex { get; set; }

        public string Title { get; set; }

        public bool IsDefault { get; set; }

        public Category ToDomainModel()
        {
            return new Category { Id = Id, Index = ConfiguratorIndex, Title = Title };
        }
    }
}
