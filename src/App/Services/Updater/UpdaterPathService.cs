/*
 * Builds the fixed folder and file paths of the update system under the machine-wide application
 * data folder. Every path is derived from ApplicationDataPath through a chain of Path.Combine
 * properties, so changing one constant moves every path below it. Only CurrentLogFilePath touches
 * the disk, creating its folder when it is missing.
 */
using System;
using System.IO;
using App.Helpers;
using App.Interfaces;

namespace App.Services.Updater
{
    public class UpdaterPathService : IUpdaterPathService
    {
        private const string ConfiguratorPackagesZipName = "ServicePackages.zip";
        private const string ConfiguratorExeName = "Service.exe";
        private const string UpdaterPackagesZipName = "Services.UpdaterPackages.zip";
        private const string ConfiguratorFolder = "Service";
        private const string ServiceFolderName = "UpdateSystem";
        private const string UpdaterExeName = "Services.Updater.exe";
        private const string RootFolderName = "VersionControl";
        private const string LogsFolderName = "logs";
        private const string TempFolderName = "temp";
        public string ApplicationDataPath => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        public string RootFolderPath => Path.Combine(ApplicationDataPath, RootFolderName);

        /// <summary>
        /// For example, ApplicationDataPath\VersionControl\UpdateSystem; the executable, Service,
        /// temp and logs paths all sit beneath it.
        /// </summary>
        public string ServiceFolderPath => Path.Combine(RootFolderPath, ServiceFolderName);

        public string UpdaterExePath => Path.Combine(ServiceFolderPath, UpdaterExeName);
        
        public string ConfiguratorPath => Path.Combine(ServiceFolderPath, ConfiguratorFolder);
        
        public string ConfiguratorExePath => Path.Combine(ConfiguratorPath, ConfiguratorExeName);
        
        public string TempFolderPath => Path.Combine(ServiceFolderPath, TempFolderName);

        public string TempUpdaterPackagesZipPath => Path.Combine(TempFolderPath, UpdaterPackagesZipName);
        public string TempConfiguratorPackagesZipPath => Path.Combine(TempFolderPath, ConfiguratorPackagesZipName);
        
        public string ServiceLogsFolderPath => Path.Combine(ServiceFolderPath, LogsFolderName);
        
        public string CurrentLogFilePath
        {
            get
            {
                if (!Directory.Exists(ServiceLogsFolderPath))
                {
                    DirectoryHelper.CreateDirectoryRecursively(ServiceLogsFolderPath);
                }
                // The dd.MM.yyyy prefix gives one file name per calendar day, but the logger
                // computes this path only once, when it is built.
                return Path.Combine(ServiceLogsFolderPath, $"{DateTime.Now:dd.MM.yyyy}_Braleria.Services.Configurator.log");
            }
        }
    }
}
