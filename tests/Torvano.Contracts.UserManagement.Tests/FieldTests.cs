/*
 * Tests field access by name on generated records: lookups, typed queries, comparison, and the key
 * and value dictionaries. Names match in any case, including under a Turkish culture. Other tests
 * check filtering and casting a mixed array by class, the setters that parse text, and how each
 * Precision scales a double that is written and read back.
 */
using System;
using System.Collections.Generic;
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;
using Xunit;

namespace Torvano.Contracts.UserManagement.Tests
{
    /// <summary>
    /// Field access by name and the typed helpers.
    /// </summary>
    public class FieldTests
    {
        [Fact]
        public void FieldsAreReachedByNameInAnyCase()
        {
            var account = new memStruct_UserAccount(12, 3456);
            account.SetValue("NAME", "Dana");
            account["telcodeid"] = "+972";

            Assert.Equal("Dana", account.GetValue("name"));
            Assert.Equal(12, account["BRANCH"]);
            // A missing field name gives null rather than throwing, both for its value and for its
            // type.
            Assert.Null(account.GetValue("missing"));
            Assert.Equal(typeof(int), account.FieldType("account"));
            Assert.Null(account.FieldType("missing"));
            Assert.True(account.FieldEquals("TelCodeId", "+972"));
            Assert.True(account.ContainsField("Account"));
            Assert.False(account.ContainsField("missing"));
            var other = new memStruct_UserAccount(10, 3456);
            // Compare orders by the named field. Branch 12 against 10 is positive, equal accounts
            // give 0, and a set name sorts above the other record's unset one.
            Assert.True(account.Compare(other, "branch") > 0);
            Assert.Equal(0, account.Compare(other, "ACCOUNT"));
            Assert.True(account.Compare(other, "name") > 0);
            other.Name_Set(null);
            // A name set to null neither equals null nor counts as initialized.
            Assert.False(other.FieldEquals("name", null));
            Assert.False(other.FieldInitialized("Name"));
            Assert.True(account.FieldInitialized("name"));

            var fields = new Dictionary<string, object> { { "Name", "Dana" }, { "TelCodeID", "+972" } };
            var keys = new Dictionary<string, object> { { "Branch", 12 }, { "Account", 3456 } };
            // GetAllValues(false) holds only the non-key fields; true adds the key fields Branch
            // and Account.
            Assert.Equal(fields, account.GetAllValues(false));
            Assert.Equal(new Dictionary<string, object>(fields) { { "Branch", 12 }, { "Account", 3456 } }, account.GetAllValues(true));
            Assert.Equal(new Dictionary<string, Type> { { "Name", typeof(string) }, { "TelCodeID", typeof(string) } }, account.GetFields());
            Assert.Equal(new[] { "Name", "TelCodeID" }, account.GetFieldNames());
            Assert.Equal(new[] { "Branch", "Account" }, account.GetKeyNames());
            Assert.Equal(keys, account.GetKeyValues());
            Assert.Equal(new object[] { 12, 3456 }, account.GetKeyValuesArr());
            Assert.Equal(new Dictionary<string, Type> { { "Branch", typeof(int) }, { "Account", typeof(int) } }, account.GetKeys());
            account.ClearDirty("name");
            // GetValues(true) keeps only the fields still dirty, so clearing Name leaves
            // TelCodeID. GetValues(false) returns all non-key fields.
            Assert.Equal(new Dictionary<string, object> { { "TelCodeID", "+972" } }, account.GetValues(true));
            Assert.Equal(fields, account.GetValues(false));
        }

        [Fact]
        public void DeclaredNamesWithCapitalIMatchUnderTurkishCulture()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try
            {
                var result = new memStruct_ChangePasswordResult();
                result.SetValue("textId", "expired");
                Assert.Equal("expired", result.GetValue("textId"));
                var login = new memStruct_LoginResult();
                login.SetValue("ticketId", "T-42");
                Assert.Equal("T-42", login.GetValue("ticketId"));
                var account = new memStruct_UserAccount(12, 3456);
                account.SetValue("TelCodeID", "+972");
                Assert.Equal("+972", account.GetValue("TelCodeID"));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void GetFiltersByTypeNumberAndCastThrowsOnAnotherClass()
        {
            var first = new memStruct_UserBranch(1);
            var second = new memStruct_UserBranch(2);
            IDataEntity[] mixed = { first, new memStruct_UserAccount(1, 2), second };

            // Get keeps the entries of this class's type number in their order and skips the
            // account. Cast instead throws on the account.
            Assert.Equal(new[] { first, second }, memStruct_UserBranch.Get(mixed));
            Assert.Equal(new[] { first, second }, memStruct_UserBranch.Cast(new IDataEntity[] { first, second }));
            Assert.Throws<InvalidCastException>(() => memStruct_UserBranch.Cast(mixed));
        }

        [Fact]
        public void TextSettersParseKeepOrFallBack()
        {
            var capability = new memStruct_Capability(5);
            capability.permitType_Set("12");
            Assert.Equal(12, capability.permitType);
            capability.ClearDirty();
            // Unparseable text without a fallback leaves 12 in place and does not mark the field
            // dirty.
            capability.permitType_Set("twelve");
            Assert.Equal(12, capability.permitType);
            Assert.False(capability.permitType_IsDirty());
            // With a fallback, the fallback value is stored and the field becomes dirty.
            capability.permitType_Set("twelve", 9);
            Assert.Equal(9, capability.permitType);
            Assert.True(capability.permitType_IsDirty());

            var result = new memStruct_ChangePasswordResult();
            result.lastLogin_Set("14/12/2026 09:30", "dd/MM/yyyy HH:mm");
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 0), result.lastLogin);
            result.ClearDirty();
            // The date setter acts differently: unparseable text stores DateTime.MinValue and
            // still marks the field dirty.
            result.lastLogin_Set("yesterday", "dd/MM/yyyy HH:mm");
            Assert.Equal(DateTime.MinValue, result.lastLogin);
            Assert.True(result.lastLogin_IsDirty());
        }

        /// <summary>
        /// Fixed1 writes a whole number, so 2.5 becomes 3. Fixed2 multiplies by 10, so -0.25
        /// becomes -2.5, is rounded away from zero to -3 and reads back as -0.3. Fixed7 multiplies
        /// by 1000000, so 1.23456789 becomes 1234568 and reads back as 1.234568.
        /// </summary>
        [Theory]
        [InlineData(Precision.Fixed1, 2.5, 3.0)]
        [InlineData(Precision.Fixed2, -0.25, -0.3)]
        [InlineData(Precision.Fixed7, 1.23456789, 1.234568)]
        public void PrecisionScalesAndRoundsHalfAwayFromZero(Precision precision, double value, double expected)
        {
            var commission = new memStruct_Commission(3);
            commission.commissionMaximum_Precision = precision;
            commission.commissionMaximum_Set(value);
            var readCommission = new memStruct_Commission();
            readCommission.FromBytes(commission.ToBytes());
            Assert.Equal(expected, readCommission.commissionMaximum);

            var restriction = new memStruct_UserRestriction(7, 2);
            restriction.checkValue_Precision = precision;
            restriction.checkValue_Set(value);
            var readRestriction = new memStruct_UserRestriction();
            readRestriction.FromBytes(restriction.ToBytes());
            Assert.Equal(expected, readRestriction.checkValue);
        }
    }
}
