/*
 * Serializes and deserializes the user-management entity types through the IDataEntityConverter
 * contract, choosing the concrete class from each entity's ENTITY_TYPE id. FromBytes reads the
 * leading type id and hands the buffer, starting at that same type id, to a new instance of the
 * matching class. Unpack calls FromBytes in a loop, advancing by each reported byte size. Pack and
 * Unpack share a key rule: within one batch only the first entity per Key carries its own bytes,
 * later ones with that Key are written as fresh instances and restored as clones of the first
 * decoded one. The DirtyBits classes hold a copy of an entity's one-byte change mask under its key
 * and can OR-merge and clone it.
 */
using System;
using System.Collections.Generic;
using Torvano.Shared.Serialization.Base;
namespace Torvano.Contracts.UserManagement {
    /// <summary>
    /// Each switch here, the static ToBytes helpers and the Types array list the same ten classes;
    /// a new entity type has to be added to all of them for lookups by id and by Type to agree.
    /// </summary>
    public class DataEntityConverter: IDataEntityConverter {

        #region "Converter Constants & Fields"
        private readonly DateTime CONVERTER_DATE = new DateTime(2020, 3, 25, 13, 59, 18);
        const string CONVERTER_HASH = "2fe4399bc0e780075303c9d0dee661bb";
        #endregion

        /// <summary>
        /// Static helpers that serialize one entity of a known class by calling its own ToBytes,
        /// needing no type-id switch.
        /// </summary>
        public static byte[] ToBytes(memStruct_Capability memStruct_Capability_instance) { return memStruct_Capability_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_ChangePasswordResult memStruct_ChangePasswordResult_instance) { return memStruct_ChangePasswordResult_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_Commission memStruct_Commission_instance) { return memStruct_Commission_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_ExchangeCapability memStruct_ExchangeCapability_instance) { return memStruct_ExchangeCapability_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_LoginResult memStruct_LoginResult_instance) { return memStruct_LoginResult_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_UserAccount memStruct_UserAccount_instance) { return memStruct_UserAccount_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_UserAttribute memStruct_UserAttribute_instance) { return memStruct_UserAttribute_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_UserBranch memStruct_UserBranch_instance) { return memStruct_UserBranch_instance.ToBytes(); }
        public static byte[] ToBytes(memStruct_UserRestriction memStruct_UserRestriction_instance) { return memStruct_UserRestriction_instance.ToBytes(); }
        public static byte[] ToBytes(Test Test_instance) { return Test_instance.ToBytes(); }

        /// <summary>
        /// Same literal as the C# namespace above and as Test.Namespace.
        /// </summary>
        public string Namespace
        {
            get { return @"Torvano.Contracts.UserManagement"; }
        }

        /// <summary>
        /// Copies the sequence into an array and defers to the array overload, so the result has
        /// one new instance per input, in input order.
        /// </summary>
        public IEnumerable<IDataEntity> CreateKeys(IEnumerable<IDataEntity> entities)
        {
            return CreateKeys(new List<IDataEntity>(entities).ToArray());
        }

        /// <summary>
        /// Builds a parallel array where each slot holds CreateInstance(true) of the input at the
        /// same position; the inputs themselves are not changed. For Test, CreateInstance ignores
        /// the flag and returns a default instance.
        /// </summary>
        public IDataEntity[] CreateKeys(IDataEntity[] entities)
        {
            int cnt = 0;
            var oEntities = new IDataEntity[entities.Length];
            foreach (IDataEntity ent in entities) {
                oEntities[cnt++] = ent.CreateInstance(true);
            }
            return oEntities;
        }

        /// <summary>
        /// These overloads supply a start offset of 0 and/or a throwaway byteSize, then call the
        /// four-argument version.
        /// </summary>
        public IDataEntity FromBytes(byte[] bytes)
        {
            int byteSize = 0;
            return FromBytes(bytes, 0, ref byteSize);
        }

        public IDataEntity FromBytes(byte[] bytes, int offs)
        {
            int byteSize = 0;
            return FromBytes(bytes, offs, ref byteSize);
        }

        public IDataEntity FromBytes(byte[] bytes, ref int byteSize)
        {
            return FromBytes(bytes, 0, ref byteSize);
        }

        /// <summary>
        /// Reads the type id at offs only to choose the class; the chosen entity's FromBytes starts
        /// again at the same offs, so byteSize includes the type id. On success byteSize is what
        /// the entity reports consumed. For an unknown id the entity is passed over with
        /// Converter.SkipEntity, byteSize is set to the skipped length and null is returned, so
        /// callers can still move past it.
        /// </summary>
        public IDataEntity FromBytes(byte[] bytes, int offs, ref int byteSize) {

            // Start position kept so the unknown-type branch can compute how many bytes it
            // skipped.
            var oOffs = offs;
            // Check package type
            int shift = 0;
            int typeId = Converter.ToInt32(bytes, offs, ref shift);
            switch (typeId) {
                case memStruct_Capability.ENTITY_TYPE: {
                    var newInstance = new memStruct_Capability();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_ChangePasswordResult.ENTITY_TYPE: {
                    var newInstance = new memStruct_ChangePasswordResult();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_Commission.ENTITY_TYPE: {
                    var newInstance = new memStruct_Commission();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_ExchangeCapability.ENTITY_TYPE: {
                    var newInstance = new memStruct_ExchangeCapability();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_LoginResult.ENTITY_TYPE: {
                    var newInstance = new memStruct_LoginResult();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_UserAccount.ENTITY_TYPE: {
                    var newInstance = new memStruct_UserAccount();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_UserAttribute.ENTITY_TYPE: {
                    var newInstance = new memStruct_UserAttribute();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_UserBranch.ENTITY_TYPE: {
                    var newInstance = new memStruct_UserBranch();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case memStruct_UserRestriction.ENTITY_TYPE: {
                    var newInstance = new memStruct_UserRestriction();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                case Test.ENTITY_TYPE: {
                    var newInstance = new Test();
                    byteSize = newInstance.FromBytes(bytes, offs);
                    return newInstance;
                }
                default : {
                    // Example: if offs starts at 40 and SkipEntity reports 12 bytes, offs becomes
                    // 52 and byteSize 12.
                    offs += Converter.SkipEntity(bytes, offs);
                    byteSize = offs - oOffs;
                    return null;
                }

            }
        }

        /// <summary>
        /// The cast makes the call resolve to the IEnumerable overload instead of calling this
        /// method again.
        /// </summary>
        public byte[] Pack(IDataEntity[] entities)
        {
            return Pack((IEnumerable<IDataEntity>) entities);
        }

        /// <summary>
        /// Concatenates the serialized entities with no count or separator, relying on each
        /// entity's own encoding to mark its end. The first entity seen for a Key is written in
        /// full; any later entity with the same Key is written as CreateInstance(true).ToBytes()
        /// instead, so its own field values are dropped. Every Test reports the same Key, so
        /// packing two Test instances writes the second one as just its type id and end marker.
        /// </summary>
        public byte[] Pack(IEnumerable<IDataEntity> entities)
        {
            var bytes = new List<byte>();
            // Serves only as a set of keys already written; the bool values are not read.
            var hash = new Dictionary<string, bool>();
            foreach (IDataEntity entity in entities)
            {
                if (hash.ContainsKey(entity.Key)) {
                    bytes.AddRange(entity.CreateInstance(true).ToBytes());
                }
                else {

                    bytes.AddRange(entity.ToBytes());
                    hash.Add(entity.Key, true);
                }
            }
            return bytes.ToArray();

        }
        public IDataEntity[] Unpack(byte[] bytes)
        {
            return Unpack(bytes, 0);
        }

        /// <summary>
        /// Decodes entities back to back from offs to the end of the buffer. Unknown types come
        /// back from FromBytes as null and are not added, but their byte count still advances offs.
        /// An entity whose Key was already decoded in this call is replaced by a clone of the first
        /// one, matching Pack, which wrote later duplicates as fresh instances.
        /// </summary>
        public IDataEntity[] Unpack(byte[] bytes, int offs)
        {
            var hash = new Dictionary<string, IDataEntity>();
            var aList = new List<IDataEntity>();

            while (offs < bytes.Length)
            {

                int bytesRead = 0;
                IDataEntity entity = FromBytes(bytes, offs, ref bytesRead);
                if (entity != null) {
                    if (hash.ContainsKey(entity.Key)) {
                        // The stored entity must implement ICloneable; otherwise this cast throws
                        // InvalidCastException.
                        aList.Add((IDataEntity) ((ICloneable) hash[entity.Key]).Clone());
                    }
                    else {
                        aList.Add(entity);
                        hash.Add(entity.Key, entity);
                    }
                }
                // Advances even when entity is null, so skipped unknown entities are stepped over.
                offs += bytesRead;
            }
            return aList.ToArray();
        }


        /// <summary>
        /// Returns a fixed literal rather than CONVERTER_HASH; Test.EntityHash returns the same
        /// literal.
        /// </summary>
        public string ConverterHash
        {
            get { return "BACK_COMPATIBILITY_1"; }
        }

        public DateTime ConverterDate
        {
            get { return CONVERTER_DATE; }
        }

        /// <summary>
        /// Switches on TypeId and casts to the concrete class so that class's own ToBytes runs. An
        /// id not in the list throws TypeNotDefined carrying that id. A known id on an object of a
        /// different class throws InvalidCastException at the cast.
        /// </summary>
        public byte[] ToBytes(IDataEntity entity)
        {
            switch(entity.TypeId) {
                 case memStruct_Capability.ENTITY_TYPE: return ((memStruct_Capability) entity).ToBytes();
                 case memStruct_ChangePasswordResult.ENTITY_TYPE: return ((memStruct_ChangePasswordResult) entity).ToBytes();
                 case memStruct_Commission.ENTITY_TYPE: return ((memStruct_Commission) entity).ToBytes();
                 case memStruct_ExchangeCapability.ENTITY_TYPE: return ((memStruct_ExchangeCapability) entity).ToBytes();
                 case memStruct_LoginResult.ENTITY_TYPE: return ((memStruct_LoginResult) entity).ToBytes();
                 case memStruct_UserAccount.ENTITY_TYPE: return ((memStruct_UserAccount) entity).ToBytes();
                 case memStruct_UserAttribute.ENTITY_TYPE: return ((memStruct_UserAttribute) entity).ToBytes();
                 case memStruct_UserBranch.ENTITY_TYPE: return ((memStruct_UserBranch) entity).ToBytes();
                 case memStruct_UserRestriction.ENTITY_TYPE: return ((memStruct_UserRestriction) entity).ToBytes();
                 case Test.ENTITY_TYPE: return ((Test) entity).ToBytes();

                default:
                    throw new TypeNotDefined("TypeId " + entity.TypeId + " is not defined",
                        entity.TypeId);
            }
        }

        /// <summary>
        /// Maps a type id to a new default instance of its class, using the same id list and the
        /// same TypeNotDefined failure as ToBytes.
        /// </summary>
        public IDataEntity CreateInstance(int typeId)
        {
            switch(typeId) {
                 case memStruct_Capability.ENTITY_TYPE: return new memStruct_Capability();
                 case memStruct_ChangePasswordResult.ENTITY_TYPE: return new memStruct_ChangePasswordResult();
                 case memStruct_Commission.ENTITY_TYPE: return new memStruct_Commission();
                 case memStruct_ExchangeCapability.ENTITY_TYPE: return new memStruct_ExchangeCapability();
                 case memStruct_LoginResult.ENTITY_TYPE: return new memStruct_LoginResult();
                 case memStruct_UserAccount.ENTITY_TYPE: return new memStruct_UserAccount();
                 case memStruct_UserAttribute.ENTITY_TYPE: return new memStruct_UserAttribute();
                 case memStruct_UserBranch.ENTITY_TYPE: return new memStruct_UserBranch();
                 case memStruct_UserRestriction.ENTITY_TYPE: return new memStruct_UserRestriction();
                 case Test.ENTITY_TYPE: return new Test();

                default:
                    throw new TypeNotDefined("TypeId " + typeId + " is not defined",
                        typeId);
            }
        }

        /// <summary>
        /// Builds a new array on every read, in the same order as the switch cases.
        /// </summary>
        public Type[] Types
        {
                get {
                    return new Type[] {
                        typeof(memStruct_Capability),
                        typeof(memStruct_ChangePasswordResult),
                        typeof(memStruct_Commission),
                        typeof(memStruct_ExchangeCapability),
                        typeof(memStruct_LoginResult),
                        typeof(memStruct_UserAccount),
                        typeof(memStruct_UserAttribute),
                        typeof(memStruct_UserBranch),
                        typeof(memStruct_UserRestriction),
                        typeof(Test),
                    };
                }
        }
    }
    #region "Entity Containers"

    /// <summary>
    /// Each container only passes its entity to the DataEntityContainer&lt;T&gt; base constructor;
    /// the base class does the work.
    /// </summary>
    public class memStruct_Capability_Container : DataEntityContainer<memStruct_Capability> {
        public memStruct_Capability_Container(memStruct_Capability ctor_memStruct_Capability): base (ctor_memStruct_Capability)  { }
    }
    public class memStruct_ChangePasswordResult_Container : DataEntityContainer<memStruct_ChangePasswordResult> {
        public memStruct_ChangePasswordResult_Container(memStruct_ChangePasswordResult ctor_memStruct_ChangePasswordResult): base (ctor_memStruct_ChangePasswordResult)  { }
    }
    public class memStruct_Commission_Container : DataEntityContainer<memStruct_Commission> {
        public memStruct_Commission_Container(memStruct_Commission ctor_memStruct_Commission): base (ctor_memStruct_Commission)  { }
    }
    public class memStruct_ExchangeCapability_Container : DataEntityContainer<memStruct_ExchangeCapability> {
        public memStruct_ExchangeCapability_Container(memStruct_ExchangeCapability ctor_memStruct_ExchangeCapability): base (ctor_memStruct_ExchangeCapability)  { }
    }



    #endregion
    #region "Entity DirtyBits"

    /// <summary>
    /// Holds a separate copy of a memStruct_Capability change mask, tagged with the entity's key.
    /// The mask is one byte, and TypeId reuses the entity's ENTITY_TYPE so both report the same id.
    /// </summary>
    public class memStruct_Capability_DirtyBits: IDataEntityDirtyBits, IDirtyMergeable, ICloneable {
        #region "Constants & Fields"

        public const int ENTITY_TYPE = memStruct_Capability.ENTITY_TYPE;
        string m_Key;
        /// <summary>
        /// Internal, so code in the same assembly can read and write the mask directly.
        /// </summary>
        internal byte[] m_DirtyBits = new byte[1];
        #endregion
        #region "Constructors"

        public memStruct_Capability_DirtyBits(string key) {
            m_Key = key;
        }

        #endregion
        #region "Properties"

        public int TypeId {
            get { return ENTITY_TYPE; }
        }

        public string Key {
            get { return m_Key; }
        }

        public DataEntityType EntityType {
            get { return DataEntityType.memStruct_Capability_Type; }
        }

        #endregion

        #region "IDirtyMergeable Members"

        /// <summary>
        /// ORs the other mask into this one, so a bit set in either stays set, and returns this
        /// same object rather than a new one. Example: masks 0b0001 and 0b0100 merge to 0b0101. An
        /// argument of another DirtyBits class throws InvalidCastException at the cast.
        /// </summary>
        public IDirtyMergeable Merge(IDirtyMergeable mergeable)
        {
            memStruct_Capability_DirtyBits dBits = (memStruct_Capability_DirtyBits) mergeable;
            this.m_DirtyBits[0] |= dBits.m_DirtyBits[0]; 
            return this;
        }
        #endregion


  #region "ICloneable Members"

        /// <summary>
        /// Copies the key and the single mask byte into a new object with its own array, so a later
        /// Merge on either copy leaves the other unchanged.
        /// </summary>
        public object Clone()
        {
            memStruct_Capability_DirtyBits clone = new memStruct_Capability_DirtyBits(Key);
            clone.m_DirtyBits[0] = this.m_DirtyBits[0]; 
 return clone;
        }
        #endregion

    }
    /// <summary>
    /// Same layout and Merge and Clone behaviour as memStruct_Capability_DirtyBits, here for
    /// memStruct_ChangePasswordResult.
    /// </summary>
    public class memStruct_ChangePasswordResult_DirtyBits: IDataEntityDirtyBits, IDirtyMergeable, ICloneable {
        #region "Constants & Fields"

        public const int ENTITY_TYPE = memStruct_ChangePasswordResult.ENTITY_TYPE;
        string m_Key;
        internal byte[] m_DirtyBits = new byte[1];
        #endregion
        #region "Constructors"

        public memStruct_ChangePasswordResult_DirtyBits(string key) {
            m_Key = key;
        }

        #endregion
        #region "Properties"

        public int TypeId {
            get { return ENTITY_TYPE; }
        }

        public string Key {
            get { return m_Key; }
        }

        public DataEntityType EntityType {
            get { return DataEntityType.memStruct_ChangePasswordResult_Type; }
        }

        #endregion

        #region "IDirtyMergeable Members"

        public IDirtyMergeable Merge(IDirtyMergeable mergeable)
        {
            memStruct_ChangePasswordResult_DirtyBits dBits = (memStruct_ChangePasswordResult_DirtyBits) mergeable;
            this.m_DirtyBits[0] |= dBits.m_DirtyBits[0]; 
            return this;
        }
        #endregion


  #region "ICloneable Members"

        public object Clone()
        {
            memStruct_ChangePasswordResult_DirtyBits clone = new memStruct_ChangePasswordResult_DirtyBits(Key);
            clone.m_DirtyBits[0] = this.m_DirtyBits[0]; 
 return clone;
        }
        #endregion

    }
    /// <summary>
    /// Same layout and Merge and Clone behaviour again, for memStruct_Commission.
    /// </summary>
    public class memStruct_Commission_DirtyBits: IDataEntityDirtyBits, IDirtyMergeable, ICloneable {
        #region "Constants & Fields"

        public const int ENTITY_TYPE = memStruct_Commission.ENTITY_TYPE;
        string m_Key;
        internal byte[] m_DirtyBits = new byte[1];
        #endregion
        #region "Constructors"

        public memStruct_Commission_DirtyBits(string key) {
            m_Key = key;
        }

        #endregion
        #region "Properties"

        public int TypeId {
            get { return ENTITY_TYPE; }
        }

        public string Key {
            get { return m_Key; }
        }

        public DataEntityType EntityType {
            get { return DataEntityType.memStruct_Commission_Type; }
        }

        #endregion

        #region "IDirtyMergeable Members"

        public IDirtyMergeable Merge(IDirtyMergeable mergeable)
        {
            memStruct_Commission_DirtyBits dBits = (memStruct_Commission_DirtyBits) mergeable;
            this.m_DirtyBits[0] |= dBits.m_DirtyBits[0]; 
            return this;
        }
        #endregion


  #region "ICloneable Members"

        public object Clone()
        {
            memStruct_Commission_DirtyBits clone = new memStruct_Commission_DirtyBits(Key);
            clone.m_DirtyBits[0] = this.m_DirtyBits[0]; 
 return clone;
        }
        #endregion

    }


    #endregion
}
