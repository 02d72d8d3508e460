/*
 * Represents a user-management data entity of type 9 whose only field is the integer key Branch,
 * and implements the shared data-entity, merge and clone contracts around it. Field access by
 * name, key listings and value dictionaries resolve case-insensitively to that one key, while the
 * non-key field listings come back empty. Two serializers write Branch behind a field tag, and
 * FromBytes reads a tag stream back until a zero tag, converting any of several numeric encodings
 * into the int. A one-byte dirty mask is carried through Clone, Merge and GetDirtyBits, but the
 * Branch setters never change it.
 */
namespace Torvano.Contracts.UserManagement
{
    using Torvano.Shared.Serialization.Base;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The attribute ties the class to type id 9, the same value that TypeId, Key, ToBytes and
    /// ToString report.
    /// </summary>
    [StrongTypeEntityAttribute(ENTITY_TYPE)]
    public class memStruct_UserBranch : IDataEntity, IMergeable, ICloneable
    {
        #region Hash constant
        private const string ENTITY_HASH = @"6ef00d03bfe9309cf8764d6914e60126";
        #endregion

        #region TypeId constant
        public const int ENTITY_TYPE = 9;

        public int TypeId
        {
            get { return ENTITY_TYPE; }
        }
        #endregion

        /// <summary>
        /// A fixed per-instance timestamp exposed through EntityDate; neither serializer writes it.
        /// </summary>
        private readonly DateTime ENTITY_DATE = new DateTime(2020,3,25,13,59,18);

        /// <summary>
        /// A single dirty-mask byte; ClearDirty, IsDirty, Clone, Merge and GetDirtyBits read or
        /// write only index 0, and ToBytes1 emits it at the start of its payload.
        /// </summary>
        private byte[] m_DirtyBits = new byte[1];

        public string EntityHash
        {
            get { return @"BACK_COMPATIBILITY_1"; }
        }


        public DateTime EntityDate
        {
            get { return ENTITY_DATE; }
        }

        public string Namespace
        {
            get { return @"Torvano.Contracts.UserManagement"; }
        }


		#region Key
		/// <summary>
		/// Branch is both the only field and the key, which is why the non-key listings below
		/// return empty collections.
		/// </summary>
		[StrongTypeField(DataEntityFieldType.Int, IsKey=true)]
		 public int Branch; 
		  
		public string Key
		{
			// Puts the type id in front of the key value, so Branch 42 gives "9=42".
			get { return string.Format(@"{0}={1}", ENTITY_TYPE, Branch); }
		}
		 
		
		#endregion
        
		#region DataEntity
		 
		public DataEntityType EntityType
		{
			get { return DataEntityType.memStruct_UserBranch_Type; }
		}
		 
		public string Friendly
		{
			get {return "";}
		}

		/// <summary>
		/// Casts every element directly, so any element that is not a memStruct_UserBranch makes
		/// the whole call throw InvalidCastException instead of being dropped.
		/// </summary>
		public static memStruct_UserBranch[] Cast(IDataEntity[] entities)
        {
            Converter<IDataEntity, memStruct_UserBranch> converter = delegate (IDataEntity o) { return (memStruct_UserBranch)o; };
            return Array.ConvertAll(entities, converter);
        }

        /// <summary>
        /// Filters by TypeId, so entities of other types are skipped rather than failing the cast.
        /// A null element would fail on the TypeId access, and the result keeps the input order.
        /// </summary>
        public static memStruct_UserBranch[] Get(IDataEntity[] entities)
        {
            List<memStruct_UserBranch> l = new List<memStruct_UserBranch>();
            foreach (var entity in entities)
            {
                if (entity.TypeId == ENTITY_TYPE)
                    l.Add((memStruct_UserBranch)entity);
            }
            return l.ToArray();
        }

		

		public IDataEntityConverter DataEntityConverter
		{
			get { return m_IDataEntityConverter; }
		}

		/// <summary>
		/// Assigned only by its initializer, so MergeHints always reports None.
		/// </summary>
		private MergeHint m_MergeHints = MergeHint.None;
		#endregion

		/// <summary>
		/// CreateInstance, Clone, GetRealChanges and GetChangesByDirtyBits still call this
		/// constructor and then assign Branch themselves.
		/// </summary>
		[Obsolete("Do not use the default contructor")]
		public memStruct_UserBranch()
		{
		}


		public memStruct_UserBranch(int key_Branch
		)
		{
			Branch = key_Branch;
		}

        #region DeserializedSize
        /// <summary>
        /// Set only by FromBytes, to the number of bytes it consumed; it stays 0 on instances that
        /// were never deserialized.
        /// </summary>
        private int m_DeserializedSize;
        public int DeserializedSize
        {
            get { return m_DeserializedSize; }
        }
        #endregion

		#region Members

        
        #region Branch
        public string Branch_Name()
        {
            return "Branch";
        }
        
        /// <summary>
        /// A plain assignment; none of the Branch setters mark the dirty mask.
        /// </summary>
        public void Branch_Set(int Branch_new)
        {
            Branch = Branch_new;
        }
        
		public int Branch_Prop
		{
			get { return Branch; }
			set { Branch = value; }
		}
		public bool Branch_Equals(int Branch_value)
		{
			return this.Branch == Branch_value;
		}
        
		/// <summary>
		/// Unboxes value as int, so a boxed long or a string throws InvalidCastException and null
		/// throws NullReferenceException; FieldEquals screens out null before calling here.
		/// </summary>
		public bool Branch_EqualsObj(object Branch_value)
		{
			return this.Branch == (int)Branch_value;
		}

        
        /// <summary>
        /// On unparsable input such as "abc", TryParse fails and Branch keeps its previous value.
        /// </summary>
        public void Branch_Set(string Branch_new)
        {
            int Branch_Temporary;
            
            if (Int32.TryParse(Branch_new, out Branch_Temporary))
            {
                Branch = Branch_Temporary;
            }
        }
        /// <summary>
        /// Unlike the one-argument overload, a failed parse still assigns: Branch_Set("x", 7) sets
        /// Branch to 7, while Branch_Set("12", 7) sets it to 12.
        /// </summary>
        public void Branch_Set(string Branch_new, int defaultValue)
        {
            int Branch_Temporary;
            
            if (!Int32.TryParse(Branch_new, out Branch_Temporary))
            {
                Branch_Temporary = defaultValue;
            }
            Branch = Branch_Temporary;
        }
        #endregion    

		#endregion


        /// <summary>
        /// With copyKey false, the new instance keeps Branch at its default of 0.
        /// </summary>
        public IDataEntity CreateInstance(bool copyKey)
        {
            memStruct_UserBranch entity = new memStruct_UserBranch();
            if (copyKey)
            {
                entity.Branch = Branch;
            }
            return entity;
        }

        /// <summary>
        /// The layout is the type id, the field tag 0x23, the Branch value, then a single zero
        /// byte, which FromBytes reads as the end-of-fields tag.
        /// </summary>
        public byte[] ToBytes()
        {
            List<byte> res = new List<byte>();

            res.AddRange(Converter.GetBytes((uint)ENTITY_TYPE));
            // 0x23 & 0x1F is 3, the type code that FromBytes reads back with ToInt32.
            res.AddRange(Converter.GetBytes(0x23u /*(4 << 3) + (3 & 0x07)*/));
            res.AddRange(Converter.GetBytes(this.Branch));
            

            res.Add(0);

            return res.ToArray();
        }

        /// <summary>
        /// A length-prefixed variant: the type id, then the byte count of the payload, then the
        /// payload of dirty-mask bytes, field tag and Branch. It writes no trailing zero tag.
        /// </summary>
        public byte[] ToBytes1()
        {
            int dirtyBytesCount = 1;
            // A dirty byte with its high bit set adds one more byte to the emitted count, and a
            // zero byte stops the scan.
            for (int i = 0; i < 1; i++)
            {
                if (m_DirtyBits[i] == 0) break;
                if ((m_DirtyBits[i] & (1 << 7)) != 0) dirtyBytesCount++;
            }
            List<byte> headerBytes = new List<byte>(Converter.GetBytes(ENTITY_TYPE));
            List<byte> allBytes = new List<byte>();
            
            for (int i = 0; i < dirtyBytesCount; i++)
            {
                allBytes.Add(m_DirtyBits[i]);
            }
            
            allBytes.AddRange(Converter.GetBytes(0x23u /*(4 << 3) + (3 & 0x07)*/));
            allBytes.AddRange(Converter.GetBytes(this.Branch));
            
            // The count covers only the payload built above, not the type id written before it.
            headerBytes.AddRange(Converter.GetBytes(allBytes.Count));
            headerBytes.AddRange(allBytes);
            return headerBytes.ToArray();
        }

        public int FromBytes(byte[] bytes)
        {
            return FromBytes(bytes, 0);
        }

        /// <summary>
        /// Returns the number of bytes consumed from offs and records that number in
        /// DeserializedSize.
        /// </summary>
        public int FromBytes(byte[] bytes, int offs)
        {
            int offset = offs;
            int l = 0;
            // The leading value, where ToBytes writes the type id, is read only to step past it;
            // it is never checked against ENTITY_TYPE.
            Converter.ToUInt32(bytes, offs, ref l);
            offs += l;

            while (true)
            {
                int l2 = 0;
                uint fieldWithId = Converter.ToUInt32(bytes, offs, ref l2);
                offs += l2;

                // A zero tag ends the record, and the size counted here includes the leading type
                // id, every field and the terminator itself.
                if (fieldWithId == 0)
                {
                    m_DeserializedSize = offs - offset;
                    return m_DeserializedSize;
                }
                bool skipNeeded = false;
                // The low five bits give the wire type code, while the full tag decides whether
                // the field is Branch.
                uint typeCode = fieldWithId & (( 1 << 5 )-1);
                switch (fieldWithId)
                {
                // Tags 0x23 to 0x39, apart from 0x2A and 0x2B, carry type codes 3 to 25 in their
                // low bits, so each of them is accepted as Branch in a different encoding.
                case 0x23:
                case 0x24:
                case 0x25:
                case 0x26:
                case 0x27:
                case 0x28:
                case 0x29:
                case 0x2C:
                case 0x2D:
                case 0x2E:
                case 0x2F:
                case 0x30:
                case 0x31:
                case 0x32:
                case 0x33:
                case 0x34:
                case 0x35:
                case 0x36:
                case 0x37:
                case 0x38:
                case 0x39:
                    int l3 = 0;
                    switch (typeCode)
                    {
                    // Wider integers are truncated by the int cast, and floating values lose their
                    // fraction, so a double 7.9 gives 7.
                    case 3: Branch_Prop = Converter.ToInt32(bytes, offs, ref l3); break;
                    case 4: Branch_Prop = (int)Converter.ToUInt32(bytes, offs, ref l3); break;
                    case 5: Branch_Prop = (int)Converter.ToInt64(bytes, offs, ref l3); break;
                    case 6: Branch_Prop = (int)Converter.ToUInt64(bytes, offs, ref l3); break;
                    case 7: Branch_Prop = Converter.ToInt16(bytes, offs, ref l3); break;
                    case 8: Branch_Prop = Converter.ToUInt16(bytes, offs, ref l3); break;
                    case 9: Branch_Prop = Converter.ToByte(bytes, offs, ref l3); break;
                    case 12: Branch_Prop = (int)Converter.ToDouble(bytes, offs, ref l3); break;
                    // The scaled codes divide the stored Int64 by a power of ten as decimal, and
                    // the int cast then truncates toward zero: code 14 with a stored 12345 gives
                    // 123.45, and Branch becomes 123.
                    case 13:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (10M));
                        break;
                    case 14:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (100M));
                        break;
                    case 15:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (1000M));
                        break;
                    case 16:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (10000M));
                        break;
                    case 17:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (100000M));
                        break;
                    case 18:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (1000000M));
                        break;
                    case 19: Branch_Prop = (int)Converter.ToSingle(bytes, offs, ref l3); break;
                    // Codes 20 to 25 apply the same divisors as codes 13 to 18.
                    case 20:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (10M));
                        break;
                    case 21:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (100M));
                        break;
                    case 22:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (1000M));
                        break;
                    case 23:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (10000M));
                        break;
                    case 24:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (100000M));
                        break;
                    case 25:
                        Branch_Prop =
                            (int)(Converter.ToInt64(bytes, offs, ref l3) /
                            (1000000M));
                        break;
                    default: Branch_Prop = default(int); break;
                    }
                    // l3 holds the width that the chosen reader consumed, so the next tag is read
                    // right after the value.
                    offs += l3;
                    break;
                default:
                    skipNeeded = true;
                    break;
                }
                if (skipNeeded)
                {
                    // Tags outside the Branch set are skipped by their type code, so unknown
                    // fields are passed over and parsing continues.
                    Converter.SkipField((int)fieldWithId & 0x1F, bytes, ref offs);    
                }
            }
        }

        /// <summary>
        /// Copies the dirty mask and Branch; m_MergeHints stays at None, its only value in this
        /// class.
        /// </summary>
        public object Clone()
        {
            memStruct_UserBranch clone = new memStruct_UserBranch();
            
            
            clone.m_DirtyBits[0] = m_DirtyBits[0];
            clone.Branch = Branch;
            
            
            
            return clone;
        }

        public IDataEntity Duplicate()
        {
            return (IDataEntity)Clone();
        }

        public void ClearDirty()
        {
            m_DirtyBits[0] = 0;
        }

        /// <summary>
        /// Masking with 255 keeps all eight bits, so any nonzero dirty byte reports dirty.
        /// </summary>
        public Boolean IsDirty()
        {
            if ((m_DirtyBits[0] & 255) != 0) return true;
            
            return false;
        }

        /// <summary>
        /// No field is tracked on its own, so this returns false for every name, including
        /// "branch".
        /// </summary>
        public Boolean IsDirty(String fieldName)
        {
            switch (fieldName.ToLower())
            {
                
                default:
                    break;
            }
            return false;
        }

        public void ClearDirty(string fieldName)
        {
            switch (fieldName.ToLower())
            {
            
			default:
					break;
            }
        }

        /// <summary>
        /// This lookup and the ones that follow lower-case the name, so "Branch" and "BRANCH" both
        /// match; a null name throws NullReferenceException.
        /// </summary>
        public Object GetValue(String fieldName)
        {
            switch (fieldName.ToLower())
            {
            
                case "branch": return Branch;
                default: return null;
            }
        }
		
		
        public Boolean ContainsField(string fieldName)
        {
            switch (fieldName.ToLower())
            {
            
                case "branch": return true;
                default: return false;
            }
        }
		
		/// <summary>
		/// Returns true for every name, known or not.
		/// </summary>
		public Boolean FieldInitialized(string fieldName)
        {
            switch (fieldName.ToLower())
            {
            
                case "branch": return true;
                default: return true;
            }
        }
        

		public Boolean Initialized
		{
			get 
            {
            	return true;
				
            }
		}

        /// <summary>
        /// The result is the difference of the two keys, so 5 against 3 gives 2. entity must be a
        /// memStruct_UserBranch or the cast throws, and unknown names compare as equal.
        /// </summary>
        public int Compare(IDataEntity entity, string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "branch": return Branch - ((memStruct_UserBranch)entity).Branch;
                default: return 0;
            }
        }

        /// <summary>
        /// Unknown names are ignored without error, and value must be a boxed int or the unboxing
        /// throws.
        /// </summary>
        public void SetValue(String fieldName, Object value)
        {
            switch (fieldName.ToLower())
            {
            
                case "branch": Branch_Set((int) value); break;
				
            }
        }

        public Type FieldType(String fieldName)
        {
            switch (fieldName.ToLower())
            {
            
                case "branch": return typeof(int);
                default: return null;
            }
        }

        public Boolean FieldEquals(string fieldName, Object value)
        {
            if (value == null)
            {
                return false;
            }
            switch (fieldName.ToLower())
            {
            
                case "branch": return Branch_EqualsObj(value);
                default: return false;
            }
        }
        
        /// <summary>
        /// Always empty, because the only field is the key and key changes are not tracked.
        /// </summary>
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
			return GetAllValues();
		}
		
        /// <summary>
        /// Empty because this overload leaves out keys and Branch is the only field;
        /// GetAllValues(true) is the call that returns Branch.
        /// </summary>
        public IDictionary<string, object> GetAllValues()
        {
            return new Dictionary<string, object>(0, StringComparer.OrdinalIgnoreCase);
        }
        private IDictionary<string, object> GetAllValuesWithKeys()
        {
            return new Dictionary<string, object>
                        (1, StringComparer.OrdinalIgnoreCase)
                        {

                            { @"Branch", Branch }

                        };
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
            return new string[] {
						    @"Branch"
						    };
        }
        
        public IDictionary<string, object> GetKeyValues()
        {
            return new Dictionary<string, object>
                        (1, StringComparer.OrdinalIgnoreCase)
                        {

                            { @"Branch", Branch }

                        };
        }

		/// <summary>
		/// Values follow the order of GetKeyNames, which here is just Branch.
		/// </summary>
		public object[] GetKeyValuesArr()
        {
            object[] res = new object[1];
            int i = 0;
			res[i++] = Branch;
            return res;
        }
        
        public IDictionary<string, Type> GetKeys()
        {
            return new Dictionary<string, Type>
                        (1, StringComparer.OrdinalIgnoreCase)
                         {

                             { "Branch", typeof(int) }

                         };
        }
        
        public IDictionary<string, object> GetValues(bool onlyDirty)
        {
            if (onlyDirty)
            {
                return GetDirtyValues();
            }
            else
            {
                return GetAllValues();
            }
        }
        
        public object this[String fieldName]
        {
            get { return GetValue(fieldName); }
            set { SetValue(fieldName, value); }
        }
        
        public MergeHint MergeHints
        {
            get { return m_MergeHints; }
        }
        
        /// <summary>
        /// Only the dirty masks are combined, by OR. Branch is kept from this instance, and the
        /// method returns this rather than a new object. A mergeable with TypeId 9 that is of
        /// another class would still fail the cast.
        /// </summary>
        public IMergeable Merge(IMergeable mergeable)
        {
            if (ENTITY_TYPE != ((IDataEntity)mergeable).TypeId) { throw new ArgumentException(@"TypeId (" + ENTITY_TYPE + ") doesn's match merging TypeId (" + ((IDataEntity)mergeable).TypeId +")"); }
            memStruct_UserBranch entity = (memStruct_UserBranch) mergeable;
            
            m_DirtyBits[0] |= entity.m_DirtyBits[0];
            
            
            return this;
                
        }
        
        /// <summary>
        /// The result carries only the key of change; this instance's own state is not read.
        /// </summary>
        public IDataEntity GetRealChanges(IDataEntity change)
        {
			memStruct_UserBranch c = (memStruct_UserBranch)change;
            memStruct_UserBranch entity = new memStruct_UserBranch();
            
            entity.Branch = c.Branch;
            
            
            return entity;
        }
        
        /// <summary>
        /// The result holds this instance's Branch; change must be a memStruct_UserBranch_DirtyBits
        /// or the cast throws.
        /// </summary>
        public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change)
        {
            memStruct_UserBranch_DirtyBits dirtyBits = (memStruct_UserBranch_DirtyBits)change;
            memStruct_UserBranch entity = new memStruct_UserBranch();
            
            entity.Branch = this.Branch;
            
            
            return entity;
        }
        
        /// <summary>
        /// A snapshot tagged with Key, such as "9=42", that copies the current dirty byte.
        /// </summary>
        public IDataEntityDirtyBits GetDirtyBits()
        {
            memStruct_UserBranch_DirtyBits dirtyBits = new memStruct_UserBranch_DirtyBits(this.Key);
             
            dirtyBits.m_DirtyBits[0] = m_DirtyBits[0];

            return dirtyBits;
        }

        /// <summary>
        /// Branch 42, for example, prints "memStruct_UserBranch(9): Branch=42".
        /// </summary>
        public override String ToString()
        {
            return String.Format(@"memStruct_UserBranch(9): Branch={0}",
            Branch);
        }

		/// <summary>
		/// Static, so a single converter instance is shared by every memStruct_UserBranch and
		/// returned by DataEntityConverter.
		/// </summary>
		static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();
	}
}
