using App.Configurators.PluginConfigurators.BeInTouch;
using App.Configurators.PluginConfigurators.BraleriaSailPlay;
using App.Configurators.PluginConfigurators.BraleriaSystem;
using App.Configurators.PluginConfigurators.CyvorixClub;
using App.Configurators.PluginConfigurators.Fps;
using App.Extensions.Builder;
using Autofac;

namespace App
{
    public static class Program
    {
        public static void Main()
        {
            Run(new ContainerBuilder().AddServices());
        }

        /// <summary>
        /// Takes a builder so a host can add or override registrations, e.g. WindowsHost's own
        /// IFrontPathService, before the build.
        /// </summary>
        public static void Run(ContainerBuilder builder)
        {
            // Disposing the container releases the disposable services it created.
            using (var container = builder.Build())
            {
                container.Resolve<BeInTouchConfigurator>().Configurate();
                container.Resolve<CyvorixClubPluginConfigurator>().Configurate();
                container.Resolve<FpsPluginConfigurator>().Configurate();
                container.Resolve<SystemPluginConfigurator>().Configurate();
                container.Resolve<BraleriaSailPlayConfigurator>().Configurate();
            }
        }
    }
}
