using System.Reflection;
using Abp.AutoMapper;
using Abp.Modules;
using AutoMapper;
using AutoMapper.Internal;

namespace Saas.Application
{
    [DependsOn(typeof(AbpAutoMapperModule))]
    public class SaasApplicationModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.Modules.AbpAutoMapper().Configurators.Add(configuration =>
            {
                // AutoMapper no longer reads [IgnoreMap] itself: skip the members that carry it.
                configuration.Internal().ForAllPropertyMaps(
                    map => map.DestinationMember.IsDefined(typeof(IgnoreMapAttribute))
                           || map.SourceMember?.IsDefined(typeof(IgnoreMapAttribute)) == true,
                    (map, options) => options.Ignore());
            });
        }

        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(SaasApplicationModule).GetTypeInfo().Assembly);
        }
    }
}
