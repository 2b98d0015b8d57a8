/*
 * Resume header details of a user, linked through UId rather than the Id key. FName serves as the
 * lookup key in EmployerRepository and is copied into ReceivedResume.Name when the user applies.
 */
using System;

namespace Template.Models
{
    public partial class PersonalInformation
    {
        public int Id { get; set; }
        public Nullable<int> UId { get; set; }
        public string FName { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public Nullable<int> ExpectedSalary { get; set; }
        public string CareerLevel { get; set; }
        public string Expereince { get; set; }
        public string LName { get; set; }
        public string Father_sName { get; set; }
        public Nullable<System.DateTime> DOB { get; set; }
        public string Country { get; set; }
        public string CNIC { get; set; }
        public string About { get; set; }
        public string LinkedIn { get; set; }
        public string ProfilePic { get; set; }
    }
}
