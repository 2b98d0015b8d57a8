/*
 * Declares the profile and CV operations: updating personal information with an optional picture
 * path, building a CVList for a user, adding each kind of CV entry under a user id, and listing
 * jobs.
 */
using System.Collections;
using System.Web;

namespace Template.Models
{
    public interface IProfileRepository
    {
        void SaveEditedInfo(PersonalInformation person, int userid, string path);
        CVList CV(int userid);
        void SaveAcademic(Academic ac, int id);
        void SaveProjects(Project pro, int id);
        void SaveAchive(Achievement ac, int id);
        void SaveLanguages(Language lan, int id);
        void SaveSkills(Skill skill, int id);
        void SaveExperience(Exprience ex, int id);
        ArrayList jobs();
    }
}
