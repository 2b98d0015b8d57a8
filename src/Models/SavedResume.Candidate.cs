/*
 * Gives SavedResume a key, a user name and an experience text.
 */
namespace Template.Models
{
    using System;
    
    public partial class SavedResume
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Experience { get; set; }
    }
}
