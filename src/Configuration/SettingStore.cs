/*
 * ABP's setting manager reads and writes stored values through these methods. Each row is keyed by
 * tenant id, user id and, except when listing, name. Both nullable ids are matched with exact
 * equality, so application values (both ids null), tenant values (user id null) and user values
 * never mix. The async methods call the sync ones and return finished tasks. The class-level
 * UnitOfWork attribute gives each call a unit of work, and that unit's completion is what writes
 * inserts and value changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Abp.Configuration;
using Abp.Dependency;
using Abp.Domain.Repositories;
using Abp.Domain.Uow;

namespace Mirero.Configuration
{
    /// <summary>
    /// Keeps ABP's setting values in the Setting table.
    /// </summary>
    [UnitOfWork]
    public class SettingStore : ISettingStore, ITransientDependency
    {
        /// <summary>
        /// Setting has no tenant interface, so SaasDbContext adds no tenant filter to it, and the
        /// ids passed in are the only restriction.
        /// </summary>
        private readonly IRepository<Setting, long> _settingRepository;

        public SettingStore(IRepository<Setting, long> settingRepository)
        {
            _settingRepository = settingRepository;
        }

        public List<SettingInfo> GetAllList(int? tenantId, long? userId)
        {
            // A null tenantId matches only rows whose TenantId is null, so an application-level
            // query never returns a tenant's rows.
            return _settingRepository.GetAllList(s => s.TenantId == tenantId && s.UserId == userId)
                .Select(s => new SettingInfo(s.TenantId, s.UserId, s.Name, s.Value)).ToList();
        }

        public SettingInfo GetSettingOrNull(int? tenantId, long? userId, string name)
        {
            var setting = Find(tenantId, userId, name);
            return setting == null ? null : new SettingInfo(setting.TenantId, setting.UserId, setting.Name, setting.Value);
        }

        /// <summary>
        /// Adds a row without checking for an existing one with the same three keys. The row is
        /// written when the unit of work saves.
        /// </summary>
        public void Create(SettingInfo settingInfo)
        {
            _settingRepository.Insert(new Setting { TenantId = settingInfo.TenantId, UserId = settingInfo.UserId, Name = settingInfo.Name, Value = settingInfo.Value });
        }

        public void Update(SettingInfo settingInfo)
        {
            // The found entity is tracked by the context, so changing Value is enough; the change
            // is detected and saved at completion without a repository Update call.
            var setting = Find(settingInfo.TenantId, settingInfo.UserId, settingInfo.Name);
            // When no row matches, the new value is dropped and nothing is created.
            if (setting != null)
            {
                setting.Value = settingInfo.Value;
            }
        }

        public void Delete(SettingInfo settingInfo)
        {
            // Removes every row matching all three keys, including duplicates.
            _settingRepository.Delete(s => s.TenantId == settingInfo.TenantId && s.UserId == settingInfo.UserId && s.Name == settingInfo.Name);
        }

        /// <summary>
        /// Wraps the synchronous result in a completed task; the query itself runs before this
        /// returns.
        /// </summary>
        public Task<List<SettingInfo>> GetAllListAsync(int? tenantId, long? userId) => Task.FromResult(GetAllList(tenantId, userId));

        public Task<SettingInfo> GetSettingOrNullAsync(int? tenantId, long? userId, string name) => Task.FromResult(GetSettingOrNull(tenantId, userId, name));

        public Task CreateAsync(SettingInfo settingInfo)
        {
            Create(settingInfo);
            return Task.CompletedTask;
        }

        public Task UpdateAsync(SettingInfo settingInfo)
        {
            Update(settingInfo);
            return Task.CompletedTask;
        }

        public Task DeleteAsync(SettingInfo settingInfo)
        {
            Delete(settingInfo);
            return Task.CompletedTask;
        }

        /// <summary>
        /// If several rows share the key, whichever the database returns first is used.
        /// </summary>
        private Setting Find(int? tenantId, long? userId, string name)
        {
            return _settingRepository.FirstOrDefault(s => s.TenantId == tenantId && s.UserId == userId && s.Name == name);
        }
    }
}
