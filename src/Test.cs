/*
 * Defines Test, an entity with one string field, TestField, whose changes are tracked in a
 * one-byte dirty mask where the value-1 bit stands for TestField. Setters set that bit, ToBytes
 * writes only dirty fields, and FromBytes assigns fields through the property, so a decoded entity
 * comes back with those bits set. The mask also drives merging and change computation: Merge
 * copies the values another entity marked dirty, while GetRealChanges and GetChangesByDirtyBits
 * build new entities holding only selected fields. Name-based accessors match field names
 * regardless of case, and all instances share one static DataEntityConverter.
 */
using System;
using System.Text;
using Torvano.Shared.Serialization.Base;

namespace Torvano.Contracts.UserManagement
{
    [StrongTypeEntity(ENTITY_TYPE)]
    public class Test : IDataEntity, IMergeable, ICloneable
    {
        private const string ENTITY_HASH = "a2a7717f8395c477f5282c2cc312a13c";
        /// <summary>
        /// Public field defaulting to "Test"; assigning it directly leaves the dirty bit alone,
        /// unlike TestField_Set and TestField_Prop.
        /// </summary>
        [StrongTypeField(1)]
        public String TestField = "Test";

        #region "Constants & Fields"

        /// <summary>
        /// Must match the id DataEntityConverter switches on; ToBytes writes it first and FromBytes
        /// skips it first.
        /// </summary>
        public const int ENTITY_TYPE = 6;

        /// <summary>
        /// Only assigned here; MergeHints returns this value.
        /// </summary>
        private MergeHint m_MergeHints = MergeHint.DebugChange;

        /// <summary>
        /// Set only when FromBytes reaches the end marker, and stays 0 otherwise.
        /// </summary>
        private int m_DeserializedSize = 0;
        private readonly DateTime ENTITY_DATE = new DateTime(2020, 3, 25, 13, 59, 18);
        #endregion

        #region "Constructors"

        public Test()
        {
        }

        #endregion

        #region "Properties"

        public int TypeId
        {
            get { return ENTITY_TYPE; }
        }

        public DateTime EntityDate
        {
            get { return ENTITY_DATE; }
        }

        public int DeserializedSize
        {
            get { return m_DeserializedSize; }
        }




        /// <summary>
        /// Casts every element, so a non-Test element throws InvalidCastException; Get instead
        /// filters by TypeId.
        /// </summary>
        public static Test[] Cast(IDataEntity[] entities)
        {
            return (System.Array.ConvertAll<IDataEntity, Test>(entities, delegate(IDataEntity o) { return (Test) o; }));

        }

        /// <summary>
        /// Keeps only the elements whose TypeId equals ENTITY_TYPE, in their original order.
        /// </summary>
        public static Test[] Get(IDataEntity[] entities)
        {
            System.Collections.Generic.List<Test> entityList = new System.Collections.Generic.List<Test>();
            foreach(IDataEntity entity in entities)
            if (entity.TypeId == ENTITY_TYPE) entityList.Add((Test) entity);
            return entityList.ToArray();
        }
        #endregion

        #region Fields

        public String TestField_Name() {
  return "TestField"; 
 }
        /// <summary>
        /// The value-1 bit marks TestField as changed; the 128 bit is left out by the ~128 checks
        /// in ToBytes, GetDirtyValues, Merge and GetRealChanges.
        /// </summary>
        private byte[] m_DirtyBits = new byte[1]; 
 public bool TestField_IsDirty() {
  return (m_DirtyBits[0] & 1) != 0; 
 }
 public String TestField_Get() {
  return TestField; 
 }
 /// <summary>
 /// Sets the dirty bit even when the new value equals the old one.
 /// </summary>
 public void TestField_Set(String TestField_new) {
  TestField = TestField_new;
  m_DirtyBits[0] |= 1; 
 }
 public String TestField_Prop {
  get {
   return TestField; 
  }
  set {
   TestField = value;
   m_DirtyBits[0] |= 1; 
  }
 }
 public bool TestField_Equals(String TestField_value) {
  return TestField == TestField_value;
 }
 /// <summary>
 /// A value that is not a string throws InvalidCastException; after the cast == compares string
 /// contents.
 /// </summary>
 public bool TestField_EqualsObj(object TestField_value) {
  return TestField == (String) TestField_value;
 }
 public Type TestField_Type {
  get {
   return typeof(String); 
  }
 }
 /// <summary>
 /// Masking with 254 keeps every bit except the value-1 bit, so only TestField's flag is cleared.
 /// </summary>
 public void TestField_ClearDirty() {
  m_DirtyBits[0] &= 254; 
 }
        #endregion



       #region "IDataEntity Members"
        /// <summary>
        /// Returns a default instance whatever copyKey says; Test has no key fields, and the new
        /// instance has no dirty bits.
        /// </summary>
        public IDataEntity CreateInstance(bool copyKey)
        {
            return new Test();
        }

        /// <summary>
        /// Writes the type id as uint, then for each dirty field its tag, its UTF-8 byte length and
        /// its bytes, then one 0 byte that FromBytes reads as the end marker. Example: with
        /// TestField "ab" dirty the output is the type id, tag 33, length 2, the two bytes and 0;
        /// with no dirty bits it is just the type id and 0.
        /// </summary>
        public byte[] ToBytes()
        {
            var bytes = new System.Collections.Generic.List<byte>();
            bytes.AddRange(Converter.GetBytes((uint) ENTITY_TYPE));

            // dirty bits 
            if ((this.m_DirtyBits[0] & ~ 128) != 0) {
                  if ((this.m_DirtyBits[0] & 1) != 0) {
                   bytes.AddRange(Converter.GetBytes((uint) 33));
                   // A null TestField is written with length 0, so it decodes as an empty string,
                   // not null.
                   byte[] bTestField = TestField == null ? new byte[] { } : Encoding.UTF8.GetBytes(TestField);
                   bytes.AddRange(Converter.GetBytes(bTestField.Length));
                   bytes.AddRange(bTestField);
                  } 
 }
            bytes.Add(0);

            return bytes.ToArray();
        }

        /// <summary>
        /// Other layout: the type id, then the byte count of a message made of the dirty-bit byte
        /// followed by the dirty fields; no trailing 0 is written because the count bounds the
        /// message.
        /// </summary>
        public byte[] ToBytes1()
        {
            int dirtyBytesLength = 1;
            for (int i = 0; i < 1; i++) {
             if (this.m_DirtyBits[i] == 0) break;
             if (((this.m_DirtyBits[i] & 128) != 0)) dirtyBytesLength++;
            }
            var bytes = new System.Collections.Generic.List<byte>(Converter.GetBytes(ENTITY_TYPE));
            var msgBytes = new System.Collections.Generic.List<byte>();
            for(int i = 0; i < dirtyBytesLength; i++) {
                   msgBytes.Add(this.m_DirtyBits[i]);
            }
            // dirty bits 
            if ((this.m_DirtyBits[0] & ~ 128) != 0) {
                  if ((this.m_DirtyBits[0] & 1) != 0) {
                   msgBytes.AddRange(Converter.GetBytes((uint) 33));
                   byte[] bTestField = TestField == null ? new byte[] { } : Encoding.UTF8.GetBytes(TestField);
                   msgBytes.AddRange(Converter.GetBytes(bTestField.Length));
                   msgBytes.AddRange(bTestField);
                  } 
 }

            bytes.AddRange(Converter.GetBytes(msgBytes.Count));
            bytes.AddRange(msgBytes);
            return bytes.ToArray();
        }

        public int FromBytes(byte[] bytes)
        {
            return FromBytes(bytes, 0);
        }

        /// <summary>
        /// Starts at offs on the type id, which it steps over without comparing, then reads tag
        /// after tag. Tag 0 ends the entity, and the bytes consumed from offs are stored and
        /// returned; reaching the end of the buffer first returns 0 and leaves DeserializedSize as
        /// it was. Unknown tags go to Converter.SkipField with the tag's low five bits, for example
        /// 33 &amp; 31 = 1.
        /// </summary>
        public int FromBytes(byte[] bytes, int offs)
        {
            int startPos = offs;
            // check entity type
            int shift = 0;
            Converter.ToUInt32(bytes, offs, ref shift);
            offs += shift;

            while (offs < bytes.Length) {

                // Read next dyn. field
                int shift1 = 0;
                uint field = Converter.ToUInt32(bytes, offs, ref shift1);
                offs += shift1;
                if (field == 0) {
                    m_DeserializedSize = offs - startPos;
                    return m_DeserializedSize;
                }

                bool skipped = false;
                switch (field) {
                    case 33: {		// TestField
                        int shift2 = 0;
                        int length = Converter.ToInt32(bytes, offs, ref shift2);
                        // Assigning through TestField_Prop sets the dirty bit, so the decoded
                        // entity writes this field again in ToBytes and lists it in
                        // GetDirtyValues.
                        TestField_Prop = Encoding.UTF8.GetString(bytes, offs + shift2, length);
                        // Moves past both the length prefix and the string bytes.
                        offs += length + shift2;
                    } break;
                    default:
                        skipped = true;
                        break;
                }
                if (skipped) Converter.SkipField((int) field & 31, bytes, ref offs);
            }
            return 0;
        }
        #endregion

        #region "ICloneable Members"
        /// <summary>
        /// Copies the mask byte and the field into a new instance; the string reference is shared,
        /// not duplicated.
        /// </summary>
        public object Clone()
        {
            var c = new Test();

            c.m_DirtyBits[0] = this.m_DirtyBits[0]; 
            c.TestField = this.TestField; 
 return c;
        }

        public IDataEntity Duplicate()
        {
            return (IDataEntity) Clone();
        }
        #endregion

        #region "Generic Data Access Functions"
        public void ClearDirty()
        {
            this.m_DirtyBits[0] = 0; 
 }

        /// <summary>
        /// Masks with 255, so any bit counts, including the 128 bit that ToBytes ignores.
        /// </summary>
        public bool IsDirty()
        {
            if ((this.m_DirtyBits[0] & 255) != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Lower-cases the argument, so "TESTFIELD" and "testField" both match; unknown names
        /// return false, and the other name-based methods below match names the same way.
        /// </summary>
        public bool IsDirty(string fieldName)
        {
            switch (fieldName.ToLower()) {
             case "testfield": return ((m_DirtyBits[0] & 1) != 0); 
            }
            return false;
        }
        public void ClearDirty(string fieldName)
        {
            switch (fieldName.ToLower()) {
             case "testfield": TestField_ClearDirty(); break; 
            }
        }

        /// <summary>
        /// Returns null for an unknown name, which looks the same as a null TestField.
        /// </summary>
        public object GetValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
             case "testfield": return TestField;
            }
            return null;
        }

        public bool ContainsField(string fieldName)
        {
            switch (fieldName.ToLower())
            {
             case "testfield": return (true); 
            }
            return false;
        }

 /// <summary>
 /// Unknown names report true; only TestField reports whether its value is non-null.
 /// </summary>
 public bool FieldInitialized(String fieldName) 
 {
  switch (fieldName.ToLower()) 
  {
   case "testfield": return (TestField != null);
   default: return true;
  }
 }
        public bool Initialized
        {
            get { {
                    return true;
                }
            }
        }

        /// <summary>
        /// Casts entity to Test, throwing InvalidCastException for other classes; unknown names
        /// compare as equal (0). Ordering follows String.Compare, which is culture-sensitive and
        /// places null before any string.
        /// </summary>
        public int Compare(IDataEntity entity, string fieldName)
        {
            switch (fieldName.ToLower())
            {
             case "testfield": return System.String.Compare(TestField, ((Test) entity).TestField); 
            }
            return 0;
        }

        /// <summary>
        /// Goes through TestField_Set, so the dirty bit is set; a value that is not a string throws
        /// InvalidCastException, and unknown names change nothing.
        /// </summary>
        public void SetValue(string fieldName, object value)
        {

            switch (fieldName.ToLower())
            {
             case "testfield": TestField_Set((String) value); break; 
            }
        }

        public Type FieldType(string fieldName)
        {
            switch (fieldName.ToLower())
            {
             case "testfield": return typeof(String);
            }
            return null;
        }
        #endregion

        #region "New Generic Data Access Functions"

        /// <summary>
        /// A null value returns false even when TestField is null.
        /// </summary>
        public bool FieldEquals(string fieldName, Object value) {
            if (value == null)
                return false;
            switch (fieldName.ToLower()) {
             case "testfield": return TestField_EqualsObj(value);
            }
            return false;
        }

        /// <summary>
        /// Key lookups ignore case; the result holds TestField only while its bit is set.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetDirtyValues()
        {
            System.Collections.Generic.IDictionary<string, object> dirtyValues = new System.Collections.Generic.Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if ((this.m_DirtyBits[0] & ~ 128) != 0) {
                  if ((this.m_DirtyBits[0] & 1) != 0) dirtyValues.Add(@"TestField", TestField);
            }
            return dirtyValues;
        }


        /// <summary>
        /// Both branches give the same single entry because Test declares no key fields.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetAllValues(bool includeKeys)
        {
          if ( includeKeys ) 
            return GetAllValuesWithKeys();
          else
            return GetAllValues();
        }

        public System.Collections.Generic.IDictionary<string, object> GetAllValues()
        {
            return new System.Collections.Generic.Dictionary<string, object>(1, StringComparer.OrdinalIgnoreCase) {
             {@"TestField", TestField}  
            };
        }

        private System.Collections.Generic.IDictionary<string, object> GetAllValuesWithKeys()
        {
            return new System.Collections.Generic.Dictionary<string, object>(1, StringComparer.OrdinalIgnoreCase) {
             {@"TestField", TestField}  
            };
        }

        public System.Collections.Generic.IDictionary<string, Type> GetFields()
        {
            return new System.Collections.Generic.Dictionary<string, Type>(1, StringComparer.OrdinalIgnoreCase) {
             {@"TestField", typeof(String)}  
            };
        }

        public string[] GetFieldNames()
        {
            return (new string[] {
                   @"TestField" } );
        }

        /// <summary>
        /// Test has no key fields, so this and the other key accessors below return empty results.
        /// </summary>
        public string[] GetKeyNames() {
            return new string[] { };
        }

        public System.Collections.Generic.IDictionary<string, object> GetKeyValues() {
            System.Collections.Generic.IDictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>(0, StringComparer.OrdinalIgnoreCase);
            /* no keys */
            return values;
        }

        public object[] GetKeyValuesArr() {
            object[] values = (new object[] { });
            /* no keys */
            return values;
        }

        public System.Collections.Generic.IDictionary<string, Type> GetKeys() {
            System.Collections.Generic.IDictionary<string, Type> keys = new System.Collections.Generic.Dictionary<string, Type>(0, StringComparer.OrdinalIgnoreCase);
            /* no keys */
            return keys;
        }

        public System.Collections.Generic.IDictionary<string, object> GetValues(bool onlyDirty)
        {
          if (onlyDirty)
            return GetDirtyValues();
          else
            return GetAllValues();
        }

        /// <summary>
        /// Indexer that calls GetValue and SetValue, so setting through it marks the field dirty.
        /// </summary>
        public object this[string fieldName]
        {
            get { return GetValue(fieldName); }
            set { SetValue(fieldName, value); }
        }

        #endregion


        #region "IMergeable Members"

        public MergeHint MergeHints
        {
            get { return m_MergeHints; }
        }

        /// <summary>
        /// Needs an entity with the same TypeId, otherwise throws ArgumentException. ORs the other
        /// mask into this one and copies TestField when the other marked it dirty, changing and
        /// returning this instance. Example: this holds "a" with a clean mask and the other holds
        /// "b" marked dirty, so afterwards this holds "b" with the bit set.
        /// </summary>
        public IMergeable Merge(IMergeable mergeable)
        {
            if (TypeId != ((IDataEntity) mergeable).TypeId)
                throw new System.ArgumentException("TypeId (" + TypeId + ") doesn's match merging TypeId (" + ((IDataEntity) mergeable).TypeId + ")");
            Test mergeEntity = (Test) mergeable;

            // Create a merged entity
            this.m_DirtyBits[0] |= mergeEntity.m_DirtyBits[0]; 
            if ((mergeEntity.m_DirtyBits[0] & ~ 128) != 0) {
                  if ((mergeEntity.m_DirtyBits[0] & 1) != 0) {
                    TestField = mergeEntity.TestField; 
 }
            }

            return this;
        }

        /// <summary>
        /// Returns a new entity holding only the fields that change marks dirty and that this
        /// entity either has not marked dirty or holds a different value for. Example: both dirty
        /// with "a" gives an entity with no dirty bits; this dirty with "a" and change dirty with
        /// "b" gives one with "b" marked dirty.
        /// </summary>
        public IDataEntity GetRealChanges(IDataEntity change)
        {
            Test newEntity = (Test) change;
            var diffEntity = new Test();

            if ((newEntity.m_DirtyBits[0] & ~ 128) != 0) {
                  if ((newEntity.m_DirtyBits[0] & 1) != 0) {
                    if (((m_DirtyBits[0] & 1) == 0) || TestField != newEntity.TestField)
                      diffEntity.TestField_Set(newEntity.TestField);
                  } 
 }
            return diffEntity;
        }

        /// <summary>
        /// Takes the mask from change but the values from this entity: each field flagged there is
        /// copied from this instance into a new entity with no other bits set.
        /// </summary>
        public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change)
        {
            Test_DirtyBits newEntity = (Test_DirtyBits) change;
            var diffEntity = new Test();

            if ((newEntity.m_DirtyBits[0] & ~ 128) != 0) {
                  if ((newEntity.m_DirtyBits[0] & 1) != 0)
                      diffEntity.TestField_Set(TestField);
            }
            return diffEntity;
        }

        /// <summary>
        /// Copies the current mask byte into a new Test_DirtyBits tagged with this entity's Key.
        /// </summary>
        public IDataEntityDirtyBits GetDirtyBits()
        {
            var dBits = new Test_DirtyBits(Key);
            dBits.m_DirtyBits[0] = this.m_DirtyBits[0]; 
            return dBits;
        }



        #endregion



        #region "Strong Members"

        public string Namespace
        {
            get { return @"Torvano.Contracts.UserManagement"; }
        }
        #endregion



        /// <summary>
        /// The same for every instance, so DataEntityConverter.Pack and Unpack treat any two Test
        /// entities in one batch as sharing a key.
        /// </summary>
        public string Key
        {
            get { return"6="; }
        }

        public DataEntityType EntityType
        {
            get { return DataEntityType.Test_Type; }
        }

        public string EntityHash
        {
            get { return "BACK_COMPATIBILITY_1"; }
        }

        public string Friendly
        {
            get {
                
                return "";
            }
        }

        /// <summary>
        /// Shows only the type id, not the field value.
        /// </summary>
        public override String ToString() {
            return ("Test(" + 6 + "):");
        }

        /// <summary>
        /// Static, so all Test instances return the same converter object.
        /// </summary>
        static IDataEntityConverter m_IDataEntityConverter = new DataEntityConverter();
        public IDataEntityConverter DataEntityConverter
        {
            get { return m_IDataEntityConverter; }
        }
    }


}
