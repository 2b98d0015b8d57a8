/*
 * Gives Organization its contact and profile details, and the ReceivedResume entries tied to it as
 * a collection.
 */
namespace Template.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Organization
    {
        public string hremail { get; set; }
        public string Post { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Indsutry { get; set; }
        /// <summary>
        /// Phone is a nullable decimal rather than text, so null means no number and it cannot hold
        /// symbols.
        /// </summary>
        public Nullable<decimal> Phone { get; set; }
        public string Website { get; set; }
        public Nullable<System.DateTime> Establish { get; set; }
    
        public virtual ICollection<ReceivedResume> ReceivedResumes { get; set; }
    }
}
