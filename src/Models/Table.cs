/*
 * Entity with an ID and a text IsEnable value, exposed as CareerEntities.Tables.
 */
namespace Template.Models
{
    public partial class Table
    {
        public int ID { get; set; }
        public string IsEnable { get; set; }
    }
}
