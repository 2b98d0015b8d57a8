/*
 * Sets up the Ninject container for the web app: WebActivator calls Start before the application
 * starts and Stop when it shuts down. Start registers the per-request and Ninject HTTP modules,
 * then gives CreateKernel to the shared bootstrapper. That builds the kernel and lets
 * RegisterServices bind each repository interface that the controllers take in their constructors.
 */
[assembly: WebActivator.PreApplicationStartMethod(typeof(Template.App_Start.NinjectWebCommon), "Start")]
[assembly: WebActivator.ApplicationShutdownMethodAttribute(typeof(Template.App_Start.NinjectWebCommon), "Stop")]

namespace Template.App_Start
{
    using System;
    using System.Web;
    using Microsoft.Web.Infrastructure.DynamicModuleHelper;
    using Ninject;
    using Ninject.Web.Common;

    public static class NinjectWebCommon 
    {
        /// <summary>
        /// Start and Stop share this instance, so the bootstrapper that initialized the kernel is
        /// the same one that is shut down.
        /// </summary>
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        /// <summary>
        /// Starts the application
        /// </summary>
        public static void Start() 
        {
            // The modules are registered dynamically here, during pre-application start, before
            // the kernel exists.
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            // Lets components ask for a Func<IKernel>; each call reads Kernel from a new
            // Bootstrapper instance.
            kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
            kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

            RegisterServices(kernel);
            return kernel;
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
        {
            // No scope is given, so each resolution creates a new repository instance, which is
            // Ninject's default transient scope.
            kernel.Bind<Template.Models.IUserRepostry>().To<Template.Models.UserRepositry>();
            kernel.Bind<Template.Models.IJobRepositry>().To<Template.Models.JobRepositry>();
            kernel.Bind<Template.Models.IEmployer>().To<Template.Models.EmployerRepository>();
            kernel.Bind<Template.Models.IAdminRepository>().To<Template.Models.AdminRepository>();
            kernel.Bind<Template.Models.IProfileRepository>().To<Template.Models.ProfileRepository>();

        }        
    }
}
