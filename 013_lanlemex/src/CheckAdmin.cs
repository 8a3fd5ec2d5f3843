/*
 * Reports whether the current Windows identity belongs to the built-in Administrators role,
 * turning any failure into false.
 */
using System.Security.Principal;

namespace lanlemex
{
    public class CheckAdmin
    {
        /// <summary>
        ///     Returns whether the currently running Application has admin-level privileges.
        /// </summary>
        public static bool IsAdministrator()
        {
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);

                // Under UAC, a non-elevated process gets false even for a member of
                // Administrators, because its token has the group filtered out.
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }

        }
    }
}
