// Stands in for AppDistributions' UpdateChecker, which asks the licence server whether this copy's module is
// activated (Program.isLicensed and the OnStart* report gates). No server is reachable: it always answers false,
// so the jobs it gates stay gated.
namespace App.Distributions
{
    internal static class UpdateChecker
    {
        public static bool CheckForUpdate() => false;
    }
}
