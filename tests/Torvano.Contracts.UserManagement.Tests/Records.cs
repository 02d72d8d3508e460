/*
 * Builds one sample record per generated class, filled only through setters so the fields it sets
 * are dirty and written; the login result nests one of each other record. NewerFields produces raw
 * fields that no class declares, for the tests that check readers skip them. The AssertSame
 * overloads compare single records by key and values, or lists of records element by element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;
using Xunit;

namespace Torvano.Contracts.UserManagement.Tests
{
    /// <summary>
    /// One record of each class with its fields set through its own setters, and the checks that
    /// compare two records.
    /// </summary>
    static class Records
    {
        /// <summary>
        /// Both results that carry a last login share this value, so each round trip compares the
        /// same instant.
        /// </summary>
        public static readonly DateTime LastLogin = new DateTime(2026, 12, 14, 9, 30, 15, DateTimeKind.Utc);

        public static memStruct_Capability Capability()
        {
            var record = new memStruct_Capability(7);
            record.permitType_Set(3);
            record.exchanges.Add(new memStruct_ExchangeCapability("NYSE", false));
            record.exchanges.Add(new memStruct_ExchangeCapability("TASE", true));
            return record;
        }

        public static memStruct_ChangePasswordResult ChangePasswordResult()
        {
            var record = new memStruct_ChangePasswordResult();
            record.state_Set(2);
            record.textId_Set("password.changed");
            record.lastLogin_Set(LastLogin);
            return record;
        }

        public static memStruct_Commission Commission()
        {
            var record = new memStruct_Commission((int)CommisionType.BuySellStock);
            // Fixed4 is the multiplier 1000, so 12.345 is carried as 12345 with nothing lost to
            // rounding.
            record.commisionValue_Precision = Precision.Fixed4;
            record.commisionValue_Set(12.345);
            record.isPrecent_Set(true);
            record.commissionMimimum_Set(1.5);
            record.commissionMaximum_Set(99.25);
            record.commissionDescription_Set("stocks");
            record.commissionCurrency_Set("USD");
            return record;
        }

        public static memStruct_ExchangeCapability ExchangeCapability()
        {
            var record = new memStruct_ExchangeCapability("LSE", false);
            record.code_Set("NYSE");
            record.isDelayed_Set(true);
            return record;
        }

        public static memStruct_LoginResult LoginResult()
        {
            var record = new memStruct_LoginResult();
            record.state_Set(1);
            record.textId_Set("login.ok");
            record.isPasswordChangeable_Set(true);
            record.dbErrorNum_Set("0");
            record.sesionPass_Set("s3ss10n");
            record.ticketId_Set("T-42");
            record.lastLogin_Set(LastLogin);
            // Each list gets one record from the helpers here, so the login round trip exercises
            // every nested class. The capability adds its two exchanges one level further down.
            record.Commissions.Add(Commission());
            record.Restrictions.Add(UserRestriction());
            record.Capabilities.Add(Capability());
            record.Exchangess.Add(ExchangeCapability());
            record.UserAccounts.Add(UserAccount());
            record.UserBranches.Add(UserBranch());
            record.UserAttributes.Add(UserAttribute());
            return record;
        }

        public static memStruct_UserAccount UserAccount()
        {
            var record = new memStruct_UserAccount(12, 3456);
            record.Name_Set("Dana Levi");
            record.TelCodeID_Set("+972");
            return record;
        }

        public static memStruct_UserAttribute UserAttribute()
        {
            var record = new memStruct_UserAttribute("theme");
            record.value_Set("dark");
            return record;
        }

        public static memStruct_UserBranch UserBranch()
        {
            var record = new memStruct_UserBranch(3);
            record.Branch_Set(12);
            return record;
        }

        public static memStruct_UserRestriction UserRestriction()
        {
            var record = new memStruct_UserRestriction(7, 2);
            record.restrictionName_Set("max order");
            record.restrictionDescription_Set("largest single order");
            record.checkValue_Precision = Precision.Fixed3;
            // Fixed3 is the multiplier 100, so 2.75 is carried as 275.
            record.checkValue_Set(2.75);
            return record;
        }

        public static Test TestRecord()
        {
            var record = new Test();
            record.TestField_Set("hello");
            return record;
        }

        public static IDataEntity[] All()
        {
            return new IDataEntity[] {
                Capability(), ChangePasswordResult(), Commission(), ExchangeCapability(), LoginResult(),
                UserAccount(), UserAttribute(), UserBranch(), UserRestriction(), TestRecord() };
        }

        /// <summary>
        /// Fields numbered past those of any class, as a newer writer would send them: a string, a
        /// negative Int64, a double, a bool, a list of two records and a nested record.
        /// </summary>
        public static byte[] NewerFields()
        {
            var bytes = new List<byte>();
            // A tag puts the field number above a five-bit wire code: field 20 with code 1 gives
            // 20 << 5 | 1 = 641.
            void Tag(int field, int code) => bytes.AddRange(Converter.GetBytes((uint)(field << 5 | code)));
            byte[] text = Encoding.UTF8.GetBytes("added later");
            // Each value follows its tag in the order the summary lists. The string is written as
            // its UTF-8 byte count followed by its bytes.
            Tag(20, 1);
            bytes.AddRange(Converter.GetBytes(text.Length));
            bytes.AddRange(text);
            Tag(21, 5);
            bytes.AddRange(Converter.GetBytes(-1L));
            Tag(22, 12);
            bytes.AddRange(Converter.GetBytes(2.5));
            Tag(23, 2);
            bytes.AddRange(Converter.GetBytes(true));
            Tag(24, 28);
            // The list tag is followed by one byte, then the element count 2, then each element
            // written by its own ToBytes.
            bytes.Add(29);
            bytes.AddRange(Converter.GetBytes(2));
            bytes.AddRange(UserBranch().ToBytes());
            bytes.AddRange(UserAccount().ToBytes());
            Tag(25, 29);
            bytes.AddRange(Capability().ToBytes());
            return bytes.ToArray();
        }

        public static void AssertSame(IDataEntity expected, IDataEntity actual)
        {
            Assert.Equal(expected.Key, actual.Key);
            // Two records count as equal here when their keys and their full value dictionaries,
            // keys included, match. Lists inside a record are compared through the overload below.
            Assert.Equal(expected.GetAllValues(true), actual.GetAllValues(true));
        }

        public static void AssertSame<T>(List<T> expected, List<T> actual) where T : IDataEntity
        {
            // Counts are compared first, so a shorter actual list fails here rather than with an
            // index error in the loop.
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
                AssertSame(expected[i], actual[i]);
        }
    }
}
