using System.IO;
using System.Windows.Forms;
using Xunit;

// WinForms controls under Mono are created on several test threads otherwise.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSettings
{
    // Mono's file dialogs open in the last one's folder (~/.mono/mwf_config), at first the current one: the tests' own,
    // whose 376 icons a dialog makes thumbnails of on a thread of its own while the test goes on. They open in an empty one.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void EmptyDialogFolder() =>
        typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null,
            new object[] { "FileDialog", "LastFolder", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dialogs")).FullName });
}

namespace System.Runtime.CompilerServices
{
    // net48 does not declare it; the compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
