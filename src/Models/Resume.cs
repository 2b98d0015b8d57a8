using System;

namespace Template.Models
{
    public partial class Resume
    {
        public int ID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string path { get; set; }
    }
}
