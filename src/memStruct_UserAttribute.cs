/*
 * Defines a keyed entity with a string key and one string value, and tracks which non-key fields
 * changed in a one-byte dirty mask where bit 0 stands for the value. Setters mark the value dirty,
 * and serialization writes the key always but the value only while it is dirty, so a serialized
 * instance carries just its changes. FromBytes reads that tagged stream back through the same
 * setters, which re-marks the value dirty. Merge, GetRealChanges, GetChangesByDirtyBits and
 * GetDirtyBits combine instances or dirty snapshots of the same type by that mask. Name-based
 * accessors expose the two fields case-insensitively to generic callers.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Torvano.Shared.Serialization.Base;

namespace Torvano.Contracts.UserManagement
{
	[StrongTypeEntity(memStruct_UserAttribute.ENTITY_TYPE)]
	public class memStruct_UserAttribute: IDataEntity, IMergeable, ICloneable
	{
		public int TypeId
		{
			get { return ENTITY_TYPE; }
		}

		public string EntityHash
		{
			get { return "BACK_COMPATIBILITY_1"; }
		}

		public DateTime EntityDate
		{
			get { return ENTITY_DATE; }
		}

		public string Namespace
		{
			get { return "Torvano.Contracts.UserManagement"; }
		}

		public string Key
		{
			// The key is prefixed with the type id, so the key "age" gives "10=age"; GetDirtyBits
			// passes this string on to the dirty-bits snapshot.
			get { return "10=" + key; }
		}

		public DataEntityType EntityType
		{
			get { return DataEntityType.memStruct_UserAttribute_Type; }
		}

		public string Friendly
		{
			get { return ""; }
		}

		public static memStruct_UserAttribute[] Cast(IDataEntity [] entities)
		{
			// Each element is cast directly, so any entity of another type raises
			// InvalidCastException; Get below filters instead.
			return Array.ConvertAll<IDataEntity,memStruct_UserAttribute>(entities, delegate(IDataEntity o) { return (memStruct_UserAttribute)o; });
		}

		public static memStruct_UserAttribute[] Get(IDataEntity [] entities)
		{
			List<memStruct_UserAttribute> ret = new List<memStruct_UserAttribute>();
			foreach(IDataEntity o in entities)
			{
				// Entities with any other TypeId are dropped silently, so the result can be
				// shorter than the input.
				if(o.TypeId == ENTITY_TYPE)
				{
					ret.Add((memStruct_UserAttribute)o);
				}
			}

			return ret.ToArray();
		}

		public IDataEntityConverter DataEntityConverter
		{
			get
			{
				return m_IDataEntityConverter;
			}
		}

		MergeHint m_MergeHints = MergeHint.Merge;
		readonly DateTime ENTITY_DATE = new DateTime(2020, 3, 25, 13, 59, 18);
		const string ENTITY_HASH = "139f4ff8085d33395d573a25cef85e77";
		public const int ENTITY_TYPE = 10;

		/// <summary>
		/// Bit 0 marks the value as dirty; every "anything dirty" test masks out bit 7, so bit 7 is
		/// never treated as a field flag.
		/// </summary>
		byte [] m_DirtyBits = new byte[1];

		[Obsolete("Do not use the default contructor")]
		public memStruct_UserAttribute()
		{
		}

		/// <summary>
		/// A null key becomes an empty string, so instances built here never make ToBytes throw;
		/// the parameterless constructor leaves key null.
		/// </summary>
		public memStruct_UserAttribute(string key_key)
		{

			if(key_key == null)
			{
				key = string.Empty;
			}
			else
			{
				key = key_key;
			}
		}

		/// <summary>
		/// Set only by FromBytes, to the number of bytes the last call consumed.
		/// </summary>
		int m_DeserializedSize;
		public int DeserializedSize
		{
			get { return m_DeserializedSize; }
		}

		[StrongTypeField(1, IsKey = true)]
		public string key = null;

		public string key_Name()
		{
			return "key";
		}

		/// <summary>
		/// Changing the key never touches the dirty mask; only the value is tracked.
		/// </summary>
		public void key_Set(string key_new)
		{
			key = key_new;
		}

		public string key_Prop
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}

		public bool key_Equals(string key_value)
		{
			return key == key_value;
		}

		public bool key_EqualsObj(object key_value)
		{
			return key == (string)key_value;
		}

		 public string value_Name()
		{
			return "value";
		}

		public bool value_IsDirty()
		{
			return ((m_DirtyBits[0] & (1 << 0)) != 0);
		}

		public string value_Get()
		{
			return value;
		}

		public void value_Set(string value_new)
		{
			value = value_new;
			// Marks the value as changed, so ToBytes, GetDirtyValues and Merge will carry it.
			m_DirtyBits[0] |= (1 << 0);
		}

		public string value_Prop
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
				m_DirtyBits[0] |= (1 << 0);
			}
		}

		public bool value_Equals(string value_value)
		{
			return value == value_value;
		}

		public bool value_EqualsObj(object value_value)
		{
			return value == (string)value_value;
		}

		public Type value_Type
		{
			get { return typeof(string); }
		}

		public void value_ClearDirty()
		{
			m_DirtyBits[0] &= unchecked((byte)~(1 << 0));
		}

		[StrongTypeField(2)]
		public string value = null;

		public IDataEntity CreateInstance(bool copyKey)
		{
			// The new instance has a clear dirty mask and a null value, and also a null key unless
			// copyKey is set.
			memStruct_UserAttribute ret = new memStruct_UserAttribute();
			if(copyKey)
			{
				ret.key = key;
			}

			return ret;
		}

		/// <summary>
		/// Writes the type id, then tagged fields as a header, a length and UTF-8 bytes, and ends
		/// with a zero, which FromBytes reads as the end marker.
		/// </summary>
		public byte [] ToBytes()
		{
			List<byte> ret = new List<byte>();
			ret.AddRange( Converter.GetBytes( (uint)ENTITY_TYPE ));

			// The key is required because it identifies the entity; an instance from the
			// parameterless constructor fails here.
			if (key == null)
				throw new ArgumentNullException("key", "Key field can't be null");
			ret.AddRange(Converter.GetBytes(33u));

			byte[] tmp = key != null ? System.Text.Encoding.UTF8.GetBytes(key) : new byte[0];

			ret.AddRange(Converter.GetBytes(tmp.Length));
			ret.AddRange(tmp);

			// A clean value is left out entirely, so a fresh instance serializes as just the type
			// id, the key and the terminator.
			if ((m_DirtyBits[0] & ~(1 << 7))  != 0)
			{
								// if value is dirty
				if ((m_DirtyBits[0] & (1 << 0)) != 0)
				{
					ret.AddRange(Converter.GetBytes(65u));

					tmp = value != null ? System.Text.Encoding.UTF8.GetBytes(value) : new byte[0];

					ret.AddRange(Converter.GetBytes(tmp.Length));
					ret.AddRange(tmp);
				}
			}

			ret.Add(0);

						return ret.ToArray();
		}

		/// <summary>
		/// An alternative layout: the type id, then a length-prefixed element that begins with the
		/// dirty byte, followed by the same tagged key and value as in ToBytes but with no zero
		/// terminator.
		/// </summary>
		public byte [] ToBytes1()
		{
			int dirtyCount = 1;
			for(int i = 0;i < 1;++i)
			{
				if(m_DirtyBits[i] == 0)
					break;
				if((m_DirtyBits[i] & (1 << 7)) != 0)
					++dirtyCount;
			}
			// Written from an int here, while ToBytes casts the id to uint first.
			List<byte> ret = new List<byte>(Converter.GetBytes(ENTITY_TYPE));
			List<byte> tmpElem = new List<byte>();
			for(int i = 0;i < dirtyCount;++i)
			{
				tmpElem.Add(m_DirtyBits[i]);
			}
			if (key == null)
				throw new ArgumentNullException("key", "Key field can't be null");
			tmpElem.AddRange(Converter.GetBytes(33u));

			byte[] keyTmp = key != null ? System.Text.Encoding.UTF8.GetBytes(key) : new byte[0];

			tmpElem.AddRange(Converter.GetBytes(keyTmp.Length));
			tmpElem.AddRange(keyTmp);

			if ((m_DirtyBits[0] & ~(1 << 7))  != 0)
			{
								// if value is dirty
				if ((m_DirtyBits[0] & (1 << 0)) != 0)
				{
					tmpElem.AddRange(Converter.GetBytes(65u));

					byte[] valueTmp = value != null ? System.Text.Encoding.UTF8.GetBytes(value) : new byte[0];

					tmpElem.AddRange(Converter.GetBytes(valueTmp.Length));
					tmpElem.AddRange(valueTmp);
				}
			}
			// The element length counts the dirty byte, the key and any value, so a reader can
			// skip the whole element without parsing it.
			ret.AddRange(Converter.GetBytes(tmpElem.Count));
			ret.AddRange(tmpElem.ToArray());
			return ret.ToArray();
		}

				public int FromBytes(byte[] bytes)
		{
				return FromBytes(bytes, 0);
		}

		/// <summary>
		/// Reads the stream ToBytes writes, starting at offs, and returns the number of bytes
		/// consumed, terminator included.
		/// </summary>
		public int FromBytes(byte[] bytes, int offs)
		{
			int origOffs = offs;

			int headerSize = 0;
			// The leading type id is read only to step past it; it is not checked against
			// ENTITY_TYPE.
			uint unitHeader = Converter.ToUInt32(bytes, offs, ref headerSize);
			offs += headerSize;

			for(;;)
			{
				 headerSize = 0;
				 unitHeader = Converter.ToUInt32(bytes, offs, ref headerSize);
				 offs += headerSize;
				 // A zero header ends the record; without one the loop keeps reading past the
				 // record.
				 if(unitHeader == 0)
				 {
					m_DeserializedSize = offs - origOffs;
					return m_DeserializedSize;
				 }
				bool skip = false;
				switch(unitHeader)
				{
				case 33:
				{
					int keyFieldSize = 0;
					int keyLength = Converter.ToInt32(bytes, offs, ref keyFieldSize);
					// Going through key_Prop leaves the dirty mask alone, as the key is never
					// tracked.
					key_Prop = System.Text.Encoding.UTF8.GetString(bytes, offs + keyFieldSize, keyLength);
					offs += keyLength + keyFieldSize;
				}
				break;
				case 65:
				{
					int valueFieldSize = 0;
					int valueLength = Converter.ToInt32(bytes, offs, ref valueFieldSize);
					// Going through value_Prop marks the value dirty, so a round trip keeps it
					// dirty and it is written again on the next ToBytes.
					value_Prop = System.Text.Encoding.UTF8.GetString(bytes, offs + valueFieldSize, valueLength);
					offs += valueLength + valueFieldSize;
				}
				break;
				default:
					skip = true;
					break;
				}
				if (skip)
				{
					// Unknown headers are skipped using their low five bits; for 33 and 65 those
					// bits are 1 (33 & 31 and 65 & 31), so unknown fields with the same low bits
					// are skipped the same way.
					Converter.SkipField((int)unitHeader & 31, bytes, ref offs);
				}
			}
		}

		public object Clone()
		{
			memStruct_UserAttribute ret = new memStruct_UserAttribute();
			// The dirty mask is copied with the fields, so a clone serializes and merges exactly
			// like the original.
			ret.m_DirtyBits[0] = m_DirtyBits[0];
			ret.key = key;
			ret.value = value;
			return ret;
		}

		public IDataEntity Duplicate()
		{
			return (IDataEntity)Clone();
		}

		public void ClearDirty()
		{
			m_DirtyBits[0] = 0;
		}


		public bool IsDirty()
		{
			// Any set bit counts here, bit 7 included, unlike the masked checks elsewhere.
			if ((m_DirtyBits[0] & 0xFF) != 0) return true;
			return false;
		}


		public bool IsDirty(string fieldName)
		{
			string fieldNameLower = fieldName.ToLower();
			switch(fieldNameLower)
			{
				
				case "value" : return (m_DirtyBits[0] & (1 << 0)) != 0;
			}
			// Unknown names and "key" report clean, because only the value has a dirty bit.
			return false;

		}

		public void ClearDirty(string fieldName)
		{
			switch(fieldName.ToLower())
			{
				case "value" :  value_ClearDirty(); break;
				}
			}



		public object GetValue(string fieldName)
		{
			switch(fieldName.ToLower())
			{
				case "key" : return key;
				case "value" : return value;
			}
			return null;
		}


		public bool ContainsField(string fieldName)
		{
			switch(fieldName.ToLower())
			{
				case "key" : return true;
				case "value" : return true;
			}
			return false;
		}


		public bool FieldInitialized(string fieldName)
		{
			switch(fieldName.ToLower())
			{
				case "key" : return key != null;
				case "value" : return value != null;
			}
			// Unknown field names count as initialized; only a null key or value reports false.
			return true;
		}


		public bool Initialized
		{
			get
			{
				if (key == null) return false;
				return true;
			}
		}

		public int Compare(IDataEntity entity, string fieldName)
		{
			switch(fieldName.ToLower())
			{
				case "key" : return string.Compare(key,((memStruct_UserAttribute)entity).key);
				case "value" : return string.Compare(value,((memStruct_UserAttribute)entity).value);
			}
			// Unknown field names compare as equal, and a non-matching entity type throws
			// InvalidCastException on the cast.
			return 0;
		}


		public void SetValue(string fieldName, object value)
		{
			switch(fieldName.ToLower())
			{
				// Both cases cast to string, so a non-string argument throws InvalidCastException;
				// setting "key" does not mark anything dirty.
				case "key" : key_Set((string)value); break;
				case "value" : value_Set((string)value); break;
			}
		}


		public Type FieldType(string fieldName)
		{
			switch(fieldName.ToLower())
			{
				case "key" : return typeof(string);
				case "value" : return typeof(string);
			}
			return null;
		}

		public bool FieldEquals(string fieldName, object value)
		{
			// A null argument is never equal, even when the field itself is null.
			if(value == null)
			{
				return false;
			}
			switch(fieldName.ToLower())
			{
				case "key" : return key_EqualsObj(value);
				case "value" : return value_EqualsObj(value);
			}
			return false;
		}

		public IDictionary<string, object> GetDirtyValues()
		{
			Dictionary<string, object> ret = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

			if ((m_DirtyBits[0] & ~(1 << 7))  != 0)
			{
				if ((m_DirtyBits[0] & (1 << 0)) != 0)
					ret.Add("value", value);
			}
			return ret;
		}

		public  IDictionary<string, object> GetAllValues(bool includeKeys)
		{
			if (includeKeys)
				return GetAllValuesWithKeys();
			return GetAllValues();
		}

		/// <summary>
		/// Holds only the value; keys come from GetAllValues(true), GetKeyValues or
		/// GetKeyValuesArr.
		/// </summary>
		public IDictionary<string, object> GetAllValues()
		{
			Dictionary<string, object> ret = new Dictionary<string, object>(1, StringComparer.OrdinalIgnoreCase);
			ret.Add("value", value);
			return ret;
		}

		IDictionary<string, object> GetAllValuesWithKeys()
		{
			Dictionary<string, object> ret = new Dictionary<string, object>(2, StringComparer.OrdinalIgnoreCase);
			ret.Add("key", key);
			ret.Add("value", value);
			return ret;
		}

		public IDictionary<string, Type> GetFields()
		{
			Dictionary<string, Type> ret = new Dictionary<string, Type>(1, StringComparer.OrdinalIgnoreCase);
			ret.Add("value", typeof(string));
			return ret;
		}

		public string[] GetFieldNames()
		{
			return new string[] {"value"};
		}

		public string[] GetKeyNames()
		{
			return new string[] {"key"};
		}

		public IDictionary<string, object> GetKeyValues()
		{
			Dictionary<string, object> ret = new Dictionary<string, object>(1, StringComparer.OrdinalIgnoreCase);
			ret.Add("key", key);
			return ret;
		}

		public object[] GetKeyValuesArr()
		{
			object[] ret = new object[1];
			int i = 0;
			ret[i++] = key;
			return ret;
		}

		public IDictionary<string, Type> GetKeys()
		{
			Dictionary<string, Type> ret = new Dictionary<string, Type>(1, StringComparer.OrdinalIgnoreCase);
			ret.Add("key", typeof(string));
			return ret;
		}

		public IDictionary<string, object> GetValues(bool onlyDirty)
		{
			if (onlyDirty)
				return GetDirtyValues();
			return GetAllValues();
		}

		public object this[string fieldName]
		{
			get
			{
				return GetValue(fieldName);
			}
			set
			{
				SetValue(fieldName, value);
			}
		}

		#region IMergeable Members
		public MergeHint MergeHints
		{
			get {return m_MergeHints;}
		}

		/// <summary>
		/// Source bits are ORed into this instance first, so a field dirty on either side stays
		/// dirty after the merge, while only a field dirty on the source overwrites the local
		/// value.
		/// </summary>
		public IMergeable Merge(IMergeable mergeable)
		{
			// Rejects other entity types before the cast, so a mismatch reports both type ids
			// rather than throwing InvalidCastException.
			if (ENTITY_TYPE != ((IDataEntity)mergeable).TypeId)
				throw new ArgumentException("TypeId (" + ENTITY_TYPE.ToString() + ") doesn's match merging TypeId (" + ((IDataEntity)mergeable).TypeId.ToString() + ")");

			memStruct_UserAttribute mergeFrom = (memStruct_UserAttribute)mergeable;

						m_DirtyBits[0] |= mergeFrom.m_DirtyBits[0];
			if ((mergeFrom.m_DirtyBits[0] & ~(1 << 7))  != 0)
			{
				// if value is dirty
				if ((mergeFrom.m_DirtyBits[0] & (1 << 0)) != 0)
				{
					value = mergeFrom.value;
				}
			}			return this;
		}


		/// <summary>
		/// Builds an entity holding only the value changes that are still news to this instance:
		/// with the local value clean it takes the incoming value, and if both are dirty it takes
		/// the incoming value only when the two strings differ. For example, local dirty "red" and
		/// incoming dirty "red" give a result with nothing dirty.
		/// </summary>
		public IDataEntity GetRealChanges(IDataEntity change)
		{
			memStruct_UserAttribute fromChanges = (memStruct_UserAttribute)change;
			memStruct_UserAttribute ret = new memStruct_UserAttribute();
			ret.key = fromChanges.key;
			if ((fromChanges.m_DirtyBits[0] & ~(1 << 7))  != 0)
			{
				// if value is dirty
				if ((fromChanges.m_DirtyBits[0] & (1 << 0)) != 0)
				{
					if ((m_DirtyBits[0] & (1 << 0)) == 0 || this.value != fromChanges.value)
						ret.value_Set(fromChanges.value);
				}
			}

			return ret;
		}

		/// <summary>
		/// Uses the snapshot's mask to pick fields, but copies their values from this instance, so
		/// the result carries current values for the fields the snapshot lists.
		/// </summary>
		public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change)
		{
			memStruct_UserAttribute_DirtyBits dirtyValues = (memStruct_UserAttribute_DirtyBits)change;
			memStruct_UserAttribute ret = new memStruct_UserAttribute();
			ret.key = this.key;
			if ((dirtyValues.m_DirtyBits[0] & ~(1 << 7))  != 0)
			{
				// if value is dirty
				if ((dirtyValues.m_DirtyBits[0] & (1 << 0)) != 0)
				{
						ret.value_Set(this.value);
				}
			}

			return ret;
		}

		public IDataEntityDirtyBits GetDirtyBits()
		{
			// Records the dirty byte together with the prefixed Key string; GetChangesByDirtyBits
			// reads the byte back from such a snapshot.
			memStruct_UserAttribute_DirtyBits dirtyBits =  new memStruct_UserAttribute_DirtyBits(Key);
			dirtyBits.m_DirtyBits[0] = m_DirtyBits[0];
			return dirtyBits;
		}

		public override string ToString()
		{
			return "memStruct_UserAttribute(10): key=\"" + key + "\"";
		}

		#endregion


		 /// <summary>
		 /// One converter instance is shared by every memStruct_UserAttribute.
		 /// </summary>
		 static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();
	}
}
