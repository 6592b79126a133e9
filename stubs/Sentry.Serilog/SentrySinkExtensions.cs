// Stand-in for Sentry.Serilog (not served by the package registry): WriteTo.Sentry(...).
using System;
using Serilog;
using Serilog.Configuration;

namespace Sentry.Serilog
{
    public static class SentrySinkExtensions
    {
        public static LoggerConfiguration Sentry(this LoggerSinkConfiguration writeTo, Action<SentrySerilogOptions> configure)
        {
            var options = new SentrySerilogOptions();
            configure(options);
            return writeTo.Sink(new SentrySink(options));
        }
    }
}
