/*
 * Before initialization, registers this program's permission and setting providers and its
 * AutoMapper maps. At initialization, registers this assembly's services by convention and one
 * repository per DbSet of SaasDbContext.
 */
using System.Linq;
using System.Reflection;
using Abp.AutoMapper;
using Abp.Domain.Repositories;
using Abp.Modules;
using AutoMapper;
using AutoMapper.Internal;
using Castle.MicroKernel.Registration;
using Microsoft.EntityFrameworkCore;
using Mirero.Configuration;
using Mirero.EntityFrameworkCore;
using Mirero.Saas.Authorization;
using Mirero.Saas.Authorization.Roles;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.MultiTenancy;
using Mirero.Saas.Roles.Dto;
using Mirero.Saas.Sessions.Dto;
using Mirero.Saas.Users.Dto;

namespace Saas.Application
{
    [DependsOn(typeof(AbpAutoMapperModule))]
    public class SaasApplicationModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.Authorization.Providers.Add<SaasAuthorizationProvider>();
            Configuration.Settings.Providers.Add<SaasSettingProvider>();
            // Runs when ABP builds its AutoMapper configuration; each CreateMap here adds to maps
            // made from AutoMap attributes.
            Configuration.Modules.AbpAutoMapper().Configurators.Add(configuration =>
            {
                // AutoMapper no longer reads [IgnoreMap] itself: skip the members that carry it.
                configuration.Internal().ForAllPropertyMaps(
                    map => map.DestinationMember.IsDefined(typeof(IgnoreMapAttribute))
                           || map.SourceMember?.IsDefined(typeof(IgnoreMapAttribute)) == true,
                    (map, options) => options.Ignore());
                configuration.CreateMap<User, CurrentUserProfileDto>();
                configuration.CreateMap<Tenant, CurrentTenantProfileDto>();
                // Password is left out, so the mapped user never takes the DTO's value into the
                // stored hash field.
                configuration.CreateMap<CreateUserDto, User>().ForMember(user => user.Password, options => options.Ignore());
                // CreationTime is ignored as well, so an update keeps the stamp set at insert.
                configuration.CreateMap<UpdateUserDto, User>().ForMember(user => user.Password, options => options.Ignore())
                    .ForMember(user => user.CreationTime, options => options.Ignore());
                configuration.CreateMap<RoleDto, Role>().ForMember(role => role.CreationTime, options => options.Ignore());
            });
        }

        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(SaasApplicationModule).GetTypeInfo().Assembly);

            // ABP's repository for each entity of the database, closed per entity so its unit of work applies.
            foreach (var set in typeof(SaasDbContext).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
            {
                var entityType = set.PropertyType.GenericTypeArguments[0];
                // User's Id is long, so IRepository<User, long> resolves to EfCoreRepository<User,
                // long>. An entity type without an Id property would make this line throw.
                var keyType = entityType.GetProperty("Id").PropertyType;
                IocManager.IocContainer.Register(Component.For(typeof(IRepository<,>).MakeGenericType(entityType, keyType))
                    .ImplementedBy(typeof(EfCoreRepository<,>).MakeGenericType(entityType, keyType)).LifestyleTransient());
            }
        }
    }
}
