/*
 * A category as the domain sees it: database key, ordering index and display title.
 */
namespace Quaviza.Core.Services.Category
{
    public class Category
    {
        public int Id { get; set; }

        public int Index { get; set; }

        public string Title { get; set; }
    }
}
