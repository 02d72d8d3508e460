// Stand-in for the maker's serialization base library, which can't be had: a small working
// replacement written from this project's callers alone.
using System;
using System.Collections.Generic;

namespace Torvano.Shared.Serialization.Base
{
    /// <summary>
    /// A record that tracks its changed fields, gives field access by name and writes and reads
    /// the compact binary format.
    /// </summary>
    public interface IDataEntity
    {
        int TypeId { get; }
        DateTime EntityDate { get; }
        int DeserializedSize { get; }
        string Namespace { get; }
        string Key { get; }
        string EntityHash { get; }
        string Friendly { get; }
        IDataEntityConverter DataEntityConverter { get; }

        IDataEntity CreateInstance(bool copyKey);
        byte[] ToBytes();
        byte[] ToBytes1();
        int FromBytes(byte[] bytes);
        int FromBytes(byte[] bytes, int offs);
        IDataEntity Duplicate();

        void ClearDirty();
        bool IsDirty();
        bool IsDirty(string fieldName);
        void ClearDirty(string fieldName);
        object GetValue(string fieldName);
        bool ContainsField(string fieldName);
        bool FieldInitialized(string fieldName);
        bool Initialized { get; }
        int Compare(IDataEntity entity, string fieldName);
        void SetValue(string fieldName, object value);
        Type FieldType(string fieldName);

        bool FieldEquals(string fieldName, object value);
        IDictionary<string, object> GetDirtyValues();
        IDictionary<string, object> GetAllValues(bool includeKeys);
        IDictionary<string, object> GetAllValues();
        IDictionary<string, Type> GetFields();
        string[] GetFieldNames();
        string[] GetKeyNames();
        IDictionary<string, object> GetKeyValues();
        object[] GetKeyValuesArr();
        IDictionary<string, Type> GetKeys();
        IDictionary<string, object> GetValues(bool onlyDirty);
        object this[string fieldName] { get; set; }
    }

    public interface IMergeable
    {
        MergeHint MergeHints { get; }
        IMergeable Merge(IMergeable mergeable);
        IDataEntity GetRealChanges(IDataEntity change);
        IDataEntity GetChangesByDirtyBits(IDataEntityDirtyBits change);
        IDataEntityDirtyBits GetDirtyBits();
    }

    public interface IDirtyMergeable
    {
        IDirtyMergeable Merge(IDirtyMergeable mergeable);
    }

    /// <summary>
    /// A record's changed-field mask without its values, under the record's type number and Key.
    /// </summary>
    public interface IDataEntityDirtyBits : IDirtyMergeable, ICloneable
    {
        int TypeId { get; }
        string Key { get; }
    }

    /// <summary>
    /// Maps type numbers to record classes and packs and unpacks lists of records.
    /// </summary>
    public interface IDataEntityConverter
    {
        string Namespace { get; }
        string ConverterHash { get; }
        DateTime ConverterDate { get; }
        Type[] Types { get; }
        IEnumerable<IDataEntity> CreateKeys(IEnumerable<IDataEntity> entities);
        IDataEntity[] CreateKeys(IDataEntity[] entities);
        IDataEntity FromBytes(byte[] bytes);
        IDataEntity FromBytes(byte[] bytes, int offs);
        IDataEntity FromBytes(byte[] bytes, ref int byteSize);
        IDataEntity FromBytes(byte[] bytes, int offs, ref int byteSize);
        byte[] Pack(IDataEntity[] entities);
        byte[] Pack(IEnumerable<IDataEntity> entities);
        IDataEntity[] Unpack(byte[] bytes);
        IDataEntity[] Unpack(byte[] bytes, int offs);
        byte[] ToBytes(IDataEntity entity);
        IDataEntity CreateInstance(int typeId);
    }
}
