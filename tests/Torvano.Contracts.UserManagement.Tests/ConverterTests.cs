/*
 * Tests the converter, which turns records into bytes by their type number and back, singly or as
 * a packed list. A record whose key repeats an earlier one is packed as its key only and unpacked
 * as a copy of that earlier record. A record of an unknown type number is stepped over. The
 * remaining tests check that the converter's classes match Records.All and that CreateKeys yields
 * clean key-only records.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;
using Xunit;

namespace Torvano.Contracts.UserManagement.Tests
{
    public class ConverterTests
    {
        readonly DataEntityConverter converter = new DataEntityConverter();

        /// <summary>
        /// A record of a type number the converter doesn't know; only TypeId answers.
        /// </summary>
        public class UnknownEntity : DispatchProxy
        {
            /// <summary>
            /// Only the TypeId getter returns a value, 99, which the converter does not know; every
            /// other member returns null.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                return targetMethod.Name == "get_TypeId" ? 99 : null;
            }
        }

        [Fact]
        public void PackWritesARepeatedKeyAsItsKeyAndUnpackReadsItAsACloneOfTheFirst()
        {
            var first = new memStruct_UserAccount(12, 1);
            first.Name_Set("first");
            var other = new memStruct_UserAccount(12, 2);
            other.Name_Set("other");
            var attribute = Records.UserAttribute();
            var repeat = new memStruct_UserAccount(12, 1);
            repeat.Name_Set("repeat");

            byte[] packed = converter.Pack(new IDataEntity[] { first, other, attribute, repeat });

            // The fourth record repeats the first one's key, so only its key-only copy is written,
            // and the name "repeat" never reaches the buffer.
            Assert.Equal(first.ToBytes().Concat(other.ToBytes()).Concat(attribute.ToBytes())
                .Concat(repeat.CreateInstance(true).ToBytes()), packed);
            IDataEntity[] unpacked = converter.Unpack(packed);
            Assert.Equal(new[] { "8=12+1", "8=12+2", "10=theme", "8=12+1" }, unpacked.Select(e => e.Key));
            Assert.Equal("other", ((memStruct_UserAccount)unpacked[1]).Name);
            Assert.Equal("dark", ((memStruct_UserAttribute)unpacked[2]).value);
            // Unpack fills the repeated key from the first record as a separate object, so it
            // reads "first".
            Assert.NotSame(unpacked[0], unpacked[3]);
            Assert.Equal("first", ((memStruct_UserAccount)unpacked[3]).Name);
        }

        [Fact]
        public void FromBytesStepsOverAnUnknownTypeNumberAndUnpackReadsOn()
        {
            // The unknown record is made of type number 99, the fields from NewerFields and a
            // closing zero byte.
            byte[] unknown = Converter.GetBytes(99u).Concat(Records.NewerFields()).Append((byte)0).ToArray();
            byte[] bytes = unknown.Concat(Records.UserBranch().ToBytes()).ToArray();

            int size = 0;
            // FromBytes returns null for this record but still advances size past all its bytes,
            // which lets Unpack go on to the branch record behind it.
            Assert.Null(converter.FromBytes(bytes, 0, ref size));
            Assert.Equal(unknown.Length, size);
            var branch = Assert.IsType<memStruct_UserBranch>(Assert.Single(converter.Unpack(bytes)));
            Assert.Equal(12, branch.Branch);
        }

        [Fact]
        public void TypeNumbersPickTheClass()
        {
            IDataEntity[] records = Records.All();
            // Both sides are sorted by name because only the set of classes is compared, not their
            // order.
            Assert.Equal(records.Select(r => r.GetType()).OrderBy(t => t.Name), converter.Types.OrderBy(t => t.Name));
            foreach (IDataEntity record in records)
            {
                Assert.IsType(record.GetType(), converter.CreateInstance(record.TypeId));
                byte[] bytes = converter.ToBytes(record);
                Assert.Equal(record.ToBytes(), bytes);
                int size = 0;
                Assert.IsType(record.GetType(), converter.FromBytes(bytes, 0, ref size));
                Assert.Equal(bytes.Length, size);
            }
            Assert.Equal(99, Assert.Throws<TypeNotDefined>(() => converter.CreateInstance(99)).TypeId);
            Assert.Throws<TypeNotDefined>(() => converter.ToBytes(DispatchProxy.Create<IDataEntity, UnknownEntity>()));
        }

        [Fact]
        public void CreateKeysKeepsOnlyTheKeysInOrder()
        {
            var records = new List<IDataEntity> { Records.UserAccount(), Records.Commission() };

            IDataEntity[] keys = converter.CreateKeys(records).ToArray();

            Assert.Equal(records.Select(e => e.Key), keys.Select(e => e.Key));
            Assert.All(keys, k => Assert.False(k.IsDirty()));
            Assert.Equal("", ((memStruct_UserAccount)keys[0]).Name);
        }
    }
}
