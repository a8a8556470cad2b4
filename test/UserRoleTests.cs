/*
 * Drives the user, role and settings services through real HTTP calls against the shared web host,
 * then checks their effects in later API responses or in the stored rows. Most calls go through
 * Admin, which signs in as user 1 of tenant 1; the password test instead signs in as the user it
 * has just created. Success values are unwrapped from the response's result property, while the
 * failure cases read success or error directly. All classes in the collection share one app and
 * one database.
 */
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Abp.Domain.Repositories;
using Mirero.Configuration;
using Mirero.Saas.Authorization.Users;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Joining this collection means the constructor receives the single shared WebFixture rather
    /// than starting a new host.
    /// </summary>
    [Collection("web")]
    public class UserRoleTests
    {
        private readonly WebFixture _web;

        public UserRoleTests(WebFixture web)
        {
            _web = web;
        }

        private Task<JsonElement> Admin(HttpMethod method, string url, object body = null) => _web.Call(method, url, body, tenantId: 1, userId: 1);

        private static JsonElement Result(JsonElement output) => output.GetProperty("result");

        /// <summary>
        /// Reads the stored password hash straight from the repository inside a tenant 1 unit of
        /// work. This lets a test tell whether an API call changed the hash without any endpoint
        /// exposing it.
        /// </summary>
        private string PasswordOf(long userId) => _web.Query(() => _web.Resolve<IRepository<User, long>>().Get(userId).Password);

        [Fact]
        public async Task Users_are_created_read_listed_updated_and_switched()
        {
            var created = Result(await Admin(HttpMethod.Post, "User/Create", new
            {
                userChName = "Wang Wu", userName = "wangwu", phoneNumber = "13800000000", emailAddress = "wangwu@example.com",
                isActive = true, roleNames = new[] { "Admin" }, password = "pass123"
            }));
            var id = created.GetProperty("id").GetInt64();

            var read = Result(await Admin(HttpMethod.Get, $"User/Get?Id={id}"));
            Assert.Equal("Admin", read.GetProperty("roleNames")[0].GetString());
            // A role given by name at creation shows up in roleNames, while the roles array in
            // this response is expected to stay empty.
            Assert.Equal(0, read.GetProperty("roles").GetArrayLength());

            var listed = Result(await Admin(HttpMethod.Get, "User/GetAll?IsActive=true&Keyword=wangwu"));
            // Single fails if the keyword matched no user or more than one, so this also proves
            // that the filter narrows the list to the new user.
            Assert.Equal(id, listed.GetProperty("items").EnumerateArray().Single().GetProperty("id").GetInt64());
            // The same keyword combined with IsActive=false must find nothing, which shows that
            // the activity filter is applied together with the keyword.
            Assert.Equal(0, Result(await Admin(HttpMethod.Get, "User/GetAll?IsActive=false&Keyword=wangwu")).GetProperty("totalCount").GetInt32());
            Assert.Equal(0, Result(await Admin(HttpMethod.Get, "User/GetAll?PhoneNumber=139")).GetProperty("totalCount").GetInt32());

            var hash = PasswordOf(id);
            // The update body carries no password field, and the hash compared below must stay the
            // same, so updating profile fields leaves the password untouched.
            var updated = Result(await Admin(HttpMethod.Put, "User/Update", new
            {
                id, userChName = "Wang W", userName = "wangwu", phoneNumber = "13800000001", emailAddress = "wangwu@example.com", isActive = true
            }));
            Assert.Equal("13800000001", updated.GetProperty("phoneNumber").GetString());
            Assert.Equal(hash, PasswordOf(id));

            // Deactivate and Activate each take the id in the body, and the state is read back
            // through Get after each switch instead of trusting the call's own result.
            await Admin(HttpMethod.Post, "User/DeActivate", new { id });
            Assert.False(Result(await Admin(HttpMethod.Get, $"User/Get?Id={id}")).GetProperty("isActive").GetBoolean());
            await Admin(HttpMethod.Post, "User/Activate", new { id });
            Assert.True(Result(await Admin(HttpMethod.Get, $"User/Get?Id={id}")).GetProperty("isActive").GetBoolean());

            await Admin(HttpMethod.Delete, $"User/Delete?Id={id}");
            // This search has no IsActive filter, so an empty result means the user is gone
            // whatever its activity state.
            Assert.False(Result(await Admin(HttpMethod.Get, "User/GetAll?Keyword=wangwu")).GetProperty("items").EnumerateArray().Any());
        }

        [Fact]
        public async Task Change_password_needs_the_current_one()
        {
            var user = Result(await Admin(HttpMethod.Post, "User/Create", new
            {
                userChName = "Zhao Liu", userName = "zhaoliu", phoneNumber = "13900000000", emailAddress = "zhaoliu@example.com", isActive = true, password = "old123"
            }));
            var id = user.GetProperty("id").GetInt64();
            var hash = PasswordOf(id);

            // ChangePassword works on the signed-in user, so the user header carries the new
            // user's id and the positional 1 is the tenant. A wrong current password returns
            // success false and must leave the stored hash unchanged.
            var wrong = await _web.Call(HttpMethod.Post, "User/ChangePassword", new { currentPassword = "nope", newPassword = "new123" }, 1, id);
            Assert.False(wrong.GetProperty("success").GetBoolean());
            Assert.Equal(hash, PasswordOf(id));

            var right = await _web.Call(HttpMethod.Post, "User/ChangePassword", new { currentPassword = "old123", newPassword = "new123" }, 1, id);
            // With the correct current password the result is true and the stored hash changes.
            Assert.True(Result(right).GetBoolean());
            Assert.NotEqual(hash, PasswordOf(id));
        }

        [Fact]
        public async Task Language_and_theme_are_stored_as_the_user_settings()
        {
            await Admin(HttpMethod.Post, "User/ChangeLanguage", new { languageName = "zh-Hans" });
            await Admin(HttpMethod.Post, "Configuration/ChangeUiTheme", new { theme = "blue" });

            // Both calls above store per-user settings rows for user 1 in tenant 1. Those rows are
            // read back here under the setting names checked below.
            var settings = _web.Query(() => _web.Resolve<IRepository<Setting, long>>().GetAllList(s => s.UserId == 1 && s.TenantId == 1));
            Assert.Equal("zh-Hans", settings.Single(s => s.Name == "Abp.Localization.DefaultLanguageName").Value);
            Assert.Equal("blue", settings.Single(s => s.Name == "App.UiTheme").Value);
        }

        [Theory]
        [InlineData("Configuration/ChangeUiTheme", "{\"theme\":\"a-theme-name-longer-than-32-characters\"}")]
        [InlineData("User/Create", "{\"userChName\":\"A\",\"userName\":\"a\",\"phoneNumber\":\"1\",\"emailAddress\":\"not-an-email\",\"password\":\"p\"}")]
        public async Task Bad_input_gets_the_validation_error(string url, string json)
        {
            // Parsing the raw JSON and sending the JsonElement posts the property names exactly as
            // written. The theme value has 38 characters and the email has no @ sign, and either
            // case must come back with a non-null error.validationErrors.
            var output = await Admin(HttpMethod.Post, url, JsonDocument.Parse(json).RootElement);
            Assert.NotEqual(JsonValueKind.Null, output.GetProperty("error").GetProperty("validationErrors").ValueKind);
        }

        [Fact]
        public async Task Roles_carry_their_permissions()
        {
            var clerk = Result(await Admin(HttpMethod.Post, "Role/Create", new { name = "Clerk", displayName = "Clerk", grantedPermissions = new[] { "Pages.Users" } }));
            var clerkId = clerk.GetProperty("id").GetInt32();

            // GetRoles filters by permission name: Clerk must appear only under the permission it
            // was granted, while Admin is expected to hold Pages.Roles.
            var withUsers = Result(await Admin(HttpMethod.Get, "Role/GetRoles?Permission=Pages.Users")).GetProperty("items");
            var withRoles = Result(await Admin(HttpMethod.Get, "Role/GetRoles?Permission=Pages.Roles")).GetProperty("items");
            Assert.Contains(withUsers.EnumerateArray(), r => r.GetProperty("name").GetString() == "Clerk");
            Assert.DoesNotContain(withRoles.EnumerateArray(), r => r.GetProperty("name").GetString() == "Clerk");
            Assert.Contains(withRoles.EnumerateArray(), r => r.GetProperty("name").GetString() == "Admin");

            var forEdit = Result(await Admin(HttpMethod.Get, $"Role/GetRoleForEdit?Id={clerkId}"));
            // permissions lists every defined permission, 3 here, which matches GetAllPermissions
            // below, whereas grantedPermissionNames holds only what this role was granted.
            Assert.Equal(3, forEdit.GetProperty("permissions").GetArrayLength());
            Assert.Equal("Pages.Users", forEdit.GetProperty("grantedPermissionNames").EnumerateArray().Single().GetString());
            Assert.Equal(3, Result(await Admin(HttpMethod.Get, "Role/GetAllPermissions")).GetProperty("items").GetArrayLength());

            // Update replaces the granted set rather than adding to it, so Pages.Roles becomes the
            // only permission. The new display name Clerks must also be findable by keyword.
            var updated = Result(await Admin(HttpMethod.Put, "Role/Update", new { id = clerkId, name = "Clerk", displayName = "Clerks", grantedPermissions = new[] { "Pages.Roles" } }));
            Assert.Equal("Pages.Roles", updated.GetProperty("grantedPermissions").EnumerateArray().Single().GetString());
            Assert.Equal(1, Result(await Admin(HttpMethod.Get, "Role/GetAll?Keyword=Clerks")).GetProperty("totalCount").GetInt32());

            var other = Result(await Admin(HttpMethod.Post, "Role/Create", new { name = "Temp", displayName = "Temp" })).GetProperty("id").GetInt32();
            // BatchDelete takes a bare JSON array of role ids as its body, and the second
            // throwaway role shows that several ids are removed in one call.
            await Admin(HttpMethod.Post, "Role/BatchDelete", new[] { clerkId, other });
            var left = Result(await Admin(HttpMethod.Get, "Role/GetAll")).GetProperty("items");
            Assert.DoesNotContain(left.EnumerateArray(), r => r.GetProperty("id").GetInt32() == clerkId || r.GetProperty("id").GetInt32() == other);
        }
    }
}
