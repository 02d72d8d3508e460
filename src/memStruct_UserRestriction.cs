/*
 * Holds one user restriction record keyed by restrictionCode and permitType, with three data
 * fields whose changes are tracked as bits in a single dirty byte. The setters and _Prop
 * properties of the data fields set those bits, but the key setters do not. ToBytes writes the
 * type id, both keys and only the dirty data fields as tagged values ended by a zero tag.
 * FromBytes reads that stream back through the same properties, so decoded data fields come back
 * dirty. Merge, GetRealChanges and GetChangesByDirtyBits use the same bits to combine instances or
 * pull out just the changed fields, and the string-keyed methods reach fields by case-insensitive
 * name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvano.Shared.Serialization.Base;

namespace Torvano.Contracts.UserManagement {
	/// <summary>
	/// Each wire tag is the field number from StrongTypeField shifted left by five bits plus a
	/// value type in the low five bits: restrictionCode (1) gives 0x23, restrictionName (2) gives
	/// 0x41, restrictionDescription (3) gives 0x61, permitType (4) gives 0x83, and checkValue (5)
	/// starts at 0xa0. FromBytes splits tags the same way with tag &amp; 0x1F, so field numbers and
	/// tag constants must change together.
	/// </summary>
	[StrongTypeEntity(memStruct_UserRestriction.ENTITY_TYPE)]
	public class memStruct_UserRestriction: IDataEntity, IMergeable, ICloneable {

		#region Fields ---------------------------------------------------------

		/// <summary>
		/// First key field. It has no dirty bit, and ToBytes writes it on every call under tag 0x23
		/// whatever changed.
		/// </summary>
		[StrongTypeField(1, IsKey = true)]
		public int restrictionCode;

		[StrongTypeField(2)]
		public string restrictionName;

		[StrongTypeField(3)]
		public string restrictionDescription;

		/// <summary>
		/// Second key field. Like restrictionCode it is always serialized and is left alone by
		/// Merge and the dirty-value methods.
		/// </summary>
		[StrongTypeField(4, IsKey = true)]
		public int permitType;

		/// <summary>
		/// The only data field with a numeric wire form. Its encoding depends on
		/// checkValue_precision and checkValue_TypeCode, not just on this value.
		/// </summary>
		[StrongTypeField(5)]
		public double checkValue;

		/// <summary>
		/// Bytes consumed by the last FromBytes call, counting the type header and the zero
		/// terminator. It stays 0 until a decode reaches a terminator.
		/// </summary>
		private int m_DeserializedSize;
		/// <summary>
		/// Holds the enum's default value, cast to 0, until set. At 0 checkValue goes on the wire
		/// as a raw double.
		/// </summary>
		private Precision checkValue_precision;

		#endregion ---------------------------------------------------------

		#region Constants ------------------------------------------------------
		/// <summary>
		/// Written first by ToBytes and ToBytes1, used as the prefix of Key and checked by Get to
		/// filter mixed entity arrays.
		/// </summary>
		public const int ENTITY_TYPE = 5;
		private const string ENTITY_HASH = "4303d955d4eb21384823728240a77652";
		private readonly DateTime ENTITY_DATE = new DateTime(2020, 3, 25, 13, 59, 18);
		#endregion ---------------------------------------------------------

		#region Type Declaration -----------------------------------------------
		public int TypeId {
			get { return memStruct_UserRestriction.ENTITY_TYPE; }
		}

		public string EntityHash {
			get { return "BACK_COMPATIBILITY_1"; }
		}

		public DateTime EntityDate {
			get { return this.ENTITY_DATE; }
		}

		public string Namespace {
			get { return "Torvano.Contracts.UserManagement"; }
		}

		public string Key {
			// Joins the type id and both keys, so code 7 with permit 2 gives "5=7+2". GetDirtyBits
			// stores this string with the dirty snapshot.
			get { return String.Format("5={0}+{1}", restrictionCode, permitType); }
		}

		public DataEntityType EntityType {
			get { return DataEntityType.memStruct_UserRestriction_Type; }
		}

		public string Friendly {
			get { return ""; }
		}

		/// <summary>
		/// Casts every element and throws InvalidCastException if any entry is another entity
		/// class. Null entries pass through as null.
		/// </summary>
		public static memStruct_UserRestriction[] Cast(IDataEntity[] entities) {
				return Array.ConvertAll<IDataEntity, memStruct_UserRestriction>(entities,
					delegate(IDataEntity o) { return (memStruct_UserRestriction)o; });
		}

		/// <summary>
		/// Unlike Cast, this skips entries whose TypeId differs from 5 instead of failing, so a
		/// mixed array yields only the restriction records.
		/// </summary>
		public static memStruct_UserRestriction[] Get(IDataEntity[] entities) {
			List<memStruct_UserRestriction> ret = new List<memStruct_UserRestriction>();
			foreach (IDataEntity ent in entities) {
				if (ent.TypeId != ENTITY_TYPE) continue;
				ret.Add((memStruct_UserRestriction)ent);
			}
			return ret.ToArray();
		}
		#endregion --------------------------------------------------------------

		#region Converter Maintenance ------------------------------------------
		/// <summary>
		/// Static, so every instance shares one converter object.
		/// </summary>
		private static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();
		public IDataEntityConverter DataEntityConverter {
			get { return m_IDataEntityConverter; }
		}
		#endregion ---------------------------------------------------------

		#region Instance data maintenance & persistency dirty status -----------
		/// <summary>
		/// Set to Overwrite here, and nothing in this class assigns it again.
		/// </summary>
		private MergeHint m_MergeHints = MergeHint.Overwrite;
		/// <summary>
		/// One byte of change flags: bit 1 restrictionName, bit 2 restrictionDescription, bit 4
		/// checkValue. The "any dirty" checks mask with 127, while IsDirty() tests all eight bits.
		/// </summary>
		private Byte[] m_DirtyBits = new Byte[1];
		// Wire type code used when encoding checkValue (Double by default)
		private int checkValue_TypeCode = 12;
		#endregion ---------------------------------------------------------

		#region Constructors & Destructor --------------------------------------
		/// <summary>
		/// Leaves both keys at 0 and all flags clear. Clone, CreateInstance and the
		/// change-extraction methods start from this and then fill keys themselves.
		/// </summary>
		[Obsolete("Do not use the default contructor")]
		public memStruct_UserRestriction() {
		}

		/// <summary>
		/// Sets only the keys. The new instance has no dirty bits, so ToBytes would emit just the
		/// two keys.
		/// </summary>
		public memStruct_UserRestriction(int key_restrictionCode, int key_permitType) {
			restrictionCode = key_restrictionCode;
			permitType = key_permitType;
		}
		#endregion ---------------------------------------------------------

		#region DeserializedSize Property Maintenance -----------------------
		/// <summary>
		/// Valid only after FromBytes has reached a zero tag. It is not reset by encoding or by
		/// other setters.
		/// </summary>
		public int DeserializedSize {
			get { return m_DeserializedSize; }
		}
		#endregion --------------------------------------------------------------

		#region Field 'restrictionCode' Method Maintenance -----------------------
		public String restrictionCode_Name() {
			return "restrictionCode";
		}

		/// <summary>
		/// Key setters do not touch m_DirtyBits, so changing a key never makes the record look
		/// dirty.
		/// </summary>
		public void restrictionCode_Set(int restrictionCode_new) {
			restrictionCode = restrictionCode_new;
		}

		/// <summary>
		/// FromBytes assigns the decoded key through this property, which is why decoding a key
		/// leaves no dirty bit.
		/// </summary>
		public int restrictionCode_Prop {
			get { return restrictionCode; }
			set { restrictionCode = value; }
		}

		public Boolean restrictionCode_Equals(int restrictionCode_value) {
			return (restrictionCode == restrictionCode_value);
		}

		/// <summary>
		/// Unboxes with (int), so a boxed long or string throws InvalidCastException rather than
		/// returning false. FieldEquals screens out null before calling this.
		/// </summary>
		public Boolean restrictionCode_EqualsObj(Object restrictionCode_value) {
			return (restrictionCode == (int)restrictionCode_value);
		}

		/// <summary>
		/// Uses int.TryParse, so text that does not parse leaves the current code unchanged with no
		/// signal to the caller.
		/// </summary>
		public void restrictionCode_Set(String restrictionCode_new) {
			int temp;
			if (int.TryParse(restrictionCode_new, out temp)) {
				restrictionCode = temp;
			}
		}

		/// <summary>
		/// On a failed parse the fallback is stored instead, so this overload always assigns a
		/// value.
		/// </summary>
		public void restrictionCode_Set(String restrictionCode_new, int defaultValue) {
			int temp;
			if (!int.TryParse(restrictionCode_new, out temp)) {
				temp = defaultValue;
			}
			restrictionCode = temp;
		}

		#endregion ---------------------------------------------------------

		#region Field 'restrictionName' Method Maintenance -----------------------
		public String restrictionName_Name() {
			return "restrictionName";
		}

		/// <summary>
		/// Reads bit 1 of the dirty byte, the same bit ToBytes, Merge and GetDirtyValues test for
		/// this field.
		/// </summary>
		public Boolean restrictionName_IsDirty() {
			return !((m_DirtyBits[0] & 1) == 0);
		}

		public String restrictionName_Get() {
			return restrictionName;
		}

		/// <summary>
		/// Marks the field dirty even when the new value equals the old one, so it will be
		/// serialized and merged anyway.
		/// </summary>
		public void restrictionName_Set(String restrictionName_new) {
			restrictionName = restrictionName_new;
			m_DirtyBits[0] |= 1;
		}

		/// <summary>
		/// FromBytes decodes into this property, so a decoded name is flagged dirty just like a
		/// caller's assignment.
		/// </summary>
		public String restrictionName_Prop {
			get { return restrictionName; }
			set {
				restrictionName = value;
				m_DirtyBits[0] |= 1;
			}
		}

		/// <summary>
		/// String equality compares characters ordinally, and two nulls count as equal.
		/// </summary>
		public Boolean restrictionName_Equals(String restrictionName_value) {
			return (restrictionName == restrictionName_value);
		}

		public Boolean restrictionName_EqualsObj(Object restrictionName_value) {
			return (restrictionName == (string)restrictionName_value);
		}

		public System.Type restrictionName_Type {
			get { return typeof(String); }
		}

		/// <summary>
		/// 254 is every bit except bit 1, so only this field's flag is cleared.
		/// </summary>
		public void restrictionName_ClearDirty() {
			m_DirtyBits[0] &= 254;
		}

		#endregion ---------------------------------------------------------

		#region Field 'restrictionDescription' Method Maintenance -----------------------
		public String restrictionDescription_Name() {
			return "restrictionDescription";
		}

		public Boolean restrictionDescription_IsDirty() {
			// Reads bit 2, the flag the description setters raise and ToBytes checks before
			// writing tag 0x61.
			return !((m_DirtyBits[0] & 2) == 0);
		}

		public String restrictionDescription_Get() {
			return restrictionDescription;
		}

		/// <summary>
		/// Sets bit 2 unconditionally, including when the value is null. ToBytes then writes a
		/// zero-length string for it.
		/// </summary>
		public void restrictionDescription_Set(String restrictionDescription_new) {
			restrictionDescription = restrictionDescription_new;
			m_DirtyBits[0] |= 2;
		}

		public String restrictionDescription_Prop {
			get { return restrictionDescription; }
			set {
				restrictionDescription = value;
				m_DirtyBits[0] |= 2;
			}
		}

		public Boolean restrictionDescription_Equals(String restrictionDescription_value) {
			return (restrictionDescription == restrictionDescription_value);
		}

		public Boolean restrictionDescription_EqualsObj(Object restrictionDescription_value) {
			return (restrictionDescription == (string)restrictionDescription_value);
		}

		public System.Type restrictionDescription_Type {
			get { return typeof(String); }
		}

		public void restrictionDescription_ClearDirty() {
			// 253 clears bit 2 and keeps the other flags.
			m_DirtyBits[0] &= 253;
		}

		#endregion ---------------------------------------------------------

		#region Field 'permitType' Method Maintenance -----------------------
		public String permitType_Name() {
			return "permitType";
		}

		/// <summary>
		/// Key field, so no dirty bit is set. It is written on every ToBytes call anyway.
		/// </summary>
		public void permitType_Set(int permitType_new) {
			permitType = permitType_new;
		}

		public int permitType_Prop {
			get { return permitType; }
			set { permitType = value; }
		}

		public Boolean permitType_Equals(int permitType_value) {
			return (permitType == permitType_value);
		}

		public Boolean permitType_EqualsObj(Object permitType_value) {
			// Throws InvalidCastException when the boxed value is not an int.
			return (permitType == (int)permitType_value);
		}

		public void permitType_Set(String permitType_new) {
			int temp;
			if (int.TryParse(permitType_new, out temp)) {
				permitType = temp;
			}
		}

		/// <summary>
		/// Falls back to defaultValue when parsing fails, so permitType is always overwritten.
		/// </summary>
		public void permitType_Set(String permitType_new, int defaultValue) {
			int temp;
			if (!int.TryParse(permitType_new, out temp)) {
				temp = defaultValue;
			}
			permitType = temp;
		}

		#endregion ---------------------------------------------------------

		#region Field 'checkValue' Method Maintenance -----------------------
		public String checkValue_Name() {
			return "checkValue";
		}

		/// <summary>
		/// Bit 4 is the checkValue flag that gates the DECIMAL block in ToBytes and ToBytes1.
		/// </summary>
		public Boolean checkValue_IsDirty() {
			return !((m_DirtyBits[0] & 4) == 0);
		}

		public double checkValue_Get() {
			return checkValue;
		}

		/// <summary>
		/// Sets the flag even for an unchanged value. Setting this does not change the wire
		/// precision.
		/// </summary>
		public void checkValue_Set(double checkValue_new) {
			checkValue = checkValue_new;
			m_DirtyBits[0] |= 4;
		}

		public double checkValue_Prop {
			get { return checkValue; }
			set {
				checkValue = value;
				m_DirtyBits[0] |= 4;
			}
		}

		/// <summary>
		/// Plain double equality: NaN never equals itself, and 0.0 equals -0.0.
		/// </summary>
		public Boolean checkValue_Equals(double checkValue_value) {
			return (checkValue == checkValue_value);
		}

		public Boolean checkValue_EqualsObj(Object checkValue_value) {
			return (checkValue == (double)checkValue_value);
		}

		public System.Type checkValue_Type {
			get { return typeof(double); }
		}

		/// <summary>
		/// 251 clears bit 4 only.
		/// </summary>
		public void checkValue_ClearDirty() {
			m_DirtyBits[0] &= 251;
		}

		/// <summary>
		/// double.TryParse follows the current culture's number format, so decimal separators
		/// depend on the thread culture. The flag is set only when parsing succeeds.
		/// </summary>
		public void checkValue_Set(String checkValue_new) {
			double temp;
			if (!double.TryParse(checkValue_new, out temp)) {
				return;
			}
			checkValue = temp;
			 m_DirtyBits[0] |= 4;
		}

		/// <summary>
		/// Always stores a value and raises bit 4, even when the fallback was used.
		/// </summary>
		public void checkValue_Set(String checkValue_new, double defaultValue) {
			double temp;
			if (!double.TryParse(checkValue_new, out temp)) {
				temp = defaultValue;
			}
			checkValue = temp;
			 m_DirtyBits[0] |= 4;
		}

		/// <summary>
		/// Picks the wire type code from the multiplier: precision 100 gives code 14, so ToBytes
		/// tags checkValue as 0xa0 | 14 = 0xae and writes round(value × 100) as a long. Precision 1
		/// gives code 5, the Int64 code. Values outside the listed cases leave the previous code in
		/// place.
		/// </summary>
		public Precision checkValue_Precision {
			get { return checkValue_precision; }
			set {
				checkValue_precision = value;
				// Precision is the decimal multiplier used on the wire
				switch((int)checkValue_precision) {
					case 0: checkValue_TypeCode = 12; break;
					case 1: checkValue_TypeCode = 5; break;
					case 10: checkValue_TypeCode = 13; break;
					case 100: checkValue_TypeCode = 14; break;
					case 1000: checkValue_TypeCode = 15; break;
					case 10000: checkValue_TypeCode = 16; break;
					case 100000: checkValue_TypeCode = 17; break;
					case 1000000: checkValue_TypeCode = 18; break;
				}
			}
		}

		#endregion ---------------------------------------------------------

		#region Factory methods ------------------------------------------------
		/// <summary>
		/// Returns a fresh instance with no dirty bits and no data values. With copyKey false the
		/// keys are left at 0 too.
		/// </summary>
		public IDataEntity CreateInstance(Boolean copyKey) {
			memStruct_UserRestriction target_obj = new memStruct_UserRestriction();
			if (copyKey) {
				target_obj.restrictionCode = restrictionCode;
				target_obj.permitType = permitType;
			}
			return target_obj;
		}
        #endregion ---------------------------------------------------------
 
		#region Serialization support (2.0 Runtime Framework) ------------------

		/// <summary>
		/// Layout: type id, tag 0x23 with restrictionCode, tag 0x83 with permitType, then one
		/// tagged value for each dirty data field, then a zero byte. Clean fields are left out, so
		/// an instance with no dirty bits gives just type, keys and terminator.
		/// </summary>
		public byte[] ToBytes() {
			List<Byte> serial_data = new List<Byte>();
			// The type id is written as an unsigned value, which FromBytes skips without checking.
			serial_data.AddRange(Converter.GetBytes((uint)ENTITY_TYPE));
			// Encoding restrictionCode as INTEGER
			serial_data.AddRange(Converter.GetBytes((uint)0x23));
			serial_data.AddRange(Converter.GetBytes(restrictionCode));
			// Encoding permitType as INTEGER
			serial_data.AddRange(Converter.GetBytes((uint)0x83));
			serial_data.AddRange(Converter.GetBytes(permitType));
			// Bits 1, 2 and 4 are the only ones tested below, so this guard just avoids three
			// tests when none are set.
			if ((m_DirtyBits[0] & 127) != 0) { // Any dirty?
				// Encoding restrictionName as STRING
				if ((m_DirtyBits[0] & 1) != 0) { // restrictionName dirty
					serial_data.AddRange(Converter.GetBytes((uint)0x41));
					// A null name is written as length 0, so after a round trip it comes back as
					// an empty string, not null.
					byte[] restrictionName_bytes = restrictionName != null ? Encoding.UTF8.GetBytes(restrictionName) : new Byte[0];
					serial_data.AddRange(Converter.GetBytes(restrictionName_bytes.Length));
					serial_data.AddRange(restrictionName_bytes);
				}
				// Encoding restrictionDescription as STRING
				if ((m_DirtyBits[0] & 2) != 0) { // restrictionDescription dirty
					serial_data.AddRange(Converter.GetBytes((uint)0x61));
					// Same null-to-empty rule as restrictionName: a null description decodes as
					// "".
					byte[] restrictionDescription_bytes = restrictionDescription != null ? Encoding.UTF8.GetBytes(restrictionDescription) : new Byte[0];
					serial_data.AddRange(Converter.GetBytes(restrictionDescription_bytes.Length));
					serial_data.AddRange(restrictionDescription_bytes);
				}
				// Encoding checkValue as DECIMAL
				if ((m_DirtyBits[0] & 4) != 0) { // checkValue dirty
					// The tag carries the encoding: with the default code 12 the tag is 0xac and a
					// raw double follows.
					serial_data.AddRange(Converter.GetBytes((uint)(0xa0 | checkValue_TypeCode)));
					// Precision 0 falls through to the raw double branch. Any multiplier of 1 or
					// more switches to a rounded long.
					if ((int)checkValue_precision >= 1) {
						// Rounds half away from zero before truncating to long: 1.25 at precision
						// 10 gives 12.5 + 0.5 = 13, and -1.25 gives -12.5 - 0.5 = -13. FromBytes
						// divides 13 by 10 for code 13 and gets back 1.3.
						serial_data.AddRange(Converter.GetBytes((long)(checkValue * (int)checkValue_precision + (checkValue < 0 ? -0.5 : +0.5))));
					} else {
						serial_data.AddRange(Converter.GetBytes(checkValue));
					}
				}
			}
			// Tag 0 ends the record. FromBytes stops there and reports the bytes read.
			serial_data.Add(0); // End of encoding
			return serial_data.ToArray();
		}

		/// <summary>
		/// Writes a different layout from ToBytes: the type id, a length prefix, then the raw dirty
		/// mask bytes followed by the same tagged fields, with no zero terminator. FromBytes reads
		/// the ToBytes layout, where a tag follows the type id directly.
		/// </summary>
		public byte[] ToBytes1() {
			int mask_count = 1;
			// mask_count starts at 1 and is raised when a mask byte has bit 128 set. A zero mask
			// byte stops the scan early.
			for (int i = 0; i < 1; i++) {
				if (m_DirtyBits[i] == 0) break;
				if ((m_DirtyBits[i] & 128) != 0) mask_count++;
			}
			// Unlike ToBytes, the type id goes through the int overload here.
			List<Byte> serial_data = new List<Byte>(Converter.GetBytes(ENTITY_TYPE));
			List<Byte> tlv_data = new List<Byte>(); // Tag, Length, Value
			//		Create mask from 1st to mask_count bytes
			for (int i = 0; i < mask_count; i++) {
				// The mask bytes let a reader see which fields follow before reading any tags.
				tlv_data.Add(m_DirtyBits[i]);
			}
			// Encoding restrictionCode as LEB128
			tlv_data.AddRange(Converter.GetBytes((uint)0x23));
			tlv_data.AddRange(Converter.GetBytes(restrictionCode));
			// Encoding permitType as LEB128
			tlv_data.AddRange(Converter.GetBytes((uint)0x83));
			tlv_data.AddRange(Converter.GetBytes(permitType));
			// Any dirty?
			if ((m_DirtyBits[0] & 127) != 0) { // Any dirty?
				// Encoding restrictionName as UTF8 STRING
				if ((m_DirtyBits[0] & 1) != 0) { // restrictionName dirty
					tlv_data.AddRange(Converter.GetBytes((uint)0x41));
					byte[] restrictionName_bytes = restrictionName != null ? Encoding.UTF8.GetBytes(restrictionName) : new Byte[0];
					tlv_data.AddRange(Converter.GetBytes(restrictionName_bytes.Length));
					tlv_data.AddRange(restrictionName_bytes);
				}
				// Encoding restrictionDescription as UTF8 STRING
				if ((m_DirtyBits[0] & 2) != 0) { // restrictionDescription dirty
					tlv_data.AddRange(Converter.GetBytes((uint)0x61));
					byte[] restrictionDescription_bytes = restrictionDescription != null ? Encoding.UTF8.GetBytes(restrictionDescription) : new Byte[0];
					tlv_data.AddRange(Converter.GetBytes(restrictionDescription_bytes.Length));
					tlv_data.AddRange(restrictionDescription_bytes);
				}
				// Encoding checkValue as DECIMAL
				if ((m_DirtyBits[0] & 4) != 0) { // checkValue dirty
					tlv_data.AddRange(Converter.GetBytes((uint)(0xa0 | checkValue_TypeCode)));
					if ((int)checkValue_precision >= 1) {
						tlv_data.AddRange(Converter.GetBytes((long)(checkValue * (int)checkValue_precision + (checkValue < 0 ? -0.5 : +0.5))));
					} else {
						tlv_data.AddRange(Converter.GetBytes(checkValue));
					}
				}
			}
			// The prefix counts only the mask and tagged field bytes, not the type id or the
			// prefix itself.
			serial_data.AddRange(Converter.GetBytes(tlv_data.Count));
			serial_data.AddRange(tlv_data);

			return serial_data.ToArray();
		}

		/// <summary>
		/// Decodes from the start of the buffer. The return value is the record's length in bytes.
		/// </summary>
		public int FromBytes(byte[] bytes) {
			return FromBytes(bytes, 0);
		}

		/// <summary>
		/// Reads tags until a zero tag and returns offs minus start_offs, so a caller can step
		/// through records packed back to back. Fields absent from the stream keep their current
		/// values, and earlier dirty bits are not cleared first.
		/// </summary>
		public int FromBytes(byte[] bytes, int offs) {
			int start_offs = offs;
			int tlen = 0; // temporary length
			// Skip TYPE
			Converter.ToUInt32(bytes, offs, ref tlen);
			offs += tlen;
			while (true) {
				tlen = 0;
				// Each Converter read reports its byte width through tlen, and offs moves on by
				// that amount. This is why tlen is reset to 0 before every read.
				uint tag = Converter.ToUInt32(bytes, offs, ref tlen);
				offs += tlen;
				// The size is stored before returning, and DeserializedSize reads it afterwards.
				if (tag == 0) {
					m_DeserializedSize = offs - start_offs;
					return m_DeserializedSize; // Stop without counting
				}
				bool skip = false;
				// The low five bits choose how the value bytes are read. The full tag chooses
				// which field they go into.
				uint value_type = tag & 0x1F;
				switch (tag) {

					// Tags 35 to 57, skipping 42 and 43, are field 1 with value types 3–9 and
					// 12–25. Tags with types 10 and 11 fall to the default branch and are skipped.
					case 35: 
					case 36: 
					case 37: 
					case 38: 
					case 39: 
					case 40: 
					case 41: 
					case 44: 
					case 45: 
					case 46: 
					case 47: 
					case 48: 
					case 49: 
					case 50: 
					case 51: 
					case 52: 
					case 53: 
					case 54: 
					case 55: 
					case 56: 
					case 57:
					// Decoding restrictionCode as Integer
						tlen = 0;
						// Converts any numeric encoding into the int key. Values wider than int
						// are narrowed by the cast.
						switch (value_type) {
							case 3: // Int32
								restrictionCode_Prop = Converter.ToInt32(bytes, offs, ref tlen);
								break;
							case 4: // UInt32
								restrictionCode_Prop = (Int32) Converter.ToUInt32(bytes, offs, ref tlen);
								break;
							case 5: // Int64
								restrictionCode_Prop = (Int32) Converter.ToInt64(bytes, offs, ref tlen);
								break;
							case 6: // UInt64
								restrictionCode_Prop = (Int32) Converter.ToUInt64(bytes, offs, ref tlen);
								break;
							case 7: // Int16
								restrictionCode_Prop = Converter.ToInt16(bytes, offs, ref tlen);
								break;
							case 8: // UInt16
								restrictionCode_Prop = Converter.ToUInt16(bytes, offs, ref tlen);
								break;
							case 9: // Byte
								restrictionCode_Prop = Converter.ToByte(bytes, offs, ref tlen);
								break;
							case 12: // IEEE 754 floating point types can be converted into integer with truncation
								restrictionCode_Prop = (Int32) Converter.ToDouble(bytes, offs, ref tlen);
								break;
							case 13: // Fixed point values scaled by a power of ten
							case 20:
								// The decimal quotient is truncated toward zero by the int cast:
								// raw 1234 under code 14 gives 12.34, stored as 12.
								restrictionCode_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 10.0m);
								break;
							case 14:
							case 21:
								restrictionCode_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 100.0m);
								break;
							case 15:
							case 22:
								restrictionCode_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 1000.0m);
								break;
							case 16:
							case 23:
								restrictionCode_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 10000.0m);
								break;
							case 17:
							case 24:
								restrictionCode_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 100000.0m);
								break;
							case 18:
							case 25:
								restrictionCode_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 1000000.0m);
								break;
							case 19: // Single
								restrictionCode_Prop = (int)Converter.ToSingle(bytes, offs, ref tlen);
								break;
							default: 
								restrictionCode_Prop = default(Int32);
								break;
						}
						// Moves past the value whichever branch read it. If the value type matched
						// no case, tlen stays 0 and nothing is consumed.
						offs += tlen;
						break;
					// Matches only the exact tag 0x41, so a name sent with any other value type is
					// skipped as unknown.
					case 65: 
						// Decoding restrictionName as String
						tlen = 0;
						int len_restrictionName = Converter.ToInt32(bytes, offs, ref tlen);
						// Rejects negative lengths and lengths past the buffer end with
						// ArgumentException before any bytes are decoded. Fields already decoded
						// keep their new values.
						if (len_restrictionName < 0 || len_restrictionName > bytes.Length - (offs + tlen)) {
							throw new ArgumentException("Invalid length (" + len_restrictionName + ") for restrictionName at offset " + offs);
						}

						// Assigned through the property, so the decoded name raises bit 1.
						restrictionName_Prop = Encoding.UTF8.GetString(bytes, offs + tlen, len_restrictionName);
						offs += len_restrictionName + tlen;
						break;
					case 97: 
						// Decoding restrictionDescription as String
						tlen = 0;
						int len_restrictionDescription = Converter.ToInt32(bytes, offs, ref tlen);
						if (len_restrictionDescription < 0 || len_restrictionDescription > bytes.Length - (offs + tlen)) {
							throw new ArgumentException("Invalid length (" + len_restrictionDescription + ") for restrictionDescription at offset " + offs);
						}

						// Like the name, the description is set through its property and becomes
						// dirty.
						restrictionDescription_Prop = Encoding.UTF8.GetString(bytes, offs + tlen, len_restrictionDescription);
						offs += len_restrictionDescription + tlen;
						break;
					// Tags 131 to 153, skipping 138 and 139, are field 4 with the same value types
					// as restrictionCode.
					case 131: 
					case 132: 
					case 133: 
					case 134: 
					case 135: 
					case 136: 
					case 137: 
					case 140: 
					case 141: 
					case 142: 
					case 143: 
					case 144: 
					case 145: 
					case 146: 
					case 147: 
					case 148: 
					case 149: 
					case 150: 
					case 151: 
					case 152: 
					case 153:
					// Decoding permitType as Integer
						tlen = 0;
						// Same conversions as for restrictionCode, so a permitType sent as a
						// scaled or floating value is truncated to an int.
						switch (value_type) {
							case 3: // Int32
								permitType_Prop = Converter.ToInt32(bytes, offs, ref tlen);
								break;
							case 4: // UInt32
								permitType_Prop = (Int32) Converter.ToUInt32(bytes, offs, ref tlen);
								break;
							case 5: // Int64
								permitType_Prop = (Int32) Converter.ToInt64(bytes, offs, ref tlen);
								break;
							case 6: // UInt64
								permitType_Prop = (Int32) Converter.ToUInt64(bytes, offs, ref tlen);
								break;
							case 7: // Int16
								permitType_Prop = Converter.ToInt16(bytes, offs, ref tlen);
								break;
							case 8: // UInt16
								permitType_Prop = Converter.ToUInt16(bytes, offs, ref tlen);
								break;
							case 9: // Byte
								permitType_Prop = Converter.ToByte(bytes, offs, ref tlen);
								break;
							case 12: // IEEE 754 floating point types can be converted into integer with truncation
								permitType_Prop = (Int32) Converter.ToDouble(bytes, offs, ref tlen);
								break;
							case 13: // Fixed point values scaled by a power of ten
							case 20:
								permitType_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 10.0m);
								break;
							case 14:
							case 21:
								permitType_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 100.0m);
								break;
							case 15:
							case 22:
								permitType_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 1000.0m);
								break;
							case 16:
							case 23:
								permitType_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 10000.0m);
								break;
							case 17:
							case 24:
								permitType_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 100000.0m);
								break;
							case 18:
							case 25:
								permitType_Prop = (int) (Converter.ToInt64(bytes, offs, ref tlen) / 1000000.0m);
								break;
							case 19: // Single
								permitType_Prop = (int)Converter.ToSingle(bytes, offs, ref tlen);
								break;
							default: 
								permitType_Prop = default(Int32);
								break;
						}
						offs += tlen;
						break;
					// Tags 163 to 185, skipping 170 and 171, are field 5. The writer emits 0xa0 |
					// checkValue_TypeCode within this range, and checkValue_Precision lists codes
					// 5 and 12–18.
					case 163: 
					case 164: 
					case 165: 
					case 166: 
					case 167: 
					case 168: 
					case 169: 
					case 172: 
					case 173: 
					case 174: 
					case 175: 
					case 176: 
					case 177: 
					case 178: 
					case 179: 
					case 180: 
					case 181: 
					case 182: 
					case 183: 
					case 184: 
					case 185:
					// Decoding checkValue as Double
						tlen = 0;
						// Every branch assigns through checkValue_Prop, so a decoded checkValue is
						// flagged dirty. This instance's own precision setting is not changed by
						// the stream.
						switch (value_type) {
							case 3: // Int32
								checkValue_Prop = Converter.ToInt32(bytes, offs, ref tlen);
								break;
							case 4: // UInt32
								checkValue_Prop = Converter.ToUInt32(bytes, offs, ref tlen);
								break;
							case 5: // Int64
								checkValue_Prop = Converter.ToInt64(bytes, offs, ref tlen);
								break;
							case 6: // UInt64
								checkValue_Prop = Converter.ToUInt64(bytes, offs, ref tlen);
								break;
							case 7: // Int16
								checkValue_Prop = Converter.ToInt16(bytes, offs, ref tlen);
								break;
							case 8: // UInt16
								checkValue_Prop = Converter.ToUInt16(bytes, offs, ref tlen);
								break;
							case 9: // Byte
								checkValue_Prop = Converter.ToByte(bytes, offs, ref tlen);
								break;
							case 12: // Double
								checkValue_Prop = Converter.ToDouble(bytes, offs, ref tlen);
								break;
							case 13: // Fixed point values scaled by a power of ten
							case 20:
								// Divides in decimal before converting to double: raw 13 under
								// code 13 gives 1.3m and then 1.3, matching the rounding done by
								// ToBytes.
								checkValue_Prop = (double) (Converter.ToInt64(bytes, offs, ref tlen) / 10.0m);
								break;
							case 14:
							case 21:
								checkValue_Prop = (double) (Converter.ToInt64(bytes, offs, ref tlen) / 100.0m);
								break;
							case 15:
							case 22:
								checkValue_Prop = (double) (Converter.ToInt64(bytes, offs, ref tlen) / 1000.0m);
								break;
							case 16:
							case 23:
								checkValue_Prop = (double) (Converter.ToInt64(bytes, offs, ref tlen) / 10000.0m);
								break;
							case 17:
							case 24:
								checkValue_Prop = (double) (Converter.ToInt64(bytes, offs, ref tlen) / 100000.0m);
								break;
							case 18:
							case 25:
								checkValue_Prop = (double) (Converter.ToInt64(bytes, offs, ref tlen) / 1000000.0m);
								break;
							case 19: // Single
								checkValue_Prop = Converter.ToSingle(bytes, offs, ref tlen);
								break;
							default: 
								checkValue_Prop = default(Double);
								break;
						}
						offs += tlen;
						break;
					// Any tag not listed above, including a different field number, is skipped
					// rather than rejected.
					default: // Unkown data
						skip = true;
						break;
				}
				if (skip) {
					// Passes only the value type, so SkipField must be able to tell each
					// encoding's width from those five bits alone.
					Converter.SkipField((int)tag & 0x1F, bytes, ref offs);
				}
			}
		}
		#endregion ---------------------------------------------------------

		#region Generic data entity methods ------------------------------------
		/// <summary>
		/// Copies the dirty byte, keys and the five field values. The precision and wire type code
		/// go back to their defaults, so a clone of a scaled checkValue encodes as a raw double.
		/// </summary>
		public object Clone() {
			memStruct_UserRestriction target_obj = new memStruct_UserRestriction();
			target_obj.m_DirtyBits[0] = this.m_DirtyBits[0];
			target_obj.restrictionCode = this.restrictionCode;
			target_obj.restrictionName = this.restrictionName;
			target_obj.restrictionDescription = this.restrictionDescription;
			target_obj.permitType = this.permitType;
			target_obj.checkValue = this.checkValue;
			return target_obj;
		}

		/// <summary>
		/// Returns the same copy as Clone, typed as IDataEntity.
		/// </summary>
		public IDataEntity Duplicate() {
			return (IDataEntity) this.Clone();
		}

		/// <summary>
		/// Clears all eight flags at once, so ToBytes then emits only the keys.
		/// </summary>
		public void ClearDirty() {
			m_DirtyBits[0] = 0;
		}

		/// <summary>
		/// Tests the whole byte with mask 255, including bit 128, which the "any dirty" checks in
		/// this class mask out with 127.
		/// </summary>
		public Boolean IsDirty() {
			if ((m_DirtyBits[0] & 255) != 0) return true;
			return false;
		}

		/// <summary>
		/// Keys and unknown names return false. A null fieldName throws on ToLower.
		/// </summary>
		public Boolean IsDirty(String fieldName) {
			switch (fieldName.ToLower()) {
				case "restrictionname":
					return !((m_DirtyBits[0] & 1) == 0);
				case "restrictiondescription":
					return !((m_DirtyBits[0] & 2) == 0);
				case "checkvalue":
					return !((m_DirtyBits[0] & 4) == 0);
			}
			return false;
		}

		/// <summary>
		/// Names other than the three data fields are ignored silently.
		/// </summary>
		public void ClearDirty(String fieldName) {
			switch (fieldName.ToLower()) {
				case "restrictionname":
					restrictionName_ClearDirty();
					break;
				case "restrictiondescription":
					restrictionDescription_ClearDirty();
					break;
				case "checkvalue":
					checkValue_ClearDirty();
					break;
			}
		}

		/// <summary>
		/// Returns boxed copies of the ints and double. An unknown name returns null, the same as a
		/// null string field.
		/// </summary>
		public Object GetValue(String fieldName) {
			switch (fieldName.ToLower()) {
				case "restrictioncode":
					return this.restrictionCode;
				case "restrictionname":
					return this.restrictionName;
				case "restrictiondescription":
					return this.restrictionDescription;
				case "permittype":
					return this.permitType;
				case "checkvalue":
					return this.checkValue;
			}
			return null;
		}

		public Boolean ContainsField(String fieldName) {
			switch (fieldName.ToLower()) {
				case "restrictioncode":
					return true;
				case "restrictionname":
					return true;
				case "restrictiondescription":
					return true;
				case "permittype":
					return true;
				case "checkvalue":
					return true;
			}
			return false;
		}

		/// <summary>
		/// The string fields count as initialized only when non-null. Numeric fields and unknown
		/// names always report true.
		/// </summary>
		public Boolean FieldInitialized(String fieldName) {
			switch (fieldName.ToLower()) {
				case "restrictioncode":
					return true;
				case "restrictionname":
					return (restrictionName != null);
				case "restrictiondescription":
					return (restrictionDescription != null);
				case "permittype":
					return true;
				case "checkvalue":
					return true;
			}
			return true;
		}

		/// <summary>
		/// Always true: this class has no required-field state to check.
		/// </summary>
		public Boolean Initialized {
			get {
				return true;
			}
		}

		/// <summary>
		/// Casts entity to this class, so another entity type throws InvalidCastException. Keys
		/// return their integer difference rather than -1/0/1, strings use culture-aware
		/// String.Compare, and an unknown name returns 0.
		/// </summary>
		public Int32 Compare(IDataEntity entity, String fieldName) {
			switch (fieldName.ToLower()) {
				case "restrictioncode":
					return restrictionCode - ((memStruct_UserRestriction)entity).restrictionCode;
				case "restrictionname":
					return String.Compare(restrictionName, ((memStruct_UserRestriction)entity).restrictionName);
				case "restrictiondescription":
					return String.Compare(restrictionDescription, ((memStruct_UserRestriction)entity).restrictionDescription);
				case "permittype":
					return permitType - ((memStruct_UserRestriction)entity).permitType;
				case "checkvalue":
					if (checkValue > ((memStruct_UserRestriction)entity).checkValue) return 1;
					if (checkValue < ((memStruct_UserRestriction)entity).checkValue) return -1;
					return 0;
			}
			return 0;
		}

		/// <summary>
		/// Goes through the _Set methods, so data fields become dirty and keys do not. The value is
		/// unboxed directly, so a boxed long for restrictionCode throws.
		/// </summary>
		public void SetValue(String fieldName, object value) {
			switch (fieldName.ToLower()) {
				case "restrictioncode":
					restrictionCode_Set((int)value);
					break;
				case "restrictionname":
					restrictionName_Set((String)value);
					break;
				case "restrictiondescription":
					restrictionDescription_Set((String)value);
					break;
				case "permittype":
					permitType_Set((int)value);
					break;
				case "checkvalue":
					checkValue_Set((double)value);
					break;
			}
		}

		/// <summary>
		/// Returns null for unknown names, so callers must check before using the type.
		/// </summary>
		public System.Type FieldType(String fieldName) {
			switch (fieldName.ToLower()) {
				case "restrictioncode":
					return typeof(int);
				case "restrictionname":
					return typeof(String);
				case "restrictiondescription":
					return typeof(String);
				case "permittype":
					return typeof(int);
				case "checkvalue":
					return typeof(double);
			}
			return null;
		}

		/// <summary>
		/// Returns false for a null value without reading the field, even when the string field
		/// itself is null.
		/// </summary>
		public Boolean FieldEquals(String fieldName, object value) {
			if (value == null) return false;
			switch (fieldName.ToLower()) {
				case "restrictioncode":
					return restrictionCode_EqualsObj(value);
				case "restrictionname":
					return restrictionName_EqualsObj(value);
				case "restrictiondescription":
					return restrictionDescription_EqualsObj(value);
				case "permittype":
					return permitType_EqualsObj(value);
				case "checkvalue":
					return checkValue_EqualsObj(value);
			}
			return false;
		}

		/// <summary>
		/// Holds only dirty data fields, never keys. It is empty when no flags are set, and lookups
		/// ignore case.
		/// </summary>
		public IDictionary<String, object> GetDirtyValues() {
			IDictionary<String, object> ret = new Dictionary<String, object>(StringComparer.OrdinalIgnoreCase);
			if ((m_DirtyBits[0] & 127) != 0) { // Any dirty?

				if ((m_DirtyBits[0] & 1) != 0) { // restrictionName dirty
					ret.Add("restrictionName", restrictionName);
				}
				if ((m_DirtyBits[0] & 2) != 0) { // restrictionDescription dirty
					ret.Add("restrictionDescription", restrictionDescription);
				}
				if ((m_DirtyBits[0] & 4) != 0) { // checkValue dirty
					ret.Add("checkValue", checkValue);
				}
			}
			return ret;
		}

		/// <summary>
		/// Chooses between the data-only and key-including dictionaries.
		/// </summary>
		public IDictionary<String, object> GetAllValues(Boolean includeKeys) {
			if (includeKeys) return GetAllValuesWithKeys();
			return GetAllValues();
		}

		/// <summary>
		/// Data fields only, whatever their dirty state.
		/// </summary>
		public IDictionary<String, object> GetAllValues() {
			return new Dictionary<String, object>(3, StringComparer.OrdinalIgnoreCase) {
				{ "restrictionName", this.restrictionName },
				{ "restrictionDescription", this.restrictionDescription },
				{ "checkValue", this.checkValue }
			};
		}

		/// <summary>
		/// All five fields, in field-number order with the keys first.
		/// </summary>
		private IDictionary<String, object> GetAllValuesWithKeys() {
			return new Dictionary<String, object>(5, StringComparer.OrdinalIgnoreCase) {
				{ "restrictionCode", this.restrictionCode },
				{ "restrictionName", this.restrictionName },
				{ "restrictionDescription", this.restrictionDescription },
				{ "permitType", this.permitType },
				{ "checkValue", this.checkValue }
			};
		}

		/// <summary>
		/// Data fields only. GetKeys lists the two keys separately.
		/// </summary>
		public IDictionary<String, System.Type> GetFields() {
			return new Dictionary<String, System.Type>(3, StringComparer.OrdinalIgnoreCase) {
				{ "restrictionName", typeof(String) },
				{ "restrictionDescription", typeof(String) },
				{ "checkValue", typeof(double) }
			};
		}
		public String[] GetFieldNames() {
			return new String[] { "restrictionName","restrictionDescription","checkValue" };
		}
		/// <summary>
		/// Same order as the composite Key and GetKeyValuesArr: restrictionCode, then permitType.
		/// </summary>
		public String[] GetKeyNames() {
			return new String[] { "restrictionCode","permitType" };
		}

		public IDictionary<String, object> GetKeyValues() {
			return new Dictionary<String, object>(2, StringComparer.OrdinalIgnoreCase) {
				{ "restrictionCode", this.restrictionCode },
				{ "permitType", this.permitType }
			};
		}

		/// <summary>
		/// Position 0 is restrictionCode and position 1 is permitType, so callers can index by key
		/// order.
		/// </summary>
		public object[] GetKeyValuesArr() {
			object[] dest_array = new object[2];
			int i = 0;
			dest_array[i++] = restrictionCode;
			dest_array[i++] = permitType;
			return dest_array;
		}

		public IDictionary<String, System.Type> GetKeys() {
			return new Dictionary<String, System.Type>(2, StringComparer.OrdinalIgnoreCase) {
				{ "restrictionCode", typeof(int) },
				{ "permitType", typeof(int) }
			};
		}

		/// <summary>
		/// With onlyDirty false this returns every data field, still without keys.
		/// </summary>
		public IDictionary<String, object> GetValues(Boolean onlyDirty) {
			if (onlyDirty) return GetDirtyValues();
			return GetAllValues();
		}

		/// <summary>
		/// Reads and writes route through GetValue and SetValue, so an assignment marks data fields
		/// dirty and an unknown name is ignored on write and returns null on read.
		/// </summary>
		public object this[String fieldName] {
			get { return GetValue(fieldName); }
			set { SetValue(fieldName, value); }
		}
		#endregion ---------------------------------------------------------

		#region IMergeable Members  --------------------------------------
		/// <summary>
		/// Returns the Overwrite hint set at construction.
		/// </summary>
		public MergeHint MergeHints {
			get {return m_MergeHints;}
		}

		/** 
		 * This doesn't takes into account which fields belongs to key or data
		 * if it is to be merged (with policy rules) on a cache you may need 
		 * to further control the merging (like denying key change)     
		 */
		public IMergeable Merge(IMergeable mergeable) {
			// Both sides must report TypeId 5. Otherwise the merge stops before changing anything.
			if (this.TypeId != ((IDataEntity)mergeable).TypeId) throw new ArgumentException("TypeId (" + this.TypeId + ") doesn's match merging TypeId (" + ((IDataEntity)mergeable).TypeId + ")");
			memStruct_UserRestriction merging = (memStruct_UserRestriction) mergeable;
			// Flags are ORed, so a field dirty on either side stays dirty afterwards.
			this.m_DirtyBits[0] |= merging.m_DirtyBits[0];
			if ((merging.m_DirtyBits[0] & 127) != 0) { // Any dirty?

				// Only fields dirty in the incoming instance overwrite this one. Fields clean
				// there keep this instance's values.
				if ((merging.m_DirtyBits[0] & 1) != 0) this.restrictionName = merging.restrictionName;

				if ((merging.m_DirtyBits[0] & 2) != 0) this.restrictionDescription = merging.restrictionDescription;

				if ((merging.m_DirtyBits[0] & 4) != 0) this.checkValue = merging.checkValue;
			}
			return this;
		}

		#endregion

		#region Change data from one instance to other -------------------------

		/// <summary>
		/// Builds an instance with the change's keys holding only the fields that differ. A field
		/// dirty in change is kept when this instance does not have it dirty, or has it dirty with
		/// another value. For example, a dirty name "A" against a dirty name "A" is dropped, but
		/// "B" is kept.
		/// </summary>
		public IDataEntity GetRealChanges(IDataEntity change) {
			memStruct_UserRestriction changed = (memStruct_UserRestriction)change;
			// Here we create uninitialized (dirty value) only instance of self
			memStruct_UserRestriction new_instance = new memStruct_UserRestriction();
			new_instance.restrictionCode = changed.restrictionCode; // Key field copied

			new_instance.permitType = changed.permitType; // Key field copied

			if ((changed.m_DirtyBits[0] & 127) != 0) { // Any dirty?

				// For checkValue the inequality test means a NaN on both sides still counts as a
				// change.
				if ((changed.m_DirtyBits[0] & 1) != 0) { // changed restrictionName dirty
					// Either original entity has it dirty or doesnt' equals
					if ((this.m_DirtyBits[0] & 1) == 0 || this.restrictionName != changed.restrictionName) {
						new_instance.restrictionName_Set(changed.restrictionName);
					}
				}
				if ((changed.m_DirtyBits[0] & 2) != 0) { // changed restrictionDescription dirty
					// Either original entity has it dirty or doesnt' equals
					if ((this.m_DirtyBits[0] & 2) == 0 || this.restrictionDescription != changed.restrictionDescription) {
						new_instance.restrictionDescription_Set(changed.restrictionDescription);
					}
				}
				if ((changed.m_DirtyBits[0] & 4) != 0) { // changed checkValue dirty
					// Either original entity has it dirty or doesnt' equals
					if ((this.m_DirtyBits[0] & 4) == 0 || this.checkValue != changed.checkValue) {
						new_instance.checkValue_Set(changed.checkValue);
					}
				}
			}
			return new_instance;
		}

		/// <summary>
		/// Copies this instance's current values for the fields flagged in the given bit set, under
		/// this instance's keys. Passing a dirty-bits object of another entity type throws
		/// InvalidCastException.
		/// </summary>
		public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change) {
			memStruct_UserRestriction_DirtyBits changed = (memStruct_UserRestriction_DirtyBits) change;
			memStruct_UserRestriction new_instance = new memStruct_UserRestriction();
			new_instance.restrictionCode = restrictionCode;

			new_instance.permitType = permitType;

			// Values go through the _Set methods, so the result carries exactly the flags selected
			// here.
			if ((changed.m_DirtyBits[0] & 127) != 0) { // Any dirty?

				if ((changed.m_DirtyBits[0] & 1) != 0) new_instance.restrictionName_Set(restrictionName);

				if ((changed.m_DirtyBits[0] & 2) != 0) new_instance.restrictionDescription_Set(restrictionDescription);

				if ((changed.m_DirtyBits[0] & 4) != 0) new_instance.checkValue_Set(checkValue);
			}
			return new_instance;
		}

		/// <summary>
		/// Takes a snapshot: later changes to this instance's flags do not show up in the returned
		/// object.
		/// </summary>
		public IDataEntityDirtyBits GetDirtyBits() {
			memStruct_UserRestriction_DirtyBits copy_bits = new memStruct_UserRestriction_DirtyBits(this.Key);
			copy_bits.m_DirtyBits[0] = this.m_DirtyBits[0];
			return copy_bits;
		}

		#endregion --------------------------------------------------------------

		#region Object System.Object Override Methods --------------------

		/// <summary>
		/// Shows only the type and keys, so two records that differ only in data fields print the
		/// same.
		/// </summary>
		public override String ToString() {
			return "memStruct_UserRestriction(5)" + ": restrictionCode=" + restrictionCode + ", permitType=" + permitType;
		}

		#endregion ---------------------------------------------------------

	}
}
