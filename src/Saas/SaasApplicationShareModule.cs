/*
 * ABP module that depends on SaasApplicationModule. During Initialize it registers AutoMapper maps
 * between the Dto and Do types for tables, columns, foreign keys and foreign-key relations in both
 * directions, plus a one-way map for the list input.
 */
using AutoMapper;
using Abp.AutoMapper;
using Abp.Modules;
using Saas.Application;
using Mirero.Saas.Application.Share;
using Mirero.Saas.Application.Share.WeltenexDbTables;
using Mirero.SaasCore.Share.WeltenexDbTables;


namespace Mirero.Saas
{
    [DependsOn(
        typeof(SaasApplicationModule)
    )]
    public class SaasApplicationShareModule : AbpModule
    {
        public override void Initialize()
        {
            base.Initialize();
            // Configurators.Add queues the lambda; it runs when ABP builds the AutoMapper
            // configuration, not at this point.
            Configuration.Modules.AbpAutoMapper().Configurators.Add(configuration =>
            {
                // A MultiLingualMapContext built on the settings manager resolved from the IoC
                // container is passed to mapperConfig.
                mapperConfig(configuration, new MultiLingualMapContext(IocManager.Resolve<Abp.Configuration.ISettingManager>()));
            });
        }
        void mapperConfig(IMapperConfigurationExpression configuration, MultiLingualMapContext context)
        {
            // Dto to Do maps, used when incoming data is converted for storage-side types.
            configuration.CreateMap<WeltenexDbTableColumnDto, WeltenexDbTableColumnDo>();
            configuration.CreateMap<WeltenexDbTableFKeyDto, WeltenexDbTableFKeyDo>();
            configuration.CreateMap<WeltenexDbTableFKeyRelationDto, WeltenexDbTableFKeyRelationDo>();
            configuration.CreateMap<WeltenexDbTableDto, WeltenexDbTableDo>();




            // Do to Dto maps, the reverse direction for returning data.
            configuration.CreateMap<WeltenexDbTableColumnDo, WeltenexDbTableColumnDto>();
            configuration.CreateMap<WeltenexDbTableFKeyDo, WeltenexDbTableFKeyDto>();
            configuration.CreateMap<WeltenexDbTableFKeyRelationDo, WeltenexDbTableFKeyRelationDto>();
            configuration.CreateMap<WeltenexDbTableDo, WeltenexDbTableDto>();
            // Only the Dto to Do direction is registered for the list input.
            configuration.CreateMap<WeltenexDbTableGetListInputDto, WeltenexDbTableGetListInputDo>();



        }

    }
}
