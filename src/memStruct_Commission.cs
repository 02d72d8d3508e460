/*
 * Holds one commission record, keyed by an integer commission type, and carries the record through
 * the IDataEntity/IMergeable plumbing: a change-tracking byte, binary serialization, name-based
 * field access, merging and change extraction. Every setter on a non-key field sets that field's
 * bit in m_DirtyBits, and most of the rest of the class reads that byte. ToBytes writes the key
 * plus only the dirty fields, each after a header whose high bits hold the field number and whose
 * low five bits hold a value type code, and ends with a 0 byte. FromBytes walks those headers
 * until it reaches the 0, and stores values through the _Prop setters, so a decoded instance comes
 * back with the received fields marked dirty. Merge, GetRealChanges and GetChangesByDirtyBits
 * combine two instances field by field, using the same bits.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Torvano.Shared.Serialization.Base;
namespace Torvano.Contracts.UserManagement
{
    /// <summary>
    /// The entity type id passed to the attribute is ENTITY_TYPE, the same constant that TypeId,
    /// Key, Get and Merge use to tell commission entities apart from other IDataEntity
    /// implementations.
    /// </summary>
    [StrongTypeEntity(ENTITY_TYPE)]
    public class memStruct_Commission : IDataEntity , IMergeable, ICloneable
    {
        /// <summary>
        /// commisionType is the only key field. It has no dirty bit, so changing it never affects
        /// IsDirty or GetDirtyValues. ToBytes always writes it under header 35, which is field 1
        /// with code 3.
        /// </summary>
        [StrongTypeField(1,IsKey=true)]
        public int commisionType  ;

        /// <summary>
        /// Each attribute number here matches the field number that ToBytes puts in the high bits
        /// of the header. For this field, 1 &lt;&lt; 6 equals 2 &lt;&lt; 5, which is field 2, and
        /// FromBytes expects that value. Dirty bit 0 (value 1) tracks it.
        /// </summary>
        [StrongTypeField(2)]
        public double commisionValue  ;

        /// <summary>
        /// Dirty bit 1 (value 2). On the wire its header is 3 &lt;&lt; 5 | 2, and the value follows
        /// as a single boolean.
        /// </summary>
        [StrongTypeField(3)]
        public bool isPrecent  ;

        /// <summary>
        /// Dirty bit 2 (value 4). ToBytes writes it under 2 &lt;&lt; 6, which equals field 4
        /// &lt;&lt; 5.
        /// </summary>
        [StrongTypeField(4)]
        public double commissionMimimum  ;

        /// <summary>
        /// Dirty bit 3 (value 8), written under header field 5.
        /// </summary>
        [StrongTypeField(5)]
        public double commissionMaximum  ;

        /// <summary>
        /// Dirty bit 4 (value 16). It goes on the wire as an Int32 byte length followed by UTF-8
        /// bytes, and a null value is sent as length 0.
        /// </summary>
        [StrongTypeField(6)]
        public string commissionDescription  ;

        /// <summary>
        /// Dirty bit 5 (value 32). It uses the same length-prefixed UTF-8 layout as
        /// commissionDescription, under header field 7.
        /// </summary>
        [StrongTypeField(7)]
        public string commissionCurrency  ;

        /// <summary>
        /// Holds the number of bytes the last successful FromBytes consumed, from its start offset
        /// up to and including the 0 terminator. It stays 0 until FromBytes has returned once.
        /// </summary>
        private int m_DeserializedSize;
        /// <summary>
        /// No code in this class changes this, so MergeHints always reports MergeHint.None.
        /// </summary>
        private MergeHint m_MergeHints = MergeHint.None;
        /// <summary>
        /// EntityDate returns this value unchanged, and no code here modifies it.
        /// </summary>
        private readonly DateTime ENTITY_DATE = new DateTime( 2020,3,25,13,59,18);
        /// <summary>
        /// Bits 0 to 5 of this single byte mark the six non-key fields as changed. ToBytes ignores
        /// bit 7 when it decides whether any field is dirty, and ToBytes1 treats bit 7 as a signal
        /// to count one more dirty byte.
        /// </summary>
        private byte[] m_DirtyBits = new byte[1];
        /// <summary>
        /// A precision above None makes ToBytes send this double as a scaled long rather than as a
        /// raw double. The matching type code field below records which code goes into the header.
        /// </summary>
        private Precision commisionValue_precision = Precision.None;
        private int commisionValue_TypeCode=12;
        /// <summary>
        /// Plays the same role for commissionMimimum as the commisionValue precision field: if it
        /// is above None, the value is scaled and rounded to a long on the wire.
        /// </summary>
        private Precision commissionMimimum_precision = Precision.None;
        private int commissionMimimum_TypeCode=12;
        /// <summary>
        /// Plays the same role for commissionMaximum, and the code field below starts at 12
        /// (double), as for the other two doubles.
        /// </summary>
        private Precision commissionMaximum_precision = Precision.None;
        private int commissionMaximum_TypeCode=12;
        /// <summary>
        /// Nothing in the shown members reads this constant. EntityHash returns a different
        /// literal.
        /// </summary>
        private const string ENTITY_HASH="528c1c3a48b1268f4030676fa94d3e2d";
        /// <summary>
        /// Value 3 identifies this entity on the wire and in Key. ToBytes writes it first, and
        /// ToString prints the same number as a literal.
        /// </summary>
        public const int ENTITY_TYPE = 3;
             
        /// <summary>
        /// Comes from the constant, so it is the same for every instance. Get and Merge compare
        /// against it before they cast.
        /// </summary>
        public int TypeId
        {
            get { return ENTITY_TYPE; }
        }
    
        /// <summary>
        /// Returns a fixed literal, not ENTITY_HASH.
        /// </summary>
        public string EntityHash
        {
            get { return "BACK_COMPATIBILITY_1"; }
        }

        /// <summary>
        /// Returns the readonly ENTITY_DATE field, which is the same for every instance.
        /// </summary>
        public DateTime EntityDate
        { 
            get{return ENTITY_DATE;} 
        }

        /// <summary>
        /// Meaningful only after FromBytes has reached a 0 terminator, because that is the only
        /// place m_DeserializedSize is assigned.
        /// </summary>
        public int DeserializedSize
        {
            get { return m_DeserializedSize; }
        }

        public string Namespace
        {
            get { return "Torvano.Contracts.UserManagement"; }
        }
        
        /// <summary>
        /// Joins the type id and key with "=". For commisionType 7 it returns "3=7", and
        /// GetDirtyBits passes this string on to the dirty-bits object.
        /// </summary>
        public  string Key
        {
            get { return string.Format("{0}={1}", ENTITY_TYPE, commisionType); }
        }

        public DataEntityType EntityType
        {
            get { return DataEntityType.memStruct_Commission_Type; }
        }

        /// <summary>
        /// Always an empty string for this entity.
        /// </summary>
        public string Friendly
        {
            get {   return "";	}
        }
        
        /// <summary>
        /// Array.ConvertAll applies an unchecked cast to each element, so an element of another
        /// entity type throws InvalidCastException. A null element casts to null. Use Get when the
        /// array may mix entity types.
        /// </summary>
        public static memStruct_Commission[] Cast(IDataEntity[] entities)
        {
            return Array.ConvertAll(entities, o => (memStruct_Commission)o);
        }

        /// <summary>
        /// Filters by TypeId before casting, so elements of other entity types are dropped rather
        /// than throwing. A null element throws when its TypeId is read. The result keeps the input
        /// order.
        /// </summary>
        public static memStruct_Commission[] Get(IDataEntity[] entities)
        {
            List<memStruct_Commission> retVal = new List<memStruct_Commission>();
            foreach (IDataEntity entity in entities)
            {
                if(entity.TypeId == memStruct_Commission.ENTITY_TYPE)
                    retVal.Add((memStruct_Commission)entity);
            }
            return retVal.ToArray();
        }
        
        /// <summary>
        /// The converter is static, so every instance returns the same shared object.
        /// </summary>
        public IDataEntityConverter DataEntityConverter
        {
        	get { return m_IDataEntityConverter;}
        }
        
        private static IDataEntityConverter m_IDataEntityConverter = new Torvano.Contracts.UserManagement.DataEntityConverter();

        #region Constructors
        /// <summary>
        /// Still used inside this class by CreateInstance, Clone and GetRealChanges, which then set
        /// the key themselves. The attribute only warns callers outside the class.
        /// </summary>
        [Obsolete("Do not use the default contructor")]
        public memStruct_Commission()    
        {

        }
        
        /// <summary>
        /// Sets only the key. The dirty byte starts at 0, the doubles start at 0, and the strings
        /// start as null.
        /// </summary>
        public memStruct_Commission(int key_commisionType)
        {
            this.commisionType = key_commisionType;

        }
        
        #endregion Constructors
        //*********************** Field subs*******************************
        //***Field structure for commisionType***
        public String commisionType_Name()
        {
            return "commisionType";
        }

        /// <summary>
        /// Assigns the key without touching m_DirtyBits, because the key has no dirty bit.
        /// </summary>
        public void commisionType_Set( int commisionType_new)
        {
            this.commisionType  = commisionType_new;
        }
        
        public int commisionType_Prop
        {
            set { this.commisionType  = value;}
            get { return this.commisionType ;}
        }

        public bool commisionType_Equals(int commisionType_value)
        {
            return this.commisionType  == commisionType_value;
        }

        /// <summary>
        /// Unboxing with (int) needs a boxed Int32. A boxed long or short throws
        /// InvalidCastException, and a null argument throws as well.
        /// </summary>
        public bool commisionType_EqualsObj(Object commisionType_value)
        {
            return this.commisionType  == (int )commisionType_value;
        }
        /// <summary>
        /// If the text does not parse as an int, the key is left as it was and nothing reports the
        /// failure.
        /// </summary>
        public void commisionType_Set(string commisionType_new)
        {
            int parseValue;
            if(int.TryParse(commisionType_new, out parseValue))
                this.commisionType = parseValue;

        }

        /// <summary>
        /// Unlike the one-argument overload, this always assigns. For example, "abc" with default 5
        /// sets the key to 5.
        /// </summary>
        public void commisionType_Set(string commisionType_new, int defaultValue)
        {
            int parseValue;
            if(!int.TryParse(commisionType_new, out parseValue))
                parseValue = defaultValue;

            this.commisionType = parseValue;
        }
        
        //***Field structure for commisionValue***
        public String commisionValue_Name()
        {
            return "commisionValue";
        }

        /// <summary>
        /// Tests bit 0. ToBytes, GetDirtyValues and Merge test the same bit with 1 &lt;&lt; 0.
        /// </summary>
        public bool commisionValue_IsDirty()
        {
            return ((this.m_DirtyBits[0] & 1) != 0);
        }

        public double commisionValue_Get()
        {
            return this.commisionValue;
        }

        /// <summary>
        /// Setting bit 0 here is what makes ToBytes send this field and Merge copy it. Assigning
        /// the public field directly skips the bit.
        /// </summary>
        public void commisionValue_Set( double commisionValue_new)
        {
            this.commisionValue  = commisionValue_new;
            this.m_DirtyBits[0] |= 1;
            
        }
        
        public double commisionValue_Prop
        {
            // FromBytes assigns through this property, so every commisionValue it decodes is
            // marked dirty.
            set { this.commisionValue  = value;this.m_DirtyBits[0] |= 1;}
            get { return this.commisionValue ;}
        }

        public bool commisionValue_Equals(double commisionValue_value)
        {
            return this.commisionValue  == commisionValue_value;
        }

        /// <summary>
        /// Compares doubles exactly, and the argument must be a boxed double. A boxed int throws
        /// InvalidCastException instead of comparing.
        /// </summary>
        public bool commisionValue_EqualsObj(Object commisionValue_value)
        {
            return this.commisionValue  == (double )commisionValue_value;
        }
        public Type commisionValue_Type
        {
            get{ return typeof(double);}
        }

        /// <summary>
        /// 254 is every bit except bit 0, so only this field's flag is cleared and the value itself
        /// stays.
        /// </summary>
        public void commisionValue_ClearDirty()
        {
            this.m_DirtyBits[0] &=  254;
        }

        /// <summary>
        /// double.TryParse uses the current culture. When parsing fails, the method returns early,
        /// so both the value and the dirty bit stay as they were.
        /// </summary>
        public void commisionValue_Set(string commisionValue_new)
        {
            double parseValue;
            if(!double.TryParse(commisionValue_new, out parseValue))
                return;
            commisionValue  = parseValue;
            this.m_DirtyBits[0] |= 1;
        }

        /// <summary>
        /// Always assigns and marks the field dirty, using defaultValue when the text fails to
        /// parse.
        /// </summary>
        public void commisionValue_Set(string commisionValue_new, double defaultValue)
        {
            double parseValue;
            if(!double.TryParse(commisionValue_new, out parseValue))
                parseValue = defaultValue;

            commisionValue  = parseValue;
            this.m_DirtyBits[0] |= 1;
        }
        
        /// <summary>
        /// The setter keeps commisionValue_TypeCode in step with the precision, and ToBytes writes
        /// that code into the header so FromBytes knows how to read the value. None maps to 12,
        /// plain double. Fixed2 to Fixed7 map to 13 to 18, which FromBytes reads as an Int64 and
        /// divides by 10 up to 1,000,000. A precision outside the listed cases leaves the previous
        /// code in place.
        /// </summary>
        public Precision commisionValue_Precision
        {
            get {  return commisionValue_precision; }
            set
            {
                this.commisionValue_precision = value;
                switch (commisionValue_precision)
                {
                    case Precision.None:
                        this.commisionValue_TypeCode=12;
                        break;
                    case Precision.Fixed1:
                        commisionValue_TypeCode = 5;
                        break;
                    case Precision.Fixed2:
                        this.commisionValue_TypeCode=13;
                        break;
                    case Precision.Fixed3:
                        this.commisionValue_TypeCode=14;
                        break;
                    case Precision.Fixed4:
                        this.commisionValue_TypeCode=15;
                        break;
                    case Precision.Fixed5:
                        this.commisionValue_TypeCode=16;
                        break;
                    case Precision.Fixed6:
                        this.commisionValue_TypeCode=17;
                        break;
                    case Precision.Fixed7:
                        this.commisionValue_TypeCode=18;
                        break;
                }
            }
        }

        
        //***Field structure for isPrecent***
        public String isPrecent_Name()
        {
            return "isPrecent";
        }

        /// <summary>
        /// Tests bit 1, which has the value 2.
        /// </summary>
        public bool isPrecent_IsDirty()
        {
            return ((this.m_DirtyBits[0] & 2) != 0);
        }

        public bool isPrecent_Get()
        {
            return this.isPrecent;
        }

        /// <summary>
        /// Setting bit 1 here makes ToBytes send the boolean under header 3 &lt;&lt; 5 | 2.
        /// </summary>
        public void isPrecent_Set( bool isPrecent_new)
        {
            this.isPrecent  = isPrecent_new;
            this.m_DirtyBits[0] |= 2;
            
        }
        
        public bool isPrecent_Prop
        {
            set { this.isPrecent  = value;this.m_DirtyBits[0] |= 2;}
            get { return this.isPrecent ;}
        }

        public bool isPrecent_Equals(bool isPrecent_value)
        {
            return this.isPrecent  == isPrecent_value;
        }

        /// <summary>
        /// The argument must be a boxed bool, or the unboxing throws.
        /// </summary>
        public bool isPrecent_EqualsObj(Object isPrecent_value)
        {
            return this.isPrecent  == (bool )isPrecent_value;
        }
        public Type isPrecent_Type
        {
            get{ return typeof(bool);}
        }

        /// <summary>
        /// 253 is every bit except bit 1.
        /// </summary>
        public void isPrecent_ClearDirty()
        {
            this.m_DirtyBits[0] &=  253;
        }

        /// <summary>
        /// bool.TryParse accepts only "True" or "False", in any letter case and with surrounding
        /// white space. Any other text, such as "1", leaves the value and the dirty bit unchanged.
        /// This field has no overload that takes a default value.
        /// </summary>
        public void isPrecent_Set(string isPrecent_new)
        {
            bool parseValue;
            if(!bool.TryParse(isPrecent_new, out parseValue))
                return;
            isPrecent  = parseValue;
            this.m_DirtyBits[0] |= 2;
        }
        
        //***Field structure for commissionMimimum***
        public String commissionMimimum_Name()
        {
            return "commissionMimimum";
        }

        /// <summary>
        /// Tests bit 2, which has the value 4.
        /// </summary>
        public bool commissionMimimum_IsDirty()
        {
            return ((this.m_DirtyBits[0] & 4) != 0);
        }

        public double commissionMimimum_Get()
        {
            return this.commissionMimimum;
        }

        /// <summary>
        /// Setting bit 2 here makes ToBytes send this field under field number 4.
        /// </summary>
        public void commissionMimimum_Set( double commissionMimimum_new)
        {
            this.commissionMimimum  = commissionMimimum_new;
            this.m_DirtyBits[0] |= 4;
            
        }
        
        public double commissionMimimum_Prop
        {
            set { this.commissionMimimum  = value;this.m_DirtyBits[0] |= 4;}
            get { return this.commissionMimimum ;}
        }

        public bool commissionMimimum_Equals(double commissionMimimum_value)
        {
            return this.commissionMimimum  == commissionMimimum_value;
        }

        public bool commissionMimimum_EqualsObj(Object commissionMimimum_value)
        {
            return this.commissionMimimum  == (double )commissionMimimum_value;
        }
        public Type commissionMimimum_Type
        {
            get{ return typeof(double);}
        }

        public void commissionMimimum_ClearDirty()
        {
            // 251 is every bit except bit 2.
            this.m_DirtyBits[0] &=  251;
        }

        /// <summary>
        /// Parses with the current culture. On failure it changes nothing.
        /// </summary>
        public void commissionMimimum_Set(string commissionMimimum_new)
        {
            double parseValue;
            if(!double.TryParse(commissionMimimum_new, out parseValue))
                return;
            commissionMimimum  = parseValue;
            this.m_DirtyBits[0] |= 4;
        }

        /// <summary>
        /// Always assigns and marks the field dirty, using defaultValue when the text fails to
        /// parse.
        /// </summary>
        public void commissionMimimum_Set(string commissionMimimum_new, double defaultValue)
        {
            double parseValue;
            if(!double.TryParse(commissionMimimum_new, out parseValue))
                parseValue = defaultValue;

            commissionMimimum  = parseValue;
            this.m_DirtyBits[0] |= 4;
        }
        
        /// <summary>
        /// Uses the same precision-to-code mapping as commisionValue_Precision, applied to
        /// commissionMimimum_TypeCode.
        /// </summary>
        public Precision commissionMimimum_Precision
        {
            get {  return commissionMimimum_precision; }
            set
            {
                this.commissionMimimum_precision = value;
                switch (commissionMimimum_precision)
                {
                    case Precision.None:
                        this.commissionMimimum_TypeCode=12;
                        break;
                    case Precision.Fixed1:
                        commissionMimimum_TypeCode = 5;
                        break;
                    case Precision.Fixed2:
                        this.commissionMimimum_TypeCode=13;
                        break;
                    case Precision.Fixed3:
                        this.commissionMimimum_TypeCode=14;
                        break;
                    case Precision.Fixed4:
                        this.commissionMimimum_TypeCode=15;
                        break;
                    case Precision.Fixed5:
                        this.commissionMimimum_TypeCode=16;
                        break;
                    case Precision.Fixed6:
                        this.commissionMimimum_TypeCode=17;
                        break;
                    case Precision.Fixed7:
                        this.commissionMimimum_TypeCode=18;
                        break;
                }
            }
        }

        
        //***Field structure for commissionMaximum***
        public String commissionMaximum_Name()
        {
            return "commissionMaximum";
        }

        /// <summary>
        /// Tests bit 3, which has the value 8.
        /// </summary>
        public bool commissionMaximum_IsDirty()
        {
            return ((this.m_DirtyBits[0] & 8) != 0);
        }

        public double commissionMaximum_Get()
        {
            return this.commissionMaximum;
        }

        public void commissionMaximum_Set( double commissionMaximum_new)
        {
            this.commissionMaximum  = commissionMaximum_new;
            this.m_DirtyBits[0] |= 8;
            
        }
        
        public double commissionMaximum_Prop
        {
            set { this.commissionMaximum  = value;this.m_DirtyBits[0] |= 8;}
            get { return this.commissionMaximum ;}
        }

        public bool commissionMaximum_Equals(double commissionMaximum_value)
        {
            return this.commissionMaximum  == commissionMaximum_value;
        }

        public bool commissionMaximum_EqualsObj(Object commissionMaximum_value)
        {
            return this.commissionMaximum  == (double )commissionMaximum_value;
        }
        public Type commissionMaximum_Type
        {
            get{ return typeof(double);}
        }

        public void commissionMaximum_ClearDirty()
        {
            // 247 is every bit except bit 3.
            this.m_DirtyBits[0] &=  247;
        }

        /// <summary>
        /// Parses with the current culture. On failure both the value and the dirty bit stay as
        /// they were.
        /// </summary>
        public void commissionMaximum_Set(string commissionMaximum_new)
        {
            double parseValue;
            if(!double.TryParse(commissionMaximum_new, out parseValue))
                return;
            commissionMaximum  = parseValue;
            this.m_DirtyBits[0] |= 8;
        }

        public void commissionMaximum_Set(string commissionMaximum_new, double defaultValue)
        {
            double parseValue;
            if(!double.TryParse(commissionMaximum_new, out parseValue))
                parseValue = defaultValue;

            commissionMaximum  = parseValue;
            this.m_DirtyBits[0] |= 8;
        }
        
        /// <summary>
        /// Uses the same precision-to-code mapping as commisionValue_Precision, applied to
        /// commissionMaximum_TypeCode.
        /// </summary>
        public Precision commissionMaximum_Precision
        {
            get {  return commissionMaximum_precision; }
            set
            {
                this.commissionMaximum_precision = value;
                switch (commissionMaximum_precision)
                {
                    case Precision.None:
                        this.commissionMaximum_TypeCode=12;
                        break;
                    case Precision.Fixed1:
                        commissionMaximum_TypeCode = 5;
                        break;
                    case Precision.Fixed2:
                        this.commissionMaximum_TypeCode=13;
                        break;
                    case Precision.Fixed3:
                        this.commissionMaximum_TypeCode=14;
                        break;
                    case Precision.Fixed4:
                        this.commissionMaximum_TypeCode=15;
                        break;
                    case Precision.Fixed5:
                        this.commissionMaximum_TypeCode=16;
                        break;
                    case Precision.Fixed6:
                        this.commissionMaximum_TypeCode=17;
                        break;
                    case Precision.Fixed7:
                        this.commissionMaximum_TypeCode=18;
                        break;
                }
            }
        }

        
        //***Field structure for commissionDescription***
        public String commissionDescription_Name()
        {
            return "commissionDescription";
        }

        /// <summary>
        /// Tests bit 4, which has the value 16.
        /// </summary>
        public bool commissionDescription_IsDirty()
        {
            return ((this.m_DirtyBits[0] & 16) != 0);
        }

        public string commissionDescription_Get()
        {
            return this.commissionDescription;
        }

        /// <summary>
        /// A null value is stored and marked dirty. ToBytes then writes it as length 0.
        /// </summary>
        public void commissionDescription_Set( string commissionDescription_new)
        {
            this.commissionDescription  = commissionDescription_new;
            this.m_DirtyBits[0] |= 16;
            
        }
        
        public string commissionDescription_Prop
        {
            set { this.commissionDescription  = value;this.m_DirtyBits[0] |= 16;}
            get { return this.commissionDescription ;}
        }

        public bool commissionDescription_Equals(string commissionDescription_value)
        {
            // Uses string ==, which compares ordinally and treats two nulls as equal.
            return this.commissionDescription  == commissionDescription_value;
        }

        public bool commissionDescription_EqualsObj(Object commissionDescription_value)
        {
            // The cast accepts null or a string, and throws for any other type. FieldEquals,
            // however, returns false before it gets here when the value is null.
            return this.commissionDescription  == (string )commissionDescription_value;
        }
        public Type commissionDescription_Type
        {
            get{ return typeof(string);}
        }

        public void commissionDescription_ClearDirty()
        {
            // 239 is every bit except bit 4.
            this.m_DirtyBits[0] &=  239;
        }
        
        //***Field structure for commissionCurrency***
        public String commissionCurrency_Name()
        {
            return "commissionCurrency";
        }

        /// <summary>
        /// Tests bit 5, which has the value 32.
        /// </summary>
        public bool commissionCurrency_IsDirty()
        {
            return ((this.m_DirtyBits[0] & 32) != 0);
        }

        public string commissionCurrency_Get()
        {
            return this.commissionCurrency;
        }

        /// <summary>
        /// Like the description setter, this accepts null and still sets bit 5.
        /// </summary>
        public void commissionCurrency_Set( string commissionCurrency_new)
        {
            this.commissionCurrency  = commissionCurrency_new;
            this.m_DirtyBits[0] |= 32;
            
        }
        
        public string commissionCurrency_Prop
        {
            set { this.commissionCurrency  = value;this.m_DirtyBits[0] |= 32;}
            get { return this.commissionCurrency ;}
        }

        public bool commissionCurrency_Equals(string commissionCurrency_value)
        {
            return this.commissionCurrency  == commissionCurrency_value;
        }

        public bool commissionCurrency_EqualsObj(Object commissionCurrency_value)
        {
            return this.commissionCurrency  == (string )commissionCurrency_value;
        }
        public Type commissionCurrency_Type
        {
            get{ return typeof(string);}
        }

        public void commissionCurrency_ClearDirty()
        {
            // 223 is every bit except bit 5.
            this.m_DirtyBits[0] &=  223;
        }
        
        //***Entity serliazation methods***

        public IDataEntity CreateInstance(bool copyKey)
        {
            // The new instance starts with a clear dirty byte, default values and default
            // precisions. With copyKey false its key is 0.
            memStruct_Commission instance = new memStruct_Commission();
            if (copyKey)
                instance.commisionType = this.commisionType;
                
            return instance;
        }

        /// <summary>
        /// Wire format: type id, the key header 35 (field 1 &lt;&lt; 5 | code 3) followed by the
        /// Int32 key, then one header and value for each dirty field, ending with a single 0 byte.
        /// FromBytes stops at that 0 byte.
        /// </summary>
        public byte[] ToBytes()
        {
        	// The bytes are collected in a list and returned as a new array, so the caller owns
        	// the result.
        	List<Byte> retVal = new List<Byte>();
        	// The type id is written first. FromBytes reads it only to learn how many bytes to
        	// skip.
        	retVal.AddRange(Converter.GetBytes((uint)ENTITY_TYPE));
        	// 35 is 1 << 5 | 3, which means field 1 holding an Int32. FromBytes reads it back with
        	// Converter.ToInt32.
        	retVal.AddRange(Converter.GetBytes(35u));
        	// The key is always written, even when no field is dirty. A clean entity therefore
        	// produces the type id, header 35, the key and the terminator.
        	retVal.AddRange(Converter.GetBytes(commisionType));
            // Masks out bit 7, so a byte that has only bit 7 set is treated as having no dirty
            // fields.
            if((m_DirtyBits[0] & ~(1 << 7)) != 0)
            {
                if((m_DirtyBits[0] & 1 << 0) != 0)
                {
                	// Field 2 (1 << 6) combined with the current type code. With Precision.None
                	// the code is 12 and a raw double follows.
                	retVal.AddRange(Converter.GetBytes((uint)1 << 6 | (uint) commisionValue_TypeCode));
                	// The value is scaled by the integer value of the precision enum and rounded
                	// half away from zero before the cast to long truncates it. If that integer
                	// were 100, then 12.345 becomes 1234.5 + 0.5, which is 1235, and -12.345
                	// becomes -1234.5 - 0.5, which is -1235.
                	if (commisionValue_precision > Precision.None)
						retVal.AddRange(Converter.GetBytes((long)(commisionValue * (int)commisionValue_precision + (commisionValue < 0 ? -0.5f : 0.5f))));
					else
                		retVal.AddRange(Converter.GetBytes(commisionValue));
                }
                if((m_DirtyBits[0] & 1 << 1) != 0)
                {
                	// The header is 3 << 5 | 2, which is 98. FromBytes reads exactly one byte
                	// after it.
                	retVal.AddRange(Converter.GetBytes((uint)3 << 5 | 2u));
                    retVal.AddRange(Converter.GetBytes(isPrecent));
                }
                if((m_DirtyBits[0] & 1 << 2) != 0)
                {
                	// 2 << 6 equals 4 << 5, so this is field number 4 on the wire.
                	retVal.AddRange(Converter.GetBytes((uint)2 << 6 | (uint) commissionMimimum_TypeCode));
                	if (commissionMimimum_precision > Precision.None)
						retVal.AddRange(Converter.GetBytes((long)(commissionMimimum * (int)commissionMimimum_precision + (commissionMimimum < 0 ? -0.5f : 0.5f))));
					else
                		retVal.AddRange(Converter.GetBytes(commissionMimimum));
                }
                if((m_DirtyBits[0] & 1 << 3) != 0)
                {
                	// 5 << 5 | code is field 5. FromBytes handles it in the case group for field
                	// 5.
                	retVal.AddRange(Converter.GetBytes((uint)5 << 5 | (uint) commissionMaximum_TypeCode));
                	if (commissionMaximum_precision > Precision.None)
						retVal.AddRange(Converter.GetBytes((long)(commissionMaximum * (int)commissionMaximum_precision + (commissionMaximum < 0 ? -0.5f : 0.5f))));
					else
                		retVal.AddRange(Converter.GetBytes(commissionMaximum));
                }
                if((m_DirtyBits[0] & 1 << 4) != 0)
                {
                    // Type code 1 marks a length-prefixed string. FromBytes has an exact case for
                    // 6 << 5 | 1.
                    retVal.AddRange(Converter.GetBytes((uint)6 << 5 | 1u));
                    // A null string is written with length 0, so on decode it comes back as an
                    // empty string and not as null.
                    var value = commissionDescription != null ? Encoding.UTF8.GetBytes(commissionDescription) : new byte[0];
                    retVal.AddRange(Converter.GetBytes(value.Length));
                    retVal.AddRange(value);
                }
                if((m_DirtyBits[0] & 1 << 5) != 0)
                {
                    retVal.AddRange(Converter.GetBytes((uint)7 << 5 | 1u));
                    var value = commissionCurrency != null ? Encoding.UTF8.GetBytes(commissionCurrency) : new byte[0];
                    retVal.AddRange(Converter.GetBytes(value.Length));
                    retVal.AddRange(value);
                }
            }            

          	// The single 0 byte ends the field loop in FromBytes. Without it, decoding would keep
          	// reading past this entity.
          	retVal.Add(0);
            return retVal.ToArray();
        }

        /// <summary>
        /// Another layout: type id, then an Int32 length, then the dirty bytes, key header, key and
        /// dirty fields. It has no 0 terminator, so FromBytes cannot read this output directly.
        /// </summary>
        public byte[] ToBytes1()
        {
        	// The dirty-byte count starts at one. A set bit 7 adds one more byte, and a zero first
        	// byte stops the scan with the count still at one.
        	int dirtyBytesCount = 1;
            for (int i = 0; i < 1; i++)
            {
            	if (m_DirtyBits[i] == 0)
    	            break;
    	        if ((m_DirtyBits[i] & 1 << 7) != 0)
    	            dirtyBytesCount += 1;
            }
        	// The type id goes into its own list, because the length that follows it must cover
        	// only fullMessage.
        	List<Byte> entityField = new List<Byte>(Converter.GetBytes(ENTITY_TYPE));
        	List<Byte> fullMessage = new List<Byte>();
        	// The raw dirty bytes are copied to the front of the message, ahead of the key header,
        	// so a reader of this layout can see which fields follow.
        	for (int i = 0; i < dirtyBytesCount; i++)
				fullMessage.Add(m_DirtyBits[i]);
        	// After the dirty bytes, the key header and key are written exactly as in ToBytes.
        	fullMessage.AddRange(Converter.GetBytes(35u));
        	fullMessage.AddRange(Converter.GetBytes(commisionType));
            // The field section below is the same as in ToBytes, field order included. Only the
            // framing around it differs.
            if((m_DirtyBits[0] & ~(1 << 7)) != 0)
            {
                if((m_DirtyBits[0] & 1 << 0) != 0)
                {
                	fullMessage.AddRange(Converter.GetBytes((uint)1 << 6 | (uint) commisionValue_TypeCode));
                	if (commisionValue_precision > Precision.None)
						fullMessage.AddRange(Converter.GetBytes((long)(commisionValue * (int)commisionValue_precision + (commisionValue < 0 ? -0.5f : 0.5f))));
					else
                		fullMessage.AddRange(Converter.GetBytes(commisionValue));
                }
                if((m_DirtyBits[0] & 1 << 1) != 0)
                {
                	fullMessage.AddRange(Converter.GetBytes((uint)3 << 5 | 2u));
                    fullMessage.AddRange(Converter.GetBytes(isPrecent));
                }
                if((m_DirtyBits[0] & 1 << 2) != 0)
                {
                	fullMessage.AddRange(Converter.GetBytes((uint)2 << 6 | (uint) commissionMimimum_TypeCode));
                	if (commissionMimimum_precision > Precision.None)
						fullMessage.AddRange(Converter.GetBytes((long)(commissionMimimum * (int)commissionMimimum_precision + (commissionMimimum < 0 ? -0.5f : 0.5f))));
					else
                		fullMessage.AddRange(Converter.GetBytes(commissionMimimum));
                }
                if((m_DirtyBits[0] & 1 << 3) != 0)
                {
                	fullMessage.AddRange(Converter.GetBytes((uint)5 << 5 | (uint) commissionMaximum_TypeCode));
                	if (commissionMaximum_precision > Precision.None)
						fullMessage.AddRange(Converter.GetBytes((long)(commissionMaximum * (int)commissionMaximum_precision + (commissionMaximum < 0 ? -0.5f : 0.5f))));
					else
                		fullMessage.AddRange(Converter.GetBytes(commissionMaximum));
                }
                if((m_DirtyBits[0] & 1 << 4) != 0)
                {
                    fullMessage.AddRange(Converter.GetBytes((uint)6 << 5 | 1u));
                    var value = commissionDescription != null ? Encoding.UTF8.GetBytes(commissionDescription) : new byte[0];
                    fullMessage.AddRange(Converter.GetBytes(value.Length));
                    fullMessage.AddRange(value);
                }
                if((m_DirtyBits[0] & 1 << 5) != 0)
                {
                    fullMessage.AddRange(Converter.GetBytes((uint)7 << 5 | 1u));
                    var value = commissionCurrency != null ? Encoding.UTF8.GetBytes(commissionCurrency) : new byte[0];
                    fullMessage.AddRange(Converter.GetBytes(value.Length));
                    fullMessage.AddRange(value);
                }
            }
            
            // The length covers everything after it: dirty bytes, key and fields. The type id
            // bytes are not counted.
            entityField.AddRange(Converter.GetBytes(fullMessage.Count));
            entityField.AddRange(fullMessage);
            return entityField.ToArray();
        }
        
        /// <summary>
        /// Starts decoding at offset 0 and returns the number of bytes consumed, including the
        /// terminator.
        /// </summary>
        public int FromBytes(byte[] bytes)
        {
            return FromBytes(bytes, 0);
        }

        public int FromBytes(byte[] bytes, int offs)
        {
            // startFrom is kept so the return value is a byte count relative to the caller's
            // offset, not an absolute position.
            int startFrom = offs;
            int typeIdSize = 0;
            // Only the byte length of the type id is used to move offs. The type id value itself
            // is discarded.
            Converter.ToUInt32(bytes, offs, ref typeIdSize);
            offs += typeIdSize;
                
            while (true)
            {
            	int headerLength = 0;
            	// Each header is read as a UInt32. Converter reports through headerLength how many
            	// bytes it took, so the header width is left to Converter.
            	uint fieldType = Converter.ToUInt32(bytes, offs, ref headerLength);
                offs += headerLength;
                // A 0 header is the terminator written by ToBytes. Only here does the method
                // return, and only here is m_DeserializedSize updated.
                if (fieldType == 0)
                {
                    // For a message that starts at offs 10 and ends with its 0 byte at position
                    // 40, offs is 41 after the terminator is read, and 31 is returned.
                    m_DeserializedSize =  offs - startFrom;
                    return m_DeserializedSize;
                }
                bool skipField = false; 
                // The low five bits give the value type code. The bits above them give the field
                // number, so 76 is field 2 with code 12.
                uint typeIndex = fieldType & 0x1F;
                // The switch matches the full header, field and code together. Any header not
                // listed, whether an unknown field or a code not accepted for that field, falls to
                // default and is skipped.
                switch (fieldType)
                {
                    // Field 1 is the key. Any of the numeric codes is accepted and converted to
                    // int, so a sender may encode the key in a wider or scaled type.
                    case 1 << 5 | 3 :
                    case 1 << 5 | 4 :
                    case 1 << 5 | 5 :
                    case 1 << 5 | 6 :
                    case 1 << 5 | 7 :
                    case 1 << 5 | 8 :
                    case 1 << 5 | 9 :
                    case 1 << 5 | 12 :
                    case 1 << 5 | 13 :
                    case 1 << 5 | 14 :
                    case 1 << 5 | 15 :
                    case 1 << 5 | 16 :
                    case 1 << 5 | 17 :
                    case 1 << 5 | 18 :
                    case 1 << 5 | 19 :
                    case 1 << 5 | 20 :
                    case 1 << 5 | 21 :
                    case 1 << 5 | 22 :
                    case 1 << 5 | 23 :
                    case 1 << 5 | 24 :
                    case 1 << 5 | 25 :
                    	// lenForDeSerialize receives the number of bytes the chosen Converter call
                    	// read, and offs is advanced by that amount after the inner switch.
                    	int lenForDeSerialize = 0;
                    	switch(typeIndex)
					    {
						    case 3:
						        // Assigning through commisionType_Prop sets no dirty bit, because
						        // the key has none.
						        commisionType_Prop = Converter.ToInt32(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 4:
						        commisionType_Prop = (int)Converter.ToUInt32(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 5:
						        commisionType_Prop = (int)Converter.ToInt64(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 6:
						        commisionType_Prop = (int)Converter.ToUInt64(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 7:
						        commisionType_Prop = Converter.ToInt16(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 8:
						        commisionType_Prop = Converter.ToUInt16(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 9:
						        commisionType_Prop = Converter.ToByte(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 12:
						        commisionType_Prop = (int)Converter.ToDouble(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 13:
						        // Codes 13 to 18 carry a long scaled by a power of ten. The long
						        // is divided as a decimal and then truncated to int, so 1235 under
						        // code 14 becomes 12.35 and then 12.
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 10.0M);
						        break;
						    case 14:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 100.0M);
						        break;
						    case 15:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 1000.0M);
						        break;
						    case 16:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 10000.0M);
						        break;
						    case 17:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 100000.0M);
						        break;
						    case 18:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 1000000.0M);
						        break;
						    case 19:
						        commisionType_Prop = (int)Converter.ToSingle(bytes, offs, ref lenForDeSerialize);
						        break;
						    case 20:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 10.0M);
						        break;
						    case 21:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 100.0M);
						        break;
						    case 22:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 1000.0M);
						        break;
						    case 23:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 10000.0M);
						        break;
						    case 24:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 100000.0M);
						        break;
						    case 25:
						        commisionType_Prop = (int)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize) / 1000000.0M);
						        break;
						    default:
						    	commisionType_Prop = 0;
						    	break;
					    }
					    
                        // offs has to move past the value before the next header is read. If it
                        // did not, the value bytes would be read as a header.
                        offs += lenForDeSerialize;
                        break;
                    // Field 2 is commisionValue, written by ToBytes as 1 << 6 | code. Every branch
                    // assigns through commisionValue_Prop, so bit 0 becomes set.
                    case 2 << 5 | 3 :
                    case 2 << 5 | 4 :
                    case 2 << 5 | 5 :
                    case 2 << 5 | 6 :
                    case 2 << 5 | 7 :
                    case 2 << 5 | 8 :
                    case 2 << 5 | 9 :
                    case 2 << 5 | 12 :
                    case 2 << 5 | 13 :
                    case 2 << 5 | 14 :
                    case 2 << 5 | 15 :
                    case 2 << 5 | 16 :
                    case 2 << 5 | 17 :
                    case 2 << 5 | 18 :
                    case 2 << 5 | 19 :
                    case 2 << 5 | 20 :
                    case 2 << 5 | 21 :
                    case 2 << 5 | 22 :
                    case 2 << 5 | 23 :
                    case 2 << 5 | 24 :
                    case 2 << 5 | 25 :
                    	int lenForDeSerialize1 = 0;
                    	switch(typeIndex)
					    {
						    case 3:
						        // Integer wire codes 3 to 9 are widened to double. Unsigned 64-bit
						        // values above 2^53 lose precision.
						        commisionValue_Prop = Converter.ToInt32(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 4:
						        commisionValue_Prop = Converter.ToUInt32(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 5:
						        commisionValue_Prop = Converter.ToInt64(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 6:
						        commisionValue_Prop = Converter.ToUInt64(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 7:
						        commisionValue_Prop = Converter.ToInt16(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 8:
						        commisionValue_Prop = Converter.ToUInt16(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 9:
						        commisionValue_Prop = Converter.ToByte(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 12:
						        commisionValue_Prop = Converter.ToDouble(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 13:
						        // Division uses decimal, and the quotient is then converted to
						        // double. Code 13 with 12345 gives 1234.5.
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 10.0M);
						        break;
						    case 14:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 100.0M);
						        break;
						    case 15:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 1000.0M);
						        break;
						    case 16:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 10000.0M);
						        break;
						    case 17:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 100000.0M);
						        break;
						    case 18:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 1000000.0M);
						        break;
						    case 19:
						        commisionValue_Prop = Converter.ToSingle(bytes, offs, ref lenForDeSerialize1);
						        break;
						    case 20:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 10.0M);
						        break;
						    case 21:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 100.0M);
						        break;
						    case 22:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 1000.0M);
						        break;
						    case 23:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 10000.0M);
						        break;
						    case 24:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 100000.0M);
						        break;
						    case 25:
						        commisionValue_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize1) / 1000000.0M);
						        break;
						    default:
						    	commisionValue_Prop = 0;
						    	break;
					    }
					    
                        offs += lenForDeSerialize1;
                        break;
                    // Header 98 is field 3 with code 2. Boolean values take exactly one byte, so
                    // offs moves by 1 with no length from Converter.
                    case 3 << 5 | 2 :
                    	// isPrecent_Prop sets bit 1, so a decoded boolean counts as dirty.
                    	isPrecent_Prop = Converter.ToBoolean(bytes, offs);
                        offs += 1;
                        break;
                    // Field 4 is commissionMimimum, written by ToBytes as 2 << 6. The conversions
                    // are the same as for field 2, and bit 2 becomes set.
                    case 4 << 5 | 3 :
                    case 4 << 5 | 4 :
                    case 4 << 5 | 5 :
                    case 4 << 5 | 6 :
                    case 4 << 5 | 7 :
                    case 4 << 5 | 8 :
                    case 4 << 5 | 9 :
                    case 4 << 5 | 12 :
                    case 4 << 5 | 13 :
                    case 4 << 5 | 14 :
                    case 4 << 5 | 15 :
                    case 4 << 5 | 16 :
                    case 4 << 5 | 17 :
                    case 4 << 5 | 18 :
                    case 4 << 5 | 19 :
                    case 4 << 5 | 20 :
                    case 4 << 5 | 21 :
                    case 4 << 5 | 22 :
                    case 4 << 5 | 23 :
                    case 4 << 5 | 24 :
                    case 4 << 5 | 25 :
                    	int lenForDeSerialize2 = 0;
                    	switch(typeIndex)
					    {
						    case 3:
						        commissionMimimum_Prop = Converter.ToInt32(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 4:
						        commissionMimimum_Prop = Converter.ToUInt32(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 5:
						        commissionMimimum_Prop = Converter.ToInt64(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 6:
						        commissionMimimum_Prop = Converter.ToUInt64(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 7:
						        commissionMimimum_Prop = Converter.ToInt16(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 8:
						        commissionMimimum_Prop = Converter.ToUInt16(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 9:
						        commissionMimimum_Prop = Converter.ToByte(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 12:
						        commissionMimimum_Prop = Converter.ToDouble(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 13:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 10.0M);
						        break;
						    case 14:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 100.0M);
						        break;
						    case 15:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 1000.0M);
						        break;
						    case 16:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 10000.0M);
						        break;
						    case 17:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 100000.0M);
						        break;
						    case 18:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 1000000.0M);
						        break;
						    case 19:
						        commissionMimimum_Prop = Converter.ToSingle(bytes, offs, ref lenForDeSerialize2);
						        break;
						    case 20:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 10.0M);
						        break;
						    case 21:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 100.0M);
						        break;
						    case 22:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 1000.0M);
						        break;
						    case 23:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 10000.0M);
						        break;
						    case 24:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 100000.0M);
						        break;
						    case 25:
						        commissionMimimum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize2) / 1000000.0M);
						        break;
						    default:
						    	commissionMimimum_Prop = 0;
						    	break;
					    }
					    
                        offs += lenForDeSerialize2;
                        break;
                    // Field 5 is commissionMaximum. It uses the same conversions, and assignment
                    // sets bit 3.
                    case 5 << 5 | 3 :
                    case 5 << 5 | 4 :
                    case 5 << 5 | 5 :
                    case 5 << 5 | 6 :
                    case 5 << 5 | 7 :
                    case 5 << 5 | 8 :
                    case 5 << 5 | 9 :
                    case 5 << 5 | 12 :
                    case 5 << 5 | 13 :
                    case 5 << 5 | 14 :
                    case 5 << 5 | 15 :
                    case 5 << 5 | 16 :
                    case 5 << 5 | 17 :
                    case 5 << 5 | 18 :
                    case 5 << 5 | 19 :
                    case 5 << 5 | 20 :
                    case 5 << 5 | 21 :
                    case 5 << 5 | 22 :
                    case 5 << 5 | 23 :
                    case 5 << 5 | 24 :
                    case 5 << 5 | 25 :
                    	int lenForDeSerialize3 = 0;
                    	switch(typeIndex)
					    {
						    case 3:
						        commissionMaximum_Prop = Converter.ToInt32(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 4:
						        commissionMaximum_Prop = Converter.ToUInt32(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 5:
						        commissionMaximum_Prop = Converter.ToInt64(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 6:
						        commissionMaximum_Prop = Converter.ToUInt64(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 7:
						        commissionMaximum_Prop = Converter.ToInt16(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 8:
						        commissionMaximum_Prop = Converter.ToUInt16(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 9:
						        commissionMaximum_Prop = Converter.ToByte(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 12:
						        commissionMaximum_Prop = Converter.ToDouble(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 13:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 10.0M);
						        break;
						    case 14:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 100.0M);
						        break;
						    case 15:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 1000.0M);
						        break;
						    case 16:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 10000.0M);
						        break;
						    case 17:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 100000.0M);
						        break;
						    case 18:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 1000000.0M);
						        break;
						    case 19:
						        commissionMaximum_Prop = Converter.ToSingle(bytes, offs, ref lenForDeSerialize3);
						        break;
						    case 20:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 10.0M);
						        break;
						    case 21:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 100.0M);
						        break;
						    case 22:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 1000.0M);
						        break;
						    case 23:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 10000.0M);
						        break;
						    case 24:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 100000.0M);
						        break;
						    case 25:
						        commissionMaximum_Prop = (double)(Converter.ToInt64(bytes, offs, ref lenForDeSerialize3) / 1000000.0M);
						        break;
						    default:
						    	commissionMaximum_Prop = 0;
						    	break;
					    }
					    
                        offs += lenForDeSerialize3;
                        break;
                    // Field 6 with code 1 is commissionDescription in length-prefixed UTF-8.
                    case 6 << 5 | 1 :
                        int stringLength = 0;
                        // fieldLength is the byte count of the text. stringLength is the width of
                        // the Int32 prefix itself, and both are needed to step past the field.
                        int fieldLength = Converter.ToInt32(bytes, offs,  ref stringLength);
                        // A length of 0 decodes to an empty string, and the assignment marks bit 4
                        // dirty.
                        commissionDescription_Prop = Encoding.UTF8.GetString(bytes, offs + stringLength, fieldLength);
                        offs += fieldLength + stringLength;
                        break;
                    // Field 7 with code 1 is commissionCurrency, decoded the same way as the
                    // description, and it sets bit 5.
                    case 7 << 5 | 1 :
                        
                        int stringLength1 = 0;
                        int fieldLength1 = Converter.ToInt32(bytes, offs,  ref stringLength1);
                        commissionCurrency_Prop = Encoding.UTF8.GetString(bytes, offs + stringLength1, fieldLength1);
                        offs += fieldLength1 +  stringLength1 ;

                        break;
                    default:
                    	// Unknown headers are skipped rather than rejected, so a message that
                    	// carries extra fields still decodes.
                    	skipField = true;
                        break;
                }
                // Skipping relies only on the low five bits of the header. Converter.SkipField has
                // to know the width of each type code for offs to land on the next header.
                if (skipField)
                	Converter.SkipField((int)(fieldType & 0x1F), bytes, ref offs);
            }            
        }

        public object Clone()
        {
            // Creates a separate instance with the same dirty byte and the same seven field
            // values. The strings are shared references, which does no harm because strings are
            // immutable.
            memStruct_Commission retVal = new memStruct_Commission();
            // Copying the dirty byte means the clone serializes and merges the same fields as the
            // source.
            retVal.m_DirtyBits[0] = this.m_DirtyBits[0];
            retVal.commisionType = this.commisionType;
            retVal.commisionValue = this.commisionValue;
            retVal.isPrecent = this.isPrecent;
            retVal.commissionMimimum = this.commissionMimimum;
            retVal.commissionMaximum = this.commissionMaximum;
            retVal.commissionDescription = this.commissionDescription;
            retVal.commissionCurrency = this.commissionCurrency;
            return retVal;
        }

        /// <summary>
        /// Returns the result of Clone. The cast cannot fail, because Clone always returns a
        /// memStruct_Commission.
        /// </summary>
        public IDataEntity Duplicate()
        {
            return this.Clone() as IDataEntity;
        }

        public void ClearDirty()
        {
            // Resets every bit, bit 7 included. Field values are kept.
            this.m_DirtyBits[0] = 0;
            return;
        }

        public bool IsDirty()
        {
            // On a byte, & 0xFF keeps every bit, so this is true if any bit is set, bit 7
            // included. ToBytes, by contrast, ignores bit 7.
            if((m_DirtyBits[0] & 0xFF) != 0)
                return true;
            return false;
        }
        
        public bool IsDirty(string fieldName)
        {
            // Name matching ignores case because of ToLower. A null fieldName throws
            // NullReferenceException.
            switch (fieldName.ToLower())
            {
            	case "commisionvalue":
                    return this.commisionValue_IsDirty();
            	case "isprecent":
                    return this.isPrecent_IsDirty();
            	case "commissionmimimum":
                    return this.commissionMimimum_IsDirty();
            	case "commissionmaximum":
                    return this.commissionMaximum_IsDirty();
            	case "commissiondescription":
                    return this.commissionDescription_IsDirty();
            	case "commissioncurrency":
                    return this.commissionCurrency_IsDirty();
            }
            // Unknown names return false, and so does the key name "commisionType", which has no
            // dirty bit.
            return false;
        }
        
        public void ClearDirty(string fieldName)
        {
            // Clears at most one field's bit. An unknown name, or the key name, does nothing.
            switch (fieldName.ToLower())
            {
            	case "commisionvalue":
                    this.commisionValue_ClearDirty();
                    break;
            	case "isprecent":
                    this.isPrecent_ClearDirty();
                    break;
            	case "commissionmimimum":
                    this.commissionMimimum_ClearDirty();
                    break;
            	case "commissionmaximum":
                    this.commissionMaximum_ClearDirty();
                    break;
            	case "commissiondescription":
                    this.commissionDescription_ClearDirty();
                    break;
            	case "commissioncurrency":
                    this.commissionCurrency_ClearDirty();
                    break;
            }
            return;
        }


        public object GetValue(string fieldName)
        {
            // The only method in this group that also answers for the key name. Value types come
            // back boxed, and an unknown name returns null.
            switch (fieldName.ToLower())
            {
                case "commisiontype":
                    return this.commisionType;
                case "commisionvalue":
                    return this.commisionValue;
                case "isprecent":
                    return this.isPrecent;
                case "commissionmimimum":
                    return this.commissionMimimum;
                case "commissionmaximum":
                    return this.commissionMaximum;
                case "commissiondescription":
                    return this.commissionDescription;
                case "commissioncurrency":
                    return this.commissionCurrency;
                default:
                    return null;
            }
        }

        public bool ContainsField(string fieldName)
        {
            // Recognizes all seven names, the key included, ignoring case.
            switch (fieldName.ToLower())
            {
                case "commisiontype":
                    return true;
                case "commisionvalue":
                    return true;
                case "isprecent":
                    return true;
                case "commissionmimimum":
                    return true;
                case "commissionmaximum":
                    return true;
                case "commissiondescription":
                    return true;
                case "commissioncurrency":
                    return true;
            }
            return false;
        }

        public bool FieldInitialized(string fieldName)
        {
            // Value-type fields always count as initialized. The strings count only when non-null,
            // and unknown names return true.
            switch (fieldName.ToLower())
            {
                case "commisiontype":
                    return true;
                case "commisionvalue":
                    return true;
                case "isprecent":
                    return true;
                case "commissionmimimum":
                    return true;
                case "commissionmaximum":
                    return true;
                case "commissiondescription":
                    // A description that FromBytes decoded from length 0 is an empty string, not
                    // null, so this returns true for it.
                    return (this.commissionDescription != null);
                case "commissioncurrency":
                    return (this.commissionCurrency != null);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Reports true for every instance, whatever its field values are.
        /// </summary>
        public bool Initialized
        {
            get
            {
                return true;
            }
        }
        
        public int Compare(IDataEntity entity, string fieldName)
        {
            // Casts entity to memStruct_Commission in each case, so passing another entity type
            // throws InvalidCastException. Unknown field names compare as equal and return 0.
            switch (fieldName.ToLower())
            {
                case "commisiontype":
                    // Returns the key difference, not just its sign. For keys 7 and 3 it returns
                    // 4.
                    return this.commisionType - ((memStruct_Commission)entity).commisionType;
                case "commisionvalue":
                    // Doubles reduce to 1, -1 or 0. If either side is NaN, both tests are false
                    // and the result is 0.
                    if (this.commisionValue > ((memStruct_Commission)entity).commisionValue) return 1;
                    if (this.commisionValue < ((memStruct_Commission)entity).commisionValue) return -1;
                    return 0;
                case "isprecent":
                    // false orders before true: true against false returns 1.
                    return (isPrecent ? 1 : 0) - (((memStruct_Commission)entity).isPrecent ? 1 : 0);
                case "commissionmimimum":
                    if (this.commissionMimimum > ((memStruct_Commission)entity).commissionMimimum) return 1;
                    if (this.commissionMimimum < ((memStruct_Commission)entity).commissionMimimum) return -1;
                    return 0;
                case "commissionmaximum":
                    if (this.commissionMaximum > ((memStruct_Commission)entity).commissionMaximum) return 1;
                    if (this.commissionMaximum < ((memStruct_Commission)entity).commissionMaximum) return -1;
                    return 0;
                case "commissiondescription":
                    // String.Compare is culture-sensitive and orders null before any non-null
                    // string.
                    return String.Compare(commissionDescription, ((memStruct_Commission)entity).commissionDescription);
                case "commissioncurrency":
                    return String.Compare(commissionCurrency, ((memStruct_Commission)entity).commissionCurrency);
            }
            return 0;
        }
        
        public void SetValue(string fieldName, object value)
        {
            // Routes through the _Set methods, so every non-key field becomes dirty, while the key
            // changes without a dirty bit. Unknown names are ignored.
            switch (fieldName.ToLower())
            {
                case "commisiontype":
                	// The unboxing cast needs a boxed value of exactly the field's type. For
                	// example, passing a boxed int for a double field throws InvalidCastException.
                	commisionType_Set((int)value);
                    break;
                case "commisionvalue":
                	commisionValue_Set((double)value);
                    break;
                case "isprecent":
                	isPrecent_Set((bool)value);
                    break;
                case "commissionmimimum":
                	commissionMimimum_Set((double)value);
                    break;
                case "commissionmaximum":
                	commissionMaximum_Set((double)value);
                    break;
                case "commissiondescription":
                	commissionDescription_Set((string)value);
                    break;
                case "commissioncurrency":
                	commissionCurrency_Set((string)value);
                    break;
            }
        }

        public Type FieldType(string fieldName)
        {
            // Covers the key as well as the six fields. An unknown name returns null.
            switch (fieldName.ToLower())
            {
                case "commisiontype":
                    return typeof(int);
                case "commisionvalue":
                    return typeof(double);
                case "isprecent":
                    return typeof(bool);
                case "commissionmimimum":
                    return typeof(double);
                case "commissionmaximum":
                    return typeof(double);
                case "commissiondescription":
                    return typeof(string);
                case "commissioncurrency":
                    return typeof(string);
                default:
                    return null;
            }
        }

        public bool FieldEquals(string fieldName, object value)
        {
            // A null value returns false at once, even for a string field that is itself null.
            if (value == null)
                return false;                
            switch (fieldName.ToLower())
            {
                case "commisiontype":
                    return this.commisionType_EqualsObj(value);
                case "commisionvalue":
                    return this.commisionValue_EqualsObj(value);
                case "isprecent":
                    return this.isPrecent_EqualsObj(value);
                case "commissionmimimum":
                    return this.commissionMimimum_EqualsObj(value);
                case "commissionmaximum":
                    return this.commissionMaximum_EqualsObj(value);
                case "commissiondescription":
                    return this.commissionDescription_EqualsObj(value);
                case "commissioncurrency":
                    return this.commissionCurrency_EqualsObj(value);
                default:
                    return false;
            }
        }

        public IDictionary<string, object> GetDirtyValues()
        {
            // Only dirty non-key fields are included. Lookups on the dictionary ignore case,
            // matching the ToLower handling elsewhere.
            Dictionary<string, object> retVal = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if((m_DirtyBits[0] & 0xFF) != 0)
            {
                if((m_DirtyBits[0] & 1 << 0) != 0)
                    retVal.Add("commisionValue",this.commisionValue);
                if((m_DirtyBits[0] & 1 << 1) != 0)
                    retVal.Add("isPrecent",this.isPrecent);
                if((m_DirtyBits[0] & 1 << 2) != 0)
                    retVal.Add("commissionMimimum",this.commissionMimimum);
                if((m_DirtyBits[0] & 1 << 3) != 0)
                    retVal.Add("commissionMaximum",this.commissionMaximum);
                if((m_DirtyBits[0] & 1 << 4) != 0)
                    retVal.Add("commissionDescription",this.commissionDescription);
                if((m_DirtyBits[0] & 1 << 5) != 0)
                    retVal.Add("commissionCurrency",this.commissionCurrency);
            }
            return retVal;
        }

        public IDictionary<string, object> GetAllValues(bool includeKeys)
        {
            // The choice between the two dictionaries depends only on includeKeys. Neither
            // dictionary looks at dirty bits.
            if (includeKeys)
                return this.GetAllValuesWithKeys();
            return this.GetAllValues();
        }

        public IDictionary<string, object> GetAllValues()
        {
            // All six non-key fields are included, whether dirty or not. The key is left out.
            return new Dictionary<string, object>(6, StringComparer.OrdinalIgnoreCase)
            {
                { "commisionValue", this.commisionValue},
            	{ "isPrecent", this.isPrecent},
            	{ "commissionMimimum", this.commissionMimimum},
            	{ "commissionMaximum", this.commissionMaximum},
            	{ "commissionDescription", this.commissionDescription},
            	{ "commissionCurrency", this.commissionCurrency}
            };
        }
        
        private IDictionary<string, object> GetAllValuesWithKeys()
        {
            // The same six fields plus the key, seven entries in all.
            return new Dictionary<string, object>(7, StringComparer.OrdinalIgnoreCase)
            {
                { "commisionType", this.commisionType},
            	{ "commisionValue", this.commisionValue},
            	{ "isPrecent", this.isPrecent},
            	{ "commissionMimimum", this.commissionMimimum},
            	{ "commissionMaximum", this.commissionMaximum},
            	{ "commissionDescription", this.commissionDescription},
            	{ "commissionCurrency", this.commissionCurrency}
            };
        }

        public IDictionary<string, System.Type> GetFields()
        {
            // Maps each non-key field name to its type, and leaves the key out.
            return new Dictionary<string, System.Type>(6, StringComparer.OrdinalIgnoreCase)
            {
                { "commisionValue", typeof(double)},
            	{ "isPrecent", typeof(bool)},
            	{ "commissionMimimum", typeof(double)},
            	{ "commissionMaximum", typeof(double)},
            	{ "commissionDescription", typeof(string)},
            	{ "commissionCurrency", typeof(string)}
            };
        }
        
        public string[] GetFieldNames()
        {
            // The order follows the dirty-bit order, bit 0 through bit 5.
            return new string[] {"commisionValue", "isPrecent", "commissionMimimum", "commissionMaximum", "commissionDescription", "commissionCurrency"};
        }
        
        public string[] GetKeyNames()
        {
            // The key name is listed on its own, apart from the field names.
            return new string[] {"commisionType"};
        }

        public IDictionary<string, object> GetKeyValues()
        {
            // A one-entry dictionary holding the boxed key.
            return new Dictionary<string, object>(1, StringComparer.OrdinalIgnoreCase)
            {
                { "commisionType", this.commisionType }
            };
        }

        public object[] GetKeyValuesArr()
        {
        	// The array has one slot, because commisionType is the only key.
        	object[] keyValues = new Object[1];
            int i = 0;
            keyValues[i++] = this.commisionType;
            return keyValues;

        }

        public IDictionary<string, Type> GetKeys()
        {
            // Maps the key name to int.
            return new Dictionary<string, System.Type>(1, StringComparer.OrdinalIgnoreCase)
            {
                { "commisionType", typeof(int) }
            };
        }

        public IDictionary<string, object> GetValues(bool onlyDirty)
        {
            // Picks the dirty-field dictionary or the full one. Neither contains the key.
            if (onlyDirty)
                return this.GetDirtyValues();
            return this.GetAllValues();
        }
        
        public object this[string fieldName]
        {
            get
            {
                // Delegates to GetValue, so an unknown name reads as null.
                return GetValue(fieldName);
            }
            set
            {
                // Delegates to SetValue, so the same unboxing rules apply and unknown names are
                // ignored.
                SetValue(fieldName, value);
            }
        }

        public MergeHint MergeHints
        {
            // Always returns m_MergeHints, which nothing in this class changes.
            get { return m_MergeHints; }
        }
        
        public IMergeable Merge(IMergeable mergeable)
        {
            // Compares TypeId before casting, so merging a different entity type throws
            // ArgumentException rather than InvalidCastException.
            if (ENTITY_TYPE != ((IDataEntity)mergeable).TypeId)
                throw new System.ArgumentException("TypeId ("+ENTITY_TYPE+") doesn's match merging TypeId ("+((IDataEntity)mergeable).TypeId+")");

            // The incoming entity is treated as an update: its dirty fields overwrite this
            // instance.
            memStruct_Commission updateReport = (memStruct_Commission)mergeable;
            
            // The dirty bits are ORed, so a field stays dirty here even when the update leaves it
            // clean. Merging bits 0001 into 0100 gives 0101.
            m_DirtyBits[0] |= updateReport.m_DirtyBits[0];
            
            // Only fields dirty in the update are copied. The key is never copied, so this
            // instance keeps its own key.
            if((updateReport.m_DirtyBits[0] & 0xFF) != 0)
            {
                if((updateReport.m_DirtyBits[0] & 1 << 0) != 0)
                    this.commisionValue = updateReport.commisionValue;
                if((updateReport.m_DirtyBits[0] & 1 << 1) != 0)
                    this.isPrecent = updateReport.isPrecent;
                if((updateReport.m_DirtyBits[0] & 1 << 2) != 0)
                    this.commissionMimimum = updateReport.commissionMimimum;
                if((updateReport.m_DirtyBits[0] & 1 << 3) != 0)
                    this.commissionMaximum = updateReport.commissionMaximum;
                if((updateReport.m_DirtyBits[0] & 1 << 4) != 0)
                    this.commissionDescription = updateReport.commissionDescription;
                if((updateReport.m_DirtyBits[0] & 1 << 5) != 0)
                    this.commissionCurrency = updateReport.commissionCurrency;
            }
            // Returns this instance itself, now modified, not a copy.
            return this;
        }

        public IDataEntity GetRealChanges(IDataEntity change)
        {
            // Casts without checking TypeId, so another entity type throws InvalidCastException.
            memStruct_Commission mergingEntity = (memStruct_Commission)change;
            memStruct_Commission retVal = new memStruct_Commission();

            // The result takes the key from the incoming change, and starts with no dirty bits.
            retVal.commisionType = mergingEntity.commisionType;
            if((mergingEntity.m_DirtyBits[0] & 0xFF) != 0)
            {
                if((mergingEntity.m_DirtyBits[0] & 1 << 0) != 0)
                {
                    // A field is kept when it was not dirty here, or when the values differ. For
                    // example, if both sides have commisionValue dirty at 1.5, it is dropped. If
                    // this side was clean, it is kept even with an equal value.
                    if((this.m_DirtyBits[0] & 1 << 0) == 0 || this.commisionValue != mergingEntity.commisionValue)
                        retVal.commisionValue_Set(mergingEntity.commisionValue);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 1) != 0)
                {
                    if((this.m_DirtyBits[0] & 1 << 1) == 0 || this.isPrecent != mergingEntity.isPrecent)
                        retVal.isPrecent_Set(mergingEntity.isPrecent);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 2) != 0)
                {
                    if((this.m_DirtyBits[0] & 1 << 2) == 0 || this.commissionMimimum != mergingEntity.commissionMimimum)
                        retVal.commissionMimimum_Set(mergingEntity.commissionMimimum);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 3) != 0)
                {
                    if((this.m_DirtyBits[0] & 1 << 3) == 0 || this.commissionMaximum != mergingEntity.commissionMaximum)
                        retVal.commissionMaximum_Set(mergingEntity.commissionMaximum);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 4) != 0)
                {
                    if((this.m_DirtyBits[0] & 1 << 4) == 0 || this.commissionDescription != mergingEntity.commissionDescription)
                        retVal.commissionDescription_Set(mergingEntity.commissionDescription);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 5) != 0)
                {
                    if((this.m_DirtyBits[0] & 1 << 5) == 0 || this.commissionCurrency != mergingEntity.commissionCurrency)
                        retVal.commissionCurrency_Set(mergingEntity.commissionCurrency);
                }
            }
            // The result holds only the fields that really changed, each marked dirty through its
            // _Set method. If nothing changed, it holds just the key with a clear dirty byte.
            return retVal;
        }
        
		public IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change)
        {
            // Only the dirty bits come from the argument. Every value comes from this instance.
            memStruct_Commission_DirtyBits mergingEntity = (memStruct_Commission_DirtyBits)change;
            memStruct_Commission retVal = new memStruct_Commission();

            // Unlike GetRealChanges, the key here comes from this instance.
            retVal.commisionType = this.commisionType;
            if((mergingEntity.m_DirtyBits[0] & 0xFF) != 0)
            {
                if((mergingEntity.m_DirtyBits[0] & 1 << 0) != 0)
                {
                    // The _Set calls mark each copied field dirty, so the result serializes
                    // exactly the fields the mask selected.
                    retVal.commisionValue_Set(this.commisionValue);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 1) != 0)
                {
                    retVal.isPrecent_Set(this.isPrecent);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 2) != 0)
                {
                    retVal.commissionMimimum_Set(this.commissionMimimum);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 3) != 0)
                {
                    retVal.commissionMaximum_Set(this.commissionMaximum);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 4) != 0)
                {
                    retVal.commissionDescription_Set(this.commissionDescription);
                }
                if((mergingEntity.m_DirtyBits[0] & 1 << 5) != 0)
                {
                    retVal.commissionCurrency_Set(this.commissionCurrency);
                }
            }
            return retVal;
        }

        public IDataEntityDirtyBits GetDirtyBits()
        {
            // Packs this instance's Key string and its dirty byte into a separate object, which
            // GetChangesByDirtyBits can later take as its mask.
            memStruct_Commission_DirtyBits retVal = new memStruct_Commission_DirtyBits(this.Key);
            retVal.m_DirtyBits[0] = this.m_DirtyBits[0];
            return retVal;
        }

        public override string ToString()
        {
            // Writes the literal 3 rather than ENTITY_TYPE. For key 7 the output is
            // "memStruct_Commission(3): commisionType=7".
            return string.Format("memStruct_Commission({0}): {1}={2}", 3, "commisionType", commisionType);
        }
    }
}
