// MySql.Data.Entity 6.9.5 writes x.Name.Contains(variable) as LIKE '%p__linq__0%': the parameter's name lands
// inside the string literal, so such a search matches nothing. This interceptor, registered in Web.config,
// turns that literal back into the parameter before the command runs.
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Text.RegularExpressions;

namespace Template.Models
{
    public class LikeInterceptor : DbCommandInterceptor
    {
        private static readonly Regex Like = new Regex(@"LIKE '(%?)@?(p__linq__\d+)(%?)'");

        public override void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            command.CommandText = Like.Replace(command.CommandText, "LIKE CONCAT('$1', @$2, '$3')");
        }
    }
}
