/*
 * Drives the account pages over HTTP with Browser, covering sign-up, login, e-mail and password
 * changes and deletion, and checks the stored result with Site.Sql. All tests share one running
 * site and database through the site collection, so each test uses its own username and finds rows
 * from the current data.
 */
using Xunit;

namespace LORRAREN.Tests
{
    [Collection("site")]
    public class AccountTests
    {
        /// <summary>
        /// Name prefixes that the sign-up wizard and the password change control put before their
        /// inner fields in the posted form.
        /// </summary>
        private const string Wizard = "CreateUserWizard1$ctl02$", Change = "ChangePassword1$ChangePasswordContainerID$";
        private readonly Site _site;

        public AccountTests(Site site)
        {
            _site = site;
        }

        /// <summary>
        /// The sign-up response must report success, and the returned browser keeps the cookies it
        /// got, which later steps use as a logged-in session, as EmailIsShownAndChanged does when
        /// it reads EditUser.aspx.
        /// </summary>
        public static Browser SignUp(string name)
        {
            var browser = new Browser();
            browser.Get("/CreateUser.aspx");
            Assert.Contains("Your account has been successfully created.", browser.Post((Wizard + "UserName", name), (Wizard + "Password", "secret#1"),
                (Wizard + "ConfirmPassword", "secret#1"), (Wizard + "Email", name + "@example.com"),
                ("CreateUserWizard1$CustomNavigationTemplateContainerID0$StepNextButtonButton", "Create User")));
            return browser;
        }

        // Logs in as a visitor sent to the login page from EditUser.aspx.
        public static Browser LogIn(string name, string password)
        {
            var browser = new Browser();
            // Because of the ReturnUrl, a good login lands on EditUser.aspx, whose e-mail box the
            // callers look for in Html; a refused one leaves the browser on the login page.
            browser.Get("/Lorraren/login.aspx?ReturnUrl=%2fEditUser.aspx");
            browser.Post(("Login1$UserName", name), ("Login1$Password", password), ("Login1$LoginButton", "Log In"));
            return browser;
        }

        [Fact]
        public void SignUpPutsTheAccountInRoleUserAndItLogsIn()
        {
            SignUp("anna");
            Assert.Equal("user", _site.Sql("SELECT Rolename FROM UsersInRoles WHERE Username = 'anna'"));
            Assert.Contains("value=\"anna@example.com\"", LogIn("anna", "secret#1").Html);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            SignUp("bert");
            var browser = LogIn("bert", "wrong#12");
            Assert.Equal("/Lorraren/login.aspx", browser.Path);
            Assert.Contains("Your login attempt was not successful", browser.Html);
        }

        [Fact]
        public void EmailIsShownAndChanged()
        {
            var browser = SignUp("cecil");
            Assert.Contains("value=\"cecil@example.com\"", browser.Get("/EditUser.aspx"));
            browser.Post(("Email", "cecil@example.org"), ("SubmitNewMail", "Save e-mail"));
            Assert.Contains("value=\"cecil@example.org\"", browser.Get("/EditUser.aspx"));
        }

        [Fact]
        public void PasswordIsChangedAndAWrongCurrentOneRefused()
        {
            var browser = SignUp("dora");
            browser.Get("/EditUser.aspx");
            Assert.Contains("Password incorrect or New Password invalid", browser.Post((Change + "CurrentPassword", "wrong#12"),
                (Change + "NewPassword", "better#2"), (Change + "ConfirmNewPassword", "better#2"), (Change + "ChangePasswordPushButton", "Change Password")));
            Assert.Contains("Your password has been changed!", browser.Post((Change + "CurrentPassword", "secret#1"),
                (Change + "NewPassword", "better#2"), (Change + "ConfirmNewPassword", "better#2"), (Change + "ChangePasswordPushButton", "Change Password")));
            Assert.Contains("value=\"dora@example.com\"", LogIn("dora", "better#2").Html);
        }

        [Fact]
        public void AccountsAreListedAndDeleted()
        {
            SignUp("emil");
            var browser = SignUp("fred");
            var html = browser.Get("/Lorraren/ManageUsers.aspx");
            Assert.Contains("<td>emil@example.com</td>", html);
            // Site.Sql joins rows with newlines, so rows holds every username sorted; the delete
            // command takes a grid row index, and the test takes that to be the account's place in
            // this sorted list.
            var rows = _site.Sql("SELECT Username FROM Users ORDER BY Username").Split('\n');
            browser.Command("UserGridView", "Delete$" + System.Array.IndexOf(rows, "emil"));
            Assert.DoesNotContain("<td>emil</td>", browser.Html);
            Assert.Contains("<td>fred</td>", browser.Html);
            // Deleting the earlier-sorted account moved the later one up a row, so its index drops
            // by one: positions 3 and 4 give Delete$3 and then Delete$3 again.
            browser.Command("UserGridView", "Delete$" + (System.Array.IndexOf(rows, "fred") - 1));
            // No matching rows give an empty string, as Run trims the sqlite3 output.
            Assert.Equal("", _site.Sql("SELECT Username FROM Users WHERE Username IN ('emil', 'fred')"));
            Assert.DoesNotContain("fred@example.com", browser.Get("/EditUser.aspx"));
        }
    }
}
