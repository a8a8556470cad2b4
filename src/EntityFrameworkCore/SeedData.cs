/*
 * Runs all seeding inside one unit of work. Three saves are needed in order, because each step
 * needs a generated id from the step before. The tenant must be saved to get its Id for the role.
 * The role must be saved to get its Id for the user's role link. The user and its link are written
 * by uow.Complete.
 */
using System.Linq;
using Abp.Authorization;
using Abp.Dependency;
using Abp.Domain.Uow;
using Microsoft.AspNetCore.Identity;
using Mirero.EntityFrameworkCore.Saas.Users;
using Mirero.Saas.Authorization.Roles;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.MultiTenancy;

namespace Mirero.EntityFrameworkCore
{
    /// <summary>
    /// Creates the database at start and, while it holds no tenant, seeds tenant Default,
    /// its static role Admin, holding every permission, and user admin (password 123qwe) in that role.
    /// </summary>
    public class SeedData : ITransientDependency
    {
        private readonly IUnitOfWorkManager _unitOfWorkManager;
        private readonly IPermissionManager _permissionManager;

        public SeedData(IUnitOfWorkManager unitOfWorkManager, IPermissionManager permissionManager)
        {
            _unitOfWorkManager = unitOfWorkManager;
            _permissionManager = permissionManager;
        }

        public void CreateDatabase()
        {
            using (var uow = _unitOfWorkManager.Begin())
            {
                // Reads the context through the unit of work just begun, so seeding shares its
                // connection and saves.
                var context = ((EfCoreUnitOfWork)_unitOfWorkManager.Current).DbContext;
                // Creates the schema from the model only when the database does not exist; an
                // existing database is left as it is.
                context.Database.EnsureCreated();
                // Tenant carries no tenant interface and is never filtered, so this sees every
                // tenant. Seeding runs only on an empty tenant table.
                if (!context.Tenants.Any())
                {
                    var tenant = context.Tenants.Add(new Tenant { TenancyName = "Default", Name = "Default", IsActive = true }).Entity;
                    context.SaveChanges();

                    var role = new Role { TenantId = tenant.Id, Name = "Admin", DisplayName = "Admin", NormalizedName = "ADMIN", IsStatic = true };
                    // Each permission the permission manager knows becomes one row. EF sets each
                    // row's RoleId through the Permissions navigation when the role is saved.
                    role.Permissions.AddRange(_permissionManager.GetAllPermissions()
                        .Select(p => new RolePermission { TenantId = tenant.Id, Name = p.Name }));
                    context.Roles.Add(role);
                    context.SaveChanges();

                    var admin = new User
                    {
                        TenantId = tenant.Id, UserName = "admin", UserChName = "admin", Name = "admin", Surname = "admin",
                        EmailAddress = "admin@defaulttenant.com", IsActive = true
                    };
                    admin.Password = new PasswordHasher<User>().HashPassword(admin, "123qwe");
                    // UserId is left unset here; EF fills it from the Roles navigation when the
                    // user is saved.
                    admin.Roles.Add(new UserRole { TenantId = tenant.Id, RoleId = role.Id });
                    context.Users.Add(admin);
                }

                uow.Complete();
            }
        }
    }
}
