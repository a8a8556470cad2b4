/*
 * Covers three features. Same-identity linking is tested by calling the service directly under a
 * set session. The tenant usable size is tested over HTTP. Upper and lower bill links are tested
 * through IMgUpperAndLower. Data is written through repositories inside the fixture's Query,
 * scoped to a tenant.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Abp.Configuration;
using Abp.Domain.Repositories;
using Abp.Runtime.Session;
using Abp.UI;
using Microsoft.AspNetCore.Identity;
using Mirero.Framework.BillFiles;
using Mirero.Framework.BillPushed;
using Mirero.Framework.BillPushed.Dto;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.BillPushed.Domain;
using Mirero.Saas.MultiTenancy;
using Mirero.Saas.SameIdentitys;
using Mirero.Saas.SameIdentitys.Dto;
using Xunit;
using LinkDownBase = Saas.BillPushed.Domain.LinkDownBase;

namespace BackEnd.Tests
{
    [Collection("web")]
    public class LinkedDataTests
    {
        private readonly WebFixture _web;

        public LinkedDataTests(WebFixture web)
        {
            _web = web;
        }

        private T Insert<T>(T entity, int? tenantId = 1) where T : class, Abp.Domain.Entities.IEntity<int>
        {
            // The insert runs under the given tenant, which is tenant 1 by default. The same
            // instance is returned, and later steps read its Id.
            _web.Query(() => _web.Resolve<IRepository<T, int>>().Insert(entity), tenantId);
            return entity;
        }

        [Fact]
        public async Task Same_identity_links_an_account_of_another_tenant_by_its_password()
        {
            var second = Insert(new Tenant { TenancyName = "Second", Name = "Second", IsActive = true });
            var lisi = new User { TenantId = second.Id, UserName = "lisi", EmailAddress = "lisi@example.com", IsActive = true };
            lisi.Password = new PasswordHasher<User>().HashPassword(lisi, "pw1");
            // The user is inserted under the second tenant so that it belongs there.
            _web.Query(() => _web.Resolve<IRepository<User, long>>().Insert(lisi), second.Id);

            var service = _web.Resolve<ISameIdentityAppService>();
            // The session runs as tenant 1, user 1, which is admin, for the whole block.
            using (_web.Resolve<IAbpSession>().Use(1, 1))
            {
                // A wrong password throws before any row is written, so the group is still empty
                // and lisi is not available.
                await Assert.ThrowsAsync<UserFriendlyException>(() =>
                    service.AddSameAccountAsync(new AddSameAccountDto { TenantId = second.Id, UserNameOrEmailOrPhone = "lisi", Password = "wrong" }));
                Assert.Empty(await service.GetSameIdentityAccountsAsync());
                Assert.False(await service.IsAccountAvailableAsync(second.Id, lisi.Id));

                // Linking by e-mail uses the e-mail alternative of the lookup. The first link also
                // creates admin's own row, so the group holds two accounts.
                var linked = await service.AddSameAccountAsync(new AddSameAccountDto { TenantId = second.Id, UserNameOrEmailOrPhone = "lisi@example.com", Password = "pw1" });
                Assert.Equal(new[] { "admin", "lisi" }, linked.Select(a => a.UserName).OrderBy(n => n));
                Assert.Equal(2, (await service.GetSameIdentityAccountsAsync()).Count);
                // The account just linked is the one marked IsLast.
                Assert.Equal("lisi", (await service.GetLastIdentityAccountAsync()).UserName);
                Assert.True(await service.IsAccountAvailableAsync(second.Id, lisi.Id));

                // Deactivating lisi keeps the link but fails the active check, so availability
                // turns false.
                _web.Query(() => _web.Resolve<IRepository<User, long>>().Update(lisi.Id, u => u.IsActive = false), second.Id);
                Assert.False(await service.IsAccountAvailableAsync(second.Id, lisi.Id));
            }
        }

        [Fact]
        public async Task Tenant_usable_size_is_the_quota_and_the_files_without_folders()
        {
            _web.Query(() =>
            {
                var files = _web.Resolve<IRepository<BillRelationFile, long>>();
                // The live files add up to 100 + 23 = 123. The folder and the deleted file are
                // left out, as the size assertion shows.
                files.Insert(new BillRelationFile { TenantId = 1, FileName = "a.pdf", FileSize = 100 });
                files.Insert(new BillRelationFile { TenantId = 1, FileName = "b.pdf", FileSize = 23 });
                files.Insert(new BillRelationFile { TenantId = 1, FileName = "docs", FileSize = 1000, IsDir = true });
                return files.Insert(new BillRelationFile { TenantId = 1, FileName = "gone.pdf", FileSize = 5000, IsDeleted = true });
            });

            var defaults = (await _web.Call(HttpMethod.Get, "RelationFile/GetTenantUsableSize", tenantId: 1)).GetProperty("result");
            // With no App.UserQuota setting for the tenant, count is 1073741824.
            Assert.Equal(1073741824, defaults.GetProperty("count").GetInt64());
            Assert.Equal(123, defaults.GetProperty("size").GetInt64());

            // Setting App.UserQuota for tenant 1 changes count to that value, here 2048.
            await _web.Resolve<ISettingManager>().ChangeSettingForTenantAsync(1, "App.UserQuota", "2048");
            var quota = (await _web.Call(HttpMethod.Get, "RelationFile/GetTenantUsableSize", tenantId: 1)).GetProperty("result");
            Assert.Equal(2048, quota.GetProperty("count").GetInt64());
        }

        [Fact]
        public async Task Bill_reaches_list_exactly_their_links_narrowed_by_type()
        {
            // Order 1 has down links to 10 and 11, and Order 2 has one to 12. Up links point from
            // Order 1 and Contract 5 to Delivery 10, and from Order 1 to Invoice 11.
            Insert(new LinkDownBase { TenantId = 1, SourceName = "Order", SourceId = 1, TargetName = "Delivery", TargetId = 10 });
            Insert(new LinkDownBase { TenantId = 1, SourceName = "Order", SourceId = 1, TargetName = "Invoice", TargetId = 11 });
            Insert(new LinkDownBase { TenantId = 1, SourceName = "Order", SourceId = 2, TargetName = "Delivery", TargetId = 12 });
            Insert(new LinkUpBase { TenantId = 1, SourceName = "Order", SourceId = 1, TargetName = "Delivery", TargetId = 10 });
            Insert(new LinkUpBase { TenantId = 1, SourceName = "Contract", SourceId = 5, TargetName = "Delivery", TargetId = 10 });
            Insert(new LinkUpBase { TenantId = 1, SourceName = "Order", SourceId = 1, TargetName = "Invoice", TargetId = 11 });

            var links = _web.Resolve<IMgUpperAndLower>();
            // The session runs as tenant 1 with no user.
            using (_web.Resolve<IAbpSession>().Use(1, null))
            {
                var lower = await links.GetLowerReachesAsync(new EditQueryPageRequestUpperAndLowerDto { SourceName = "Order", SourceId = 1 });
                // Only Order 1's targets come back, 10 and 11, each once, and Order 2's target 12
                // is left out.
                Assert.Equal(new[] { 10, 11 }, lower.Select(l => l.TargetId).OrderBy(id => id));
                // TargetNames narrows the result to Invoice targets, leaving only 11.
                var invoices = await links.GetLowerReachesAsync(new EditQueryPageRequestUpperAndLowerDto { SourceName = "Order", SourceId = 1, TargetNames = new List<string> { "Invoice" } });
                Assert.Equal(11, invoices.Single().TargetId);

                var upper = await links.GetUpperReachesAsync(new EditQueryPageRequestUpperAndLowerDto { TargetName = "Delivery", TargetId = 10 });
                // Delivery 10 is reached from Contract and from Order. The link to Invoice 11 is
                // not included.
                Assert.Equal(new[] { "Contract", "Order" }, upper.Select(l => l.SourceName).OrderBy(n => n));
                var contracts = await links.GetUpperReachesAsync(new EditQueryPageRequestUpperAndLowerDto { TargetName = "Delivery", TargetId = 10, SourceNames = new List<string> { "Contract" } });
                // SourceNames narrows the result to Contract, leaving source id 5.
                Assert.Equal(5, contracts.Single().SourceId);
            }
        }
    }
}
