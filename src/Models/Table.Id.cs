/*
 * Adds an integer Id property to the partial Table class.
 */
namespace Template.Models
{
    public partial class Table
    {
        public int Id { get; set; }
    }
}
