// Small working replacement for the Autofac.Extras.Quartz package, which no registry here serves.
// It holds only what BootStrapper calls; Quartz itself does the scheduling.
using System.Reflection;
using Quartz;
using Quartz.Impl;
using Quartz.Spi;

namespace Autofac.Extras.Quartz
{
    /// <summary>
    /// Registers one Quartz scheduler whose jobs are resolved from the container.
    /// </summary>
    public class QuartzAutofacFactoryModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.Register(c => new AutofacJobFactory(c.Resolve<ILifetimeScope>())).As<IJobFactory>().SingleInstance();
            builder.Register(c =>
            {
                var scheduler = new StdSchedulerFactory().GetScheduler().GetAwaiter().GetResult();
                scheduler.JobFactory = c.Resolve<IJobFactory>();
                return scheduler;
            }).As<IScheduler>().SingleInstance();
        }
    }

    /// <summary>
    /// Registers the IJob classes of an assembly as themselves.
    /// </summary>
    public class QuartzAutofacJobsModule : Module
    {
        private readonly Assembly assembly;

        public QuartzAutofacJobsModule(Assembly assembly)
        {
            this.assembly = assembly;
        }

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterAssemblyTypes(assembly).AssignableTo<IJob>().AsSelf();
        }
    }

    public class AutofacJobFactory : IJobFactory
    {
        private readonly ILifetimeScope scope;

        public AutofacJobFactory(ILifetimeScope scope)
        {
            this.scope = scope;
        }

        public IJob NewJob(TriggerFiredBundle bundle, IScheduler scheduler)
        {
            return (IJob)scope.Resolve(bundle.JobDetail.JobType);
        }

        public void ReturnJob(IJob job)
        {
        }
    }
}
