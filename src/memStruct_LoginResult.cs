/*
 * Holds the result of a login as one serializable entity. It has seven scalar fields whose changes
 * are tracked in a dirty-bit byte, and seven lists of nested entities that are always carried
 * whole. The per-field setters and _Prop properties mark a field's bit. ToBytes and ToBytes1 emit
 * every list but only the marked scalars, and FromBytes reads fields back through the _Prop
 * properties, so a decoded instance has the bits set for the fields it received. Name-based
 * members such as GetValue, SetValue and IsDirty reach only the scalars, matched by
 * case-insensitive name. Merge, GetRealChanges and GetChangesByDirtyBits combine an instance with
 * another instance or with a dirty-bit snapshot: the bits decide which scalars move, while lists
 * are copied whole.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Torvano.Shared.Serialization.Base;

namespace Torvano.Contracts.UserManagement {
    /// <summary>
    /// The attribute ties the class to ENTITY_TYPE. TypeId returns the same value, both serializers
    /// write it first, and Get and Merge compare against it.
    /// </summary>
    [StrongTypeEntity(memStruct_LoginResult.ENTITY_TYPE)]
    public class memStruct_LoginResult : IDataEntity, IMergeable, ICloneable {

        private const string ENTITY_HASH = "22221b46a116454cac743f2a32a3233f";

        /// <summary>
        /// ToBytes writes this value as a uint and ToBytes1 writes it as an int, both at the start
        /// of the output. Get filters on it and Merge rejects any other type id with it.
        /// </summary>
        public const Int32 ENTITY_TYPE = 4;

        /// <summary>
        /// EntityDate returns this value. It is an instance field, so every instance carries its
        /// own copy of the same fixed value.
        /// </summary>
        private readonly DateTime ENTITY_DATE = new DateTime(2020, 3, 25, 13, 59, 18);

        /// <summary>
        /// Dirty flags, one bit per scalar field in byte 0: 0x01 state, 0x02 textId, 0x04
        /// isPasswordChangeable, 0x08 dbErrorNum, 0x10 sesionPass, 0x20 ticketId, 0x40 lastLogin.
        /// The setters in this class touch only byte 0. Bytes 1 and 2 are only zeroed, copied or
        /// ORed in whole. List fields have no bit.
        /// </summary>
        private byte[] m_DirtyBits = new byte[3];

        /// <summary>
        /// Set only at the end of FromBytes, to the number of bytes consumed from the start offset,
        /// including the type id and the terminating zero header. It stays 0 until a decode
        /// finishes.
        /// </summary>
        private int m_DeserializedSize;

        #region Entity Properties

        /// <summary>
        /// Written under header 35. Assigning this public field directly changes the value without
        /// setting bit 0x01, so ToBytes, GetDirtyValues and Merge will not see the change. Use
        /// state_Set, state_Prop or SetValue instead. The same holds for every scalar field below.
        /// </summary>
        [StrongTypeField(1)]
        public int state;

        /// <summary>
        /// Written under header 65 as a length-prefixed UTF-8 string when bit 0x02 is set.
        /// </summary>
        [StrongTypeField(2)]
        public string textId;

        /// <summary>
        /// Written under header 98 when bit 0x04 is set. FromBytes reads it back as a single byte.
        /// </summary>
        [StrongTypeField(3)]
        public bool isPasswordChangeable;

        /// <summary>
        /// Written under header 129 as a length-prefixed UTF-8 string when bit 0x08 is set.
        /// </summary>
        [StrongTypeField(4)]
        public string dbErrorNum;

        /// <summary>
        /// Written under header 161 as a length-prefixed UTF-8 string when bit 0x10 is set.
        /// </summary>
        [StrongTypeField(5)]
        public string sesionPass;

        /// <summary>
        /// Written under header 193 as a length-prefixed UTF-8 string when bit 0x20 is set.
        /// </summary>
        [StrongTypeField(6)]
        public string ticketId;

        /// <summary>
        /// Written under header 252 on every ToBytes call, whatever the dirty bits, as a control
        /// byte, an item count and each item's own ToBytes output. The other six lists follow the
        /// same layout under their own headers.
        /// </summary>
        [StrongTypeField(7, MergeAction.Override)]
        public List<memStruct_Commission> Commissions = new List<memStruct_Commission>();

        [StrongTypeField(8, MergeAction.Override)]
        public List<memStruct_UserRestriction> Restrictions = new List<memStruct_UserRestriction>();

        [StrongTypeField(9, MergeAction.Override)]
        public List<memStruct_Capability> Capabilities = new List<memStruct_Capability>();

        [StrongTypeField(10, MergeAction.Override)]
        public List<memStruct_ExchangeCapability> Exchangess = new List<memStruct_ExchangeCapability>();

        [StrongTypeField(11, MergeAction.Override)]
        public List<memStruct_UserAccount> UserAccounts = new List<memStruct_UserAccount>();

        /// <summary>
        /// Written under header 410 as the Int64 from DateTime.ToBinary when bit 0x40 is set.
        /// </summary>
        [StrongTypeField(12)]
        public DateTime lastLogin;

        [StrongTypeField(13, MergeAction.Override)]
        public List<memStruct_UserBranch> UserBranches = new List<memStruct_UserBranch>();

        /// <summary>
        /// This attribute has no MergeAction.Override, but Merge in this class still replaces this
        /// list whole, like the other six.
        /// </summary>
        [StrongTypeField(14)]
        public List<memStruct_UserAttribute> UserAttributes = new List<memStruct_UserAttribute>();

        #endregion Entity Properties

        #region Field Accessors

        /// <summary>
        /// Number of bytes the last FromBytes call consumed. Callers that decode nested entities
        /// use the return value of FromBytes instead.
        /// </summary>
        public int DeserializedSize { get { return m_DeserializedSize; } }

        public string state_Name() {
            return "state";
        }

        public bool state_IsDirty() {
            return (m_DirtyBits[0] & 0x1) != 0;
        }

        public int state_Get() {
            return state;
        }

        /// <summary>
        /// Marks bit 0x01 even when the new value equals the old one. For example, setting 5 over 5
        /// still makes state count as dirty, so ToBytes will write it and GetDirtyValues will
        /// report it.
        /// </summary>
        public void state_Set(int state_new) {
            state = state_new;
            m_DirtyBits[0] |= 0x1;
        }

        /// <summary>
        /// Same effect as state_Set. FromBytes assigns through this property, which is why decoding
        /// marks the field dirty.
        /// </summary>
        public int state_Prop {
            get { return state; }
            set {
                state = value;
                m_DirtyBits[0] |= 0x1;
            }
        }

        public bool state_Equals(int state_value) {
            return state == state_value;
        }

        /// <summary>
        /// Unboxes the argument as int. A null argument throws NullReferenceException, and a boxed
        /// value of another type, even a long, throws InvalidCastException.
        /// </summary>
        public bool state_EqualsObj(object state_value) {
            return state == (int)state_value;
        }

        public Type state_Type { get { return typeof(int); } }

        /// <summary>
        /// 0xFE is every bit except 0x01, so only this field's flag is cleared. For example, 0x43
        /// becomes 0x42.
        /// </summary>
        public void state_ClearDirty() {
            m_DirtyBits[0] &= 0xFE;
        }

        /// <summary>
        /// Parses with int.TryParse. On failure, for example "12a", null or a value beyond Int32
        /// range, it returns without changing the field or its dirty bit.
        /// </summary>
        public void state_Set(string state_new) {
            int parsed;
            if (!int.TryParse(state_new, out parsed)) {
                return;
            }
            state = parsed;
            m_DirtyBits[0] |= 0x1;
        }

        /// <summary>
        /// Unlike the overload above, a failed parse stores defaultValue and still marks the field.
        /// For example, ("abc", 7) leaves state at 7 and sets bit 0x01.
        /// </summary>
        public void state_Set(string state_new, int defaultValue) {
            int parsed;
            if (!int.TryParse(state_new, out parsed)) {
                parsed = defaultValue;
            }
            state = parsed;
            m_DirtyBits[0] |= 0x1;
        }

        public string textId_Name() {
            return "textId";
        }

        public bool textId_IsDirty() {
            return (m_DirtyBits[0] & 0x2) != 0;
        }

        public string textId_Get() {
            return textId;
        }

        /// <summary>
        /// A null value is accepted and stored. ToBytes writes it with length 0, so after a round
        /// trip through FromBytes it comes back as an empty string, not null.
        /// </summary>
        public void textId_Set(string textId_new) {
            textId = textId_new;
            m_DirtyBits[0] |= 0x2;
        }

        public string textId_Prop {
            get { return textId; }
            set {
                textId = value;
                m_DirtyBits[0] |= 0x2;
            }
        }

        public bool textId_Equals(string textId_value) {
            return textId == textId_value;
        }

        /// <summary>
        /// The cast to string lets a null argument through, and the comparison is then true only
        /// when textId is also null. A non-string argument throws InvalidCastException.
        /// </summary>
        public bool textId_EqualsObj(object textId_value) {
            return textId == (string)textId_value;
        }

        public Type textId_Type { get { return typeof(string); } }

        /// <summary>
        /// 0xFD clears only bit 0x02. For example, 0x03 becomes 0x01.
        /// </summary>
        public void textId_ClearDirty() {
            m_DirtyBits[0] &= 0xFD;
        }

        public string isPasswordChangeable_Name() {
            return "isPasswordChangeable";
        }

        public bool isPasswordChangeable_IsDirty() {
            return (m_DirtyBits[0] & 0x4) != 0;
        }

        public bool isPasswordChangeable_Get() {
            return isPasswordChangeable;
        }

        public void isPasswordChangeable_Set(bool isPasswordChangeable_new) {
            isPasswordChangeable = isPasswordChangeable_new;
            m_DirtyBits[0] |= 0x4;
        }

        public bool isPasswordChangeable_Prop {
            get { return isPasswordChangeable; }
            set {
                isPasswordChangeable = value;
                m_DirtyBits[0] |= 0x4;
            }
        }

        public bool isPasswordChangeable_Equals(bool isPasswordChangeable_value) {
            return isPasswordChangeable == isPasswordChangeable_value;
        }

        public bool isPasswordChangeable_EqualsObj(object isPasswordChangeable_value) {
            return isPasswordChangeable == (bool)isPasswordChangeable_value;
        }

        public Type isPasswordChangeable_Type { get { return typeof(bool); } }

        public void isPasswordChangeable_ClearDirty() {
            m_DirtyBits[0] &= 0xFB;
        }

        /// <summary>
        /// bool.TryParse accepts only "true" or "false", ignoring case and surrounding white space.
        /// Inputs such as "1" or "yes" fail and leave the field and its bit unchanged.
        /// </summary>
        public void isPasswordChangeable_Set(string isPasswordChangeable_new) {
            bool parsed;
            if (!bool.TryParse(isPasswordChangeable_new, out parsed)) {
                return;
            }
            isPasswordChangeable = parsed;
            m_DirtyBits[0] |= 0x4;
        }

        public string dbErrorNum_Name() {
            return "dbErrorNum";
        }

        public bool dbErrorNum_IsDirty() {
            return (m_DirtyBits[0] & 0x8) != 0;
        }

        public string dbErrorNum_Get() {
            return dbErrorNum;
        }

        /// <summary>
        /// As with textId, null is stored but decodes as an empty string after serialization.
        /// </summary>
        public void dbErrorNum_Set(string dbErrorNum_new) {
            dbErrorNum = dbErrorNum_new;
            m_DirtyBits[0] |= 0x8;
        }

        public string dbErrorNum_Prop {
            get { return dbErrorNum; }
            set {
                dbErrorNum = value;
                m_DirtyBits[0] |= 0x8;
            }
        }

        public bool dbErrorNum_Equals(string dbErrorNum_value) {
            return dbErrorNum == dbErrorNum_value;
        }

        public bool dbErrorNum_EqualsObj(object dbErrorNum_value) {
            return dbErrorNum == (string)dbErrorNum_value;
        }

        public Type dbErrorNum_Type { get { return typeof(string); } }

        public void dbErrorNum_ClearDirty() {
            m_DirtyBits[0] &= 0xF7;
        }

        public string sesionPass_Name() {
            return "sesionPass";
        }

        public bool sesionPass_IsDirty() {
            return (m_DirtyBits[0] & 0x10) != 0;
        }

        public string sesionPass_Get() {
            return sesionPass;
        }

        /// <summary>
        /// Null is stored but decodes as an empty string after a ToBytes and FromBytes round trip.
        /// </summary>
        public void sesionPass_Set(string sesionPass_new) {
            sesionPass = sesionPass_new;
            m_DirtyBits[0] |= 0x10;
        }

        public string sesionPass_Prop {
            get { return sesionPass; }
            set {
                sesionPass = value;
                m_DirtyBits[0] |= 0x10;
            }
        }

        public bool sesionPass_Equals(string sesionPass_value) {
            return sesionPass == sesionPass_value;
        }

        public bool sesionPass_EqualsObj(object sesionPass_value) {
            return sesionPass == (string)sesionPass_value;
        }

        public Type sesionPass_Type { get { return typeof(string); } }

        public void sesionPass_ClearDirty() {
            m_DirtyBits[0] &= 0xEF;
        }

        public string ticketId_Name() {
            return "ticketId";
        }

        public bool ticketId_IsDirty() {
            return (m_DirtyBits[0] & 0x20) != 0;
        }

        public string ticketId_Get() {
            return ticketId;
        }

        /// <summary>
        /// Null is stored but decodes as an empty string after a ToBytes and FromBytes round trip.
        /// </summary>
        public void ticketId_Set(string ticketId_new) {
            ticketId = ticketId_new;
            m_DirtyBits[0] |= 0x20;
        }

        public string ticketId_Prop {
            get { return ticketId; }
            set {
                ticketId = value;
                m_DirtyBits[0] |= 0x20;
            }
        }

        public bool ticketId_Equals(string ticketId_value) {
            return ticketId == ticketId_value;
        }

        public bool ticketId_EqualsObj(object ticketId_value) {
            return ticketId == (string)ticketId_value;
        }

        public Type ticketId_Type { get { return typeof(string); } }

        public void ticketId_ClearDirty() {
            m_DirtyBits[0] &= 0xDF;
        }

        public string lastLogin_Name() {
            return "lastLogin";
        }

        public bool lastLogin_IsDirty() {
            return (m_DirtyBits[0] & 0x40) != 0;
        }

        public DateTime lastLogin_Get() {
            return lastLogin;
        }

        public void lastLogin_Set(DateTime lastLogin_new) {
            lastLogin = lastLogin_new;
            m_DirtyBits[0] |= 0x40;
        }

        public DateTime lastLogin_Prop {
            get { return lastLogin; }
            set {
                lastLogin = value;
                m_DirtyBits[0] |= 0x40;
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so two values with the same ticks but different
        /// Kind are equal here.
        /// </summary>
        public bool lastLogin_Equals(DateTime lastLogin_value) {
            return lastLogin == lastLogin_value;
        }

        public bool lastLogin_EqualsObj(object lastLogin_value) {
            return lastLogin == (DateTime)lastLogin_value;
        }

        public Type lastLogin_Type { get { return typeof(DateTime); } }

        public void lastLogin_ClearDirty() {
            m_DirtyBits[0] &= 0xBF;
        }

        /// <summary>
        /// Parses with the exact format in the invariant culture. NoCurrentDateDefault makes a
        /// time-only format take the date of DateTime.MinValue instead of today. A failed parse
        /// stores DateTime.MinValue and still marks the field dirty.
        /// </summary>
        public void lastLogin_Set(string lastLogin_new, string format) {
            DateTime parsed;
            if (!DateTime.TryParseExact(lastLogin_new, format, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out parsed)) {
                parsed = DateTime.MinValue;
            }
            lastLogin = parsed;
            m_DirtyBits[0] |= 0x40;
        }

        #endregion Field Accessors

        #region Entity Implementation

        public Int32 TypeId { get { return ENTITY_TYPE; } }

        public string EntityHash { get { return "BACK_COMPATIBILITY_1"; } }

        public DateTime EntityDate { get { return ENTITY_DATE; } }

        public string Namespace { get { return "Torvano.Contracts.UserManagement"; } }

        /// <summary>
        /// The same constant for every instance, because the entity has no key fields. GetDirtyBits
        /// passes it to the snapshot it builds.
        /// </summary>
        public string Key { get { return "4="; } }

        public DataEntityType EntityType { get { return DataEntityType.memStruct_LoginResult_Type; } }

        public string Friendly { get { return ""; } }

        /// <summary>
        /// Casts each element with Array.ConvertAll. An element of another entity type throws
        /// InvalidCastException, so use Get when the array is mixed.
        /// </summary>
        public static memStruct_LoginResult[] Cast(IDataEntity[] entities) {
            return Array.ConvertAll<IDataEntity, memStruct_LoginResult>(entities, delegate(IDataEntity o) { return (memStruct_LoginResult)o; });
        }


        /// <summary>
        /// Keeps only elements whose TypeId equals ENTITY_TYPE, in input order. A null element
        /// throws when its TypeId is read.
        /// </summary>
        public static memStruct_LoginResult[] Get(IDataEntity[] entities) {
            List<memStruct_LoginResult> list = new List<memStruct_LoginResult>();
            foreach (IDataEntity es in entities) {
                if (es.TypeId == ENTITY_TYPE) {
                    list.Add((memStruct_LoginResult)es);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Static, so one converter instance is shared by every memStruct_LoginResult.
        /// </summary>
        private static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();
        public IDataEntityConverter DataEntityConverter { get { return m_IDataEntityConverter; } }

        #region IDataEntity Members

        /// <summary>
        /// Returns a new empty instance with default values and no dirty bits. GetKeyNames is
        /// empty, so there is no key to copy.
        /// </summary>
        public IDataEntity CreateInstance(bool copyKey) {
            return new memStruct_LoginResult();
        }

        /// <summary>
        /// Output order is: the type id, then all seven lists, then each dirty scalar as a header
        /// followed by its value, then a single zero byte. FromBytes stops reading at the zero
        /// header, so that final byte must stay last.
        /// </summary>
        public byte[] ToBytes() {
            List<byte> buffer = new List<byte>();
            // FromBytes reads this value and discards it without checking it.
            buffer.AddRange(Converter.GetBytes((uint)TypeId));

            #region Write Complex Type Fields

            // A null list is replaced by an empty one on the entity itself. Serializing therefore
            // changes the entity, and FromBytes later returns an empty list rather than null.
            if (Commissions == null) {
                Commissions = new List<memStruct_Commission>();
            }
            // Each list is written as header, control byte 29, Int32 item count, then each item's
            // full ToBytes output. FromBytes refuses the list unless it finds the same control
            // byte.
            buffer.AddRange(Converter.GetBytes((uint)252));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Commissions.Count));
            foreach (memStruct_Commission dei in Commissions) {
                buffer.AddRange(dei.ToBytes());
            }

            if (Restrictions == null) {
                Restrictions = new List<memStruct_UserRestriction>();
            }
            buffer.AddRange(Converter.GetBytes((uint)284));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Restrictions.Count));
            foreach (memStruct_UserRestriction dei in Restrictions) {
                buffer.AddRange(dei.ToBytes());
            }

            if (Capabilities == null) {
                Capabilities = new List<memStruct_Capability>();
            }
            buffer.AddRange(Converter.GetBytes((uint)316));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Capabilities.Count));
            foreach (memStruct_Capability dei in Capabilities) {
                buffer.AddRange(dei.ToBytes());
            }

            if (Exchangess == null) {
                Exchangess = new List<memStruct_ExchangeCapability>();
            }
            buffer.AddRange(Converter.GetBytes((uint)348));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Exchangess.Count));
            foreach (memStruct_ExchangeCapability dei in Exchangess) {
                buffer.AddRange(dei.ToBytes());
            }

            if (UserAccounts == null) {
                UserAccounts = new List<memStruct_UserAccount>();
            }
            buffer.AddRange(Converter.GetBytes((uint)380));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(UserAccounts.Count));
            foreach (memStruct_UserAccount dei in UserAccounts) {
                buffer.AddRange(dei.ToBytes());
            }

            if (UserBranches == null) {
                UserBranches = new List<memStruct_UserBranch>();
            }
            buffer.AddRange(Converter.GetBytes((uint)444));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(UserBranches.Count));
            foreach (memStruct_UserBranch dei in UserBranches) {
                buffer.AddRange(dei.ToBytes());
            }

            if (UserAttributes == null) {
                UserAttributes = new List<memStruct_UserAttribute>();
            }
            buffer.AddRange(Converter.GetBytes((uint)476));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(UserAttributes.Count));
            foreach (memStruct_UserAttribute dei in UserAttributes) {
                buffer.AddRange(dei.ToBytes());
            }
            #endregion Write Complex Type Fields

            // 0x7f covers the seven scalar bits, so the whole block is skipped when no scalar is
            // dirty.
            if ((m_DirtyBits[0] & 0x7f) != 0) {
                #region Write Dirty Fields

                if ((m_DirtyBits[0] & 0x1) != 0) {
                    // The low five bits of a header are its type code, which FromBytes uses. For
                    // example, 35 & 0x1F is 3, which the reader decodes with ToInt32.
                    buffer.AddRange(Converter.GetBytes((uint)35));

                    buffer.AddRange(Converter.GetBytes(state));
                }

                if ((m_DirtyBits[0] & 0x2) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)65));

                    // Strings are written as an Int32 byte count followed by the UTF-8 bytes. A
                    // null string becomes count 0 and no bytes.
                    byte[] textIdBytes = textId != null ? System.Text.Encoding.UTF8.GetBytes(textId) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(textIdBytes.Length));
                    buffer.AddRange(textIdBytes);
                }

                if ((m_DirtyBits[0] & 0x4) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)98));

                    // FromBytes reads this back with ToBoolean and advances exactly one byte.
                    buffer.AddRange(Converter.GetBytes(isPasswordChangeable));
                }

                if ((m_DirtyBits[0] & 0x8) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)129));

                    byte[] dbErrorNumBytes = dbErrorNum != null ? System.Text.Encoding.UTF8.GetBytes(dbErrorNum) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(dbErrorNumBytes.Length));
                    buffer.AddRange(dbErrorNumBytes);
                }

                if ((m_DirtyBits[0] & 0x10) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)161));

                    byte[] sesionPassBytes = sesionPass != null ? System.Text.Encoding.UTF8.GetBytes(sesionPass) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(sesionPassBytes.Length));
                    buffer.AddRange(sesionPassBytes);
                }

                if ((m_DirtyBits[0] & 0x20) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)193));

                    byte[] ticketIdBytes = ticketId != null ? System.Text.Encoding.UTF8.GetBytes(ticketId) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(ticketIdBytes.Length));
                    buffer.AddRange(ticketIdBytes);
                }

                if ((m_DirtyBits[0] & 0x40) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)410));

                    // ToBinary keeps the Kind along with the ticks. FromBinary restores both when
                    // FromBytes reads header 410.
                    buffer.AddRange(Converter.GetBytes(lastLogin.ToBinary()));
                }
                #endregion Write Dirty Fields

            }

            // A zero byte that FromBytes reads as the end-of-entity header.
            buffer.Add(0);
            return buffer.ToArray();
        }

        /// <summary>
        /// Builds a different frame from ToBytes. It writes the type id as an int, then the Int32
        /// length of the body, then the body. The body starts with the leading dirty bytes and
        /// continues with the same list and scalar sections as ToBytes. No zero terminator is
        /// appended.
        /// </summary>
        public byte[] ToBytes1() {
            // Counts the dirty bytes to emit. Scanning stops at the first zero byte, and each
            // nonzero byte with bit 0x80 adds one. For example, {0x05,0,0} gives 1, and
            // {0x85,0x01,0} gives 2. The setters here use only bits 0x01–0x40 of byte 0, so for
            // them the count stays 1.
            int dirtyBytesLen = 1;
            for (int i = 0; i < 3; i++) {
                if (m_DirtyBits[i] == 0) {
                    break;
                } else if ((m_DirtyBits[i] & 0x80) != 0) {
                    dirtyBytesLen++;
                }
            }
            // The type id goes in a separate list so that the body length can be placed between it
            // and the body at the end.
            List<byte> message = new List<byte>(Converter.GetBytes(TypeId));

            List<byte> buffer = new List<byte>();
            // Copies the dirty bytes into the body ahead of the field data.
            for (int j = 0; j < dirtyBytesLen; j++) {
                buffer.Add(m_DirtyBits[j]);
            }

            #region Write Complex Type Fields

            // As in ToBytes, a null list is replaced on the entity itself by an empty one before
            // it is written.
            if (Commissions == null) {
                Commissions = new List<memStruct_Commission>();
            }
            buffer.AddRange(Converter.GetBytes((uint)252));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Commissions.Count));
            foreach (memStruct_Commission dei in Commissions) {
                buffer.AddRange(dei.ToBytes());
            }

            if (Restrictions == null) {
                Restrictions = new List<memStruct_UserRestriction>();
            }
            buffer.AddRange(Converter.GetBytes((uint)284));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Restrictions.Count));
            foreach (memStruct_UserRestriction dei in Restrictions) {
                buffer.AddRange(dei.ToBytes());
            }

            if (Capabilities == null) {
                Capabilities = new List<memStruct_Capability>();
            }
            buffer.AddRange(Converter.GetBytes((uint)316));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Capabilities.Count));
            foreach (memStruct_Capability dei in Capabilities) {
                buffer.AddRange(dei.ToBytes());
            }

            if (Exchangess == null) {
                Exchangess = new List<memStruct_ExchangeCapability>();
            }
            buffer.AddRange(Converter.GetBytes((uint)348));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(Exchangess.Count));
            foreach (memStruct_ExchangeCapability dei in Exchangess) {
                buffer.AddRange(dei.ToBytes());
            }

            if (UserAccounts == null) {
                UserAccounts = new List<memStruct_UserAccount>();
            }
            buffer.AddRange(Converter.GetBytes((uint)380));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(UserAccounts.Count));
            foreach (memStruct_UserAccount dei in UserAccounts) {
                buffer.AddRange(dei.ToBytes());
            }

            if (UserBranches == null) {
                UserBranches = new List<memStruct_UserBranch>();
            }
            buffer.AddRange(Converter.GetBytes((uint)444));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(UserBranches.Count));
            foreach (memStruct_UserBranch dei in UserBranches) {
                buffer.AddRange(dei.ToBytes());
            }

            if (UserAttributes == null) {
                UserAttributes = new List<memStruct_UserAttribute>();
            }
            buffer.AddRange(Converter.GetBytes((uint)476));
            buffer.Add(29);
            buffer.AddRange(Converter.GetBytes(UserAttributes.Count));
            foreach (memStruct_UserAttribute dei in UserAttributes) {
                buffer.AddRange(dei.ToBytes());
            }
            #endregion Write Complex Type Fields

            // Same scalar encoding as ToBytes: header, then value, only for fields whose bit is
            // set.
            if ((m_DirtyBits[0] & 0x7f) != 0) {
                #region Write Dirty Fields

                if ((m_DirtyBits[0] & 0x1) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)35));

                    buffer.AddRange(Converter.GetBytes(state));
                }

                if ((m_DirtyBits[0] & 0x2) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)65));

                    byte[] textIdBytes = textId != null ? System.Text.Encoding.UTF8.GetBytes(textId) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(textIdBytes.Length));
                    buffer.AddRange(textIdBytes);
                }

                if ((m_DirtyBits[0] & 0x4) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)98));

                    buffer.AddRange(Converter.GetBytes(isPasswordChangeable));
                }

                if ((m_DirtyBits[0] & 0x8) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)129));

                    byte[] dbErrorNumBytes = dbErrorNum != null ? System.Text.Encoding.UTF8.GetBytes(dbErrorNum) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(dbErrorNumBytes.Length));
                    buffer.AddRange(dbErrorNumBytes);
                }

                if ((m_DirtyBits[0] & 0x10) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)161));

                    byte[] sesionPassBytes = sesionPass != null ? System.Text.Encoding.UTF8.GetBytes(sesionPass) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(sesionPassBytes.Length));
                    buffer.AddRange(sesionPassBytes);
                }

                if ((m_DirtyBits[0] & 0x20) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)193));

                    byte[] ticketIdBytes = ticketId != null ? System.Text.Encoding.UTF8.GetBytes(ticketId) : new byte[0];
                    buffer.AddRange(Converter.GetBytes(ticketIdBytes.Length));
                    buffer.AddRange(ticketIdBytes);
                }

                if ((m_DirtyBits[0] & 0x40) != 0) {
                    buffer.AddRange(Converter.GetBytes((uint)410));

                    buffer.AddRange(Converter.GetBytes(lastLogin.ToBinary()));
                }
                #endregion Write Dirty Fields

            }

            // The length covers only the body: dirty bytes, lists and scalars. It does not cover
            // the type id or the length itself.
            message.AddRange(Converter.GetBytes(buffer.Count));
            message.AddRange(buffer);
            return message.ToArray();
        }

        /// <summary>
        /// Decodes from the start of the array and returns the number of bytes consumed.
        /// </summary>
        public int FromBytes(byte[] bytes) {
            return FromBytes(bytes, 0);
        }

        /// <summary>
        /// Reads headers in a loop until a zero header and returns the bytes consumed from offs.
        /// Headers may come in any order, and a repeated header overwrites the earlier value.
        /// Fields not present keep their current values, so decoding into a used instance mixes old
        /// and new data.
        /// </summary>
        public int FromBytes(byte[] bytes, int offs) {
            int start = offs;
            int bytesRead = 0;
            // Reads and discards the leading type id. It is not compared with ENTITY_TYPE, so the
            // caller must choose the right class.
            Converter.ToUInt32(bytes, offs, ref bytesRead);
            offs += bytesRead;

            while (true) {
                int bytesRead1 = 0;
                uint header = Converter.ToUInt32(bytes, offs, ref bytesRead1);
                offs += bytesRead1;
                // The zero header ends the entity. The size stored here includes the type id and
                // the terminator.
                if (header == 0) {
                    m_DeserializedSize = offs - start;
                    return m_DeserializedSize;
                }
                bool skip = false;
                // The low five bits of the header name the encoding. The default case and the skip
                // path use it to step over fields they do not read.
                uint typeCode = (header & 0x1F);
                // The switch is on the whole header, not on typeCode, so a field is known only by
                // its exact header value. Any header not listed falls to default and is skipped by
                // its type code.
                switch (header) {
                    // These headers are 32 plus a type code from 3 to 9 or from 12 to 25. Each
                    // delivers state in a different encoding, and the inner switch converts that
                    // encoding to int.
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
                    case 57: {
                            int numRead = 0;
                            // Codes 13–18 and 20–25 read an Int64 and divide it as decimal by a
                            // power of ten, then truncate toward zero. For example, code 14 with
                            // raw 12345 gives 12.345, stored as 12, and raw -12345 gives -12. A
                            // quotient beyond Int32 range throws OverflowException.
                            switch (typeCode) {
                                case 3:
                                    state_Prop = Converter.ToInt32(bytes, offs, ref numRead);
                                    break;
                                case 4:
                                    state_Prop = (int)Converter.ToUInt32(bytes, offs, ref numRead);
                                    break;
                                case 5:
                                    state_Prop = (int)Converter.ToInt64(bytes, offs, ref numRead);
                                    break;
                                case 6:
                                    state_Prop = (int)Converter.ToUInt64(bytes, offs, ref numRead);
                                    break;
                                case 7:
                                    state_Prop = Converter.ToInt16(bytes, offs, ref numRead);
                                    break;
                                case 8:
                                    state_Prop = Converter.ToUInt16(bytes, offs, ref numRead);
                                    break;
                                case 9:
                                    state_Prop = Converter.ToByte(bytes, offs, ref numRead);
                                    break;
                                case 12:
                                    // The double is truncated toward zero, so 3.9 gives 3 and -3.9
                                    // gives -3. Code 19 does the same with a float.
                                    state_Prop = (int)Converter.ToDouble(bytes, offs, ref numRead);
                                    break;
                                case 13:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 100m);
                                    break;
                                case 14:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 1000m);
                                    break;
                                case 15:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 10000m);
                                    break;
                                case 16:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 100000m);
                                    break;
                                case 17:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 1000000m);
                                    break;
                                case 18:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 10000000m);
                                    break;
                                case 19:
                                    state_Prop = (int)Converter.ToSingle(bytes, offs, ref numRead);
                                    break;
                                case 20:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 100m);
                                    break;
                                case 21:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 1000m);
                                    break;
                                case 22:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 10000m);
                                    break;
                                case 23:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 100000m);
                                    break;
                                case 24:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 1000000m);
                                    break;
                                case 25:
                                    state_Prop = (int)(Converter.ToInt64(bytes, offs, ref numRead) / 10000000m);
                                    break;
                                default:
                                    state_Prop = 0;
                                    break;
                            }
                            // numRead holds the width the Converter call reported, which keeps
                            // offs aligned for the next header.
                            offs += numRead;
                            break;
                        }
                    // Reads an Int32 byte count, then decodes that many bytes as UTF-8.
                    // CheckLength throws when the count is negative or runs past the array. For
                    // example, a count of 50 with 20 bytes left throws
                    // ArgumentOutOfRangeException.
                    case 65: {
                            int textIdNumRead = 0;
                            int textIdByteSize = Converter.ToInt32(bytes, offs, ref textIdNumRead);
                            textId_Prop = System.Text.Encoding.UTF8.GetString(bytes, offs + textIdNumRead, CheckLength(textIdByteSize, bytes, offs + textIdNumRead));
                            // Moves past both the length prefix and the string bytes.
                            offs += textIdByteSize + textIdNumRead;
                            break;
                        }
                    case 98: {
                            // This ToBoolean overload reports no width, so the offset is advanced
                            // by exactly one byte by hand.
                            isPasswordChangeable_Prop = Converter.ToBoolean(bytes, offs);
                            offs += 1;
                            break;
                        }
                    case 129: {
                            int dbErrorNumNumRead = 0;
                            int dbErrorNumByteSize = Converter.ToInt32(bytes, offs, ref dbErrorNumNumRead);
                            dbErrorNum_Prop = System.Text.Encoding.UTF8.GetString(bytes, offs + dbErrorNumNumRead, CheckLength(dbErrorNumByteSize, bytes, offs + dbErrorNumNumRead));
                            offs += dbErrorNumByteSize + dbErrorNumNumRead;
                            break;
                        }
                    case 161: {
                            int sesionPassNumRead = 0;
                            int sesionPassByteSize = Converter.ToInt32(bytes, offs, ref sesionPassNumRead);
                            sesionPass_Prop = System.Text.Encoding.UTF8.GetString(bytes, offs + sesionPassNumRead, CheckLength(sesionPassByteSize, bytes, offs + sesionPassNumRead));
                            offs += sesionPassByteSize + sesionPassNumRead;
                            break;
                        }
                    case 193: {
                            int ticketIdNumRead = 0;
                            int ticketIdByteSize = Converter.ToInt32(bytes, offs, ref ticketIdNumRead);
                            ticketId_Prop = System.Text.Encoding.UTF8.GetString(bytes, offs + ticketIdNumRead, CheckLength(ticketIdByteSize, bytes, offs + ticketIdNumRead));
                            offs += ticketIdByteSize + ticketIdNumRead;
                            break;
                        }
                    // Reads the control byte first. If it is not 29, the list is left unchanged
                    // and the field is handed to SkipField, which starts after that control byte
                    // because offs has already advanced.
                    case 252: {
                            byte complexControlByteValue = Converter.ToByte(bytes, offs);
                            offs += 1;
                            if (complexControlByteValue == 29) {

                                Int32 CommissionsNumOfItems = 0;
                                Int32 CommissionsNumOfItemsRead = 0;
                                CommissionsNumOfItems = Converter.ToInt32(bytes, offs, ref CommissionsNumOfItemsRead);
                                offs += CommissionsNumOfItemsRead;
                                // The count is checked against the bytes remaining before it is
                                // used as the list capacity. For example, a count of 1000 with 20
                                // bytes left throws rather than allocating.
                                List<memStruct_Commission> CommissionsRetVal = new List<memStruct_Commission>(CheckLength(CommissionsNumOfItems, bytes, offs));
                                for (Int32 i = 0; i < CommissionsNumOfItems; i++) {
                                    memStruct_Commission arrayItemCommissions = new memStruct_Commission();
                                    // Each item decodes itself from the current offset and returns
                                    // how many bytes it used, which moves offs to the next item.
                                    offs += arrayItemCommissions.FromBytes(bytes, offs);
                                    CommissionsRetVal.Add(arrayItemCommissions  );
                                }

                                // The decoded list replaces the old one whole. Lists have no dirty
                                // bit, so nothing is marked.
                                Commissions = CommissionsRetVal;
                            } else {
                                skip = true;
                            }
                            break;
                        }
                    case 284: {
                            byte complexControlByteValue = Converter.ToByte(bytes, offs);
                            offs += 1;
                            if (complexControlByteValue == 29) {

                                Int32 RestrictionsNumOfItems = 0;
                                Int32 RestrictionsNumOfItemsRead = 0;
                                RestrictionsNumOfItems = Converter.ToInt32(bytes, offs, ref RestrictionsNumOfItemsRead);
                                offs += RestrictionsNumOfItemsRead;
                                List<memStruct_UserRestriction> RestrictionsRetVal = new List<memStruct_UserRestriction>(CheckLength(RestrictionsNumOfItems, bytes, offs));
                                for (Int32 i = 0; i < RestrictionsNumOfItems; i++) {
                                    memStruct_UserRestriction arrayItemRestrictions = new memStruct_UserRestriction();
                                    offs += arrayItemRestrictions.FromBytes(bytes, offs);
                                    RestrictionsRetVal.Add(arrayItemRestrictions  );
                                }

                                Restrictions = RestrictionsRetVal;
                            } else {
                                skip = true;
                            }
                            break;
                        }
                    case 316: {
                            byte complexControlByteValue = Converter.ToByte(bytes, offs);
                            offs += 1;
                            if (complexControlByteValue == 29) {

                                Int32 CapabilitiesNumOfItems = 0;
                                Int32 CapabilitiesNumOfItemsRead = 0;
                                CapabilitiesNumOfItems = Converter.ToInt32(bytes, offs, ref CapabilitiesNumOfItemsRead);
                                offs += CapabilitiesNumOfItemsRead;
                                List<memStruct_Capability> CapabilitiesRetVal = new List<memStruct_Capability>(CheckLength(CapabilitiesNumOfItems, bytes, offs));
                                for (Int32 i = 0; i < CapabilitiesNumOfItems; i++) {
                                    memStruct_Capability arrayItemCapabilities = new memStruct_Capability();
                                    offs += arrayItemCapabilities.FromBytes(bytes, offs);
                                    CapabilitiesRetVal.Add(arrayItemCapabilities  );
                                }

                                Capabilities = CapabilitiesRetVal;
                            } else {
                                skip = true;
                            }
                            break;
                        }
                    case 348: {
                            byte complexControlByteValue = Converter.ToByte(bytes, offs);
                            offs += 1;
                            if (complexControlByteValue == 29) {

                                Int32 ExchangessNumOfItems = 0;
                                Int32 ExchangessNumOfItemsRead = 0;
                                ExchangessNumOfItems = Converter.ToInt32(bytes, offs, ref ExchangessNumOfItemsRead);
                                offs += ExchangessNumOfItemsRead;
                                List<memStruct_ExchangeCapability> ExchangessRetVal = new List<memStruct_ExchangeCapability>(CheckLength(ExchangessNumOfItems, bytes, offs));
                                for (Int32 i = 0; i < ExchangessNumOfItems; i++) {
                                    memStruct_ExchangeCapability arrayItemExchangess = new memStruct_ExchangeCapability();
                                    offs += arrayItemExchangess.FromBytes(bytes, offs);
                                    ExchangessRetVal.Add(arrayItemExchangess  );
                                }

                                Exchangess = ExchangessRetVal;
                            } else {
                                skip = true;
                            }
                            break;
                        }
                    case 380: {
                            byte complexControlByteValue = Converter.ToByte(bytes, offs);
                            offs += 1;
                            if (complexControlByteValue == 29) {

                                Int32 UserAccountsNumOfItems = 0;
                                Int32 UserAccountsNumOfItemsRead = 0;
                                UserAccountsNumOfItems = Converter.ToInt32(bytes, offs, ref UserAccountsNumOfItemsRead);
                                offs += UserAccountsNumOfItemsRead;
                                List<memStruct_UserAccount> UserAccountsRetVal = new List<memStruct_UserAccount>(CheckLength(UserAccountsNumOfItems, bytes, offs));
                                for (Int32 i = 0; i < UserAccountsNumOfItems; i++) {
                                    memStruct_UserAccount arrayItemUserAccounts = new memStruct_UserAccount();
                                    offs += arrayItemUserAccounts.FromBytes(bytes, offs);
                                    UserAccountsRetVal.Add(arrayItemUserAccounts  );
                                }

                                UserAccounts = UserAccountsRetVal;
                            } else {
                                skip = true;
                            }
                            break;
                        }
                    case 410: {
                            int lastLoginNumRead = 0;
                            // Rebuilds the DateTime from the Int64 written by ToBinary, Kind
                            // included, and marks bit 0x40 through the property.
                            lastLogin_Prop = DateTime.FromBinary(Converter.ToInt64(bytes, offs, ref lastLoginNumRead));
                            offs += lastLoginNumRead;
                            break;
                        }
                    case 444: {
                            byte complexControlByteValue = Converter.ToByte(bytes, offs);
                            offs += 1;
                            if (complexControlByteValue == 29) {

                                Int32 UserBranchesNumOfItems = 0;
                                Int32 UserBranchesNumOfItemsRead = 0;
                                UserBranchesNumOfItems = Converter.ToInt32(bytes, offs, ref UserBranchesNumOfItemsRead);
                                offs += UserBranchesNumOfItemsRead;
                                List<memStruct_UserBranch> UserBranchesRetVal = new List<memStruct_UserBranch>(CheckLength(UserBranchesNumOfItems, bytes, offs));
                                for (Int32 i = 0; i < UserBranchesNumOfItems; i++) {
                                    memStruct_UserBranch arrayItemUserBranches = new memStruct_UserBranch();
                                    offs += arrayItemUserBranches.FromBytes(bytes, offs);
                                    UserBranchesRetVal.Add(arrayItemUserBranches  );
                                }

                                UserBranches = UserBranchesRetVal;
                            } else {
                                skip = true;
                            }
                            break;
                        }
                    case 476: {
                            byte complexControlByteValue = Converter.ToByte(bytes, offs);
                            offs += 1;
                            if (complexControlByteValue == 29) {

                                Int32 UserAttributesNumOfItems = 0;
                                Int32 UserAttributesNumOfItemsRead = 0;
                                UserAttributesNumOfItems = Converter.ToInt32(bytes, offs, ref UserAttributesNumOfItemsRead);
                                offs += UserAttributesNumOfItemsRead;
                                List<memStruct_UserAttribute> UserAttributesRetVal = new List<memStruct_UserAttribute>(CheckLength(UserAttributesNumOfItems, bytes, offs));
                                for (Int32 i = 0; i < UserAttributesNumOfItems; i++) {
                                    memStruct_UserAttribute arrayItemUserAttributes = new memStruct_UserAttribute();
                                    offs += arrayItemUserAttributes.FromBytes(bytes, offs);
                                    UserAttributesRetVal.Add(arrayItemUserAttributes  );
                                }

                                UserAttributes = UserAttributesRetVal;
                            } else {
                                skip = true;
                            }
                            break;
                        }
                    // Unknown headers are skipped. A writer may therefore add fields this class
                    // does not know, as long as SkipField understands their type code.
                    default:
                        skip = true;
                        break;
                }
                if (skip) {
                    // SkipField receives the type code from the low five bits and advances offs
                    // past the field.
                    Converter.SkipField((int)(header & 0x1F), bytes, ref offs);
                }
            }
        }

        /// <summary>
        /// Accepts lengths from 0 up to the bytes left after offs. For example, with a 10-byte
        /// array and offs 6, length 4 passes and length 5 throws ArgumentOutOfRangeException.
        /// </summary>
        private static int CheckLength(int length, byte[] bytes, int offs) {
            if (length < 0 || length > bytes.Length - offs) {
                throw new ArgumentOutOfRangeException("bytes");
            }
            return length;
        }

        /// <summary>
        /// Copies the dirty bytes and every field. Strings are shared, which is harmless because
        /// they are immutable. Each list is a new List holding the same item objects, so editing an
        /// item is visible in both copies while adding or removing items is not.
        /// </summary>
        public object Clone() {
            memStruct_LoginResult clone = new memStruct_LoginResult();
            clone.m_DirtyBits[0] = m_DirtyBits[0];
            clone.m_DirtyBits[1] = m_DirtyBits[1];
            clone.m_DirtyBits[2] = m_DirtyBits[2];
            clone.state = state;
            clone.textId = textId;
            clone.isPasswordChangeable = isPasswordChangeable;
            clone.dbErrorNum = dbErrorNum;
            clone.sesionPass = sesionPass;
            clone.ticketId = ticketId;
            // When the source list is null, the clone keeps the empty list its field initializer
            // created, so null turns into an empty list here.
            if (Commissions != null) {
                clone.Commissions = new List<memStruct_Commission>(Commissions);
            }
            if (Restrictions != null) {
                clone.Restrictions = new List<memStruct_UserRestriction>(Restrictions);
            }
            if (Capabilities != null) {
                clone.Capabilities = new List<memStruct_Capability>(Capabilities);
            }
            if (Exchangess != null) {
                clone.Exchangess = new List<memStruct_ExchangeCapability>(Exchangess);
            }
            if (UserAccounts != null) {
                clone.UserAccounts = new List<memStruct_UserAccount>(UserAccounts);
            }
            clone.lastLogin = lastLogin;
            if (UserBranches != null) {
                clone.UserBranches = new List<memStruct_UserBranch>(UserBranches);
            }
            if (UserAttributes != null) {
                clone.UserAttributes = new List<memStruct_UserAttribute>(UserAttributes);
            }
            return clone;
        }

        /// <summary>
        /// Returns the same result as Clone, typed as IDataEntity.
        /// </summary>
        public IDataEntity Duplicate() {
            return (IDataEntity)this.Clone();
        }

        /// <summary>
        /// Clears only the scalar flags. Lists are left as they are, so IsDirty() still returns
        /// true afterwards if any list has items.
        /// </summary>
        public void ClearDirty() {
            m_DirtyBits[0] = 0;
            m_DirtyBits[1] = 0;
            m_DirtyBits[2] = 0;
        }

        /// <summary>
        /// True when any bit of byte 0 is set or any list has at least one item. A non-empty list
        /// counts as dirty even if it never changed.
        /// </summary>
        public bool IsDirty() {
            #region Write Dirty Fields
            if ((m_DirtyBits[0] & 0xFF) != 0) {
                return true;
            }
            if (Commissions != null && Commissions.Count > 0) {
                return true;
            }
            if (Restrictions != null && Restrictions.Count > 0) {
                return true;
            }
            if (Capabilities != null && Capabilities.Count > 0) {
                return true;
            }
            if (Exchangess != null && Exchangess.Count > 0) {
                return true;
            }
            if (UserAccounts != null && UserAccounts.Count > 0) {
                return true;
            }
            if (UserBranches != null && UserBranches.Count > 0) {
                return true;
            }
            if (UserAttributes != null && UserAttributes.Count > 0) {
                return true;
            }
            #endregion Write Dirty Fields

            return false;
        }

        public bool IsDirty(string fieldName) {
            // Field names are matched without regard to case through ToLowerInvariant, whatever the
            // current culture. A null name throws.
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    return (m_DirtyBits[0] & 1) != 0;
                case "textid":
                    return (m_DirtyBits[0] & 2) != 0;
                case "ispasswordchangeable":
                    return (m_DirtyBits[0] & 4) != 0;
                case "dberrornum":
                    return (m_DirtyBits[0] & 8) != 0;
                case "sesionpass":
                    return (m_DirtyBits[0] & 16) != 0;
                case "ticketid":
                    return (m_DirtyBits[0] & 32) != 0;
                case "lastlogin":
                    return (m_DirtyBits[0] & 64) != 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unknown names, including the names of the list fields, fall through and do nothing. A
        /// null name throws, as in IsDirty(string).
        /// </summary>
        public void ClearDirty(string fieldName) {
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    state_ClearDirty();
                    break;
                case "textid":
                    textId_ClearDirty();
                    break;
                case "ispasswordchangeable":
                    isPasswordChangeable_ClearDirty();
                    break;
                case "dberrornum":
                    dbErrorNum_ClearDirty();
                    break;
                case "sesionpass":
                    sesionPass_ClearDirty();
                    break;
                case "ticketid":
                    ticketId_ClearDirty();
                    break;
                case "lastlogin":
                    lastLogin_ClearDirty();
                    break;
            }
            return;
        }

        /// <summary>
        /// Returns null both for an unknown name and for a string field that holds null. Use
        /// ContainsField to tell the two cases apart. Value-type fields come back boxed.
        /// </summary>
        public object GetValue(string fieldName) {
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    return state;
                case "textid":
                    return textId;
                case "ispasswordchangeable":
                    return isPasswordChangeable;
                case "dberrornum":
                    return dbErrorNum;
                case "sesionpass":
                    return sesionPass;
                case "ticketid":
                    return ticketId;
                case "lastlogin":
                    return lastLogin;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Knows only the seven scalar names, so for example "Commissions" returns false even
        /// though that field exists.
        /// </summary>
        public bool ContainsField(string fieldName) {
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    return true;
                case "textid":
                    return true;
                case "ispasswordchangeable":
                    return true;
                case "dberrornum":
                    return true;
                case "sesionpass":
                    return true;
                case "ticketid":
                    return true;
                case "lastlogin":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// If This Entity Has Reference Fields, Make Sure That These Fields Are Not Null.
        /// If They Are, Return False. Otherwise, Return True.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public bool FieldInitialized(string fieldName) {
            // Only the four string fields can be uninitialized. Value-type fields and unknown
            // names always report true.
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    return true;
                case "textid":
                    return textId != null;
                case "ispasswordchangeable":
                    return true;
                case "dberrornum":
                    return dbErrorNum != null;
                case "sesionpass":
                    return sesionPass != null;
                case "ticketid":
                    return ticketId != null;
                case "lastlogin":
                    return true;
                default:
                    return true;
            }
        }

        public bool Initialized { get { return true; } }

        /// <summary>
        /// Compare the field to entity field. 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>Returns less than zero, if this instance is less than value, zero, if this instance is equal to value,
        /// or greater than zero, if this instance is greater than value.
        /// </returns>
        public int Compare(IDataEntity entity, string fieldName) {
            // Casts the argument to this class, so another entity type throws
            // InvalidCastException. Unknown names compare as equal and return 0.
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    // Returns the raw difference. For example, 5 against 3 gives 2, not just a
                    // positive sign.
                    return state - ((memStruct_LoginResult)entity).state;
                case "textid":
                    // string.Compare uses the current culture, and a null string sorts before any
                    // non-null string.
                    return string.Compare(textId, ((memStruct_LoginResult)entity).textId);
                case "ispasswordchangeable":
                    // Maps true to 1 and false to 0, so true against false gives 1.
                    return (isPasswordChangeable ? 1 : 0) - (((memStruct_LoginResult)entity).isPasswordChangeable ? 1 : 0);
                case "dberrornum":
                    return string.Compare(dbErrorNum, ((memStruct_LoginResult)entity).dbErrorNum);
                case "sesionpass":
                    return string.Compare(sesionPass, ((memStruct_LoginResult)entity).sesionPass);
                case "ticketid":
                    return string.Compare(ticketId, ((memStruct_LoginResult)entity).ticketId);
                case "lastlogin":
                    return DateTime.Compare(lastLogin, ((memStruct_LoginResult)entity).lastLogin);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Goes through the typed setters, so a successful set marks the field dirty. The value
        /// must be exactly the field's type when boxed: a null value for state throws
        /// NullReferenceException, and a long throws InvalidCastException. Unknown names are
        /// ignored.
        /// </summary>
        public void SetValue(string fieldName, object value) {
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    state_Set((int)value);
                    break;
                case "textid":
                    textId_Set((string)value);
                    break;
                case "ispasswordchangeable":
                    isPasswordChangeable_Set((bool)value);
                    break;
                case "dberrornum":
                    dbErrorNum_Set((string)value);
                    break;
                case "sesionpass":
                    sesionPass_Set((string)value);
                    break;
                case "ticketid":
                    ticketId_Set((string)value);
                    break;
                case "lastlogin":
                    lastLogin_Set((DateTime)value);
                    break;
            }
            return;
        }

        /// <summary>
        /// Returns null for names it does not know, including the list fields.
        /// </summary>
        public Type FieldType(string fieldName) {
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    return typeof(int);
                case "textid":
                    return typeof(string);
                case "ispasswordchangeable":
                    return typeof(bool);
                case "dberrornum":
                    return typeof(string);
                case "sesionpass":
                    return typeof(string);
                case "ticketid":
                    return typeof(string);
                case "lastlogin":
                    return typeof(DateTime);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Tests If a Field Equals To The Provided Value. This Method Does Not Work For Embedded Entity Types
        /// (Except For String).
        /// </summary>
        /// <param name="fieldName">Field Name</param>
        /// <param name="value">Value To Test</param>
        /// <returns>True If Equal, Otherwise False.</returns>
        public bool FieldEquals(string fieldName, object value) {
            // A null value always gives false, even when the string field it is compared with is
            // also null.
            if (value == null) {
                return false;
            }
            switch (fieldName.ToLowerInvariant()) {
                case "state":
                    return state_EqualsObj(value);
                case "textid":
                    return textId_EqualsObj(value);
                case "ispasswordchangeable":
                    return isPasswordChangeable_EqualsObj(value);
                case "dberrornum":
                    return dbErrorNum_EqualsObj(value);
                case "sesionpass":
                    return sesionPass_EqualsObj(value);
                case "ticketid":
                    return ticketId_EqualsObj(value);
                case "lastlogin":
                    return lastLogin_EqualsObj(value);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Contains only the scalars whose bits are set, keyed by their declared names. Because the
        /// dictionary ignores case, lookups such as "STATE" also work.
        /// </summary>
        public IDictionary<string, object> GetDirtyValues() {
            IDictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            #region Write Dirty Fields
            if ((m_DirtyBits[0] & 0x7f) != 0) {
                if ((m_DirtyBits[0] & 0x1) != 0) {
                    values.Add("state", state);
                }

                if ((m_DirtyBits[0] & 0x2) != 0) {
                    values.Add("textId", textId);
                }

                if ((m_DirtyBits[0] & 0x4) != 0) {
                    values.Add("isPasswordChangeable", isPasswordChangeable);
                }

                if ((m_DirtyBits[0] & 0x8) != 0) {
                    values.Add("dbErrorNum", dbErrorNum);
                }

                if ((m_DirtyBits[0] & 0x10) != 0) {
                    values.Add("sesionPass", sesionPass);
                }

                if ((m_DirtyBits[0] & 0x20) != 0) {
                    values.Add("ticketId", ticketId);
                }

                if ((m_DirtyBits[0] & 0x40) != 0) {
                    values.Add("lastLogin", lastLogin);
                }
            }
            #endregion Write Dirty Fields

            return values;
        }

        /// <summary>
        /// The two branches return the same entries, because the entity has no key fields to add.
        /// </summary>
        public IDictionary<string, object> GetAllValues(bool includeKeys) {
            if (includeKeys) {
                return GetAllValuesWithKeys();
            }
            return GetAllValues();
        }

        public IDictionary<string, object> GetAllValues() {
            // Always holds all seven scalars, whatever the dirty bits. List fields are not
            // included.
            return new Dictionary<string, object>(7, StringComparer.OrdinalIgnoreCase) {        { "state", state },        { "textId", textId },        { "isPasswordChangeable", isPasswordChangeable },        { "dbErrorNum", dbErrorNum },        { "sesionPass", sesionPass },        { "ticketId", ticketId },        { "lastLogin", lastLogin }        };
        }

        private IDictionary<string, object> GetAllValuesWithKeys() {
            return new Dictionary<string, object>(7, StringComparer.OrdinalIgnoreCase) { { "state", state }, { "textId", textId }, { "isPasswordChangeable", isPasswordChangeable }, { "dbErrorNum", dbErrorNum }, { "sesionPass", sesionPass }, { "ticketId", ticketId }, { "lastLogin", lastLogin } };
        }

        public IDictionary<string, Type> GetFields() {
            return new Dictionary<string, Type>(7, StringComparer.OrdinalIgnoreCase) { { "state", typeof(int) }, { "textId", typeof(string) }, { "isPasswordChangeable", typeof(bool) }, { "dbErrorNum", typeof(string) }, { "sesionPass", typeof(string) }, { "ticketId", typeof(string) }, { "lastLogin", typeof(DateTime) } };
        }

        public string[] GetFieldNames() {
            return new string[] { "state", "textId", "isPasswordChangeable", "dbErrorNum", "sesionPass", "ticketId", "lastLogin" };
        }

        /// <summary>
        /// The entity has no key fields, so all four key accessors below return empty results.
        /// </summary>
        public string[] GetKeyNames() {
            return new string[0];
        }

        public IDictionary<string, object> GetKeyValues() {
            return new Dictionary<string, object>(0, StringComparer.OrdinalIgnoreCase);
        }

        public object[] GetKeyValuesArr() {
            return new object[0];
        }

        public IDictionary<string, Type> GetKeys() {
            return new Dictionary<string, Type>(0, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// With onlyDirty set, the result depends on the dirty bits. Otherwise it always holds all
        /// seven scalars.
        /// </summary>
        public IDictionary<string, object> GetValues(bool onlyDirty) {
            if (onlyDirty) {
                return GetDirtyValues();
            }
            return GetAllValues();
        }

        /// <summary>
        /// Reading an unknown name returns null, and writing to one is ignored. Writes mark the
        /// field dirty as SetValue does.
        /// </summary>
        public object this[string fieldName] {
            get {
                return GetValue(fieldName);
            }
            set {
                SetValue(fieldName, value);
            }
        }

        /// <summary>
        /// Starts as MergeHint.None and is never reassigned in this class.
        /// </summary>
        private MergeHint m_MergeHints = MergeHint.None;
        public MergeHint MergeHints { get { return m_MergeHints; } }

        /// <summary>
        /// Folds another instance into this one and returns this instance. The other instance's
        /// dirty bits are ORed in and its lists replace these. Only scalars marked dirty in the
        /// other instance overwrite values here. For example, if this has state dirty and the other
        /// has only textId dirty, the result keeps its own state, takes the other's textId, and has
        /// both bits set.
        /// </summary>
        public IMergeable Merge(IMergeable mergeable) {
            // Throws ArgumentException on a type id mismatch. An argument that is not an
            // IDataEntity throws InvalidCastException on the cast first.
            if (ENTITY_TYPE != ((IDataEntity)mergeable).TypeId) {
                throw new ArgumentException("TypeId (" + ENTITY_TYPE + ") doesn's match merging TypeId (" + ((IDataEntity)mergeable).TypeId + ")");
            }
            memStruct_LoginResult merge = (memStruct_LoginResult)mergeable;
            m_DirtyBits[0] |= merge.m_DirtyBits[0];
            m_DirtyBits[1] |= merge.m_DirtyBits[1];
            m_DirtyBits[2] |= merge.m_DirtyBits[2];
            // Each list is replaced by a copy of the other's list, or by null when the other's
            // list is null. A later ToBytes turns that null back into an empty list.
            if (merge.Commissions != null) {
                Commissions = new List<memStruct_Commission>(merge.Commissions);
            } else {
                Commissions = null;
            }

            if (merge.Restrictions != null) {
                Restrictions = new List<memStruct_UserRestriction>(merge.Restrictions);
            } else {
                Restrictions = null;
            }

            if (merge.Capabilities != null) {
                Capabilities = new List<memStruct_Capability>(merge.Capabilities);
            } else {
                Capabilities = null;
            }

            if (merge.Exchangess != null) {
                Exchangess = new List<memStruct_ExchangeCapability>(merge.Exchangess);
            } else {
                Exchangess = null;
            }

            if (merge.UserAccounts != null) {
                UserAccounts = new List<memStruct_UserAccount>(merge.UserAccounts);
            } else {
                UserAccounts = null;
            }

            if (merge.UserBranches != null) {
                UserBranches = new List<memStruct_UserBranch>(merge.UserBranches);
            } else {
                UserBranches = null;
            }

            if (merge.UserAttributes != null) {
                UserAttributes = new List<memStruct_UserAttribute>(merge.UserAttributes);
            } else {
                UserAttributes = null;
            }

            #region Write Dirty Fields
            // Values are taken only for bits set in the other instance. Bits already set here are
            // kept through the OR above, even when their value is not overwritten.
            if ((merge.m_DirtyBits[0] & 0x7f) != 0) {
                if ((merge.m_DirtyBits[0] & 0x1) != 0) {
                    state = merge.state;
                }

                if ((merge.m_DirtyBits[0] & 0x2) != 0) {
                    textId = merge.textId;
                }

                if ((merge.m_DirtyBits[0] & 0x4) != 0) {
                    isPasswordChangeable = merge.isPasswordChangeable;
                }

                if ((merge.m_DirtyBits[0] & 0x8) != 0) {
                    dbErrorNum = merge.dbErrorNum;
                }

                if ((merge.m_DirtyBits[0] & 0x10) != 0) {
                    sesionPass = merge.sesionPass;
                }

                if ((merge.m_DirtyBits[0] & 0x20) != 0) {
                    ticketId = merge.ticketId;
                }

                if ((merge.m_DirtyBits[0] & 0x40) != 0) {
                    lastLogin = merge.lastLogin;
                }
            }
            #endregion Write Dirty Fields

            return this;
        }

        /// <summary>
        /// Builds a new instance holding the lists of change and only those dirty scalars of change
        /// that differ from this instance. A scalar is kept when this instance has not marked it,
        /// or when its value differs. For example, if both mark state at 5 it is dropped, and if
        /// change has 7 it is kept and marked.
        /// </summary>
        public IDataEntity GetRealChanges(IDataEntity change) {
            memStruct_LoginResult dcChange = (memStruct_LoginResult)change;
            // The new instance starts with empty lists. Any list that is null in change stays
            // empty here rather than null.
            memStruct_LoginResult createdEnt = new memStruct_LoginResult();
            if (dcChange.Commissions != null) {
                createdEnt.Commissions = new List<memStruct_Commission>(dcChange.Commissions);
            }

            if (dcChange.Restrictions != null) {
                createdEnt.Restrictions = new List<memStruct_UserRestriction>(dcChange.Restrictions);
            }

            if (dcChange.Capabilities != null) {
                createdEnt.Capabilities = new List<memStruct_Capability>(dcChange.Capabilities);
            }

            if (dcChange.Exchangess != null) {
                createdEnt.Exchangess = new List<memStruct_ExchangeCapability>(dcChange.Exchangess);
            }

            if (dcChange.UserAccounts != null) {
                createdEnt.UserAccounts = new List<memStruct_UserAccount>(dcChange.UserAccounts);
            }

            if (dcChange.UserBranches != null) {
                createdEnt.UserBranches = new List<memStruct_UserBranch>(dcChange.UserBranches);
            }

            if (dcChange.UserAttributes != null) {
                createdEnt.UserAttributes = new List<memStruct_UserAttribute>(dcChange.UserAttributes);
            }

            #region Write Dirty Fields
            if ((dcChange.m_DirtyBits[0] & 0x7f) != 0) {
                if ((dcChange.m_DirtyBits[0] & 0x1) != 0) {
                    if ((m_DirtyBits[0] & 0x1) == 0 || state != dcChange.state) {
                        createdEnt.state_Set(dcChange.state);
                    }
                }

                if ((dcChange.m_DirtyBits[0] & 0x2) != 0) {
                    if ((m_DirtyBits[0] & 0x2) == 0 || textId != dcChange.textId) {
                        createdEnt.textId_Set(dcChange.textId);
                    }
                }

                if ((dcChange.m_DirtyBits[0] & 0x4) != 0) {
                    if ((m_DirtyBits[0] & 0x4) == 0 || isPasswordChangeable != dcChange.isPasswordChangeable) {
                        createdEnt.isPasswordChangeable_Set(dcChange.isPasswordChangeable);
                    }
                }

                if ((dcChange.m_DirtyBits[0] & 0x8) != 0) {
                    if ((m_DirtyBits[0] & 0x8) == 0 || dbErrorNum != dcChange.dbErrorNum) {
                        createdEnt.dbErrorNum_Set(dcChange.dbErrorNum);
                    }
                }

                if ((dcChange.m_DirtyBits[0] & 0x10) != 0) {
                    if ((m_DirtyBits[0] & 0x10) == 0 || sesionPass != dcChange.sesionPass) {
                        createdEnt.sesionPass_Set(dcChange.sesionPass);
                    }
                }

                if ((dcChange.m_DirtyBits[0] & 0x20) != 0) {
                    if ((m_DirtyBits[0] & 0x20) == 0 || ticketId != dcChange.ticketId) {
                        createdEnt.ticketId_Set(dcChange.ticketId);
                    }
                }

                if ((dcChange.m_DirtyBits[0] & 0x40) != 0) {
                    if ((m_DirtyBits[0] & 0x40) == 0 || lastLogin != dcChange.lastLogin) {
                        createdEnt.lastLogin_Set(dcChange.lastLogin);
                    }
                }
            }
            #endregion Write Dirty Fields

            return createdEnt;
        }

        /// <summary>
        /// Builds a new instance from this entity's own values, picking the scalars whose bits are
        /// set in the given snapshot. The argument must be a memStruct_LoginResult_DirtyBits, or
        /// the cast throws InvalidCastException.
        /// </summary>
        public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change) {
            memStruct_LoginResult_DirtyBits dcChange = (memStruct_LoginResult_DirtyBits)change;
            memStruct_LoginResult createdEnt = new memStruct_LoginResult();
            // Lists are copied from this instance whatever the snapshot holds, and each copy is a
            // new List holding the same items.
            if (Commissions != null) {
                createdEnt.Commissions = new List<memStruct_Commission>(Commissions);
            }

            if (Restrictions != null) {
                createdEnt.Restrictions = new List<memStruct_UserRestriction>(Restrictions);
            }

            if (Capabilities != null) {
                createdEnt.Capabilities = new List<memStruct_Capability>(Capabilities);
            }

            if (Exchangess != null) {
                createdEnt.Exchangess = new List<memStruct_ExchangeCapability>(Exchangess);
            }

            if (UserAccounts != null) {
                createdEnt.UserAccounts = new List<memStruct_UserAccount>(UserAccounts);
            }

            if (UserBranches != null) {
                createdEnt.UserBranches = new List<memStruct_UserBranch>(UserBranches);
            }

            if (UserAttributes != null) {
                createdEnt.UserAttributes = new List<memStruct_UserAttribute>(UserAttributes);
            }

            #region Write Dirty Fields
            // The values come from this instance. Only the selection comes from the snapshot, and
            // setting each value through its setter marks the same bit in the result.
            if ((dcChange.m_DirtyBits[0] & 0x7f) != 0) {
                if ((dcChange.m_DirtyBits[0] & 0x1) != 0) {
                    createdEnt.state_Set(state);
                }

                if ((dcChange.m_DirtyBits[0] & 0x2) != 0) {
                    createdEnt.textId_Set(textId);
                }

                if ((dcChange.m_DirtyBits[0] & 0x4) != 0) {
                    createdEnt.isPasswordChangeable_Set(isPasswordChangeable);
                }

                if ((dcChange.m_DirtyBits[0] & 0x8) != 0) {
                    createdEnt.dbErrorNum_Set(dbErrorNum);
                }

                if ((dcChange.m_DirtyBits[0] & 0x10) != 0) {
                    createdEnt.sesionPass_Set(sesionPass);
                }

                if ((dcChange.m_DirtyBits[0] & 0x20) != 0) {
                    createdEnt.ticketId_Set(ticketId);
                }

                if ((dcChange.m_DirtyBits[0] & 0x40) != 0) {
                    createdEnt.lastLogin_Set(lastLogin);
                }
            }
            #endregion Write Dirty Fields

            return createdEnt;
        }

        /// <summary>
        /// Copies the three dirty bytes into a separate object, so later changes to this entity do
        /// not alter the snapshot. GetChangesByDirtyBits reads it back.
        /// </summary>
        public IDataEntityDirtyBits GetDirtyBits() {
            memStruct_LoginResult_DirtyBits dirtyBits = new memStruct_LoginResult_DirtyBits(Key);
            dirtyBits.m_DirtyBits[0] = m_DirtyBits[0];
            dirtyBits.m_DirtyBits[1] = m_DirtyBits[1];
            dirtyBits.m_DirtyBits[2] = m_DirtyBits[2];
            return dirtyBits;
        }

        #endregion IDataEntity Members

        #endregion Entity Implementation

        #region Entity Logic
        /// <summary>
        /// Shows only the class name and type id, with no field values, so sesionPass and the other
        /// fields do not appear in logs built from it.
        /// </summary>
        public override string ToString() {
            return "memStruct_LoginResult(" + ENTITY_TYPE + "):";
        }
        #endregion Entity Logic

	}
}
