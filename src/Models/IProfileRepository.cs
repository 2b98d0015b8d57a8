using System.Collections;
using System.Web;

namespace Template.Models
{
    public interface IProfileRepository
    {
        void SaveEditedInfo(PersonalInformation person, int userid, string path);
        CVList CV(int userid);
        void SaveAcademic(Academic ac, int user);
        void SaveProjects(Project pro, int id);
        void SaveAchive(Achievement pro, int id);
        void SaveLanguages(Language pro, int id);
        void SaveSkills(Skill pro, int id);
        void SaveExperience(Exprience pro, int id);
        ArrayList jobs();
    }
}
