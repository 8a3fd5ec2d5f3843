using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace belvito.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class ResourceStrings
    {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ResourceStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager(TextLookup.Lookup("|H`ZAJ}V~GtOLNLLAILFMWAx@vVOFy`gw"), typeof(ResourceStrings).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}

namespace belvito.Properties
{

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class AppSettings : ApplicationSettingsBase
    {

        public static AppSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public AppSettings()
        {
        }

        private static AppSettings defaultInstance = (AppSettings)System.Configuration.ApplicationSettingsBase.Synchronized(new AppSettings());
    }
}
