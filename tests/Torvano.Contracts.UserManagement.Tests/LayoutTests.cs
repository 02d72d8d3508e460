/*
 * Compares the framed ToBytes1 layout with the plain one. It checks that every record class reads
 * data carrying fields it does not know and still matches the record that was sent. It also checks
 * that each container class hands back the record it was built with.
 */
using System;
using System.Linq;
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;
using Xunit;

namespace Torvano.Contracts.UserManagement.Tests
{
    /// <summary>
    /// The framed layout, reading newer data, and the containers.
    /// </summary>
    public class LayoutTests
    {
        [Fact]
        public void ToBytes1FramesTheDirtyMaskAndFieldsBehindAByteCount()
        {
            var account = Records.UserAccount();
            byte[] plain = account.ToBytes();

            byte[] framed = account.ToBytes1();

            // The second byte counts every byte after the first two. The third is the dirty mask,
            // with two bits set for the two fields Records.UserAccount sets. The rest equals the
            // plain form with its first and last byte dropped.
            Assert.Equal(8, framed[0]);
            Assert.Equal(framed.Length - 2, framed[1]);
            Assert.Equal(0x03, framed[2]);
            Assert.Equal(plain[1..^1], framed[3..]);
        }

        [Fact]
        public void RecordsReadDataWithFieldsTheyDoNotKnow()
        {
            foreach (IDataEntity sent in Records.All())
            {
                byte[] known = sent.ToBytes();
                // The unknown fields are spliced in after the first byte. FromBytes must still
                // consume every byte and leave the known values equal.
                byte[] newer = known.Take(1).Concat(Records.NewerFields()).Concat(known.Skip(1)).ToArray();
                IDataEntity received = sent.CreateInstance(false);
                Assert.Equal(newer.Length, received.FromBytes(newer));
                Records.AssertSame(sent, received);
            }
        }

        static void AssertHolds<T>(T record, Func<T, DataEntityContainer<T>> contain) where T : IDataEntity
        {
            Assert.Same(record, contain(record).Entity);
        }

        [Fact]
        public void ContainersHandBackTheirRecord()
        {
            AssertHolds(Records.Capability(), r => new memStruct_Capability_Container(r));
            AssertHolds(Records.ChangePasswordResult(), r => new memStruct_ChangePasswordResult_Container(r));
            AssertHolds(Records.Commission(), r => new memStruct_Commission_Container(r));
            AssertHolds(Records.ExchangeCapability(), r => new memStruct_ExchangeCapability_Container(r));
            AssertHolds(Records.LoginResult(), r => new memStruct_LoginResult_Container(r));
            AssertHolds(Records.UserAccount(), r => new memStruct_UserAccount_Container(r));
            AssertHolds(Records.UserAttribute(), r => new memStruct_UserAttribute_Container(r));
            AssertHolds(Records.UserBranch(), r => new memStruct_UserBranch_Container(r));
            AssertHolds(Records.UserRestriction(), r => new memStruct_UserRestriction_Container(r));
            AssertHolds(Records.TestRecord(), r => new Test_Container(r));
        }
    }
}
