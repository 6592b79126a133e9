/*
 * Locates the PluginConfigs folder that holds every plugin's folder.
 */
namespace App.Interfaces
{
    public interface IFrontPathService
    {
        string SearchPluginConfigsFolder();
    }
}
