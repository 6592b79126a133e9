/*
 * Locates the front application's folders on the local machine. The plugins folder is the newest
 * existing candidate among the program files paths. The settings root is PluginConfigs under the
 * newest existing cash server folder found in any user profile. Each method searches the disk
 * again on every call.
 */
using System;
using System.IO;
using System.Linq;
using App.Interfaces;

namespace App.Services.Front
{
    public class FrontPathService: IFrontPathService
    {
        /// <summary>
        /// Relative to each user profile folder under Users.
        /// </summary>
        private const string IikoCashServerFolderPath = @"AppData\Roaming\iiko\CashServer";
        private const string IikoPluginConfigsFolderPath = "PluginConfigs";
        private const string IikoLogsFolderPath = "Logs";
        
        private const string UsersFolderName = "Users";
        
        private const string IikoFrontPath = @"iiko\iikoRMS\Front.Net\Plugins";
        
        /// <summary>
        /// Six candidates, rebuilt on each access. An environment variable that is not set stays
        /// unexpanded, so that candidate path simply does not exist.
        /// </summary>
        internal string [] ComponentFolderPathList => new []
        {
            Path.Combine(Environment.ExpandEnvironmentVariables("%ProgramW6432%"), IikoFrontPath),
            Path.Combine(Environment.ExpandEnvironmentVariables("%ProgramFiles(x86)%"), IikoFrontPath),
            Path.Combine(@"C:\Program Files", IikoFrontPath),
            Path.Combine(@"C:\Program Files (x86)", IikoFrontPath),
            Path.Combine(@"D:\Program Files", IikoFrontPath),
            Path.Combine(@"D:\Program Files (x86)", IikoFrontPath)
        };

        public string SearchLogsFolder()
        {
            var pluginsFolderPath = SearchPluginsFolder();
            if (string.IsNullOrWhiteSpace(pluginsFolderPath))
            {
                return null;
            }

            // Logs sits inside the plugins folder chosen by SearchPluginsFolder.
            return Path.Combine(pluginsFolderPath, IikoLogsFolderPath);
        }

        public string SearchPluginConfigsFolder()
        {
            var cashServerFolderPath = SearchCashServerFolder();
            if (string.IsNullOrWhiteSpace(cashServerFolderPath))
            {
                return null;
            }

            var pluginConfigFolderPath = Path.Combine(cashServerFolderPath, IikoPluginConfigsFolderPath);
            // The folder must exist; a cash server folder without PluginConfigs gives null.
            if (Directory.Exists(pluginConfigFolderPath))
            {
                return pluginConfigFolderPath;
            }

            return null;
        }

        public string SearchPluginsFolder()
        {
            // GetLastWriteTime does not throw for a missing path but returns a fixed earliest
            // time. Missing candidates therefore sort last, and FirstOrDefault picks the newest
            // existing one, or null if none exists.
            return ComponentFolderPathList
                .OrderByDescending(path => Directory.GetLastWriteTime(path))
                .FirstOrDefault(path => Directory.Exists(path));
        }

        public string SearchCashServerFolder()
        {
            // The system drive is the parent of the Windows folder: C:\Windows gives C:\, and then
            // C:\Users.
            var systemDrivePath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.Windows)).FullName;
            var usersPath = Path.Combine(systemDrivePath, UsersFolderName);
            
            var usersPathList = Directory.GetDirectories(usersPath)
                .Select(item => Path.Combine(item, IikoCashServerFolderPath))
                .Where(item => Directory.Exists(item))
                .OrderByDescending(path => Directory.GetLastWriteTime(path));

            return usersPathList.FirstOrDefault(path => Directory.Exists(path));
        }
    }
}
