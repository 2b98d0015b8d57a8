/*
 * Links a user to an uploaded file whose name, stored in path, is resolved under ~/Content/Resume.
 */
using System;

namespace Template.Models
{
    public partial class Resume
    {
        public Nullable<int> UserID { get; set; }
        public string path { get; set; }
    }
}
