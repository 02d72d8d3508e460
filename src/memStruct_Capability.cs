/*
 * Holds one capability record keyed by an integer code, with an integer permitType and a list of
 * exchange entries, and converts it to and from a tagged binary layout. Changes to permitType are
 * tracked by bit 0x01 of a one-byte dirty mask, while code and the exchanges list have no bit.
 * ToBytes writes permitType only while that bit is set, and FromBytes reads fields back by tag
 * through the same setters. Merge, GetRealChanges and GetChangesByDirtyBits use the mask to decide
 * whether permitType travels with a change. The name-based accessors (GetValue, SetValue, IsDirty,
 * Compare and the dictionary builders) match names case-insensitively and know only code and
 * permitType.
 */
namespace Torvano.Contracts.UserManagement {
    using System;
    using System.Collections.Generic;
    using Torvano.Shared.Serialization.Base;

    [StrongTypeEntity(ENTITY_TYPE)]
    public class memStruct_Capability :
        IDataEntity,
        IMergeable,
        ICloneable {
        private const string ENTITY_HASH = "d0314558270acdaad854809ed0d2de3b";
        private readonly DateTime ENTITY_DATE = new DateTime(2020, 3, 25, 13, 59, 18);
        /// <summary>
        /// TypeId returns this value, Get filters on it, and ToBytes and ToBytes1 write it first.
        /// </summary>
        public const int ENTITY_TYPE = 1;
        /// <summary>
        /// Returned unchanged by MergeHints; nothing in this class changes it.
        /// </summary>
        private MergeHint m_MergeHints = MergeHint.Default1;
        /// <summary>
        /// One dirty byte. Bit 0x01 is set by each permitType setter that assigns a value, and
        /// serialization, merging and change extraction read it; code and exchanges are never
        /// tracked here.
        /// </summary>
        private byte[] m_DirtyBits = new byte[1];
        /// <summary>
        /// Key field: it is copied into change entities and by CreateInstance(true), but it is
        /// never merged and never marked dirty.
        /// </summary>
        [StrongTypeField(1, IsKey = true)]
        public int code;
        [StrongTypeField(2)]
        public int permitType;
        /// <summary>
        /// Still used inside this class by CreateInstance, Clone and the change builders; it leaves
        /// code at 0 and exchanges empty.
        /// </summary>
        [System.Obsolete("Do not use the default contructor")]
        public memStruct_Capability() {
        }
        /// <summary>
        /// Sets only the key; permitType stays 0 and clean, and exchanges stays empty.
        /// </summary>
        public memStruct_Capability(int key_code) {
            code = key_code;
        }
        /// <summary>
        /// Not dirty-tracked: IsDirty treats any non-empty list as a change, and Merge replaces the
        /// whole list rather than merging elements.
        /// </summary>
        [StrongTypeField(3)]
        public List<memStruct_ExchangeCapability> exchanges = new List<memStruct_ExchangeCapability>();
        /// <summary>
        /// Shared converter for Cast. It is a direct cast, so an element of another class throws
        /// InvalidCastException.
        /// </summary>
        private static System.Converter<IDataEntity, memStruct_Capability> __Cast = new System.Converter<IDataEntity, memStruct_Capability>(o => (memStruct_Capability)o);
        public int TypeId { get { return ENTITY_TYPE; } }
        /// <summary>
        /// Returns a fixed marker string, not ENTITY_HASH.
        /// </summary>
        public string EntityHash { get { return "BACK_COMPATIBILITY_1"; } }
        public DateTime EntityDate { get { return ENTITY_DATE; } }
        public string Namespace { get { return "Torvano.Contracts.UserManagement"; } }
        /// <summary>
        /// For code 42 this yields "1=42"; GetDirtyBits hands it to the dirty-bits snapshot.
        /// </summary>
        public string Key { get { return string.Format("1={0}", code); } }
        public DataEntityType EntityType { get { return DataEntityType.memStruct_Capability_Type; } }
        public string Friendly { get { return ""; } }
        /// <summary>
        /// Converts every element by cast, so one entity of another class makes the whole call
        /// throw.
        /// </summary>
        public static memStruct_Capability[] Cast(IDataEntity[] entities) {
            return Array.ConvertAll(entities, __Cast);
        }
        /// <summary>
        /// Filters instead of failing: entities whose TypeId is not 1 are skipped, and the result
        /// keeps input order.
        /// </summary>
        public static memStruct_Capability[] Get(IDataEntity[] entities) {
            List<memStruct_Capability> matching = new List<memStruct_Capability>();
            foreach(IDataEntity entity in entities) {
                if (entity.TypeId == ENTITY_TYPE) matching.Add((memStruct_Capability)entity);
            }
            return matching.ToArray();
        }
        /// <summary>
        /// One static converter instance is shared by all memStruct_Capability objects.
        /// </summary>
        private static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();
        public IDataEntityConverter DataEntityConverter {
            get { return m_IDataEntityConverter; }
        }
        /// <summary>
        /// Counts the bytes consumed by the last FromBytes call on this instance, type id and end
        /// tag included; it is 0 before any read.
        /// </summary>
        public int DeserializedSize {
            get { return m_DeserializedSize; }
        }
        public string code_Name() {
            return "code";
        }
        /// <summary>
        /// Assigns the key without touching the dirty byte, unlike permitType_Set.
        /// </summary>
        public void code_Set(int code_new) {
            code = code_new;
        }
        public int code_Prop {
            get {
                return code;
            }
            set {
                code = value;
            }
        }
        public bool code_Equals(int code_value) {
            return code == code_value;
        }
        public bool code_EqualsObj(object code_value) {
            return code == (int)code_value;
        }
        /// <summary>
        /// On unparsable input code keeps its old value: "abc" leaves it unchanged, while "17" sets
        /// 17.
        /// </summary>
        public void code_Set(string code_new) {
            int temp = 0;
            if (Int32.TryParse(code_new, out temp)) {
                code = temp;
            }
        }
        /// <summary>
        /// Unparsable input falls back to defaultValue, so code is always overwritten.
        /// </summary>
        public void code_Set(string code_new, int defaultValue) {
            int temp;
            if (!Int32.TryParse(code_new, out temp)) temp = defaultValue;
            code = temp;
        }
        public string permitType_Name() {
            return "permitType";
        }
        /// <summary>
        /// Reads bit 0x01 only; other bits of the dirty byte do not affect the result.
        /// </summary>
        public bool permitType_IsDirty() {
            return (m_DirtyBits[0] & 0x01)!=0;
        }
        public int permitType_Get() {
            return permitType;
        }
        /// <summary>
        /// Marks permitType dirty even when the new value equals the old one.
        /// </summary>
        public void permitType_Set(int permitType_new) {
            permitType = permitType_new;
            m_DirtyBits[0] |= 0x01;
        }
        /// <summary>
        /// Has the same effect as permitType_Set(int). FromBytes assigns through this setter, so a
        /// permitType that was read comes back dirty.
        /// </summary>
        public int permitType_Prop {
            get {
                return permitType;
            }
            set {
                permitType = value;
                m_DirtyBits[0] |= 0x01;
            }
        }
        
        public bool permitType_Equals(int permitType_value) {
            return permitType == permitType_value;
        }
        public bool permitType_EqualsObj(object permitType_value) {
            return permitType == (int)permitType_value;
        }
        public System.Type permitType_Type { get { return typeof(int); } }
        /// <summary>
        /// 0xFF - 0x01 is 0xFE, so only bit 0x01 is cleared and any other bits survive.
        /// </summary>
        public void permitType_ClearDirty() {
            m_DirtyBits[0] &= 0xFF - 0x01;
        }
        /// <summary>
        /// On parse failure it returns before assigning, so neither the value nor the dirty bit
        /// changes.
        /// </summary>
        public void permitType_Set(string permitType_new) {
            int temp = 0;
            if (!Int32.TryParse(permitType_new, out temp)) return;
            permitType = temp;
            m_DirtyBits[0] |= 0x01;
        }
        
        /// <summary>
        /// Always assigns and marks dirty, even when the fallback default is used.
        /// </summary>
        public void permitType_Set(string permitType_new, int defaultValue) {
            int temp;
            if (!Int32.TryParse(permitType_new, out temp)) temp = defaultValue;
            permitType = temp;
            m_DirtyBits[0] |= 0x01;
        }
        
        /// <summary>
        /// Returns a clean instance with empty exchanges and permitType 0. Only code is carried
        /// over, and only when copyKey is true.
        /// </summary>
        public IDataEntity CreateInstance(bool copyKey) {
            memStruct_Capability instance = new memStruct_Capability();
            if (copyKey) {
                instance.code = code;
            }
            return instance;
        }
        
        /// <summary>
        /// FromBytes reads this layout back: type id as uint, tag 35 with code, tag 124 with
        /// element marker 29, a count and each element's own bytes, then tag 67 with permitType
        /// when dirty, then a zero end tag.
        /// </summary>
        public byte[] ToBytes() {
            List<byte> buffer = new List<byte>();
            //Type id
            buffer.AddRange(Converter.GetBytes((uint)ENTITY_TYPE));
            buffer.AddRange(Converter.GetBytes((uint)35));
            buffer.AddRange(Converter.GetBytes(code));
            // A null list is replaced on the object itself, so after serializing, exchanges is
            // non-null and is written with count 0.
            if (exchanges == null) exchanges = new List<memStruct_ExchangeCapability>();
            buffer.AddRange(Converter.GetBytes((uint)124));
            // FromBytes checks this element marker before reading the list; any other byte there
            // makes it skip the field.
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(exchanges.Count));
            foreach(var value in exchanges) {
                buffer.AddRange(value.ToBytes());
            }
            // 0xFF - 0x80 is 0x7F, and the second test needs bit 0x01, so permitType is written
            // only while that bit is set. A clean value is left out, and a reader keeps whatever
            // it already had.
            if ((m_DirtyBits[0] & 0xFF - 0x80) != 0 && (m_DirtyBits[0] & 0x01) != 0) {
                buffer.AddRange(Converter.GetBytes((uint)67));
                buffer.AddRange(Converter.GetBytes(permitType));
            }
            // Zero end tag; FromBytes stops here and reports the consumed size.
            buffer.Add(0);
            return buffer.ToArray();
        }
        
        /// <summary>
        /// This variant writes the type id as an int, then the byte length of the body, then the dirty bytes and
        /// the fields, with no closing zero tag. It is a different layout from ToBytes.
        /// </summary>
        public byte[] ToBytes1() {
            // The loop runs once over the single dirty byte; dsize stays 1 unless that byte is
            // non-zero with bit 0x80 set.
            int dsize = 1;
            for(int i=0; i<1; i++) {
                if (m_DirtyBits[i] == 0) break;
                if ((m_DirtyBits[i]&0x80)!=0) dsize++;
            }
            // The type id here goes through the int overload, unlike the uint one in ToBytes, and
            // it stays outside the measured body.
            List<byte> msg = new List<byte>(Converter.GetBytes(ENTITY_TYPE));
            List<byte> buffer = new List<byte>();
            for(int i=0; i<dsize; i++) {
                buffer.Add(m_DirtyBits[i]);
            }
            buffer.AddRange(Converter.GetBytes((uint)35));
            buffer.AddRange(Converter.GetBytes(code));
            if (exchanges == null) exchanges = new List<memStruct_ExchangeCapability>();
            buffer.AddRange(Converter.GetBytes((uint)124));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(exchanges.Count));
            foreach(var value in exchanges) {
                buffer.AddRange(value.ToBytes());
            }
            if ((m_DirtyBits[0] & 0xFF - 0x80) != 0 && (m_DirtyBits[0] & 0x01) != 0) {
                buffer.AddRange(Converter.GetBytes((uint)67));
                buffer.AddRange(Converter.GetBytes(permitType));
            }
            // The length prefix counts only the body built in buffer, not the type id or the
            // prefix itself.
            msg.AddRange(Converter.GetBytes(buffer.Count));
            msg.AddRange(buffer);
            return msg.ToArray();
        }
        
        /// <summary>
        /// Reads from the start of the array and returns the number of bytes consumed.
        /// </summary>
        public int FromBytes(byte[] bytes) {
            return FromBytes(bytes, 0);
        }
        
        private int m_DeserializedSize = 0;
        /// <summary>
        /// Overlays onto this instance: fields whose tags are absent keep their current values, and
        /// existing dirty bits are not cleared. Tags may come in any order, and the loop runs until
        /// a zero tag. The returned size, also stored in DeserializedSize, lets a caller step to
        /// whatever follows in the array.
        /// </summary>
        public int FromBytes(byte[] bytes, int offs) {
            int ostart = offs;
            int typeIdSize = 0;
            Converter.ToUInt32(bytes, offs, ref typeIdSize);
            // The leading type id is read only to move past it; dirty state after reading comes
            // only from the setters called below.
            offs += typeIdSize;
            while (true) {
                int size = 0;
                uint head = Converter.ToUInt32(bytes, offs, ref size);
                offs += size;
                //A zero tag signals the end of an object
                if (head == 0) {
                    m_DeserializedSize = offs - ostart;
                    return m_DeserializedSize;
                }
                bool skipField = false;
                //Calculate the wire type
                uint typeCode = head & 0x1f;
                // Dispatch is on the whole tag. Tags 35 to 57 (without 42 and 43) are 32 plus the
                // wire types 3 to 25 accepted for code, and tags 67 to 89 are 64 plus the same
                // range for permitType.
                switch(head) { 
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 44: case 45: case 46: case 47: case 48:
                    case 49: case 50: case 51: case 52: case 53:
                    case 54: case 55: case 56: case 57: {
                            var size1 = 0;
                            switch (typeCode) {
                                // code is assigned through code_Prop, which sets no dirty bit, so
                                // reading the key never marks the entity changed.
                                case 3: code_Prop = Converter.ToInt32(bytes, offs, ref size1); break;
                                case 4: code_Prop = (int)Converter.ToUInt32(bytes, offs, ref size1); break;
                                case 5: code_Prop = (int)Converter.ToInt64(bytes, offs, ref size1); break;
                                case 6: code_Prop = (int)Converter.ToUInt64(bytes, offs, ref size1); break;
                                case 7: code_Prop = Converter.ToInt16(bytes, offs, ref size1); break;
                                case 8: code_Prop = Converter.ToUInt16(bytes, offs, ref size1); break;
                                case 9: code_Prop = Converter.ToByte(bytes, offs, ref size1); break;
                                case 12: code_Prop = (int)Converter.ToDouble(bytes, offs, ref size1); break;
                                // Scaled integer encodings divide the Int64 as a decimal, and the
                                // cast to int truncates toward zero. With wire type 14, a raw
                                // 12345 becomes 12.345 and then 12, and -12345 becomes -12.
                                case 13: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E2M); break;
                                case 14: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E3M); break;
                                case 15: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E4M); break;
                                case 16: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E5M); break;
                                case 17: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E6M); break;
                                case 18: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E7M); break;
                                case 19: code_Prop = (int)Converter.ToSingle(bytes, offs, ref size1); break;
                                case 20: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E2M); break;
                                case 21: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E3M); break;
                                case 22: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E4M); break;
                                case 23: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E5M); break;
                                case 24: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E6M); break;
                                case 25: code_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E7M); break;
                                default: code_Prop = 0; break;
                            }
                            // size1 is how many bytes the converter used, so the cursor lands on
                            // the next tag.
                            offs += size1;
                        }
                        break;
                    case 67: case 68: case 69: case 70: case 71:
                    case 72: case 73: case 76: case 77: case 78:
                    case 79: case 80: case 81: case 82: case 83:
                    case 84: case 85: case 86: case 87: case 88:
                    case 89: {
                            var size1 = 0;
                            switch (typeCode) {
                                // Unlike code, every branch here goes through permitType_Prop and
                                // sets bit 0x01.
                                case 3: permitType_Prop = Converter.ToInt32(bytes, offs, ref size1); break;
                                case 4: permitType_Prop = (int)Converter.ToUInt32(bytes, offs, ref size1); break;
                                case 5: permitType_Prop = (int)Converter.ToInt64(bytes, offs, ref size1); break;
                                case 6: permitType_Prop = (int)Converter.ToUInt64(bytes, offs, ref size1); break;
                                case 7: permitType_Prop = Converter.ToInt16(bytes, offs, ref size1); break;
                                case 8: permitType_Prop = Converter.ToUInt16(bytes, offs, ref size1); break;
                                case 9: permitType_Prop = Converter.ToByte(bytes, offs, ref size1); break;
                                case 12: permitType_Prop = (int)Converter.ToDouble(bytes, offs, ref size1); break;
                                case 13: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E2M); break;
                                case 14: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E3M); break;
                                case 15: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E4M); break;
                                case 16: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E5M); break;
                                case 17: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E6M); break;
                                case 18: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E7M); break;
                                case 19: permitType_Prop = (int)Converter.ToSingle(bytes, offs, ref size1); break;
                                case 20: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E2M); break;
                                case 21: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E3M); break;
                                case 22: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E4M); break;
                                case 23: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E5M); break;
                                case 24: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E6M); break;
                                case 25: permitType_Prop = (int)(Converter.ToInt64(bytes, offs, ref size1) / 1E7M); break;
                                default: permitType_Prop = 0; break;
                            }
                            offs += size1;
                        }
                        break;
                    // Tag 124 carries the exchanges list: one element-type byte, then an Int32
                    // count, then the elements back to back.
                    case 124:
                        byte type = Converter.ToByte(bytes, offs);
                        offs++;
                        if (type == 29) {
                            var elemSize = 0;
                            int elemCount = Converter.ToInt32(bytes, offs, ref elemSize);
                            offs += elemSize;
                            // Rejects negative counts and counts larger than the bytes left. With
                            // 5 bytes remaining, a count of 6 throws ArgumentException before any
                            // list is allocated.
                            if (elemCount < 0 || elemCount > bytes.Length - offs) {
                                throw new System.ArgumentException("Invalid element count (" + elemCount + ") for field exchanges");
                            }
                            var exchanges__ = new List<memStruct_ExchangeCapability>(elemCount);
                            for(int i=0; i<elemCount; i++) {
                                var exchanges_elem = new memStruct_ExchangeCapability();
                                // Each element's FromBytes returns the bytes it consumed, which
                                // moves the cursor to the next element.
                                offs += exchanges_elem.FromBytes(bytes, offs);
                                exchanges__.Add(exchanges_elem);
                            }
                            // The new list replaces the old one only after all elements are read,
                            // so an exception while reading an element leaves the previous list in
                            // place.
                            exchanges = exchanges__;
                        }
                        else {
                            skipField = true;
                        }
                        break;
                    default:
                        skipField = true;
                        break;
                }
                // Tags not handled above are stepped over by their wire type, so the read
                // continues instead of failing.
                if (skipField) {
                    Converter.SkipField((int)head & 0x1f, bytes, ref offs);
                }
            }
        }
        
        /// <summary>
        /// Copies the dirty byte and both ints. The list is copied, but its elements are shared
        /// with the source, and a null list in the source leaves the clone with the constructor's
        /// empty list.
        /// </summary>
        public object Clone() {
            memStruct_Capability _dst = new memStruct_Capability();
            _dst.m_DirtyBits[0] = m_DirtyBits[0];
            _dst.code = this.code;
            _dst.permitType = this.permitType;
            if (exchanges != null) {
                _dst.exchanges = new List<memStruct_ExchangeCapability>(this.exchanges);
            }
            return _dst;
        }
        
        /// <summary>
        /// Gives the same result as Clone, typed as IDataEntity.
        /// </summary>
        public IDataEntity Duplicate() {
            return (IDataEntity)Clone();
        }
        
        /// <summary>
        /// Zeroes the whole dirty byte but leaves exchanges untouched, so IsDirty() can stay true
        /// while the list is non-empty.
        /// </summary>
        public void ClearDirty() {
            m_DirtyBits[0] = 0;
        }
        
        /// <summary>
        /// The list has no dirty bit, so a non-empty exchanges list counts as a change even when
        /// every bit is clear.
        /// </summary>
        public bool IsDirty() {
            if ((m_DirtyBits[0] & 0xff ) != 0) {
                return true;
            }
            if (exchanges != null && exchanges.Count>0) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// code has no dirty bit, so it and any unknown name report false; a null name throws on
        /// ToLower.
        /// </summary>
        public bool IsDirty(string fieldName) {
            switch(fieldName.ToLower()) {
                case "code": break;
                case "permittype": return (m_DirtyBits[0] & 0x01) != 0;
            }
            return false;
        }
        
        /// <summary>
        /// Clearing code or an unknown name does nothing.
        /// </summary>
        public void ClearDirty(string fieldName) {
            switch(fieldName.ToLower()) {
                case "code": break;
                case "permittype": permitType_ClearDirty(); break;
            }
        }
        
        /// <summary>
        /// Returns the boxed int; unknown names, exchanges among them, give null.
        /// </summary>
        public object GetValue(string fieldName) {
            switch(fieldName.ToLower()) {
                case "code": return code;
                case "permittype": return permitType;
            }
            return null;
        }
        
        public bool ContainsField(string fieldName) {
            switch(fieldName.ToLower()) {
                case "code": return true;
                case "permittype": return true;
            }
            return false;
        }
        
        /// <summary>
        /// Every name, known or not, reports true.
        /// </summary>
        public bool FieldInitialized(string fieldName) {
            switch(fieldName.ToLower()) {
                case "code": return true;
                case "permittype": return true;
            }
            return true;
        }
        
        public bool Initialized { get { return true; } }
        
        /// <summary>
        /// Returns the plain difference, so read only its sign. entity must be a
        /// memStruct_Capability or the cast throws, and unknown names compare as equal (0).
        /// </summary>
        public int Compare(IDataEntity entity, string fieldName) {
            switch(fieldName.ToLower()) {
                case "code": return code - ((memStruct_Capability)entity).code;
                case "permittype": return permitType - ((memStruct_Capability)entity).permitType;
            }
            return 0;
        }
        
        /// <summary>
        /// value must be a boxed int, so a long or a string throws InvalidCastException when
        /// unboxed. code is set without dirtying, permitType is marked dirty, and unknown names are
        /// ignored.
        /// </summary>
        public void SetValue(string fieldName, object value) {
            switch(fieldName.ToLower()) {
                case "code": code_Set((int)value); break;
                case "permittype": permitType_Set((int)value); break;
            }
        }
        
        public System.Type FieldType(string fieldName) {
            switch(fieldName.ToLower()) {
                case "code": { return typeof(int); }
                case "permittype": { return typeof(int); }
            }
            return null;
        }
        
        /// <summary>
        /// A null value returns false before the unboxing in the _EqualsObj helpers could throw; a
        /// non-int value still throws.
        /// </summary>
        public bool FieldEquals(string fieldName, object value) {
            if (value == null) return false;
            switch(fieldName.ToLower()) {
                case "code": return code_EqualsObj(value);
                case "permittype": return permitType_EqualsObj(value);
            }
            return false;
        }
        
        
        /// <summary>
        /// Case-insensitive map that holds permitType only while bit 0x01 is set, so a clean entity
        /// yields an empty map.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetDirtyValues() {
            System.Collections.Generic.IDictionary<string, object> p = new System.Collections.Generic.Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if ((m_DirtyBits[0] & 0xFF - 0x80) != 0 && (m_DirtyBits[0] & 0x01) != 0) {
                p.Add("permitType", permitType);
            }
            return p;
        }
        
        public System.Collections.Generic.IDictionary<string, object> GetAllValues(bool includeKeys) {
            if (includeKeys) return GetAllValuesWithKeys();
            else return GetAllValues();
        }
        
        /// <summary>
        /// Holds non-key fields only; exchanges appears in none of these maps.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetAllValues() {
            return new Dictionary<string, object>(1, StringComparer.OrdinalIgnoreCase)
                    {
                        {"permitType",permitType},
                    };
        }
        
        private System.Collections.Generic.IDictionary<string, object> GetAllValuesWithKeys() {
            return new Dictionary<string, object>(2, StringComparer.OrdinalIgnoreCase)
                    {
                        {"code",code},
                        {"permitType",permitType},
                    };
        }
        
        /// <summary>
        /// Like GetFieldNames, lists only the non-key field; code is reported by GetKeys and
        /// GetKeyNames.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, System.Type> GetFields() {
            return new Dictionary<string, System.Type>(1, StringComparer.OrdinalIgnoreCase)
                    {
                        {"permitType",typeof(int)},
                    };
        }
        
        public string[] GetFieldNames() {
            return new[] {
                        "permitType",
                    }
            ;
        }
        
        public string[] GetKeyNames() {
            return new[] {
                        "code",
                    }
            ;
        }
        
        public System.Collections.Generic.IDictionary<string, object> GetKeyValues() {
            return new Dictionary<string, object>(1, StringComparer.OrdinalIgnoreCase)
                    {
                        {"code",code},
                    };
        }
        
        /// <summary>
        /// Holds the key values in key order; with one key this is always a one-element array
        /// holding boxed code.
        /// </summary>
        public object[] GetKeyValuesArr() {
            var o = new object[1];
            int i = 0;
            o[i++] = code;
            return o;
        }
        
        public System.Collections.Generic.IDictionary<string, System.Type> GetKeys() {
            return new Dictionary<string, System.Type>(1, StringComparer.OrdinalIgnoreCase)
                    {
                        {"code",typeof(int)},
                    };
        }
        
        /// <summary>
        /// onlyDirty picks GetDirtyValues, otherwise GetAllValues; neither includes code.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetValues(bool onlyDirty) {
            if (onlyDirty) {
                return GetDirtyValues();
            }
            return GetAllValues();
        }
        
        /// <summary>
        /// Reads and writes go through GetValue and SetValue, so unknown names read null and writes
        /// to them are ignored.
        /// </summary>
        public object this[string fieldName] {
            get { return GetValue(fieldName); }
            set { SetValue(fieldName, value); }
        }
        
        public MergeHint MergeHints {
            get { return m_MergeHints; }
        }
        
        /// <summary>
        /// Folds a change into this entity. The dirty bytes are ORed, permitType is copied only
        /// when the change marks it dirty, and exchanges is replaced wholesale, becoming null when
        /// the change's list is null. code is never copied, and a mergeable that is not an
        /// IDataEntity throws on the cast.
        /// </summary>
        public IMergeable Merge(IMergeable mergeable) {
            if (TypeId != ((IDataEntity)mergeable).TypeId) {
                throw new System.ArgumentException("TypeId ("+TypeId+") doesn's match merging TypeId ("+((IDataEntity)mergeable).TypeId+")");
            }
            memStruct_Capability change = (memStruct_Capability)mergeable;
            m_DirtyBits[0] |= change.m_DirtyBits[0];
            if (change.exchanges != null) {
                exchanges = new List<memStruct_ExchangeCapability>(change.exchanges);
            }
            else {
                exchanges = null;
            }
            if ((change.m_DirtyBits[0] & 0xFF - 0x80) != 0 && (change.m_DirtyBits[0] & 0x01) != 0) {
                permitType = change.permitType;
            }
            return this;
        }
        
        /// <summary>
        /// Builds an entity holding only what change really alters. It takes change's code and a
        /// copy of its exchanges, and it includes permitType only when change marks it dirty and
        /// this entity has it clean or holds a different value. With both dirty at 5, permitType is
        /// left out; with this clean at 5 and change dirty at 5, it is included.
        /// </summary>
        public IDataEntity GetRealChanges(IDataEntity change) {
            memStruct_Capability _change = (memStruct_Capability)change;
            memStruct_Capability changes = new memStruct_Capability();
            changes.code = _change.code;
            if (_change.exchanges != null) {
                changes.exchanges = new List<memStruct_ExchangeCapability>(_change.exchanges);
            }
            if ((_change.m_DirtyBits[0] & 0xFF - 0x80) != 0 && (_change.m_DirtyBits[0] & 0x01) != 0) {
                if ((m_DirtyBits[0] & 0x01) == 0 || ( permitType != _change.permitType )) {
                    changes.permitType_Set(_change.permitType);
                }
            }
            return changes;
        }
        
        /// <summary>
        /// Takes the values from this entity but decides from the given snapshot: permitType is
        /// included when the snapshot's bit 0x01 is set, whatever this entity's own bits say.
        /// </summary>
        public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change) {
            memStruct_Capability_DirtyBits _dirtyBits = (memStruct_Capability_DirtyBits)change;
            memStruct_Capability changes = new memStruct_Capability();
            changes.code = code;
            if (exchanges != null) {
                changes.exchanges = new List<memStruct_ExchangeCapability>(exchanges);
            }
            if ((_dirtyBits.m_DirtyBits[0] & 0xFF - 0x80) != 0 && (_dirtyBits.m_DirtyBits[0] & 0x01) != 0) {
                changes.permitType_Set(permitType);
            }
            return changes;
        }
        
        /// <summary>
        /// Copies the current dirty byte into a snapshot keyed by Key.
        /// </summary>
        public IDataEntityDirtyBits GetDirtyBits() {
            memStruct_Capability_DirtyBits _dirtyBits = new memStruct_Capability_DirtyBits(this.Key);
            _dirtyBits.m_DirtyBits[0] = m_DirtyBits[0];
            return _dirtyBits;
        }

        /// <summary>
        /// Shows only the key; code 42 gives "memStruct_Capability(1): code=42".
        /// </summary>
        public override string ToString() {
            return string.Format("memStruct_Capability(1): code={0}", code);
        }
    }
}
