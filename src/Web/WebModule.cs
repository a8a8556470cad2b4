/*
 * Configures the web module: the connection string named Default, multi-tenancy resolved from the
 * Abp.TenantId key, and generated controllers for application services.
 */
using System.Reflection;
using Abp.AspNetCore;
using Abp.AspNetCore.Configuration;
using Abp.Modules;
using Microsoft.Extensions.Configuration;
using Mirero.EntityFrameworkCore;
using Mirero.Saas;

namespace Mirero.Web
{
    [DependsOn(typeof(AbpAspNetCoreModule), typeof(SaasApplicationShareModule))]
    public class WebModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.DefaultNameOrConnectionString = IocManager.Resolve<IConfiguration>().GetConnectionString("Default");
            Configuration.MultiTenancy.IsEnabled = true;
            Configuration.MultiTenancy.TenantIdResolveKey = "Abp.TenantId";
            // Only application services found in this module's assembly get controllers.
            Configuration.Modules.AbpAspNetCore().CreateControllersForAppServices(typeof(WebModule).GetTypeInfo().Assembly);
        }

        public override void PostInitialize()
        {
            // This runs after every module has initialized, so SeedData and its dependencies can
            // be resolved here.
            IocManager.Resolve<SeedData>().CreateDatabase();
        }
    }
}
