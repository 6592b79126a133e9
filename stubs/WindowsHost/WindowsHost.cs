// Stand-in for the Windows terminal running iiko Front, which FrontPathService searches for iiko's
// CashServer\PluginConfigs folder: runs Service (Program.Run) on the PluginConfigs folder given as the argument.
using App;
using App.Extensions.Builder;
using App.Interfaces;
using Autofac;

namespace Stubs
{
    public static class WindowsHost
    {
        public static void Main(string[] args)
        {
            Run(args[0]);
        }

        public static void Run(string pluginConfigsFolder)
        {
            var builder = new ContainerBuilder().AddServices();
            builder.RegisterInstance(new FolderFrontPathService(pluginConfigsFolder)).As<IFrontPathService>();
            Program.Run(builder);
        }
    }
}
