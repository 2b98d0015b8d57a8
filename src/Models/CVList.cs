/*
 * Bundles a user's personal details with each resume section for the ViewResume page. The lists
 * start empty, so a section with no entries renders as an empty list.
 */
using System.Collections;
using System.Web;

namespace Template.Models
{
    public class CVList
    {
       public PersonalInformation person;
       public ArrayList academics = new ArrayList();
       public ArrayList expe = new ArrayList();
       public ArrayList achives = new ArrayList();
       public ArrayList projects = new ArrayList();
       public ArrayList skills = new ArrayList();
       public ArrayList langus = new ArrayList();
    }
}
