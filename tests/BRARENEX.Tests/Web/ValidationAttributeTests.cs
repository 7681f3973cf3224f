using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The rules of the panel's validation attributes, checked the way MVC checks a posted model:
    /// through the model validators of its metadata (the model-aware attributes go through
    /// FoolproofValidator).
    /// </summary>
    public class ValidationAttributeTests
    {
        #region Models

        public class LoginForm
        {
            [LocalizedRequired("add-user", "JS1")]
            public string LoginName { get; set; }
        }

        public class PasswordForm
        {
            public string Password { get; set; }

            [EqualTo("Password", "add-user", "JS3")]
            public string ConfirmPassword { get; set; }
        }

        public class MailboxForm
        {
            public bool CreateNewUser { get; set; }

            [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS1")]
            public string UserName { get; set; }

            public int OrganizationId { get; set; }

            [RequiredIf("OrganizationId", Operator.LessThan, 1, "add-exgdomain", "JS2")]
            public string OrganizationName { get; set; }

            public int AddDns { get; set; }

            [RequiredIf("AddDns", "1", "dns-zone", "JS8")]
            public string DnsServer { get; set; }
        }

        public class BillingForm
        {
            public string IsExisting { get; set; }

            [RequiredIfNot("IsExisting", "1", "billing-profile", "JS10")]
            public string NewState { get; set; }
        }

        public class DatabaseForm
        {
            public string Provider { get; set; }

            [RegularExpressionIf(@"^[^/\W/]{1,16}$", "Provider", "mysql", "database-users", "JS11")]
            public string UserName { get; set; }
        }

        #endregion

        private static List<ModelValidationResult> Validate(object model)
        {
            var metadata = ModelMetadataProviders.Current.GetMetadataForType(() => model, model.GetType());
            return ModelValidator.GetModelValidator(metadata, new ControllerContext()).Validate(null).ToList();
        }

        private static List<string> FailedMembers(object model)
        {
            return Validate(model).Select(r => r.MemberName).ToList();
        }

        [Fact]
        public void LocalizedRequired_FailsOnEmptyWithItsCaptionAndPassesOnValue()
        {
            var failures = Validate(new LoginForm { LoginName = " " });
            var failure = Assert.Single(failures);
            Assert.Equal("LoginName", failure.MemberName);
            Assert.Equal("Please enter the login name.", failure.Message);

            Assert.Empty(Validate(new LoginForm { LoginName = "admin" }));
        }

        [Fact]
        public void LocalizedRequired_SendsTheRequiredRuleToTheBrowser()
        {
            var metadata = ModelMetadataProviders.Current.GetMetadataForProperty(null, typeof(LoginForm), "LoginName");
            var rules = metadata.GetValidators(new ControllerContext()).SelectMany(v => v.GetClientValidationRules());
            Assert.Contains(rules, r => r.ValidationType == "required");
        }

        [Fact]
        public void EqualTo_FailsWhenTheValuesDifferAndPassesWhenEqual()
        {
            Assert.Equal(new[] { "ConfirmPassword" }, FailedMembers(new PasswordForm { Password = "Secret1!", ConfirmPassword = "Secret2!" }));
            Assert.Empty(Validate(new PasswordForm { Password = "Secret1!", ConfirmPassword = "Secret1!" }));
        }

        [Theory]
        [InlineData("Max!New2026", "max!new2026")]
        [InlineData("20262026", "020262026.0")]
        public void EqualTo_TakesOnlyTheSameText(string password, string confirmation)
        {
            Assert.Equal(new[] { "ConfirmPassword" }, FailedMembers(new PasswordForm { Password = password, ConfirmPassword = confirmation }));
        }

        [Fact]
        public void RequiredIf_RequiresTheFieldOnlyWhileTheConditionHolds()
        {
            // Every condition holds and every dependent field is empty.
            Assert.Equal(new[] { "UserName", "OrganizationName", "DnsServer" },
                FailedMembers(new MailboxForm { CreateNewUser = true, OrganizationId = 0, AddDns = 1 }));

            // The same conditions, with the fields filled.
            Assert.Empty(Validate(new MailboxForm { CreateNewUser = true, UserName = "john", OrganizationId = 0, OrganizationName = "Acme", AddDns = 1, DnsServer = "ns1" }));

            // No condition holds, so the empty fields pass.
            Assert.Empty(Validate(new MailboxForm { CreateNewUser = false, OrganizationId = 3, AddDns = 0 }));
        }

        [Fact]
        public void RequiredIfNot_RequiresTheFieldUnlessTheDependentHoldsTheValue()
        {
            Assert.Equal(new[] { "NewState" }, FailedMembers(new BillingForm { IsExisting = "0" }));
            Assert.Empty(Validate(new BillingForm { IsExisting = "0", NewState = "Bavaria" }));
            Assert.Empty(Validate(new BillingForm { IsExisting = "1" }));
        }

        [Fact]
        public void RegularExpressionIf_AppliesThePatternOnlyWhileTheConditionHolds()
        {
            Assert.Equal(new[] { "UserName" }, FailedMembers(new DatabaseForm { Provider = "mysql", UserName = "a name that is far too long" }));
            Assert.Empty(Validate(new DatabaseForm { Provider = "mysql", UserName = "dbuser1" }));
            Assert.Empty(Validate(new DatabaseForm { Provider = "mssql", UserName = "a name that is far too long" }));
        }

        [Theory]
        [InlineData("5", true)]
        [InlineData("11", false)]
        [InlineData("abc", false)]
        public void LocalizedRange_ChecksTheBoundsAndRejectsText(string value, bool valid)
        {
            Assert.Equal(valid, new LocalizedRangeAttribute(1, 10).IsValid(value));
        }

        [Theory]
        [InlineData(2.5, true)]
        [InlineData(10.5, false)]
        public void LocalizedFloatRange_ChecksTheBounds(double value, bool valid)
        {
            Assert.Equal(valid, new LocalizedFloatRangeAttribute(0.5, 10).IsValid(value));
        }

        [Theory]
        [InlineData("2.5", true)]
        [InlineData("", true)]
        [InlineData("abc", false)]
        public void LocalizedFloatRange_ReportsTextThatIsNoNumberAsInvalid(string value, bool valid)
        {
            Assert.Equal(valid, new LocalizedFloatRangeAttribute(0.5, 10).IsValid(value));
        }

        [Theory]
        [InlineData("example.com", true)]
        [InlineData("shop.example.co.uk", true)]
        [InlineData("not a site", false)]
        public void LocalizedWebsiteName_AcceptsOnlyHostNames(string value, bool valid)
        {
            Assert.Equal(valid, new LocalizedWebsiteNameAttribute().IsValid(value));
        }
    }
}
