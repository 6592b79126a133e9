// Stand-in for the Windows host (see WindowsHost.cs): the PluginConfigs folder that FrontPathService
// would find under the newest Windows user profile is the folder given instead.
using System.IO;
using App.Interfaces;

namespace Stubs
{
    public class FolderFrontPathService : IFrontPathService
    {
        private readonly string _pluginConfigsFolder;

        public FolderFrontPathService(string pluginConfigsFolder)
        {
            _pluginConfigsFolder = pluginConfigsFolder;
        }

        public string SearchPluginConfigsFolder()
        {
            return Directory.Exists(_pluginConfigsFolder) ? _pluginConfigsFolder : null;
        }
    }
}
