/*
 * Checks change tracking on generated records: setters mark a field dirty, direct assignment does
 * not, and only dirty fields are written and reported. It also covers Merge, which copies the
 * fields dirty in another record of the same class, and the two ways of extracting changes. The
 * last part covers the dirty-bit trackers, which merge by OR and clone apart; a shared helper runs
 * those checks for two record classes.
 */
using System;
using System.Collections.Generic;
using Torvano.Contracts.UserManagement;
using Torvano.Shared.Serialization.Base;
using Xunit;

namespace Torvano.Contracts.UserManagement.Tests
{
    /// <summary>
    /// Change tracking and merging.
    /// </summary>
    public class ChangeTests
    {
        [Fact]
        public void SettersMarkFieldsDirtyAndOnlyDirtyFieldsAreWritten()
        {
            var sent = new memStruct_UserRestriction(7, 2);
            Assert.False(sent.IsDirty());
            sent.restrictionName_Set("max order");
            // Plain assignment bypasses tracking, so this field is neither dirty nor written and
            // reads back null. Dirty names are matched in any case.
            sent.restrictionDescription = "set without its setter";
            Assert.True(sent.IsDirty("RESTRICTIONNAME"));
            Assert.False(sent.IsDirty("restrictionDescription"));

            var received = new memStruct_UserRestriction();
            received.FromBytes(sent.ToBytes());
            Assert.Equal("5=7+2", received.Key);
            Assert.Null(received.restrictionDescription);
            // A freshly read record reports exactly the fields it received as dirty.
            Assert.Equal(new Dictionary<string, object> { { "restrictionName", "max order" } }, received.GetDirtyValues());

            sent.checkValue_Set(4);
            sent.ClearDirty("restrictionName");
            // The value is held as a double, so the expected dirty value must be 4.0; an int 4
            // would not compare equal inside the dictionary.
            Assert.Equal(new Dictionary<string, object> { { "checkValue", 4.0 } }, sent.GetDirtyValues());
            sent.ClearDirty();
            Assert.False(sent.IsDirty());
        }

        [Fact]
        public void MergeCopiesOnlyFieldsDirtyInTheOther()
        {
            var record = new memStruct_Commission(3);
            record.commisionValue_Set(1.5);
            record.commissionDescription_Set("stocks");
            var change = new memStruct_Commission(3);
            change.commissionCurrency_Set("USD");
            // This is set without its setter, so Merge leaves the record's own description in
            // place.
            change.commissionDescription = "set without its setter";

            Assert.Same(record, record.Merge(change));

            Assert.Equal("stocks", record.commissionDescription);
            Assert.Equal("USD", record.commissionCurrency);
            // After the merge the record is dirty in its own two fields plus the one taken from
            // the change.
            Assert.Equal(new[] { "commisionValue", "commissionDescription", "commissionCurrency" }, record.GetDirtyValues().Keys);
            Assert.Throws<ArgumentException>(() => record.Merge(new memStruct_UserAccount(12, 3456)));
        }

        [Fact]
        public void ChangesAreChosenByDirtyBits()
        {
            var record = new memStruct_Commission(3);
            record.commisionValue_Set(1.5);
            record.commissionDescription_Set("stocks");
            var change = new memStruct_Commission(4);
            change.commisionValue_Set(1.5);
            change.commissionDescription_Set("bonds");
            change.commissionCurrency_Set("USD");

            // GetRealChanges keeps only the change's dirty fields whose values differ and uses the
            // change's key. commisionValue is 1.5 on both sides and drops out, the description
            // differs, and the currency is new.
            var real = (memStruct_Commission)record.GetRealChanges(change);
            Assert.Equal("3=4", real.Key);
            Assert.Equal(new Dictionary<string, object> { { "commissionDescription", "bonds" }, { "commissionCurrency", "USD" } },
                real.GetDirtyValues());

            // GetChangesByDirtyBits instead uses the record's own key and values for every field
            // dirty in the given bits, so the record's unset currency comes back as null.
            var byBits = (memStruct_Commission)record.GetChangesByDirtyBits(change.GetDirtyBits());
            Assert.Equal("3=3", byBits.Key);
            Assert.Equal(new Dictionary<string, object> { { "commisionValue", 1.5 }, { "commissionDescription", "stocks" }, { "commissionCurrency", null } },
                byBits.GetDirtyValues());

            // The bits are a snapshot, so a field set on the record afterwards is not in them.
            IDataEntityDirtyBits snapshot = record.GetDirtyBits();
            record.isPrecent_Set(true);
            Assert.False(record.GetChangesByDirtyBits(snapshot).IsDirty("isPrecent"));
        }

        [Fact]
        public void TrackersMergeByOrAndCloneApart()
        {
            var login = new memStruct_LoginResult();
            login.state_Set(1);
            var loginChange = new memStruct_LoginResult();
            loginChange.ticketId_Set("T-42");
            AssertTrackerMergesAndClones(login, loginChange, "state", "ticketId");

            var commission = new memStruct_Commission(3);
            commission.isPrecent_Set(true);
            var commissionChange = new memStruct_Commission(3);
            commissionChange.commissionCurrency_Set("USD");
            AssertTrackerMergesAndClones(commission, commissionChange, "isPrecent", "commissionCurrency");
        }

        /// <summary>
        /// Clones the record's bits before merging the change's bits into them. The merged tracker
        /// then covers both fields, while the clone still covers only the record's field.
        /// </summary>
        static void AssertTrackerMergesAndClones<T>(T record, T change, string recordField, string changeField)
            where T : IDataEntity, IMergeable
        {
            IDataEntityDirtyBits bits = record.GetDirtyBits();
            var copy = (IDataEntityDirtyBits)bits.Clone();

            Assert.Same(bits, bits.Merge(change.GetDirtyBits()));

            IDataEntity merged = record.GetChangesByDirtyBits(bits);
            Assert.True(merged.IsDirty(recordField) && merged.IsDirty(changeField));
            IDataEntity copied = record.GetChangesByDirtyBits(copy);
            Assert.True(copied.IsDirty(recordField));
            Assert.False(copied.IsDirty(changeField));
        }

        [Fact]
        public void LoginResultMergeReplacesItsLists()
        {
            var record = new memStruct_LoginResult();
            record.Commissions.Add(new memStruct_Commission(1));
            var change = new memStruct_LoginResult();
            var newer = new memStruct_Commission(2);
            change.Commissions.Add(newer);
            change.Restrictions = null;

            // Lists are taken from the change even though no setter touched them. The record gets
            // a new list holding the change's element, and the change's null list replaces the
            // record's.
            record.Merge(change);

            Assert.Equal(new[] { newer }, record.Commissions);
            Assert.NotSame(change.Commissions, record.Commissions);
            Assert.Null(record.Restrictions);
        }
    }
}
