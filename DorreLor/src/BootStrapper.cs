/*
 * Builds the Autofac container with the core module, the Quartz scheduler wiring, and the Quartz
 * jobs found in the assembly that holds Loader.
 */
using Autofac;
using DorreLor.Core;
using System.Reflection;

namespace DorreLor
{
    public static class BootStrapper
    {
        internal static IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();

            builder.RegisterModule<LorrerioCoreModule>();
            builder.RegisterModule(new Autofac.Extras.Quartz.QuartzAutofacFactoryModule());
            // Jobs are taken from the Loader assembly, not this one.
            builder.RegisterModule(new Autofac.Extras.Quartz.QuartzAutofacJobsModule(
                Assembly.GetAssembly(typeof(Loader))));

            return builder.Build();
        }
    }
}
