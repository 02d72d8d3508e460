/*
 * Declares the commission kinds and the numeric record-type ids, plus per-record change trackers
 * and thin record containers. Each tracker pairs a record key with a small byte array whose bits
 * flag changed fields. Merge folds another tracker of the same class into this one with a bitwise
 * OR, and Clone gives an independent copy under the same key. A tracker's ENTITY_TYPE constant is
 * taken from its record class, while EntityType names a DataEntityType member written out here, so
 * the two must be kept in step by hand.
 */
using Torvano.Shared.Serialization.Base;

namespace Torvano.Contracts.UserManagement
 {
	/// <summary>
	/// Members run from 1 to 18 with no gaps and no zero member, so default(CommisionType), which
	/// is 0, matches no named value.
	/// </summary>
	public enum CommisionType {
         /// Commision type of SELL_T_BILLS.
       SellTBills   =     1 ,
         /// Commision type of BUY_SELL_STOCK.
       BuySellStock   =     2 ,
         /// Commision type of INDEX_FUNDS.
       IndexFunds   =     3 ,
         /// Commision type of REDEMPTION_T_BILLS.
       RedemptionTBills   =     4 ,
         /// Commision type of BUY_T_BILLS.
       BuyTBills   =     5 ,
         /// Commision type of BUY_SELL_INDEX_BONDS.
       BuySellIndexBonds   =     6 ,
         /// Commision type of BUY_SELL_BONDS.
       BuySellBonds   =     7 ,
         /// Commision type of DIVIDEND.
       Dividend   =     8 ,
         /// Commision type of REDEMPTION_STOCKS.
       RedemptionStocks   =     9 ,
         /// Commision type of BONDS_CHANGE.
       BondsChange   =     10 ,
         /// Commision type of BENEFIT_STOCKS.
       BenefitStocks   =     11 ,
         /// Commision type of EXERSICE_OPTIONS.
       ExersiceOptions   =     12 ,
         /// Commision type of EXERSICE_OPTIONS_CALL1.
       ExersiceOptionsCall1   =     13 ,
         /// Commision type of SELL_BUY_OPTIONS.
       SellBuyOptions   =     14 ,
         /// Commision type of SELL_BUY_OPTIONS_CALL1.
       SellBuyOptionsCall1   =     15 ,
         /// Commision type of SELL_BUY_OPTIONS_FUTURE.
       SellBuyOptionsFuture   =     16 ,
         /// Commision type of NON_COMMIT.
       NonCommit   =     17 ,
         /// Commision type of KEEP_FEE.
       KeepFee   =     18 ,
	}

	/// <summary>
	/// Numeric ids for each record type. The values are not in declaration order and skip nothing
	/// from 1 to 10. Each record's ENTITY_TYPE constant repeats one of these numbers, and its
	/// tracker and the converter take it from there, so a renumbering here must be matched there.
	/// </summary>
	public enum DataEntityType {
		memStruct_Capability_Type =  1 ,
		memStruct_ChangePasswordResult_Type =  2 ,
		memStruct_Commission_Type =  3 ,
		memStruct_ExchangeCapability_Type =  7 ,
		memStruct_LoginResult_Type =  4 ,
		memStruct_UserAccount_Type =  8 ,
		memStruct_UserAttribute_Type =  10 ,
		memStruct_UserBranch_Type =  9 ,
		memStruct_UserRestriction_Type =  5 ,
		Test_Type =  6 ,
	}

	/// <summary>
	/// Tracks changed fields of one keyed record in a single byte, so at most eight field flags
	/// fit.
	/// </summary>
	public class memStruct_ExchangeCapability_DirtyBits : IDataEntityDirtyBits {
		/// <summary>
		/// Copied from the record class at compile time, so TypeId follows any change there, but
		/// EntityType below does not.
		/// </summary>
		public const int ENTITY_TYPE = memStruct_ExchangeCapability.ENTITY_TYPE;
		private string m_Key;
		/// <summary>
		/// Internal rather than private so Merge and Clone can read the array of another instance
		/// directly; one bit per tracked field.
		/// </summary>
		internal byte[] m_DirtyBits = new byte[1];
		public memStruct_ExchangeCapability_DirtyBits(string key)
		{
		  m_Key = key;
		}

		public int TypeId
		{
			get
			{
				return ENTITY_TYPE;
			}
		}

		public string Key
		{
			get
			{
				return m_Key;
			}
		}

		public DataEntityType EntityType {
			get {
				// Hard-coded member, value 7; it must name the same type as ENTITY_TYPE, and
				// nothing here checks that.
				return DataEntityType.memStruct_ExchangeCapability_Type;
			}
		}

		/// <summary>
		/// Mutates and returns this tracker; the argument is only read. A tracker of another class
		/// makes the cast throw InvalidCastException, and null passes the cast but then throws
		/// NullReferenceException on the field access.
		/// </summary>
		public IDirtyMergeable Merge(IDirtyMergeable mergeable)
		{
			memStruct_ExchangeCapability_DirtyBits o = (memStruct_ExchangeCapability_DirtyBits)mergeable;
			// OR keeps every flag set in either tracker, e.g. 0b0101 | 0b0011 gives 0b0111, so
			// merging never clears a flag and merging twice changes nothing.
			m_DirtyBits[0] = (byte)(m_DirtyBits[0] | o.m_DirtyBits[0]);
			return this;
		}
		public object Clone() {
			// Going through the constructor gives the copy its own fresh array, so later merges
			// into either tracker do not affect the other.
			memStruct_ExchangeCapability_DirtyBits instance = new memStruct_ExchangeCapability_DirtyBits(Key);
			instance.m_DirtyBits[0] = m_DirtyBits[0];
			return instance;
		}
	}

	/// <summary>
	/// Adds nothing beyond handing the record to DataEntityContainer.
	/// </summary>
	public class memStruct_LoginResult_Container : DataEntityContainer<memStruct_LoginResult> {
		public memStruct_LoginResult_Container(memStruct_LoginResult ctor_memStruct_LoginResult) : base( ctor_memStruct_LoginResult) {}
	}

	public class memStruct_LoginResult_DirtyBits : IDataEntityDirtyBits {
		public const int ENTITY_TYPE = memStruct_LoginResult.ENTITY_TYPE;
		private string m_Key;
		/// <summary>
		/// Three bytes give room for up to 24 field flags.
		/// </summary>
		internal byte[] m_DirtyBits = new byte[3];
		public memStruct_LoginResult_DirtyBits(string key)
		{
		  m_Key = key;
		}

		public int TypeId
		{
			get
			{
				return ENTITY_TYPE;
			}
		}

		public string Key
		{
			get
			{
				return m_Key;
			}
		}

		public DataEntityType EntityType {
			get {
				return DataEntityType.memStruct_LoginResult_Type;
			}
		}

		public IDirtyMergeable Merge(IDirtyMergeable mergeable)
		{
			memStruct_LoginResult_DirtyBits o = (memStruct_LoginResult_DirtyBits)mergeable;
			// Each byte is merged by index; if the array length changes, Merge and Clone must both
			// be updated, or the extra bytes are silently dropped.
			m_DirtyBits[0] = (byte)(m_DirtyBits[0] | o.m_DirtyBits[0]);
			m_DirtyBits[1] = (byte)(m_DirtyBits[1] | o.m_DirtyBits[1]);
			m_DirtyBits[2] = (byte)(m_DirtyBits[2] | o.m_DirtyBits[2]);
			return this;
		}
		public object Clone() {
			memStruct_LoginResult_DirtyBits instance = new memStruct_LoginResult_DirtyBits(Key);
			// Copies all three bytes one by one, for the same reason as in Merge.
			instance.m_DirtyBits[0] = m_DirtyBits[0];
			instance.m_DirtyBits[1] = m_DirtyBits[1];
			instance.m_DirtyBits[2] = m_DirtyBits[2];
			return instance;
		}
	}

	public class memStruct_UserAccount_Container : DataEntityContainer<memStruct_UserAccount> {
		public memStruct_UserAccount_Container(memStruct_UserAccount ctor_memStruct_UserAccount) : base( ctor_memStruct_UserAccount) {}
	}

	/// <summary>
	/// Same single-byte tracker pattern, for user account records.
	/// </summary>
	public class memStruct_UserAccount_DirtyBits : IDataEntityDirtyBits {
		public const int ENTITY_TYPE = memStruct_UserAccount.ENTITY_TYPE;
		private string m_Key;
		/// <summary>
		/// One byte, so up to eight field flags for this record type.
		/// </summary>
		internal byte[] m_DirtyBits = new byte[1];
		public memStruct_UserAccount_DirtyBits(string key)
		{
		  m_Key = key;
		}

		public int TypeId
		{
			get
			{
				return ENTITY_TYPE;
			}
		}

		public string Key
		{
			get
			{
				return m_Key;
			}
		}

		public DataEntityType EntityType {
			get {
				return DataEntityType.memStruct_UserAccount_Type;
			}
		}

		public IDirtyMergeable Merge(IDirtyMergeable mergeable)
		{
			memStruct_UserAccount_DirtyBits o = (memStruct_UserAccount_DirtyBits)mergeable;
			// Bitwise OR of the single byte; an all-zero argument leaves this tracker unchanged.
			m_DirtyBits[0] = (byte)(m_DirtyBits[0] | o.m_DirtyBits[0]);
			return this;
		}
		public object Clone() {
			memStruct_UserAccount_DirtyBits instance = new memStruct_UserAccount_DirtyBits(Key);
			instance.m_DirtyBits[0] = m_DirtyBits[0];
			return instance;
		}
	}

	public class memStruct_UserAttribute_Container : DataEntityContainer<memStruct_UserAttribute> {
		public memStruct_UserAttribute_Container(memStruct_UserAttribute ctor_memStruct_UserAttribute) : base( ctor_memStruct_UserAttribute) {}
	}

	/// <summary>
	/// Tracker for user attribute records, keyed like the others.
	/// </summary>
	public class memStruct_UserAttribute_DirtyBits : IDataEntityDirtyBits {
		public const int ENTITY_TYPE = memStruct_UserAttribute.ENTITY_TYPE;
		private string m_Key;
		internal byte[] m_DirtyBits = new byte[1];
		public memStruct_UserAttribute_DirtyBits(string key)
		{
		  m_Key = key;
		}

		public int TypeId
		{
			get
			{
				return ENTITY_TYPE;
			}
		}

		public string Key
		{
			get
			{
				return m_Key;
			}
		}

		public DataEntityType EntityType {
			get {
				// Value 10 in DataEntityType, the highest id in that enum.
				return DataEntityType.memStruct_UserAttribute_Type;
			}
		}

		public IDirtyMergeable Merge(IDirtyMergeable mergeable)
		{
			memStruct_UserAttribute_DirtyBits o = (memStruct_UserAttribute_DirtyBits)mergeable;
			// Flags already set here stay set whatever the argument holds.
			m_DirtyBits[0] = (byte)(m_DirtyBits[0] | o.m_DirtyBits[0]);
			return this;
		}
		public object Clone() {
			memStruct_UserAttribute_DirtyBits instance = new memStruct_UserAttribute_DirtyBits(Key);
			instance.m_DirtyBits[0] = m_DirtyBits[0];
			return instance;
		}
	}

	public class memStruct_UserBranch_Container : DataEntityContainer<memStruct_UserBranch> {
		public memStruct_UserBranch_Container(memStruct_UserBranch ctor_memStruct_UserBranch) : base( ctor_memStruct_UserBranch) {}
	}

	/// <summary>
	/// Tracker for user branch records; its Key is whatever string the caller passed, and the
	/// constructor does not check it.
	/// </summary>
	public class memStruct_UserBranch_DirtyBits : IDataEntityDirtyBits {
		public const int ENTITY_TYPE = memStruct_UserBranch.ENTITY_TYPE;
		private string m_Key;
		internal byte[] m_DirtyBits = new byte[1];
		public memStruct_UserBranch_DirtyBits(string key)
		{
		  m_Key = key;
		}

		public int TypeId
		{
			get
			{
				return ENTITY_TYPE;
			}
		}

		public string Key
		{
			get
			{
				return m_Key;
			}
		}

		public DataEntityType EntityType {
			get {
				// Value 9; this must agree with the ENTITY_TYPE taken from the record class.
				return DataEntityType.memStruct_UserBranch_Type;
			}
		}

		public IDirtyMergeable Merge(IDirtyMergeable mergeable)
		{
			memStruct_UserBranch_DirtyBits o = (memStruct_UserBranch_DirtyBits)mergeable;
			// The same one-byte OR as in the other single-byte trackers.
			m_DirtyBits[0] = (byte)(m_DirtyBits[0] | o.m_DirtyBits[0]);
			return this;
		}
		public object Clone() {
			memStruct_UserBranch_DirtyBits instance = new memStruct_UserBranch_DirtyBits(Key);
			instance.m_DirtyBits[0] = m_DirtyBits[0];
			return instance;
		}
	}

	public class memStruct_UserRestriction_Container : DataEntityContainer<memStruct_UserRestriction> {
		public memStruct_UserRestriction_Container(memStruct_UserRestriction ctor_memStruct_UserRestriction) : base( ctor_memStruct_UserRestriction) {}
	}

	/// <summary>
	/// Tracker for user restriction records, with one flag byte.
	/// </summary>
	public class memStruct_UserRestriction_DirtyBits : IDataEntityDirtyBits {
		public const int ENTITY_TYPE = memStruct_UserRestriction.ENTITY_TYPE;
		private string m_Key;
		internal byte[] m_DirtyBits = new byte[1];
		public memStruct_UserRestriction_DirtyBits(string key)
		{
		  m_Key = key;
		}

		public int TypeId
		{
			get
			{
				return ENTITY_TYPE;
			}
		}

		public string Key
		{
			get
			{
				return m_Key;
			}
		}

		public DataEntityType EntityType {
			get {
				return DataEntityType.memStruct_UserRestriction_Type;
			}
		}

		public IDirtyMergeable Merge(IDirtyMergeable mergeable)
		{
			memStruct_UserRestriction_DirtyBits o = (memStruct_UserRestriction_DirtyBits)mergeable;
			// Only byte 0 exists here, so a single OR covers the whole state.
			m_DirtyBits[0] = (byte)(m_DirtyBits[0] | o.m_DirtyBits[0]);
			return this;
		}
		public object Clone() {
			// The copy keeps the same Key, so both trackers still refer to the same record.
			memStruct_UserRestriction_DirtyBits instance = new memStruct_UserRestriction_DirtyBits(Key);
			instance.m_DirtyBits[0] = m_DirtyBits[0];
			return instance;
		}
	}

	public class Test_Container : DataEntityContainer<Test> {
		public Test_Container(Test ctor_Test) : base( ctor_Test) {}
	}

	/// <summary>
	/// Tracker for Test records; it follows the same one-byte pattern.
	/// </summary>
	public class Test_DirtyBits : IDataEntityDirtyBits {
		public const int ENTITY_TYPE = Test.ENTITY_TYPE;
		private string m_Key;
		internal byte[] m_DirtyBits = new byte[1];
		public Test_DirtyBits(string key)
		{
		  m_Key = key;
		}

		public int TypeId
		{
			get
			{
				return ENTITY_TYPE;
			}
		}

		public string Key
		{
			get
			{
				return m_Key;
			}
		}

		public DataEntityType EntityType {
			get {
				// Value 6 in DataEntityType.
				return DataEntityType.Test_Type;
			}
		}

		public IDirtyMergeable Merge(IDirtyMergeable mergeable)
		{
			Test_DirtyBits o = (Test_DirtyBits)mergeable;
			// After the merge this tracker holds the union of both flag sets.
			m_DirtyBits[0] = (byte)(m_DirtyBits[0] | o.m_DirtyBits[0]);
			return this;
		}
		public object Clone() {
			Test_DirtyBits instance = new Test_DirtyBits(Key);
			// The copy's array is distinct from this one's, so clearing flags on either side
			// leaves the other untouched.
			instance.m_DirtyBits[0] = m_DirtyBits[0];
			return instance;
		}
	}
}
