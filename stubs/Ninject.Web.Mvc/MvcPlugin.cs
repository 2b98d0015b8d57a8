// Stand-in for Ninject.MVC3 (the part that hands the Ninject kernel to MVC), which no registry here serves.
// Ninject loads this assembly from bin by its name (Ninject.Web*.dll); its module adds a plugin that
// Ninject.Web.Common's Bootstrapper starts, and the plugin makes MVC resolve controllers through the kernel.
using System.Web;
using System.Web.Mvc;
using Ninject.Components;
using Ninject.Modules;
using Ninject.Web.Common;

namespace Ninject.Web.Mvc
{
    public class MvcModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Components.Add<INinjectHttpApplicationPlugin, MvcPlugin>();
        }
    }

    public class MvcPlugin : NinjectComponent, INinjectHttpApplicationPlugin
    {
        private readonly IKernel kernel;

        public MvcPlugin(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public object RequestScope
        {
            get { return HttpContext.Current; }
        }

        public void Start()
        {
            DependencyResolver.SetResolver(type => kernel.TryGet(type), type => kernel.GetAll(type));
        }

        public void Stop()
        {
        }
    }
}
