/*
 * Defines a data entity whose identity is the pair (code, isDelayed), with both members marked as
 * key fields, and which plugs into a shared serialization and merge framework. Callers read and
 * write the two fields directly, through typed helpers, or by case-insensitive name via GetValue,
 * SetValue and the indexer. ToBytes and FromBytes form a matching tagged binary pair: a type id,
 * then per-field headers that pack a field number with a type code, then a zero end marker. A
 * one-byte dirty mask is copied by Clone, combined by Merge, exported by GetDirtyBits and written
 * by ToBytes1, and only ClearDirty resets it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Torvano.Shared.Serialization.Base;


namespace Torvano.Contracts.UserManagement
{
	[StrongTypeEntity(ENTITY_TYPE)]
	public class memStruct_ExchangeCapability: IDataEntity, IMergeable, ICloneable
	{
		#region /* Auto generated entity members */

		const string ENTITY_HASH = "ab88332cb9656c2a1769b73b7e0236a8";
		public const int ENTITY_TYPE = 7;

		[StrongTypeField(1, IsKey=true)]public string code;
		[StrongTypeField(2, IsKey=true)]public bool isDelayed;

		public int TypeId { get { return ENTITY_TYPE; } }
		public string EntityHash { get { return "BACK_COMPATIBILITY_1"; } }
		public DateTime EntityDate { get { return ENTITY_DATE; } }
		public string Namespace { get { return "Torvano.Contracts.UserManagement"; } }
		/// <summary>
		/// Joins the type id, code and flag, so code "ABC" with isDelayed true gives "7=ABC+True".
		/// </summary>
		public string Key { get { return string.Format("{0}={1}+{2}",ENTITY_TYPE, code, isDelayed); }}
		public DataEntityType EntityType { get { return DataEntityType.memStruct_ExchangeCapability_Type; } }
		public string Friendly { get { return (""); } }
		/// <summary>
		/// Converts every element, so a non-null entry of another entity type throws
		/// InvalidCastException; Get filters instead.
		/// </summary>
		public static memStruct_ExchangeCapability[] Cast(IDataEntity[] entities)
		{ return Array.ConvertAll(entities, o=>(memStruct_ExchangeCapability)o); }
		/// <summary>
		/// Keeps only entries whose TypeId is 7 and silently drops the rest, so the result can be
		/// shorter than the input.
		/// </summary>
		public static memStruct_ExchangeCapability[] Get(IDataEntity[] entities)
		{
			List<memStruct_ExchangeCapability> cast_items = new List<memStruct_ExchangeCapability>();
			foreach (IDataEntity entity in entities)
			{
				if (entity.TypeId == ENTITY_TYPE)
				{
					cast_items.Add((memStruct_ExchangeCapability)entity );
				}
			}
			return cast_items.ToArray();
		}
		public IDataEntityConverter DataEntityConverter { get { return m_IDataEntityConverter; } }

		private MergeHint m_MergeHints = MergeHint.HasAutomerge;
		private readonly DateTime ENTITY_DATE = new DateTime(2020,03,25,13,59,18);
		/// <summary>
		/// One byte of per-field change flags, shared by Clone, Merge, GetDirtyBits, ToBytes1 and
		/// the ClearDirty/IsDirty pair.
		/// </summary>
		private byte[] m_DirtyBits = new byte[1];

		[System.Obsolete("Do not use the default contructor")]
		public memStruct_ExchangeCapability() {}

		public memStruct_ExchangeCapability( string key_code, bool key_isDelayed )
		{
			// Maps a null code to an empty string so the instance passes the key-null check in
			// ToBytes.
			if (key_code == null) { code = string.Empty; }
			else { code = key_code; }
			isDelayed = key_isDelayed;
		} 
		public int DeserializedSize { get { return m_DeserializedSize; } }
		public string code_Name() { return ("code"); }
		public void code_Set( string code_new ) { code = code_new; }
		public string code_Prop { get { return ( code ); } set { code = value; } }
		public bool code_Equals( string code_value ) { return ( code == code_value ); }
		public bool code_EqualsObj( object code_value ) { return ( code == (string)code_value ); }

		public string isDelayed_Name() { return ("isDelayed"); }
		public void isDelayed_Set( bool isDelayed_new ) { isDelayed = isDelayed_new; }
		public bool isDelayed_Prop { get { return ( isDelayed ); } set { isDelayed = value; } }
		public bool isDelayed_Equals( bool isDelayed_value ) { return ( isDelayed == isDelayed_value ); }
		public bool isDelayed_EqualsObj( object isDelayed_value ) { return ( isDelayed == (bool)isDelayed_value ); }
		/// <summary>
		/// If parsing fails, for example "yes", the current value is kept; Boolean.TryParse accepts
		/// "true" or "false" in any case.
		/// </summary>
		public void isDelayed_Set( string isDelayed_new ) {
			bool val_isDelayed;
			if (Boolean.TryParse( isDelayed_new, out val_isDelayed )) { isDelayed = val_isDelayed; }
		}
		/// <summary>
		/// Unlike the single-argument overload, an unparseable string stores defaultValue rather
		/// than keeping the old flag.
		/// </summary>
		public void isDelayed_Set( string isDelayed_new, bool defaultValue ) {
			bool val_isDelayed;
			if (!Boolean.TryParse( isDelayed_new, out val_isDelayed )) { val_isDelayed = defaultValue; }
			isDelayed = val_isDelayed;
		}

		/// <summary>
		/// With copyKey false the new instance has a null code and a false flag, so it is not yet
		/// Initialized.
		/// </summary>
		public IDataEntity CreateInstance( bool copyKey )
		{
			memStruct_ExchangeCapability res = new memStruct_ExchangeCapability();
			if (copyKey)
			{
				res.code = this.code;
				res.isDelayed = this.isDelayed;
			}
			return res;
		}

		/// <summary>
		/// Writes the type id, then each key field as header, value, and a closing zero byte.
		/// </summary>
		public byte[] ToBytes()
		{
			List<byte> resValue = new List<byte>();

			resValue.AddRange(Converter.GetBytes((uint)ENTITY_TYPE));

			if (code == null) {
				// A null code is rejected before any field bytes are built, so no partial output
				// is returned.
				throw new ArgumentNullException(code_Name(), "Key field can't be null");
			}
			// The header carries the field number shifted left five bits with the type code in the
			// low five bits; FromBytes splits it the same way.
			resValue.AddRange(Converter.GetBytes((uint)((1 << 5) |(int)StrongType.String)));
			byte[] val_code = (code != null) ? Encoding.UTF8.GetBytes(code) : (new byte[] {});
			// The UTF-8 byte count, not the character count, prefixes the string, so "é" writes
			// length 2.
			resValue.AddRange(Converter.GetBytes(val_code.Length));
			resValue.AddRange(val_code);


			resValue.AddRange(Converter.GetBytes((uint)((2 << 5) |(int)StrongType.Bool)));
			resValue.AddRange(Converter.GetBytes(isDelayed));

			// A single zero byte is read back by FromBytes as header 0, which ends its field loop.
			resValue.Add(0);//end of the entity data
			return resValue.ToArray();
		}

		public byte[] ToBytes1()
		{
			// Counts dirty-mask bytes to emit: starts at one and adds one when a nonzero byte has
			// its top bit (0x80) set.
			int dirtyBitsLen = 1;
			for(int i = 0; i < 1; i++) {
				if (m_DirtyBits[i] == 0) {
					break;
				}

				if ((m_DirtyBits[i] & (0x80)) != 0) {
					dirtyBitsLen++;
				}
			}

			//Add a TypeID
			List<byte> resValue = new List<byte>(Converter.GetBytes(ENTITY_TYPE));

			//Add dirty bits (process from most signifcant bytes)
			List<byte> entityData = new List<byte>();
			for (int i = 0; i < dirtyBitsLen; i++)
			{
				entityData.Add(m_DirtyBits[i]);
			}

			if (code == null) {
				throw new ArgumentNullException(code_Name(), "Key field can't be null");
			}
			entityData.AddRange(Converter.GetBytes((uint)((1 << 5) |(int)StrongType.String)));
			byte[] val_code = (code != null) ? Encoding.UTF8.GetBytes(code) : (new byte[] {});
			entityData.AddRange(Converter.GetBytes(val_code.Length));
			entityData.AddRange(val_code);



			entityData.AddRange(Converter.GetBytes((uint)((2 << 5) |(int)StrongType.Bool)));
			entityData.AddRange(Converter.GetBytes(isDelayed));


			// Unlike ToBytes, this layout puts the byte count of the dirty mask plus fields after
			// the type id and writes no trailing zero.
			resValue.AddRange(Converter.GetBytes(entityData.Count));
			resValue.AddRange(entityData);
			return resValue.ToArray();
		}

		public int FromBytes(byte[] bytes)
		{
			return FromBytes(bytes, 0);
		}

		/// <summary>
		/// Parses the ToBytes layout from offs and returns the number of bytes consumed, also
		/// stored in DeserializedSize for callers reading several entities back to back.
		/// </summary>
		public int FromBytes(byte[] bytes, int offs)
		{
			int orig_offs = offs;

			//Read a TypeID
			int field_size = 0;
			// The type id is read only to step past it; its value is not compared with 7.
			Converter.ToUInt32(bytes, offs, ref field_size);
			offs += field_size;

			//Read a fields  content
			while(true) {

				int header_len = 0;
				uint header = Converter.ToUInt32(bytes, offs, ref header_len);
				offs += header_len;

				//Got end of entity
				if (header == 0) {
					m_DeserializedSize = offs - orig_offs;
					return m_DeserializedSize;
				}

				bool skipField = false;

				// The upper bits select the field number; 1 is code and 2 is isDelayed.
				switch((header >> 5)) {
				case 1: {//code
					field_size = 0;
					int val_len = Converter.ToInt32(bytes, offs, ref field_size);
					code_Prop = Encoding.UTF8.GetString(bytes, offs + field_size, val_len);
					// Advances past both the length prefix and the string bytes.
					offs += val_len + field_size;
					break;
				}
				case 2: {//isDelayed
					isDelayed_Prop = Converter.ToBoolean(bytes, offs);
					offs += 1;
					break;
				}
				default: //Not defined yet version has more fields, skip them
					skipField = true;
				break;
				}

				if (skipField) {
					// Unknown field numbers are skipped using the low five type bits, so data with
					// extra fields still loads its known fields.
					Converter.SkipField((int)header & 0x1F, bytes, ref offs);
				}
			}
		}

		/// <summary>
		/// Copies the dirty byte as well as both keys, so the copy reports the same IsDirty state.
		/// </summary>
		public object Clone()
		{
			memStruct_ExchangeCapability resValue = new memStruct_ExchangeCapability();

			resValue.m_DirtyBits[0] = m_DirtyBits[0];
			resValue.code = code;
			resValue.isDelayed = isDelayed;

			return resValue;
		}
		public IDataEntity Duplicate() { return (IDataEntity)Clone(); }

		public void ClearDirty() {
			m_DirtyBits[0] = 0x00;
		}

		public bool IsDirty() {
			if ((m_DirtyBits[0] & (0xFF)) != 0) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false for every field name; only the whole-mask IsDirty() reads the bits.
		/// </summary>
		public bool IsDirty( string fieldName ) {
			string field = fieldName.ToLower();
			return false;
		}

		public void ClearDirty( string fieldName ) {
			string field = fieldName.ToLower();
		}

		/// <summary>
		/// Name matching lowers the input, so "IsDelayed" and "isdelayed" both match; unknown names
		/// give null.
		/// </summary>
		public object GetValue( string fieldName )
		{
			switch(fieldName.ToLower()) {
			case "code":
				return code;
			case "isdelayed":
				return isDelayed;
			default:
				return null;
			}
		}

		public bool ContainsField( string fieldName )
		{
			switch(fieldName.ToLower()) {
			case "code": return true;
			case "isdelayed": return true;
			}
			return false;
		}

		/// <summary>
		/// Names that are not fields also return true.
		/// </summary>
		public bool FieldInitialized( string fieldName )
		{
			switch(fieldName.ToLower()) {
			case "code":
				return (null != code);
			case "isdelayed":
				return true;
			}

			return true;
		}

		public bool Initialized {
			get {
				//Check all key fields initialized
				if (null == code) { return false; }
				return true;
			}
		}

		/// <summary>
		/// Casts the other entity, so one of a different type throws; unknown field names compare
		/// as equal (0).
		/// </summary>
		public int Compare( IDataEntity entity, string fieldName )
		{
			switch(fieldName.ToLower()) {
			case "code": {
				return String.Compare(code, ((memStruct_ExchangeCapability)entity).code);
			}
			case "isdelayed": {
				// Maps true to 1 and false to 0, so true against false gives 1 and false against
				// true gives -1.
				return ((isDelayed) ? 1 : 0) - (((memStruct_ExchangeCapability)entity).isDelayed ? 1 : 0);
			}
			}
			return 0;
		}

		/// <summary>
		/// Unknown names are ignored, and a value of the wrong type throws InvalidCastException
		/// from the cast.
		/// </summary>
		public void SetValue( string fieldName, object value )
		{
			switch(fieldName.ToLower()) {
			case "code":
				code_Set((string)value);
				break;
			case "isdelayed":
				isDelayed_Set((bool)value);
				break;
			}
		}

		public Type FieldType( string fieldName )
		{
			switch(fieldName.ToLower()) {
			case "code":
				return typeof(string);
			case "isdelayed":
				return typeof(bool);
			}
			return null;
		}

		public bool FieldEquals( string fieldName, object value )
		{
			// A null value is never equal, even when code itself is null.
			if (null == value) {
				return false;
			}
			switch(fieldName.ToLower()) {
			case "code":
				return code_EqualsObj(value);
			case "isdelayed":
				return isDelayed_EqualsObj(value);
			}
			return false;
		}

		public IDictionary<string, object> GetDirtyValues()
		{
			return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		}

		public IDictionary<string, object> GetAllValues(bool includeKeys)
		{
			if (includeKeys)
			{
				return GetAllValuesWithKeys();
			}
			else
			{
				return GetAllValues();
			}
		}

		/// <summary>
		/// Both fields are keys, so without keys there is nothing to return and the dictionary is
		/// empty.
		/// </summary>
		public IDictionary<string, object> GetAllValues()
		{
			return new Dictionary<string, object>(0, StringComparer.OrdinalIgnoreCase);
		}

		private IDictionary<string, object> GetAllValuesWithKeys()
		{
			Dictionary<string, object> values = new Dictionary<string, object>(2, StringComparer.OrdinalIgnoreCase);
			values["code"] = code;
			values["isDelayed"] = isDelayed;
			return values;
		}

		public IDictionary<string, Type> GetFields()
		{
			return new Dictionary<string, Type>(0, StringComparer.OrdinalIgnoreCase);
		}


		public string[] GetFieldNames()
		{
			return new string[0];
		}

		public string[] GetKeyNames()
		{
			string[] names = new string[2];
			names[0] = "code";
			names[1] = "isDelayed";
			return names;
		}

		public IDictionary<string, object> GetKeyValues()
		{
			Dictionary<string, object> values = new Dictionary<string, object>(2,StringComparer.OrdinalIgnoreCase);
			values["code"] = code;
			values["isDelayed"] = isDelayed;
			return values;
		}

		public object[] GetKeyValuesArr()
		{
			object[] values = new object[2];
			int valPos = 0;
			values[valPos++] = code;
			values[valPos++] = isDelayed;
			return values;
		}

		public IDictionary<string, Type> GetKeys()
		{
			Dictionary<string, Type> values = new Dictionary<string, Type>(2,StringComparer.OrdinalIgnoreCase);
			values["code"] = typeof(string);
			values["isDelayed"] = typeof(bool);
			return values;
		}

		public IDictionary<string, object> GetValues(bool onlyDirty)
		{
			if (onlyDirty) {
				return GetDirtyValues();
			} else {
				return GetAllValues();
			}
		}

		public object this[string fieldName] {
			get { return GetValue(fieldName); }
			set { SetValue(fieldName, value); }
		}


		private int m_DeserializedSize;
		#endregion
		#region /* Auto generated IMergeable implementation */

		public MergeHint MergeHints { get { return m_MergeHints; } }

		/// <summary>
		/// Throws when the other entity's TypeId differs; otherwise ORs its dirty byte into this
		/// one and returns this same, changed instance without comparing keys.
		/// </summary>
		public IMergeable Merge(IMergeable mergeable)
		{
			if (ENTITY_TYPE != ((IDataEntity)mergeable).TypeId)
				throw new ArgumentException("TypeId (7) doesn's match merging TypeId (" + ((IDataEntity)mergeable).TypeId + ")");

			memStruct_ExchangeCapability merging = (memStruct_ExchangeCapability)mergeable;

			m_DirtyBits[0] |= merging.m_DirtyBits[0];

			return this;
		}

		/// <summary>
		/// The result carries the keys of the change argument, not of this instance, and a fresh
		/// dirty mask.
		/// </summary>
		public IDataEntity GetRealChanges(IDataEntity change)
		{
			//Convert from general IDataEntity to our Dirty bit type
			memStruct_ExchangeCapability changes = (memStruct_ExchangeCapability)change;
			memStruct_ExchangeCapability res = new memStruct_ExchangeCapability();

			res.code = changes.code;
			res.isDelayed = changes.isDelayed;
			return res;
		}

		/// <summary>
		/// The argument is only cast, which throws for another type; the result takes this
		/// instance's keys.
		/// </summary>
		public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change)
		{
			//Convert from general IDataEntity to our Dirty bit type
			memStruct_ExchangeCapability_DirtyBits changes = (memStruct_ExchangeCapability_DirtyBits)change;
			memStruct_ExchangeCapability res = new memStruct_ExchangeCapability();

			res.code = code;
			res.isDelayed = isDelayed;
			return res;
		}

		/// <summary>
		/// Packages this entity's Key with a copy of its dirty byte, so later changes here do not
		/// alter the record.
		/// </summary>
		public IDataEntityDirtyBits GetDirtyBits()
		{
			//Convert from general IDataEntity to our Dirty bits type
			memStruct_ExchangeCapability_DirtyBits record = 
				new memStruct_ExchangeCapability_DirtyBits(this.Key);

			//Copy internal bits states
			record.m_DirtyBits[0] = m_DirtyBits[0];

			return (record);
		}

		#endregion
		#region /* Auto generated Record Printer */

		public override String ToString()
		{
			// For code "ABC" and isDelayed false this prints memStruct_ExchangeCapability(7):
			// code="ABC", isDelayed=False.
			return String.Format("memStruct_ExchangeCapability(7): code=\"{0}\", isDelayed={1}", code, isDelayed);
		}

		#endregion
		#region /* Auto generated Entity Framework converter */
		/// <summary>
		/// Static, so every instance returns the same converter from DataEntityConverter.
		/// </summary>
		static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();
		#endregion
	}

}
