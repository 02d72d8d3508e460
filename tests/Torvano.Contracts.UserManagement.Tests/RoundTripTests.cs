/*
 * Writes each sample record with ToBytes, reads it into a new instance of the same class, and
 * compares keys and values. The two classes that hold lists also compare those lists, down to the
 * exchanges inside a capability.
 */
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;
using Xunit;
using static Torvano.Contracts.UserManagement.Tests.Records;

namespace Torvano.Contracts.UserManagement.Tests
{
    /// <summary>
    /// Each record class written with ToBytes and read back with FromBytes into a new instance.
    /// </summary>
    public class RoundTripTests
    {
        /// <summary>
        /// The new() constraint supplies a blank instance to read into. FromBytes must report
        /// consuming exactly the written length. The received record is returned so callers can
        /// check its lists.
        /// </summary>
        static T RoundTrip<T>(T sent) where T : IDataEntity, new()
        {
            byte[] bytes = sent.ToBytes();
            var received = new T();
            Assert.Equal(bytes.Length, received.FromBytes(bytes));
            AssertSame(sent, received);
            return received;
        }

        [Fact]
        public void Capability()
        {
            var sent = Records.Capability();
            AssertSame(sent.exchanges, RoundTrip(sent).exchanges);
        }

        [Fact]
        public void ChangePasswordResult() => RoundTrip(Records.ChangePasswordResult());

        [Fact]
        public void Commission() => RoundTrip(Records.Commission());

        [Fact]
        public void ExchangeCapability() => RoundTrip(Records.ExchangeCapability());

        [Fact]
        public void LoginResult()
        {
            var sent = Records.LoginResult();
            var received = RoundTrip(sent);
            AssertSame(sent.Commissions, received.Commissions);
            AssertSame(sent.Restrictions, received.Restrictions);
            AssertSame(sent.Capabilities, received.Capabilities);
            // Exchanges sit two levels down, inside the first capability of the login result, so
            // they are compared separately.
            AssertSame(sent.Capabilities[0].exchanges, received.Capabilities[0].exchanges);
            AssertSame(sent.Exchangess, received.Exchangess);
            AssertSame(sent.UserAccounts, received.UserAccounts);
            AssertSame(sent.UserBranches, received.UserBranches);
            AssertSame(sent.UserAttributes, received.UserAttributes);
        }

        [Fact]
        public void UserAccount() => RoundTrip(Records.UserAccount());

        [Fact]
        public void UserAttribute() => RoundTrip(Records.UserAttribute());

        [Fact]
        public void UserBranch() => RoundTrip(Records.UserBranch());

        [Fact]
        public void UserRestriction() => RoundTrip(Records.UserRestriction());

        [Fact]
        public void TestRecord() => RoundTrip(Records.TestRecord());
    }
}
