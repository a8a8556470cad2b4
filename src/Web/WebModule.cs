using System.Reflection;
using Abp.AspNetCore;
using Abp.AspNetCore.Configuration;
using Abp.Modules;
using Mirero.Saas;

namespace Mirero.Web
{
    [DependsOn(typeof(AbpAspNetCoreModule), typeof(SaasApplicationShareModule))]
    public class WebModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.MultiTenancy.IsEnabled = true;
            Configuration.Modules.AbpAspNetCore().CreateControllersForAppServices(typeof(WebModule).GetTypeInfo().Assembly);
        }
    }
}
