// Stand-in for MapEditor's update server client (MainForm.SeriesProcessing.cs ConfirmAndRestart): the server is an outside host that
// is not rebuilt, so SendVersionReport always answers false ("no update"). Compiled into MapEditor.exe.
namespace MapEditor
{
    public static class UpdateService
    {
        public static bool SendVersionReport()
        {
            return false;
        }
    }
}
