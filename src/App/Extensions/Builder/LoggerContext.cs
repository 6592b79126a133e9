/*
 * Registers one shared Serilog logger that writes to a local file and to Sentry. The file path
 * comes from IUpdaterPathService and the Sentry tags from IFrontInfoService. Both are resolved
 * once, when the logger is first built, so a later day change or new front info does not alter
 * them.
 */
using System;
using Autofac;
using Sentry.Serilog;
using Serilog;
using Serilog.Core;

namespace App.Extensions.Builder
{
    public static class LoggerContext
    {
        public static ContainerBuilder AddLogger(this ContainerBuilder builder)
        {
            // SingleInstance makes the whole container share this one logger, including every
            // configurator.
            builder.Register(context => ConfigurationLogger(context)).As<ILogger>().SingleInstance();
            return builder;
        }     
        
        internal static Logger ConfigurationLogger(IComponentContext context)
        {
            return new LoggerConfiguration()
                .WriteTo.File(
                    GetLocalLogFilePath(context),
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    fileSizeLimitBytes: 1_073_741_824)
                .WriteTo.Sentry(item =>
                    {
                        // The DSN is read from the SENTRY_DSN environment variable, falling back
                        // to an empty string when it is unset.
                        item.Dsn = Environment.GetEnvironmentVariable("SENTRY_DSN") ?? "";
                        item.SendDefaultPii = true;
                        item.StackTraceMode = StackTraceMode.Enhanced;
                        item.MaxBreadcrumbs = 150;
                        item.Environment = "prod";
                        item.Release = "0.3.1.24";
                        // Every level is kept as a breadcrumb, but only Warning and above are sent
                        // as events.
                        item.MinimumBreadcrumbLevel = Serilog.Events.LogEventLevel.Verbose;
                        item.MinimumEventLevel = Serilog.Events.LogEventLevel.Warning;
                        AddTags(item, context);
                    }
                )
                .CreateLogger();
        }

        /// <summary>
        /// The organization tag is always added. The front tags are added only when front info
        /// exists, and each one only when its value is non-empty. FrontInfoService does not take an
        /// ILogger, so resolving it here does not loop back into this registration.
        /// </summary>
        internal static void AddTags(SentrySerilogOptions item, IComponentContext context)
        {
            item.DefaultTags.Add("OrganizationKey", "example_organization");
            var frontInfo = context.Resolve<Interfaces.IFrontInfoService>().GetFrontInfo();
            if (frontInfo == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(frontInfo.Version))
            {
                item.DefaultTags.Add("FrontVersion", frontInfo.Version);
            }
            
            if (!string.IsNullOrEmpty(frontInfo.TerminalId))
            {
                item.DefaultTags.Add("TerminalId", frontInfo.TerminalId);
            }
            
            if (!string.IsNullOrEmpty(frontInfo.TerminalName))
            {
                item.DefaultTags.Add("TerminalName", frontInfo.TerminalName);
            }
            
            if (!string.IsNullOrEmpty(frontInfo.TerminalsGroupId))
            {
                item.DefaultTags.Add("TerminalsGroupId", frontInfo.TerminalsGroupId);
            }
            
            if (!string.IsNullOrEmpty(frontInfo.TerminalsGroupName))
            {
                item.DefaultTags.Add("TerminalsGroupName", frontInfo.TerminalsGroupName);
            }
        }
        
        /// <summary>
        /// Reading CurrentLogFilePath also creates the logs folder if it is missing.
        /// </summary>
        internal static string GetLocalLogFilePath(IComponentContext context)
        {
            return context.Resolve<Interfaces.IUpdaterPathService>().CurrentLogFilePath;
        }
    }
}
