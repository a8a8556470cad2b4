/*
 * Calls the account, session and tenant profile endpoints over HTTP through the shared WebFixture.
 * The tests expect seeded data: tenant 1 named Default and user 1 named admin. Requests that need
 * a tenant or a signed-in user pass tenantId and userId to Call.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Abp.Domain.Repositories;
using Mirero.Saas.Authorization.Users;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("web")]
    public class AccountSessionTests
    {
        private readonly WebFixture _web;

        public AccountSessionTests(WebFixture web)
        {
            _web = web;
        }

        [Fact]
        public async Task Tenant_availability_answers_available_with_id_or_not_found()
        {
            var found = await _web.Call(HttpMethod.Post, "Account/IsTenantAvailable", new { tenancyName = "Default" });
            // A known tenant answers with state 1 and its id, which is 1 for Default.
            Assert.Equal(1, found.GetProperty("result").GetProperty("state").GetInt32());
            Assert.Equal(1, found.GetProperty("result").GetProperty("tenantId").GetInt32());

            var missing = await _web.Call(HttpMethod.Post, "Account/IsTenantAvailable", new { tenancyName = "Nobody" });
            // An unknown tenancy name answers with state 3.
            Assert.Equal(3, missing.GetProperty("result").GetProperty("state").GetInt32());
        }

        [Fact]
        public async Task Register_creates_an_active_user_in_the_header_tenant_with_a_hashed_password()
        {
            var output = await _web.Call(HttpMethod.Post, "Account/Register",
                new { name = "Li", surname = "Lei", userName = "lilei", emailAddress = "lilei@example.com", password = "secret1" }, tenantId: 1);
            Assert.True(output.GetProperty("result").GetProperty("canLogin").GetBoolean());

            // The stored row is read straight from the repository to check what the response does
            // not show: the active flag and the tenant.
            var user = _web.Query(() => _web.Resolve<IRepository<User, long>>().GetAll().Single(u => u.UserName == "lilei"));
            Assert.True(user.IsActive);
            Assert.Equal(1, user.TenantId);
            // The stored password differs from the plain text "secret1" and is not empty, so it
            // was hashed before storing.
            Assert.NotEqual("secret1", user.Password);
            Assert.False(string.IsNullOrEmpty(user.Password));
        }

        /// <summary>
        /// Each row is a request whose input must fail validation.
        /// </summary>
        [Theory]
        [InlineData("Account/IsTenantAvailable", "{\"tenancyName\":\"\"}")]
        [InlineData("Account/Register", "{\"name\":\"A\",\"surname\":\"B\",\"userName\":\"x@example.com\",\"emailAddress\":\"y@example.com\",\"password\":\"p\"}")]
        public async Task Bad_input_gets_the_validation_error(string url, string json)
        {
            var output = await _web.Call(HttpMethod.Post, url, System.Text.Json.JsonDocument.Parse(json).RootElement, tenantId: 1);
            Assert.False(output.GetProperty("success").GetBoolean());
            // A failed validation is reported with success false and a non-null validationErrors
            // entry.
            Assert.NotEqual(System.Text.Json.JsonValueKind.Null, output.GetProperty("error").GetProperty("validationErrors").ValueKind);
        }

        [Fact]
        public async Task Session_shows_signed_in_user_and_tenant_or_nulls()
        {
            var signedIn = (await _web.Call(HttpMethod.Get, "Session/GetCurrentLoginInformations", tenantId: 1, userId: 1)).GetProperty("result");
            Assert.Equal("admin", signedIn.GetProperty("user").GetProperty("userName").GetString());
            // The user's tenancyName is copied from the tenant DTO, so both show Default.
            Assert.Equal("Default", signedIn.GetProperty("user").GetProperty("tenancyName").GetString());
            Assert.Equal("Default", signedIn.GetProperty("tenant").GetProperty("tenancyName").GetString());
            // The version comes from the assembly metadata and must not be empty.
            Assert.False(string.IsNullOrEmpty(signedIn.GetProperty("application").GetProperty("version").GetString()));

            // Without a tenant or a user, both session parts stay null, following
            // SessionAppService's HasValue checks.
            var anonymous = (await _web.Call(HttpMethod.Get, "Session/GetCurrentLoginInformations")).GetProperty("result");
            Assert.Equal(System.Text.Json.JsonValueKind.Null, anonymous.GetProperty("user").ValueKind);
            Assert.Equal(System.Text.Json.JsonValueKind.Null, anonymous.GetProperty("tenant").ValueKind);
        }

        [Fact]
        public async Task Tenant_profile_is_the_session_tenant()
        {
            // The profile is the session tenant's, so tenant 1 gives Default.
            var profile = (await _web.Call(HttpMethod.Get, "ProfileTenantAppSercice/GetCurrentTenantProfile", tenantId: 1)).GetProperty("result");
            Assert.Equal("Default", profile.GetProperty("tenancyName").GetString());
            Assert.True(profile.GetProperty("isActive").GetBoolean());
        }
    }
}
