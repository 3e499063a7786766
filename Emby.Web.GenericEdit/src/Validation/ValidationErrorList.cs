/*
 * Collects validation errors; CreateMesssage writes each error's ToString on its own line, and an
 * empty list gives an empty string.
 */
using System.Collections.Generic;
using System.Text;

namespace Emby.Web.GenericEdit.Validation
{
    public class ValidationErrorList : List<ValidationError>
    {
        public string CreateMesssage()
        {
            var sb = new StringBuilder();
            foreach (var error in this)
            {
                sb.AppendLine(error.ToString());
            }

            return sb.ToString();
        }
    }

}
