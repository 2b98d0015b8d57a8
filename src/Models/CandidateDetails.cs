/*
 * Candidate summary built by EmployerRepository.Candidate: skills holds skill titles as strings,
 * and Expected holds the salary as text.
 */
using System;
using System.Collections;
using System.Web;

namespace Template.Models
{
    public class CandidateDetails
    {
        public  String Name { get; set; }
        public ArrayList skills = new ArrayList();
        public String Address { get; set; }
        public String Experience { get; set; }
        public String CareerLevel { get; set; }
        public String Expected { get; set; }
    
    }
}
