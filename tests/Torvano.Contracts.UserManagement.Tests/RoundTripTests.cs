using System;
using System.Collections.Generic;
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;
using Xunit;

namespace Torvano.Contracts.UserManagement.Tests
{
    /// <summary>
    /// Each record class written with ToBytes and read back with FromBytes into a new instance.
    /// </summary>
    public class RoundTripTests
    {
        static readonly DateTime LastLogin = new DateTime(2026, 12, 14, 9, 30, 15, DateTimeKind.Utc);

        static T RoundTrip<T>(T sent) where T : IDataEntity, new()
        {
            byte[] bytes = sent.ToBytes();
            var received = new T();
            Assert.Equal(bytes.Length, received.FromBytes(bytes));
            AssertSame(sent, received);
            return received;
        }

        static void AssertSame(IDataEntity expected, IDataEntity actual)
        {
            Assert.Equal(expected.Key, actual.Key);
            Assert.Equal(expected.GetAllValues(true), actual.GetAllValues(true));
        }

        static void AssertSame<T>(List<T> expected, List<T> actual) where T : IDataEntity
        {
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
                AssertSame(expected[i], actual[i]);
        }

        [Fact]
        public void Capability()
        {
            var sent = new memStruct_Capability(7);
            sent.permitType_Set(3);
            sent.exchanges.Add(new memStruct_ExchangeCapability("NYSE", false));
            sent.exchanges.Add(new memStruct_ExchangeCapability("TASE", true));
            AssertSame(sent.exchanges, RoundTrip(sent).exchanges);
        }

        [Fact]
        public void ChangePasswordResult()
        {
            var sent = new memStruct_ChangePasswordResult();
            sent.state_Set(2);
            sent.textId_Set("password.changed");
            sent.lastLogin_Set(LastLogin);
            RoundTrip(sent);
        }

        [Fact]
        public void Commission()
        {
            var sent = new memStruct_Commission((int)CommisionType.BuySellStock);
            sent.commisionValue_Precision = Precision.Fixed4;
            sent.commisionValue_Set(12.345);
            sent.isPrecent_Set(true);
            sent.commissionMimimum_Set(1.5);
            sent.commissionMaximum_Set(99.25);
            sent.commissionDescription_Set("stocks");
            sent.commissionCurrency_Set("USD");
            RoundTrip(sent);
        }

        [Fact]
        public void ExchangeCapability()
        {
            var sent = new memStruct_ExchangeCapability("LSE", false);
            sent.code_Set("NYSE");
            sent.isDelayed_Set(true);
            RoundTrip(sent);
        }

        [Fact]
        public void LoginResult()
        {
            var sent = new memStruct_LoginResult();
            sent.state_Set(1);
            sent.textId_Set("login.ok");
            sent.isPasswordChangeable_Set(true);
            sent.dbErrorNum_Set("0");
            sent.sesionPass_Set("s3ss10n");
            sent.ticketId_Set("T-42");
            sent.lastLogin_Set(LastLogin);
            var commission = new memStruct_Commission(3);
            commission.commisionValue_Set(0.25);
            sent.Commissions.Add(commission);
            var restriction = new memStruct_UserRestriction(7, 2);
            restriction.restrictionName_Set("max order");
            sent.Restrictions.Add(restriction);
            var capability = new memStruct_Capability(5);
            capability.exchanges.Add(new memStruct_ExchangeCapability("TASE", true));
            sent.Capabilities.Add(capability);
            sent.Exchangess.Add(new memStruct_ExchangeCapability("NYSE", false));
            var account = new memStruct_UserAccount(12, 3456);
            account.Name_Set("Dana");
            sent.UserAccounts.Add(account);
            sent.UserBranches.Add(new memStruct_UserBranch(12));
            var attribute = new memStruct_UserAttribute("theme");
            attribute.value_Set("dark");
            sent.UserAttributes.Add(attribute);

            var received = RoundTrip(sent);

            AssertSame(sent.Commissions, received.Commissions);
            AssertSame(sent.Restrictions, received.Restrictions);
            AssertSame(sent.Capabilities, received.Capabilities);
            AssertSame(sent.Capabilities[0].exchanges, received.Capabilities[0].exchanges);
            AssertSame(sent.Exchangess, received.Exchangess);
            AssertSame(sent.UserAccounts, received.UserAccounts);
            AssertSame(sent.UserBranches, received.UserBranches);
            AssertSame(sent.UserAttributes, received.UserAttributes);
        }

        [Fact]
        public void UserAccount()
        {
            var sent = new memStruct_UserAccount(12, 3456);
            sent.Name_Set("Dana Levi");
            sent.TelCodeID_Set("+972");
            RoundTrip(sent);
        }

        [Fact]
        public void UserAttribute()
        {
            var sent = new memStruct_UserAttribute("theme");
            sent.value_Set("dark");
            RoundTrip(sent);
        }

        [Fact]
        public void UserBranch()
        {
            var sent = new memStruct_UserBranch(3);
            sent.Branch_Set(12);
            RoundTrip(sent);
        }

        [Fact]
        public void UserRestriction()
        {
            var sent = new memStruct_UserRestriction(7, 2);
            sent.restrictionName_Set("max order");
            sent.restrictionDescription_Set("largest single order");
            sent.checkValue_Precision = Precision.Fixed3;
            sent.checkValue_Set(2.75);
            RoundTrip(sent);
        }

        [Fact]
        public void TestRecord()
        {
            var sent = new Test();
            sent.TestField_Set("hello");
            RoundTrip(sent);
        }
    }
}
