/*
 * Hosts the real program in memory on a freshly deleted database file and gives tests two ways in.
 * One is HTTP calls with optional tenant and user headers; the other is direct service access
 * through IocManager.Instance inside a unit of work. One fixture instance is shared across the web
 * collection, and collections run one at a time.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Abp.Dependency;
using Abp.Domain.Uow;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// The program as Program.cs starts it, on a fresh database, called over HTTP with the sign-in headers.
    /// </summary>
    public class WebFixture : WebApplicationFactory<Program>
    {
        public WebFixture()
        {
            // The file is removed before CreateClient starts the host, so the app begins on an
            // empty database. File.Delete does not throw when the file is absent.
            File.Delete("backend.db");
            Client = CreateClient();
        }

        public HttpClient Client { get; }

        public T Resolve<T>() => IocManager.Instance.Resolve<T>();

        /// <summary>
        /// Runs a query on the database in a unit of work of the given tenant.
        /// </summary>
        public T Query<T>(Func<T> query, int? tenantId = 1)
        {
            var manager = Resolve<IUnitOfWorkManager>();
            // The tenant scope is disposed before the unit of work. Complete commits the work
            // before both close, and an exception from query skips Complete.
            using (var uow = manager.Begin())
            using (manager.Current.SetTenantId(tenantId))
            {
                var result = query();
                uow.Complete();
                return result;
            }
        }

        public async Task<JsonElement> Call(HttpMethod method, string url, object body = null, int? tenantId = null, long? userId = null)
        {
            var request = new HttpRequestMessage(method, "/api/services/app/" + url);
            if (body != null)
            {
                request.Content = JsonContent.Create(body);
            }

            if (tenantId != null)
            {
                request.Headers.Add("Abp.TenantId", tenantId.ToString());
            }

            if (userId != null)
            {
                request.Headers.Add("X-User-Id", userId.ToString());
            }

            var response = await Client.SendAsync(request);
            // The body is parsed whatever the status code, so error responses also reach the
            // caller as JSON.
            return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
        }
    }

    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebFixture>
    {
    }
}
