/*
 * Holds one user-account record keyed by Branch and Account, with two string fields, Name and
 * TelCodeID. A one-byte dirty mask tracks which string fields changed: bit 0x01 is Name and 0x02
 * is TelCodeID. The typed setters and _Prop setters set those bits, and the mask then decides what
 * ToBytes and ToBytes1 write, what GetDirtyValues returns, and what Merge, GetRealChanges and
 * GetChangesByDirtyBits copy between instances. Keys are always serialized and never marked dirty.
 * FromBytes parses the field-id stream that ToBytes writes and sets the strings through their
 * _Prop setters, so a decoded record comes back with those strings marked dirty. The name-based
 * members (GetValue, SetValue, Compare and the rest) match field names ignoring case and route to
 * the typed members.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvano.Shared.Serialization.Base;

namespace Torvano.Contracts.UserManagement
{
    /// <summary>
    /// Registered under ENTITY_TYPE (8), the same number ToBytes writes first and that Get and
    /// Merge check.
    /// </summary>
    [StrongTypeEntity(ENTITY_TYPE)]
    public class memStruct_UserAccount : IDataEntity, IMergeable, ICloneable
    {
        private const string ENTITY_HASH = "07b4074319b8c8b0bbb21a546c1a7ccc";
        /// <summary>
        /// Type number reported by TypeId. It is also the prefix of Key, the first value of both
        /// serialized forms, and the filter used in Get and Merge.
        /// </summary>
        public const int ENTITY_TYPE = 8;
        /// <summary>
        /// Change Track:
        /// 25-03-2020 ICNV-I27 Changed Converter.ToBytes to Converter.GetBytes
        /// </summary>
        [StrongTypeField(3, IsKey = true)]
        public int Branch;
        /// <summary>
        /// Change Track:
        /// 25-03-2020 ICNV-I27 Changed Converter.ToBytes to Converter.GetBytes
        /// </summary>
        [StrongTypeField(4, IsKey = true)]
        public int Account;
        
        /// <summary>
        /// Reported by MergeHints; nothing in this class assigns it after this initializer.
        /// </summary>
        MergeHint m_MergeHints = MergeHint.Update;
        

        public int TypeId { get { return ENTITY_TYPE; } }

        public string EntityHash { get { return "BACK_COMPATIBILITY_1"; } }

        public DateTime EntityDate { get { return ENTITY_DATE; } }

        public string Namespace { get { return "Torvano.Contracts.UserManagement"; } }


        readonly DateTime ENTITY_DATE = new DateTime(2020, 3, 25, 13, 59, 18);

        /// <summary>
        /// Composite key text built from the type number and both key fields, e.g. Branch 12 and
        /// Account 345 give "8=12+345". GetDirtyBits passes it to the dirty-bits snapshot.
        /// </summary>
        public string Key { get { return $"{ENTITY_TYPE}={Branch}+{Account}"; } }

        public DataEntityType EntityType { get { return DataEntityType.memStruct_UserAccount_Type; } }

        public string Friendly { get { return ""; } }

        /// <summary>
        /// Dirty mask for the non-key fields. The serializers, GetDirtyValues and Merge mask out
        /// the 0x80 bit before testing fields, and ToBytes1 counts one more mask byte for each byte
        /// where 0x80 is set. IsDirty() does not mask it.
        /// </summary>
        byte[] m_DirtyBits = new byte[1];

        /// <summary>
        /// Casts every element. Array.ConvertAll throws InvalidCastException if any element is
        /// another class, while null elements pass through as null.
        /// </summary>
        public static memStruct_UserAccount[] Cast(IDataEntity[] entities)
        {
            return Array.ConvertAll(entities, entity => (memStruct_UserAccount)entity);
        }
        /// <summary>
        /// Keeps only entities whose TypeId is 8, in input order, and casts them. A null element
        /// throws on the TypeId read, and an empty input yields an empty array.
        /// </summary>
        public static memStruct_UserAccount[] Get(IDataEntity[] entities)
        {
            List<memStruct_UserAccount> my_entities = new List<memStruct_UserAccount>();
            foreach(IDataEntity entity in entities) { if (entity.TypeId == ENTITY_TYPE) my_entities.Add( (memStruct_UserAccount)entity); }
            return my_entities.ToArray();
        }

        /// <summary>
        /// Leaves both keys at 0, both strings empty and the mask clean. Clone and the change
        /// builders use it and then assign the keys; CreateInstance assigns them only when copyKey
        /// is true.
        /// </summary>
        [Obsolete("Do not use the default contructor")]
        public memStruct_UserAccount() { }

        /// <summary>
        /// Sets only the keys; Name and TelCodeID stay empty strings and nothing is marked dirty.
        /// </summary>
        public memStruct_UserAccount(
            int key_Branch,
            int key_Account)
        {
            Branch = key_Branch;
            Account = key_Account;
        }

        /// <summary>
        /// Byte count consumed by the last FromBytes call, measured from its starting offset; 0
        /// until FromBytes runs.
        /// </summary>
        int m_DeserializedSize;
        public int DeserializedSize { get { return m_DeserializedSize; } }
        public string Name_Name() { return "Name"; }
        /// <summary>
        /// Reads bit 0x01 of the mask, which Name_Set, Name_Prop, SetValue("name"), FromBytes and
        /// Merge can set.
        /// </summary>
        public bool Name_IsDirty() { return (m_DirtyBits[0] & 1) == 0 ? false : true; }

        public string Name_Get() { return Name; }

        /// <summary>
        /// Assigning the same value still marks the field dirty, so ToBytes will include it.
        /// </summary>
        public void Name_Set(string Name_new) { Name = Name_new; m_DirtyBits[0] |= 0x01; }
    
        /// <summary>
        /// Change Track:
        /// 25-03-2020 known initial bug: initializes Name as string.Empty - which is when non-existent treated as null otherwise
        /// </summary>
        [StrongTypeField(1)]
        public string Name = string.Empty;

        /// <summary>
        /// FromBytes assigns through this setter, so a decoded Name is reported dirty.
        /// </summary>
        public string Name_Prop
        {
            get { return Name; }
            set { Name = value; m_DirtyBits[0] |= 0x01; }
        }
        public bool Name_Equals(string Name_value) { return Name == Name_value; }
        /// <summary>
        /// The (string) cast throws InvalidCastException for a non-string argument; string ==
        /// compares values ordinally.
        /// </summary>
        public bool Name_EqualsObj(object Name_value) { return Name == (string)Name_value; }
        public Type Name_Type { get { return typeof(string); } }
        /// <summary>
        /// 254 keeps every bit but 0x01, so only Name's flag clears and TelCodeID's flag and the
        /// 0x80 bit remain.
        /// </summary>
        public void Name_ClearDirty() { m_DirtyBits[0] &= 254; }
        public string TelCodeID_Name() { return "TelCodeID"; }
        public bool TelCodeID_IsDirty() { return (m_DirtyBits[0] & 2) == 0 ? false : true; }

        public string TelCodeID_Get() { return TelCodeID; }

        /// <summary>
        /// Like Name_Set, this marks bit 0x02 even when the value is unchanged.
        /// </summary>
        public void TelCodeID_Set(string TelCodeID_new) { TelCodeID = TelCodeID_new; m_DirtyBits[0] |= 0x02; }
    
        /// <summary>
        /// Change Track:
        /// 25-03-2020 known initial bug: initializes TelCodeID as string.Empty - which is when non-existent treated as null otherwise
        /// </summary>
        [StrongTypeField(2)]
        public string TelCodeID = string.Empty;

        public string TelCodeID_Prop
        {
            get { return TelCodeID; }
            // FromBytes assigns through this setter, so a decoded TelCodeID is reported dirty.
            set { TelCodeID = value; m_DirtyBits[0] |= 0x02; }
        }
        public bool TelCodeID_Equals(string TelCodeID_value) { return TelCodeID == TelCodeID_value; }
        public bool TelCodeID_EqualsObj(object TelCodeID_value) { return TelCodeID == (string)TelCodeID_value; }
        public Type TelCodeID_Type { get { return typeof(string); } }
        /// <summary>
        /// 253 keeps every bit but 0x02, so only TelCodeID's flag clears.
        /// </summary>
        public void TelCodeID_ClearDirty() { m_DirtyBits[0] &= 253; }
        public string Branch_Name() { return "Branch"; }

        /// <summary>
        /// Key setters never touch the mask; every serialization writes the keys anyway.
        /// </summary>
        public void Branch_Set(int Branch_new) { Branch = Branch_new; }

        public int Branch_Prop
        {
            get { return Branch; }
            set { Branch = value; }
        }
        public bool Branch_Equals(int Branch_value) { return Branch == Branch_value; }
        public bool Branch_EqualsObj(object Branch_value) { return Branch == (int)Branch_value; }
        /// <summary>
        /// Leaves Branch unchanged when the text isn't a valid Int32, e.g. "12x" or null.
        /// </summary>
        public void Branch_Set(string Branch_new)
        {
            int tempValue;
            if (int.TryParse(Branch_new, out tempValue)) Branch = tempValue;
        }
        /// <summary>
        /// Unlike the one-argument overload, a failed parse overwrites Branch with defaultValue,
        /// e.g. "abc" with default 7 stores 7.
        /// </summary>
        public void Branch_Set(string Branch_new, int defaultValue)
        {
            int tempValue;
            if (!Int32.TryParse(Branch_new, out tempValue)) tempValue = defaultValue;
            Branch = tempValue;
        }
        public string Account_Name() { return "Account"; }

        public void Account_Set(int Account_new) { Account = Account_new; }

        public int Account_Prop
        {
            get { return Account; }
            set { Account = value; }
        }
        public bool Account_Equals(int Account_value) { return Account == Account_value; }
        public bool Account_EqualsObj(object Account_value) { return Account == (int)Account_value; }
        /// <summary>
        /// Same parse rule as Branch_Set(string): invalid text leaves Account as it was.
        /// </summary>
        public void Account_Set(string Account_new)
        {
            int tempValue;
            if (int.TryParse(Account_new, out tempValue)) Account = tempValue;
        }
        /// <summary>
        /// A failed parse stores defaultValue rather than keeping the old Account.
        /// </summary>
        public void Account_Set(string Account_new, int defaultValue)
        {
            int tempValue;
            if (!Int32.TryParse(Account_new, out tempValue)) tempValue = defaultValue;
            Account = tempValue;
        }

        /// <summary>
        /// Returns a fresh instance with empty strings and a clean mask. Keys are copied only when
        /// copyKey is true; otherwise both are 0.
        /// </summary>
        public IDataEntity CreateInstance(bool copyKey)
        {
            memStruct_UserAccount instance = new memStruct_UserAccount();

            if (copyKey)
            {
                instance.Branch = this.Branch;
                instance.Account = this.Account;
            }
            return instance;
        }

        /// <summary>
        /// Writes the type number, then id 99 with Branch and id 131 with Account. Each dirty
        /// string follows as its id, its UTF-8 byte length and the bytes, and a single 0 byte
        /// closes the output. FromBytes reads this layout back, and a clean record carries only the
        /// keys.
        /// </summary>
        public byte[] ToBytes()
        {

            List<byte> listToReturn = new List<byte>();

            listToReturn.AddRange(Converter.GetBytes((uint)ENTITY_TYPE)); //Item Type

            // Each id packs two parts. The low five bits are the type code FromBytes switches on
            // (3 here), and the rest equals the field's StrongTypeField index: 99 = 3*32 + 3 for
            // Branch and 131 = 4*32 + 3 for Account.
            listToReturn.AddRange(Converter.GetBytes(99u));//Type ID - data follows
            listToReturn.AddRange(Converter.GetBytes(Branch));
            listToReturn.AddRange(Converter.GetBytes(131u));//Type ID - data follows
            listToReturn.AddRange(Converter.GetBytes(Account));
            // Because 0x80 is masked, a mask holding only that bit writes no string fields.
            if ((m_DirtyBits[0] & ~0x80) != 0)
            {
                if ((m_DirtyBits[0] & 1) != 0)
                {
                    // 33 = 1*32 + 1 and 65 = 2*32 + 1, i.e. fields 1 and 2 with type code 1, which
                    // are the string cases in FromBytes.
                    listToReturn.AddRange(Converter.GetBytes(33u));//Type ID - data follows
                    // A null string is written as length 0, so FromBytes restores it as an empty
                    // string, not null.
                    byte[] Namebytes = (Name!=null) ? Encoding.UTF8.GetBytes(Name) : new byte[0];
                    listToReturn.AddRange(Converter.GetBytes(Namebytes.Length));
                    listToReturn.AddRange(Namebytes);
                }
                if ((m_DirtyBits[0] & 2) != 0)
                {
                    listToReturn.AddRange(Converter.GetBytes(65u));//Type ID - data follows
                    byte[] TelCodeIDbytes = (TelCodeID!=null) ? Encoding.UTF8.GetBytes(TelCodeID) : new byte[0];
                    listToReturn.AddRange(Converter.GetBytes(TelCodeIDbytes.Length));
                    listToReturn.AddRange(TelCodeIDbytes);
                }
            }

            // FromBytes stops its field loop when it reads id 0.
            listToReturn.Add(0); //terminator
            return listToReturn.ToArray();
        }

        /// <summary>
        /// Alternative layout: the type number, then the byte count of a block that holds the mask
        /// bytes, both keys and the dirty strings, with no 0 terminator. For a clean mask the block
        /// is one 0 mask byte plus the id-and-value encodings of the two keys, and the length
        /// prefix counts exactly those bytes.
        /// </summary>
        public byte[] ToBytes1()
        {
            #region dirty bytes calculations  

            // Starts at one mask byte. The loop stops early at a zero byte and adds one for a byte
            // whose 0x80 bit is set.
            int numDirtyBytes = 1;
            for (int i = 0; i < 1; i++)
            {
                if (m_DirtyBits[i] == 0)
                    break;
                if ((m_DirtyBits[i] & 0x80) != 0)
                    numDirtyBytes++;
            }

            List<byte> listToReturn = new List<byte>(Converter.GetBytes(ENTITY_TYPE)); //Item Type


            // Built separately so its full length is known before the length prefix is written.
            List<byte> dirtyBytes = new List<byte>();
            for (int i = 0; i < numDirtyBytes; i++)
                dirtyBytes.Add(m_DirtyBits[i]);//dirty bits vector bytes

            dirtyBytes.AddRange(Converter.GetBytes(99u));//Type ID - data follows
            dirtyBytes.AddRange(Converter.GetBytes(Branch));
            dirtyBytes.AddRange(Converter.GetBytes(131u));//Type ID - data follows
            dirtyBytes.AddRange(Converter.GetBytes(Account));
            if ((m_DirtyBits[0] & ~0x80) != 0)
            {
                if ((m_DirtyBits[0] & 1) != 0)
                {
                    dirtyBytes.AddRange(Converter.GetBytes(33u));//Type ID - data follows
                    byte[] Namebytes = (Name!=null) ? Encoding.UTF8.GetBytes(Name) : new byte[0];
                    dirtyBytes.AddRange(Converter.GetBytes(Namebytes.Length));
                    dirtyBytes.AddRange(Namebytes);
                }
                if ((m_DirtyBits[0] & 2) != 0)
                {
                    dirtyBytes.AddRange(Converter.GetBytes(65u));//Type ID - data follows
                    byte[] TelCodeIDbytes = (TelCodeID!=null) ? Encoding.UTF8.GetBytes(TelCodeID) : new byte[0];
                    dirtyBytes.AddRange(Converter.GetBytes(TelCodeIDbytes.Length));
                    dirtyBytes.AddRange(TelCodeIDbytes);
                }
            }

            // The length covers the mask bytes and every field encoding, but not the type number
            // written before it.
            listToReturn.AddRange(Converter.GetBytes(dirtyBytes.Count));//dirty bits + all dirty fields length
            listToReturn.AddRange(dirtyBytes);
            #endregion
            return listToReturn.ToArray();
        }

        /// <summary>
        /// Parses from index 0; see the two-argument overload.
        /// </summary>
        public int FromBytes(Byte[] bytes)
        {
            return FromBytes(bytes, 0);
        }

        /// <summary>
        /// Reads the ToBytes layout starting at offs and returns the number of bytes consumed, also
        /// kept in DeserializedSize. Fields absent from the stream keep their current values, so
        /// parsing overlays the existing state rather than resetting it.
        /// </summary>
        public int FromBytes(Byte[] bytes, int offs)
        {
            int startingOffset = offs;
            int readBytes=0;

            // The leading type number is read only to step past it; its value is not compared with
            // 8.
            Converter.ToUInt32(bytes, offs, ref readBytes); //assume type is "class", ignore
            offs += readBytes;
            
            // Each pass reads one field id and then its value; the loop exits only on id 0.
            while (true)
            {
                int lReadBytes = 0;
                uint fieldId = Converter.ToUInt32(bytes, offs, ref lReadBytes);
                offs+=lReadBytes;

                // Stores the consumed span, e.g. starting at offs 10 and reaching 42 after the
                // terminator gives 32.
                if (fieldId == 0)
                {
                    m_DeserializedSize = offs- startingOffset;
                    return m_DeserializedSize;
                }
                bool skipField=false;
                // The low five bits give the value's type code, e.g. 100 & 0x1F = 4, which selects
                // the UInt32 reader for Branch below.
                uint fieldType=fieldId & 0x1F;

                

                int lReadLocalBytes=0;
                switch (fieldId)
                {
                    // Name is read as a 32-bit length and then that many UTF-8 bytes. offs
                    // advances by the size of the length encoding plus the string length, and
                    // setting through Name_Prop marks Name dirty.
                    case 33 :{
                        int stringLen = 0;
                        stringLen = Converter.ToInt32(bytes, offs, ref lReadLocalBytes);
                        Name_Prop = Encoding.UTF8.GetString( bytes, offs + lReadLocalBytes, stringLen);
                        offs+=stringLen+lReadLocalBytes;}
                        break;
                    case 65 :{
                        int stringLen = 0;
                        stringLen = Converter.ToInt32(bytes, offs, ref lReadLocalBytes);
                        TelCodeID_Prop = Encoding.UTF8.GetString( bytes, offs + lReadLocalBytes, stringLen);
                        offs+=stringLen+lReadLocalBytes;}
                        break;
                    #region Unknown type - restore value using type token
                    // Ids 99 to 121 other than 106 and 107 all carry Branch with different type
                    // codes; each is read with the matching reader and narrowed to int. Ids 106
                    // and 107 reach the default case and are skipped.
                    case 99 :
                    case 100:case 101:case 102:case 103:
                    case 104:case 105:case 108:case 109:
                    case 110:case 111:case 112:case 113:
                    case 114:case 115:case 116:case 117:
                    case 118:case 119:case 120:case 121:
                    // Branch_Prop does not touch the mask, so decoded keys never appear dirty.
                    switch (fieldType)
                    {
                        case 3 :{
                            Branch_Prop = Torvano.Shared.Serialization.Base.Converter.ToInt32(bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;}
                            break;
                        case 4 :
                            Branch_Prop = (int)Converter.ToUInt32( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 5 :
                            Branch_Prop = (int)Converter.ToInt64( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 6 :
                            Branch_Prop = (int)Converter.ToUInt64( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 7 :
                            Branch_Prop = Converter.ToInt16( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 8 :
                            Branch_Prop = Converter.ToUInt16( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 9 :
                            Branch_Prop = Converter.ToByte( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        // Codes 12 and 19 read floating values, and the int cast truncates toward
                        // zero, e.g. 7.9 becomes 7.
                        case 12:
                            Branch_Prop = (int)Converter.ToDouble( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        // Codes 13 to 18 and 20 to 25 hold an Int64 scaled by a power of ten.
                        // Dividing by a decimal and casting truncates toward zero, e.g. a stored
                        // 12345 with code 13 gives 123.45 and then 123.
                        case 13:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 14:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 15:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 16:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 17:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 18:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 19:
                            Branch_Prop = (int)Converter.ToSingle( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 20:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 21:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 22:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 23:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 24:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 25:
                            Branch_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        default:Branch_Prop = 0;
                            break;

                    }
                    break;
                    // Ids 131 to 153 other than 138 and 139 carry Account, with the same type-code
                    // mapping as Branch above.
                    case  131:
                    case  132:case  133:case  134:case  135:
                    case  136:case  137:case  140:case  141:
                    case  142:case  143:case  144:case  145:
                    case  146:case  147:case  148:case  149:
                    case  150:case  151:case  152:case  153:
                    switch (fieldType)
                    {
                        case 3 :{
                            Account_Prop = Torvano.Shared.Serialization.Base.Converter.ToInt32(bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;}
                            break;
                        case 4 :
                            Account_Prop = (int)Converter.ToUInt32( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 5 :
                            Account_Prop = (int)Converter.ToInt64( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 6 :
                            Account_Prop = (int)Converter.ToUInt64( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 7 :
                            Account_Prop = Converter.ToInt16( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 8 :
                            Account_Prop = Converter.ToUInt16( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 9 :
                            Account_Prop = Converter.ToByte( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 12:
                            Account_Prop = (int)Converter.ToDouble( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 13:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 14:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 15:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 16:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 17:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 18:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 19:
                            Account_Prop = (int)Converter.ToSingle( bytes, offs, ref lReadLocalBytes);
                            offs+=lReadLocalBytes;
                            break;
                        case 20:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 21:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 22:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 23:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/100000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 24:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/1000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        case 25:
                            Account_Prop = (int)(Converter.ToInt64( bytes, offs, ref lReadLocalBytes)/10000000.0m);
                            offs+=lReadLocalBytes;
                            break;
                        default:Account_Prop = 0;
                            break;

                    }
                    break;
                    #endregion
                    // Any other id, such as one for a field this class doesn't have, is skipped
                    // rather than decoded.
                    default:{
                        skipField=true;
                        }
                        break;
                        
                }// switch
                #region skip field
                if( skipField)
                {
                    // SkipField receives the type code and advances offs by reference past the
                    // value.
                    Converter.SkipField(( int)fieldId & 0x1F, bytes, ref offs);
                }
                #endregion
            }
        }

        

        /// <summary>
        /// Copies the mask and all four fields, with the strings shared by reference.
        /// m_DeserializedSize is not copied, so the clone reports 0.
        /// </summary>
        public object Clone()
        {
            var cloned = new memStruct_UserAccount();
            
            cloned.m_DirtyBits[0] = m_DirtyBits[0];

            cloned.Name = Name;
            cloned.TelCodeID = TelCodeID;

            cloned.Branch = Branch;
            cloned.Account = Account;

            return cloned;
        }
      
        

        /// <summary>
        /// Same result as Clone, typed as IDataEntity.
        /// </summary>
        public IDataEntity Duplicate()
        {
            return (IDataEntity)Clone();
        }

        /// <summary>
        /// Clears every bit, including 0x80.
        /// </summary>
        public void ClearDirty()
        {
            m_DirtyBits[0] = 0;
        }

        public bool IsDirty()
        {
            // Any set bit counts, including the 0x80 bit that the serializers ignore.
            if ((m_DirtyBits[0] & 0xFF) != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Names are matched ignoring case. Keys and unknown names report false. A null name throws
        /// on ToLowerInvariant.
        /// </summary>
        public bool IsDirty(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": return (m_DirtyBits[0] & 1) == 0 ? false : true;
                case "telcodeid": return (m_DirtyBits[0] & 2) == 0 ? false : true;
            }
            return false;
        }

        /// <summary>
        /// Key names and unknown names are ignored; a null name throws on ToLowerInvariant.
        /// </summary>
        public void ClearDirty(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": Name_ClearDirty(); break;
                case "telcodeid": TelCodeID_ClearDirty(); break;
            }
        }

        /// <summary>
        /// Returns keys boxed as int. An unknown name returns null, the same result as a null
        /// string field.
        /// </summary>
        public object GetValue(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": return Name;
                case "telcodeid": return TelCodeID;
                case "branch": return Branch;
                case "account": return Account;
            }
            return null;
        }

        public bool ContainsField(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": return true;
                case "telcodeid": return true;
                case "branch": return true;
                case "account": return true;
            }
            return false;
        }

        /// <summary>
        /// A string field counts as initialized when it is non-null, so an empty string counts.
        /// Keys and unknown names always report true.
        /// </summary>
        public bool FieldInitialized(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": return Name != null;
                case "telcodeid": return TelCodeID != null;
                case "branch": return true;
                case "account": return true;
            }
            return true;
        }

        public bool Initialized
        {
            get { return true; }
        }


        /// <summary>
        /// Casts entity to this class, so another type throws InvalidCastException. Strings use
        /// String.Compare, where null sorts before any string. Ints return the difference, e.g.
        /// Branch 5 against 3 gives 2. Unknown names compare as equal (0).
        /// </summary>
        public int Compare(IDataEntity entity, string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": return String.Compare(Name, ((memStruct_UserAccount)entity).Name);
                case "telcodeid": return String.Compare(TelCodeID, ((memStruct_UserAccount)entity).TelCodeID);
                case "branch": return Branch - ((memStruct_UserAccount)entity).Branch;
                case "account": return Account - ((memStruct_UserAccount)entity).Account;
            }
            return 0;
        }

        /// <summary>
        /// Routes to the typed setters, so string fields become dirty and keys don't. The value is
        /// cast directly: a boxed long or a null for "branch" throws. Unknown names are ignored.
        /// </summary>
        public void SetValue(string fieldName, object value)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": Name_Set((string)value); break;
                case "telcodeid": TelCodeID_Set((string)value); break;
                case "branch": Branch_Set((int)value); break;
                case "account": Account_Set((int)value); break;
            }
        }

        public Type FieldType(string fieldName)
        {
            switch (fieldName.ToLowerInvariant())
            {
                case "name": return typeof(string);
                case "telcodeid": return typeof(string);
                case "branch": return typeof(int);
                case "account": return typeof(int);
            }
            return null;
        }

        /// <summary>
        /// Null is rejected first, so a null field never matches null here. A value of the wrong
        /// type throws from the EqualsObj cast.
        /// </summary>
        public bool FieldEquals(string fieldName, object value)
        {
            if (value == null)
                return false;

            switch (fieldName.ToLowerInvariant())
            {
                case "name": return Name_EqualsObj(value);
                case "telcodeid": return TelCodeID_EqualsObj(value);
                case "branch": return Branch_EqualsObj(value);
                case "account": return Account_EqualsObj(value);
            }
            return false;
        }

        /// <summary>
        /// Returns only dirty string fields, with case-insensitive lookup. Keys never appear, and a
        /// clean mask gives an empty dictionary.
        /// </summary>
        public IDictionary<string, object> GetDirtyValues()
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            if ((m_DirtyBits[0] & ~0x80) != 0)
            {
                if ((m_DirtyBits[0] & 1) != 0)
                {
                    values.Add("Name", Name);
                }
                if ((m_DirtyBits[0] & 2) != 0)
                {
                    values.Add("TelCodeID", TelCodeID);
                }
            }

            return values;
        }

        /// <summary>
        /// includeKeys adds Branch and Account to the two string fields.
        /// </summary>
        public IDictionary<string, object> GetAllValues(bool includeKeys)
        {
            if (includeKeys)
                return GetAllValuesWithKeys();
            return GetAllValues();
        }
        public IDictionary<string, object> GetAllValues()
        {
            return new Dictionary<string, object>(2, StringComparer.OrdinalIgnoreCase) { 
                { "Name", Name },{ "TelCodeID", TelCodeID }
            };
        }
        IDictionary<string, object> GetAllValuesWithKeys()
        {
            return new Dictionary<string, object>(4, StringComparer.OrdinalIgnoreCase) { 
                { "Name", Name },{ "TelCodeID", TelCodeID },{ "Branch", Branch },{ "Account", Account }
            };
        }

        /// <summary>
        /// Lists only the non-key fields; key names and types come from GetKeyNames and GetKeys.
        /// </summary>
        public IDictionary<string, Type> GetFields()
        {
            return new Dictionary<string, Type>(2, StringComparer.OrdinalIgnoreCase) { 
                { "Name", typeof(string) },{ "TelCodeID", typeof(string) }
            };
        }

        public string[] GetFieldNames()
        {
            return new string[] { 
                "Name","TelCodeID"
            };
        }

        /// <summary>
        /// Same order as GetKeyValuesArr and GetKeyValues: Branch first, then Account.
        /// </summary>
        public string[] GetKeyNames()
        {
            return new string[] { 
                "Branch","Account"
            };
        }


        public IDictionary<string, object> GetKeyValues()
        {
            return new Dictionary<string, object>(2, StringComparer.OrdinalIgnoreCase) { 
                { "Branch", Branch },{ "Account", Account }
            };
        }
        /// <summary>
        /// Boxes both keys in the order GetKeyNames lists them.
        /// </summary>
        public object[] GetKeyValuesArr()
        {
            object[] arr = new object[2]
			{
				Branch,Account
			}; 
			return arr;
        }

        public IDictionary<string, Type> GetKeys()
        {
            return new Dictionary<string, Type>(2, StringComparer.OrdinalIgnoreCase) { 
                { "Branch", typeof(int) },{ "Account", typeof(int) }
            };
        }

        /// <summary>
        /// onlyDirty selects GetDirtyValues; otherwise all string fields are returned. Keys are
        /// included in neither.
        /// </summary>
        public IDictionary<string, object> GetValues(bool onlyDirty)
        {
            if (onlyDirty)
                return GetDirtyValues();
            return GetAllValues();
        }

        /// <summary>
        /// Name-based access. Setting through the indexer marks string fields dirty just as
        /// SetValue does.
        /// </summary>
        public object this[string fieldName]
        {
            get { return GetValue(fieldName); }
            set { SetValue(fieldName, value); }
        }
        /// <summary>
        /// Static, so every memStruct_UserAccount shares one converter instance.
        /// </summary>
        static IDataEntityConverter m_IDataEntityConverter=new DataEntityConverter();
        public IDataEntityConverter DataEntityConverter { get { return m_IDataEntityConverter; } }

        public MergeHint MergeHints { get { return m_MergeHints; } }

        /// <summary>
        /// Copies the other record's dirty strings onto this one, ORs its mask into this mask and
        /// returns this same instance. Keys are neither compared nor copied. Example: this mask
        /// 0x01 with Name "A" merged with another whose mask is 0x02 and TelCodeID "T" gives mask
        /// 0x03, Name "A" and TelCodeID "T". A different TypeId throws ArgumentException.
        /// </summary>
        public IMergeable Merge(IMergeable mergeable)
        {
            if (ENTITY_TYPE != ((IDataEntity)mergeable).TypeId)
                throw new ArgumentException(string.Concat("TypeId (8) doesn's match merging TypeId (",((IDataEntity)mergeable).TypeId,")"));

            memStruct_UserAccount entity = (memStruct_UserAccount)mergeable;
            m_DirtyBits[0] |= entity.m_DirtyBits[0];

            if ((entity.m_DirtyBits[0] & ~0x80) != 0) {
                if ((entity.m_DirtyBits[0] & 1) != 0) { Name = entity.Name; };
                if ((entity.m_DirtyBits[0] & 2) != 0) { TelCodeID = entity.TelCodeID; };
            }

            return this;   
        }

        /// <summary>
        /// Builds a new record with change's keys. It holds only the strings that change marks
        /// dirty and that this record doesn't already hold dirty with the same value. Example: if
        /// both have Name dirty as "A", Name is left out; if this Name isn't dirty, "A" is included
        /// even when the values match. The result's mask has only the included fields set.
        /// </summary>
        public IDataEntity GetRealChanges(IDataEntity change)
        {
            memStruct_UserAccount entity = (memStruct_UserAccount)change;

            memStruct_UserAccount changes = new memStruct_UserAccount();

            changes.Branch = entity.Branch;
            changes.Account = entity.Account;

            if ((entity.m_DirtyBits[0] & ~0x80) != 0) {
                if ((entity.m_DirtyBits[0] & 1) != 0) { if ((m_DirtyBits[0] & 1) == 0 || this.Name != entity.Name) { changes.Name_Set(entity.Name); }; };
                if ((entity.m_DirtyBits[0] & 2) != 0) { if ((m_DirtyBits[0] & 2) == 0 || this.TelCodeID != entity.TelCodeID) { changes.TelCodeID_Set(entity.TelCodeID); }; };
            }

            return changes;
        }

        /// <summary>
        /// Works in the opposite direction: copies this record's keys, plus the current values of
        /// the fields flagged in the given snapshot, into a new record. The cast throws
        /// InvalidCastException for any other IDataEntityDirtyBits type.
        /// </summary>
        public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change)
        {
            memStruct_UserAccount_DirtyBits change_dirty_bits = (memStruct_UserAccount_DirtyBits)change;

            memStruct_UserAccount changes = new memStruct_UserAccount();

            changes.Branch = this.Branch;
            changes.Account = this.Account;
            
            if ((change_dirty_bits.m_DirtyBits[0] & ~0x80) != 0) {
                if ((change_dirty_bits.m_DirtyBits[0] & 1) != 0) { changes.Name_Set(this.Name); } ;
                if ((change_dirty_bits.m_DirtyBits[0] & 2) != 0) { changes.TelCodeID_Set(this.TelCodeID); } ;
            }

            return changes;
        }

        /// <summary>
        /// Returns a snapshot of the current mask tagged with Key. The byte is copied, so later
        /// changes to this record don't alter it; GetChangesByDirtyBits consumes this snapshot.
        /// </summary>
        public IDataEntityDirtyBits GetDirtyBits()
        {
            memStruct_UserAccount_DirtyBits change_dirty_bits = new memStruct_UserAccount_DirtyBits(Key);

            change_dirty_bits.m_DirtyBits[0] = m_DirtyBits[0];

            return change_dirty_bits;
        }
        /// <summary>
        /// Shows the type number and keys only, not the strings or the mask.
        /// </summary>
        public override string ToString()
        {
            return $"memStruct_UserAccount(8): Branch={Branch}, Account={Account}";
        }
        

    }
    
}
