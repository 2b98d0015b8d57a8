/*
 * Message from an organization to a user; EmployerRepository.Response resolves UserId from ResName
 * and Email before saving.
 */
using System;

namespace Template.Models
{
    public partial class Inbox
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> OrgId { get; set; }
        public string Message { get; set; }
        public string Subject { get; set; }
        public string ResName { get; set; }
        public string Email { get; set; }
    
        public virtual Organization Organization { get; set; }
        public virtual User User { get; set; }
    }
}
