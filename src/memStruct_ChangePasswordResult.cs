/*
 * Holds a password-change result with three values (state, textId, lastLogin) as a serializable
 * data entity that records which fields were set. Each field owns one bit of the single dirty
 * byte: 1 for state, 2 for textId, 4 for lastLogin. Typed setters, name-based SetValue and
 * FromBytes all set these bits. ToBytes, GetDirtyValues, Merge and GetRealChanges read them, so
 * only fields that were set are written, returned or carried over. ClearDirty resets the bits, for
 * example after changes have been sent, so later calls see only newer edits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvano.Shared.Serialization.Base;

namespace Torvano.Contracts.UserManagement
{
    [StrongTypeEntity(ENTITY_TYPE)]
	public class memStruct_ChangePasswordResult : IDataEntity, IMergeable, ICloneable
    {
		private const string ENTITY_HASH = "2c1f9d0efa037577579a28bb7a17b28a";
        public const int ENTITY_TYPE = 2;

#region Fields

			[StrongTypeField(1)]
			public int state = 0;

			[StrongTypeField(2)]
			public string textId = null;

			[StrongTypeField(3)]
			public DateTime lastLogin = new DateTime(0);

#endregion		

#region DataEntity members
		/// <summary>
		/// Set only when FromBytes reaches the terminating zero tag; it holds the number of bytes
		/// consumed from the start offset.
		/// </summary>
		int m_DeserializedSize;
		
        public int TypeId
        {
            get { return ENTITY_TYPE; }
        }

		public string EntityHash
        {
            get { return "BACK_COMPATIBILITY_1"; }
        }
		
		private readonly DateTime ENTITY_DATE = new DateTime(2020, 03, 25, 13, 59, 18);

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
            get { return "2="; }
        }

		public DataEntityType EntityType
        {
            get { return DataEntityType.memStruct_ChangePasswordResult_Type; }
        }

		public string Friendly
        {
            get { return ""; }
        }

		/// <summary>
		/// Every element must be this class, since any other entity type makes the cast throw
		/// InvalidCastException; use Get to filter instead.
		/// </summary>
		public static memStruct_ChangePasswordResult[] Cast(IDataEntity[] entities)
        {
            return Array.ConvertAll(entities, delegate(IDataEntity o) { return (memStruct_ChangePasswordResult)o; });
        }

		/// <summary>
		/// Keeps only entities whose TypeId matches, so mixed arrays are filtered rather than
		/// rejected; an input with no matches yields an empty array.
		/// </summary>
		public static memStruct_ChangePasswordResult[] Get(IDataEntity[] entities)
        {
            List<memStruct_ChangePasswordResult> outEntities = new List<memStruct_ChangePasswordResult>();
            foreach (IDataEntity entity in entities)
            {
				if (entity.TypeId == ENTITY_TYPE)
                {
                    outEntities.Add((memStruct_ChangePasswordResult)entity);
                }
            }
            return outEntities.ToArray();
        }

		/// <summary>
		/// One byte of dirty flags: bit 1 state, bit 2 textId, bit 4 lastLogin; serialization masks
		/// with 0x7F so the 0x80 bit never counts as a field.
		/// </summary>
		byte[] m_DirtyBits = new byte[1];
		MergeHint m_MergeHints = MergeHint.Zero;
		
		/// <summary>
		/// Static, so every instance returns the same converter object.
		/// </summary>
		private static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();

		public IDataEntityConverter DataEntityConverter
        {
            get { return m_IDataEntityConverter; }
        }
#endregion
		
#region Constructors
			public memStruct_ChangePasswordResult()
			{
	
			}
#endregion


				public int DeserializedSize
			{
				get { return m_DeserializedSize; }
			}

		
#region Other members area


		public string state_Name()
		{
			return "state";
		}
		
		public bool state_IsDirty()
		{
			return ((m_DirtyBits[0] & 1) != 0);
		}
		
		public int state_Get()
		{
			return state;
		}
		
		/// <summary>
		/// Marks the field dirty even when the new value equals the old one, so a repeated set is
		/// still serialized and merged.
		/// </summary>
		public void state_Set( int state_new )
		{
							
															
				state = state_new;
	
							
			m_DirtyBits[0] |= 1;	
		}

		public int state_Prop
		{
			get { return state; }
			set
			{
								
																	
						state = value;
			
								
				m_DirtyBits[0] |= 1;
			}
		}

		public bool state_Equals(int state_value)
		{
			return state == state_value;
		}

		public bool state_EqualsObj(object state_value)
		{
            return this.state == (int)state_value;
		}

		public Type state_Type
		{
			get
			{
				return typeof(int);
			}
		}
		
		/// <summary>
		/// Clears only bit 1 by masking with 0xFE; for example, dirty byte 7 becomes 6, leaving
		/// textId and lastLogin dirty.
		/// </summary>
		public void state_ClearDirty()
		{
			m_DirtyBits[0] &= 0xFF - (1);
		}

		/// <summary>
		/// An unparsable string leaves state and its dirty bit untouched, so a failed parse is
		/// indistinguishable from no call at all.
		/// </summary>
		public void state_Set( string state_new )
		{
			int tempNew;
			if( !int.TryParse(state_new, out tempNew) )
				return;

															
				state = tempNew;
	
							
			m_DirtyBits[0] |= 1;	
		}
		
		/// <summary>
		/// Unlike the single-argument overload, a parse failure still writes a value: "abc" with
		/// default 5 sets state to 5 and marks it dirty.
		/// </summary>
		public void state_Set( string state_new, int defaultValue )
		{
			int tempNew;
			if( !int.TryParse(state_new, out tempNew) )
				tempNew = defaultValue;

															
				state = tempNew;
	
							
			m_DirtyBits[0] |= 1;	
		}
		

		
		public string textId_Name()
		{
			return "textId";
		}
		
		public bool textId_IsDirty()
		{
			return ((m_DirtyBits[0] & 2) != 0);
		}
		
		public string textId_Get()
		{
			return textId;
		}
		
		public void textId_Set( string textId_new )
		{
																				
				textId = textId_new;
										
			m_DirtyBits[0] |= 2;	
		}

		public string textId_Prop
		{
			get { return textId; }
			set
			{
																				
						textId = value;
							
					
				m_DirtyBits[0] |= 2;
			}
		}

		public bool textId_Equals(string textId_value)
		{
			return textId == textId_value;
		}

		public bool textId_EqualsObj(object textId_value)
		{
            return this.textId == (string)textId_value;
		}

		public Type textId_Type
		{
			get
			{
				return typeof(string);
			}
		}
		
		public void textId_ClearDirty()
		{
			m_DirtyBits[0] &= 0xFF - (2);
		}

		

		
		public string lastLogin_Name()
		{
			return "lastLogin";
		}
		
		public bool lastLogin_IsDirty()
		{
			return ((m_DirtyBits[0] & 4) != 0);
		}
		
		public DateTime lastLogin_Get()
		{
			return lastLogin;
		}
		
		public void lastLogin_Set( DateTime lastLogin_new )
		{
																				
				lastLogin = lastLogin_new;
										
			m_DirtyBits[0] |= 4;	
		}

		public DateTime lastLogin_Prop
		{
			get { return lastLogin; }
			set
			{
																				
						lastLogin = value;
							
					
				m_DirtyBits[0] |= 4;
			}
		}

		public bool lastLogin_Equals(DateTime lastLogin_value)
		{
			return lastLogin == lastLogin_value;
		}

		public bool lastLogin_EqualsObj(object lastLogin_value)
		{
            return this.lastLogin == (DateTime)lastLogin_value;
		}

		public Type lastLogin_Type
		{
			get
			{
				return typeof(DateTime);
			}
		}
		
		public void lastLogin_ClearDirty()
		{
			m_DirtyBits[0] &= 0xFF - (4);
		}

		/// <summary>
		/// Parsing uses the invariant culture and exactly the given format; a failure stores
		/// DateTime.MinValue and still marks the field dirty. With NoCurrentDateDefault, a
		/// time-only string gets the earliest DateTime date rather than today's.
		/// </summary>
		public void lastLogin_Set( string lastLogin_new, string format )
		{
			DateTime tempNew;
			if( !DateTime.TryParseExact(lastLogin_new, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault, out tempNew) )
                tempNew = DateTime.MinValue;

																				
				lastLogin = tempNew;
										
			m_DirtyBits[0] |= 4;	
		}
		




        
        /// <summary>
        /// copyKey has no effect here because this entity has no key fields; the result is an empty
        /// instance with no dirty bits.
        /// </summary>
        public IDataEntity CreateInstance(bool copyKey)
        {
            return new memStruct_ChangePasswordResult();
        }

        /// <summary>
        /// Writes the type id, then a tag and value for each dirty field in bit order, then a
        /// single 0 byte. FromBytes treats that byte as the zero tag that stops reading. A clean
        /// entity serializes to just the type id and the terminator.
        /// </summary>
        public byte[] ToBytes()
        {
            List<byte> bytes = new List<byte>();

			bytes.AddRange(Converter.GetBytes((uint)ENTITY_TYPE));

						if ((m_DirtyBits[0] & (0xFF - 0x80)) != 0) 
			{
		        		        if((m_DirtyBits[0] & 1) != 0)
						{
							bytes.AddRange(Converter.GetBytes((uint)35));
							bytes.AddRange(Converter.GetBytes(state));
						}
				        		        if((m_DirtyBits[0] & 2) != 0)
						{
							bytes.AddRange(Converter.GetBytes((uint)65));

			        		// A null textId is written as length 0, so after a round trip it comes
			        		// back as an empty string, not null.
			        		var textIdBuffer = textId != null ? Encoding.UTF8.GetBytes(textId) : new byte[0];
							
							bytes.AddRange(Converter.GetBytes(textIdBuffer.Length));
							bytes.AddRange(textIdBuffer);
						}
				        		        if((m_DirtyBits[0] & 4) != 0)
						{
							bytes.AddRange(Converter.GetBytes((uint)122));
							// ToBinary keeps the DateTime Kind, which FromBinary restores on read.
							bytes.AddRange(Converter.GetBytes(lastLogin.ToBinary()));
						}
							}

			bytes.Add(0x0);

			return bytes.ToArray();
		}

		/// <summary>
		/// Writes the type id, then a count of the bytes that follow, then the raw dirty byte(s)
		/// and the tagged dirty fields, with no zero terminator. FromBytes does not read this
		/// layout.
		/// </summary>
		public byte[] ToBytes1()
        {			
			int byteCount = 1;
	
					// Counts one extra dirty-flag byte when the 0x80 bit is set; the loop stops
					// early at a zero byte.
					for (int i = 0; i < 1; i++)
			{
				if (m_DirtyBits[i] == 0)
					break;
				
				if ((m_DirtyBits[i] & 0x80) != 0)
					byteCount++;
			}
		
			List<byte> bytes = new List<byte>(Converter.GetBytes(ENTITY_TYPE));

            List<byte> outBytes = new List<byte>();
		
			for (int i = 0; i < byteCount; i++)
                outBytes.Add(m_DirtyBits[i]);
		
			if((m_DirtyBits[0] & (0xFF - 0x80)) != 0) 
			{
		                if((m_DirtyBits[0] & 1) != 0)
					{
						outBytes.AddRange(Converter.GetBytes((uint)35));

												outBytes.AddRange(Converter.GetBytes(state));
						
											}
		                if((m_DirtyBits[0] & 2) != 0)
					{
						outBytes.AddRange(Converter.GetBytes((uint)65));

												var textIdBuffer = textId != null ? Encoding.UTF8.GetBytes(textId) : new byte[0];
						outBytes.AddRange(Converter.GetBytes(textIdBuffer.Length));
						outBytes.AddRange(textIdBuffer);
						
											}
		                if((m_DirtyBits[0] & 4) != 0)
					{
						outBytes.AddRange(Converter.GetBytes((uint)122));

												outBytes.AddRange(Converter.GetBytes(lastLogin.ToBinary()));
						
											}
		        		}

			// The count covers the dirty-flag bytes plus all field bytes, so a reader can skip the
			// whole block.
			bytes.AddRange(Converter.GetBytes(outBytes.Count));
			bytes.AddRange(outBytes);

			return bytes.ToArray();
        }

		public int FromBytes(byte[] bytes)
        {
			return FromBytes(bytes, 0);
		}
		
		/// <summary>
		/// Reads tagged fields until a zero tag and returns the number of bytes consumed. The
		/// leading type id is read and discarded, not checked. Fields are assigned through the
		/// _Prop setters, so each field read becomes dirty. Fields absent from the input keep their
		/// current values and dirty bits, and existing bits are never cleared.
		/// </summary>
		public int FromBytes(byte[] bytes, int offs)
        {
			int startOffs = offs;
			int nRead = 0;
			int tmpOffs;
			
			Converter.ToUInt32(bytes, offs, ref nRead);
			offs += nRead;

			while(true)
            {
				uint tag;
				
				nRead = 0;
				tag = Converter.ToUInt32(bytes, offs, ref nRead);
				offs += nRead;
				
				if(tag == 0)
                {
					m_DeserializedSize = offs - startOffs;
					return m_DeserializedSize;
				}
				
				bool skipField = false;
			
				// Bit0 - Bit4 hold Type information,
				// the rest of the value for Field ID.
				uint type = tag & 31;
				// The low 5 bits of the tag (tag & 31) give the wire type and the rest
				// give the field id, so 35 = field 1, type 3; 65 = field 2, type 1; 122 = field 3,
				// type 26.
				switch(tag)
				{
										// Tags 32 to 63 all carry field 1, but only wire types 3
										// to 9 and 12 to 25 are handled here. Tags 42 and 43
										// (types 10 and 11) and the other tags in that range fall
										// to the default branch and are skipped.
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
						// tmpOffs is reset per field so it holds only that field's byte width,
						// which is then added to offs.
						tmpOffs = 0;
						switch(type)
						{
							case 3:
								state_Prop = Converter.ToInt32(bytes, offs, ref tmpOffs);
								break;
							case 4:
								state_Prop = (int)Converter.ToUInt32(bytes, offs, ref tmpOffs);
								break;
							case 5:
								state_Prop = (int)Converter.ToInt64(bytes, offs, ref tmpOffs);
								break;
							case 6:
								state_Prop = (int)Converter.ToUInt64(bytes, offs, ref tmpOffs);
								break;
							case 7:
								state_Prop = Converter.ToInt16(bytes, offs, ref tmpOffs);
								break;
							case 8:
								state_Prop = Converter.ToUInt16(bytes, offs, ref tmpOffs);
								break;
							case 9:
								state_Prop = Converter.ToByte(bytes, offs, ref tmpOffs);
								break;
							case 12:
								state_Prop = (int)Converter.ToDouble(bytes, offs, ref tmpOffs);
								break;
							case 13:
								// Scaled types 13 to 18 and 20 to 25 divide a 64-bit integer by a
								// power of ten and truncate toward zero; type 14 with raw value
								// 12345 gives 123.45, stored as 123.
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e1m);
								break;
							case 14:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e2m);
								break;
							case 15:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e3m);
								break;
							case 16:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e4m);
								break;
							case 17:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e5m);
								break;
							case 18:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e6m);
								break;
							case 19:
								state_Prop = (int)Converter.ToSingle(bytes, offs, ref tmpOffs);
								break;
							case 20:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e1m);
								break;
							case 21:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e2m);
								break;
							case 22:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e3m);
								break;
							case 23:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e4m);
								break;
							case 24:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e5m);
								break;
							case 25:
								state_Prop = (int)(Converter.ToInt64(bytes, offs, ref tmpOffs) / 1e6m);
								break;
							default:
								state_Prop = default(int);
								break;
						}	
						offs += tmpOffs;
						break;
										// The length is an Int32 prefix followed by that many
										// UTF-8 bytes; offs then advances past both the prefix and
										// the text.
										case 65:
												tmpOffs = 0;
						int textIdLength = Converter.ToInt32(bytes, offs, ref tmpOffs);
                        textId_Prop =  System.Text.Encoding.UTF8.GetString(bytes, offs + tmpOffs, textIdLength);
						
						offs += (textIdLength + tmpOffs);

												break;
										case 122:
												tmpOffs = 0;
						lastLogin_Prop = DateTime.FromBinary(Converter.ToInt64(bytes, offs, ref tmpOffs));
						offs += tmpOffs;
						break;
					default:
						skipField = true;
						break;
				}
				
				if (skipField)
				{
					// Unknown tags are skipped by their low five bits, the wire type, so data
					// written with extra fields still parses.
					Converter.SkipField((int)tag & 0x1F, bytes, ref offs);
				}
			}
        }

		/// <summary>
		/// Copies the dirty byte and all three fields; the textId reference is shared, which is
		/// harmless for an immutable string. Merge hints are not copied and stay at their initial
		/// Zero.
		/// </summary>
		public object Clone()
        {
			var newEntity = new memStruct_ChangePasswordResult();
			
						newEntity.m_DirtyBits[0] = m_DirtyBits[0];
				 
				 newEntity.state = state; 
				 
				 newEntity.textId = textId; 
				 
				 newEntity.lastLogin = lastLogin; 
				 

			return newEntity;
		}

		public IDataEntity Duplicate()
        {
			return (IDataEntity)Clone();
		}
		
		/// <summary>
		/// Resets all three field bits at once, so a following ToBytes writes only the type id and
		/// the terminator.
		/// </summary>
		public void ClearDirty()
		{
					m_DirtyBits[0] = 0;
			}
				
		/// <summary>
		/// Checks the whole dirty byte, so a set 0x80 bit alone would also report dirty.
		/// </summary>
		public bool IsDirty()
        {
            for (int i = 0; i < 1; i++)
            {
                if (m_DirtyBits[i] != 0)
                    return true;
            }
            
            return false;
        }
		
		public bool IsDirty(string fieldName)
        {
            // Field names are matched case-insensitively through ToLowerInvariant; a null name throws.
            switch (fieldName.ToLowerInvariant())
            {
									case "state":
					return state_IsDirty();
								case "textid":
					return textId_IsDirty();
								case "lastlogin":
					return lastLogin_IsDirty();
                default:
                    return false;
            }
		}

		/// <summary>
		/// Unknown names are ignored silently, and matching is case-insensitive as in IsDirty.
		/// </summary>
		public void ClearDirty(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
									case "state":
						state_ClearDirty();
						break;
										case "textid":
						textId_ClearDirty();
						break;
										case "lastlogin":
						lastLogin_ClearDirty();
						break;
            }
		}
		
		/// <summary>
		/// Returns null for unknown names, which cannot be told apart from a null textId.
		/// </summary>
		public object GetValue(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
				  					case "state":
						return state;
					
										case "textid":
						return textId;
					
										case "lastlogin":
						return lastLogin;
					
                default:
                    return null;
            }
		}

		public bool ContainsField(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
				  					case "state":
					return true;
					
										case "textid":
					return true;
					
										case "lastlogin":
					return true;
					
                default:
                    return false;
            }
        }

				/// <summary>
				/// Only textId can be uninitialized, when it is null; unknown field names report
				/// true.
				/// </summary>
				public bool FieldInitialized(string fieldName)
        {
			switch(fieldName.ToLowerInvariant())
			{		
																																	case "state":
						return true;
					
																	case "textid":
						return textId != null;
					
																	case "lastlogin":
						return true;
					
					default:
						return true;
				}
        }


		public bool Initialized
		{
			get
			{
															
					return true;
															}
        }

        /// <summary>
        /// The sign gives the order: state 5 against 3 returns 2. The other entity must be this
        /// class or the cast throws. Unknown names compare as equal (0).
        /// </summary>
        public int Compare(IDataEntity entity, string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
					                case "state":
					return state - ((memStruct_ChangePasswordResult)entity).state;
																	case "textid":
					return String.Compare(textId, ((memStruct_ChangePasswordResult)entity).textId);
																	case "lastlogin":
					return DateTime.Compare(lastLogin, ((memStruct_ChangePasswordResult)entity).lastLogin);
                default:
                    return 0;
            }
        }

		/// <summary>
		/// Values are unboxed with a direct cast, so a boxed long passed for "state" throws
		/// InvalidCastException. Unknown names are ignored.
		/// </summary>
		public void SetValue(string fieldName, object value)
        {
            switch (fieldName.ToLowerInvariant())
            {
					                case "state":
						state_Set((int)value);
						break;
										case "textid":
						textId_Set((string)value);
						break;
										case "lastlogin":
						lastLogin_Set((DateTime)value);
						break;
                    
                default:
                    break;
            }
        }
		
		public Type FieldType(string fieldName)
        {
			switch (fieldName.ToLowerInvariant())
            {
					                case "state":
						return typeof(int);
					                case "textid":
						return typeof(string);
					                case "lastlogin":
						return typeof(DateTime);
                default:
                    return null;
            }
		}

        /// <summary>
        /// A null value returns false even when textId is itself null, so FieldEquals("textId",
        /// null) never matches.
        /// </summary>
        public bool FieldEquals(string fieldName, object value)
        {
			if (value == null)
				return false;
			
            switch (fieldName.ToLowerInvariant())
            {

									case "state":
						return state_EqualsObj(value);
					                				case "textid":
						return textId_EqualsObj(value);
					                				case "lastlogin":
						return lastLogin_EqualsObj(value);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Keys use the declared field casing, and the dictionary ignores case on lookup; only
        /// fields whose bits are set appear.
        /// </summary>
        public IDictionary<string, object> GetDirtyValues() 
        {
            Dictionary<string, object> retValues = new Dictionary<string,object>(StringComparer.OrdinalIgnoreCase);
			
			if((m_DirtyBits[0] & (0xFF - 0x80)) != 0) 
			{
                					if((m_DirtyBits[0] & 1) != 0)
						retValues.Add("state", state );
					                					if((m_DirtyBits[0] & 2) != 0)
						retValues.Add("textId", textId );
					                					if((m_DirtyBits[0] & 4) != 0)
						retValues.Add("lastLogin", lastLogin );
					            			}
						
			return retValues;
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
        /// Includes every field whatever its dirty state, including a null textId.
        /// </summary>
        public IDictionary<string, object> GetAllValues()
        {
            return new Dictionary<string, object>(3, StringComparer.OrdinalIgnoreCase)
            {
			
									{ "state", state},
								
									{ "textId", textId},
								
									{ "lastLogin", lastLogin},
					            };
        }

		/// <summary>
		/// This entity declares no key fields, so the result is identical to GetAllValues.
		/// </summary>
		private IDictionary<string, object> GetAllValuesWithKeys()
        {
            return new Dictionary<string, object>(3, StringComparer.OrdinalIgnoreCase)
            {
								{ "state", state},
									{ "textId", textId},
									{ "lastLogin", lastLogin},
			            };
        }
        
        public IDictionary<string, Type> GetFields()
        {
            return new Dictionary<string, Type>(3, StringComparer.OrdinalIgnoreCase)
            {
								{ "state", typeof(int)},
									{ "textId", typeof(string)},
									{ "lastLogin", typeof(DateTime)},
			            };
        }
		
		public string[] GetFieldNames() 
        {
			return new string[] 
            {
				"state",
				"textId",
				"lastLogin",
			};
        }

        /// <summary>
        /// The key-related members all return empty results because the entity has no key fields.
        /// </summary>
        public string[] GetKeyNames() 
        {
            return new string[0];
        }

        public IDictionary<string, object> GetKeyValues() 
        {
            return new Dictionary<string, object>(0, StringComparer.OrdinalIgnoreCase);
        }

        public object[] GetKeyValuesArr() 
        {
            return new object[0];
        }

        public IDictionary<string, Type> GetKeys() 
        {
            return new Dictionary<string, Type>(0, StringComparer.OrdinalIgnoreCase);
        }

        public IDictionary<string, object> GetValues(bool onlyDirty) 
        {
            if (onlyDirty)
                return GetDirtyValues();
            else
                return GetAllValues();
        }

        /// <summary>
        /// Reads return null for unknown names; writes to unknown names are ignored.
        /// </summary>
        public object this[string fieldName]
        {
            get { return this.GetValue(fieldName); }
            set { this.SetValue(fieldName, value); }
        }
		
		public MergeHint MergeHints
		{
			get { return m_MergeHints; }
		}
		
        /// <summary>
        /// Copies only fields dirty in the incoming entity and ORs its dirty bits into this one, so
        /// dirty fields here that are clean there keep their values. Returns this instance, not a
        /// new one.
        /// </summary>
        public IMergeable Merge(IMergeable mergeable)
        {
			// Rejects entities of another TypeId with ArgumentException before the class cast is
			// tried.
			if (ENTITY_TYPE != ((IDataEntity)mergeable).TypeId)
            {
                throw new ArgumentException("TypeId (" + ENTITY_TYPE + ") doesn's match merging TypeId (" + ((IDataEntity)mergeable).TypeId + ")");
            }

			var mergeEntity = (memStruct_ChangePasswordResult)mergeable;
			
			m_DirtyBits[0] |= mergeEntity.m_DirtyBits[0];
			
						if((mergeEntity.m_DirtyBits[0] & (0xFF - 0x80)) != 0) 
			{
                					if((mergeEntity.m_DirtyBits[0] & 1) != 0)
								state = mergeEntity.state;
					
					if((mergeEntity.m_DirtyBits[0] & 2) != 0)
								textId = mergeEntity.textId;
					
					if((mergeEntity.m_DirtyBits[0] & 4) != 0)
								lastLogin = mergeEntity.lastLogin;
					
			}
			
			return this;
        }

		/// <summary>
		/// Builds a new entity holding only the incoming dirty fields that differ from this entity.
		/// A field that is clean here is always included. Example: this has state 3 dirty; an
		/// incoming state of 3 is dropped, while 4 is kept and marked dirty. The result's dirty
		/// bits therefore list only real changes.
		/// </summary>
		public IDataEntity GetRealChanges(IDataEntity change)
        {
			memStruct_ChangePasswordResult realChanges = (memStruct_ChangePasswordResult)change;
			
			memStruct_ChangePasswordResult newEntity = new memStruct_ChangePasswordResult();
			
			if((realChanges.m_DirtyBits[0] & (0xFF - 0x80)) != 0) 
			{
								if((realChanges.m_DirtyBits[0] & 1) != 0)
								if((m_DirtyBits[0] & 1) == 0 || state != realChanges.state)
					newEntity.state_Set(realChanges.state);
				
												if((realChanges.m_DirtyBits[0] & 2) != 0)
								if((m_DirtyBits[0] & 2) == 0 || textId != realChanges.textId)
					newEntity.textId_Set(realChanges.textId);
				
												if((realChanges.m_DirtyBits[0] & 4) != 0)
								if((m_DirtyBits[0] & 4) == 0 || lastLogin != realChanges.lastLogin)
					newEntity.lastLogin_Set(realChanges.lastLogin);
				
							}
	
			return newEntity; 
		}

		/// <summary>
		/// Takes values from this entity, not from the argument; the argument's bits only choose
		/// which fields are copied into the new, dirty-marked entity.
		/// </summary>
		public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change)
        {
			memStruct_ChangePasswordResult_DirtyBits realChanges = (memStruct_ChangePasswordResult_DirtyBits)change;
			
			memStruct_ChangePasswordResult newEntity = new memStruct_ChangePasswordResult();
			
			if((realChanges.m_DirtyBits[0] & (0xFF - 0x80)) != 0) 
			{
								if((realChanges.m_DirtyBits[0] & 1) != 0)
					newEntity.state_Set(state);
				
												if((realChanges.m_DirtyBits[0] & 2) != 0)
					newEntity.textId_Set(textId);
				
												if((realChanges.m_DirtyBits[0] & 4) != 0)
					newEntity.lastLogin_Set(lastLogin);
				
							}
	
			return newEntity; 
		}
		
		/// <summary>
		/// Captures the current dirty byte and this entity's Key into a separate object, usable
		/// later with GetChangesByDirtyBits.
		/// </summary>
		public IDataEntityDirtyBits GetDirtyBits()
        {
			var retEntity = new memStruct_ChangePasswordResult_DirtyBits(this.Key);
			
			retEntity.m_DirtyBits[0] = m_DirtyBits[0];

			return retEntity;
		}

#endregion
		
		/// <summary>
		/// Shows only the class name and type id, never field values.
		/// </summary>
		public override string ToString()
        {
			return "memStruct_ChangePasswordResult(2):";
		}
    }
}
