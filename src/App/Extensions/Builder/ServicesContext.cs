/*
 * Registers the application's logger, cache, path services and plugin configurators with Autofac.
 */
using Autofac;
using LazyCache;

namespace App.Extensions.Builder
{
    public static class ServicesContext
    {
        public static ContainerBuilder AddServices(this ContainerBuilder builder)
        {
            builder.AddLogger();
            // One CachingService is shared by FrontInfoService and every configurator, so cached
            // front info and plugin JSON are visible to all of them.
            builder.Register(context => new CachingService()).As<IAppCache>().SingleInstance();
            
            // These registrations use Autofac's default lifetime, so each resolve creates a new
            // instance.
            builder.RegisterType<Services.Updater.UpdaterPathService>().As<Interfaces.IUpdaterPathService>();
            builder.RegisterType<Services.Front.FrontPathService>().As<Interfaces.IFrontPathService>();
            builder.RegisterType<Services.Front.FrontInfoService>().As<Interfaces.IFrontInfoService>();

            // Configurators are registered as their own types and are resolved by concrete class.
            builder.RegisterType<Configurators.PluginConfigurators.BeInTouch.BeInTouchConfigurator>().AsSelf();
            builder.RegisterType<Configurators.PluginConfigurators.CyvorixClub.CyvorixClubPluginConfigurator>().AsSelf();
            builder.RegisterType<Configurators.PluginConfigurators.Fps.FpsPluginConfigurator>().AsSelf();
            builder.RegisterType<Configurators.PluginConfigurators.BraleriaSystem.SystemPluginConfigurator>().AsSelf();
            builder.RegisterType<Configurators.PluginConfigurators.BraleriaSailPlay.BraleriaSailPlayConfigurator>().AsSelf();
            
            return builder;
        }
    }
}
