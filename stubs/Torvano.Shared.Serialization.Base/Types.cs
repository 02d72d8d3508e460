// Stand-in for the maker's serialization base library, which can't be had: a small working
// replacement written from this project's callers alone.
using System;

namespace Torvano.Shared.Serialization.Base
{
    public enum MergeHint
    {
        None,
        Default1,
        DebugChange,
        HasAutomerge,
        Merge,
        Overwrite,
        Update,
        Zero,
    }

    public enum MergeAction
    {
        Override,
    }

    /// <summary>
    /// Wire codes, the low five bits of a field tag.
    /// </summary>
    public enum StrongType
    {
        String = 1,
        Bool = 2,
    }

    public enum DataEntityFieldType
    {
        Int,
    }

    /// <summary>
    /// The multiplier a fixed-point value is scaled by on the wire: Fixed2 writes the value times
    /// 10 under code 13, which the readers divide by 10; Fixed1 writes a whole Int64.
    /// </summary>
    public enum Precision
    {
        None = 0,
        Fixed1 = 1,
        Fixed2 = 10,
        Fixed3 = 100,
        Fixed4 = 1000,
        Fixed5 = 10000,
        Fixed6 = 100000,
        Fixed7 = 1000000,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class StrongTypeEntityAttribute : Attribute
    {
        public StrongTypeEntityAttribute(int entityTypeId)
        {
            EntityTypeId = entityTypeId;
        }

        public int EntityTypeId { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class StrongTypeFieldAttribute : Attribute
    {
        public StrongTypeFieldAttribute(int fieldId)
        {
            FieldId = fieldId;
        }

        public StrongTypeFieldAttribute(int fieldId, MergeAction mergeAction)
        {
            FieldId = fieldId;
            MergeAction = mergeAction;
        }

        public StrongTypeFieldAttribute(DataEntityFieldType fieldType)
        {
            FieldType = fieldType;
        }

        public int FieldId { get; }
        public MergeAction? MergeAction { get; }
        public DataEntityFieldType? FieldType { get; }
        public bool IsKey { get; set; }
    }

    /// <summary>
    /// Holds one record for its caller to read back.
    /// </summary>
    public class DataEntityContainer<T> where T : IDataEntity
    {
        public DataEntityContainer(T entity)
        {
            Entity = entity;
        }

        public T Entity { get; }
    }

    /// <summary>
    /// Thrown for a type number that a converter doesn't know.
    /// </summary>
    public class TypeNotDefined : Exception
    {
        public TypeNotDefined(string message, int typeId) : base(message)
        {
            TypeId = typeId;
        }

        public int TypeId { get; }
    }
}
