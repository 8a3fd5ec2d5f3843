/*
 * Selects the mode passed to ClimateDownloader; MainForm only ever passes Primary.
 */
namespace ClimateData
{
    public enum UpdateMode
    {
        Primary = 0,
        Secondary = 1,
    }
}
