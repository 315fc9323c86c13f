/*
 * Describes one type of the profile, or a bare base type, and maps it to names for Java, C#,
 * Objective-C++ and Swift. The base type's number, masked from BaseType, indexes a set of parallel
 * static tables, one per language. A type whose base is enum and whose Name differs from the base
 * type's own name counts as a profile enum and is named after itself instead of through those
 * tables. Whether a type is used is recorded per product through Enable and read back through
 * Enabled, both keyed by Program.Config.ProductIndex.
 */
using System;
using System.Collections.Generic;

namespace FitGen
{
    #region Class Type
    // This class represents a type of the profile, or a base type: its name, its base type and its values,
    // and the names each language gives it.
    public class Type
    {
        #region Constructor
        public Type( int baseType )
        {
            this.BaseType = baseType;
            // Starting with the base type's own name makes a freshly built type a plain base type,
            // so IsProfileEnum stays false until Name is changed.
            this.Name = this.BaseTypeName;
        }
        #endregion

        #region Properties
        public string Name { get; set; }

        public int BaseType { get; private set; }

        // The base type's index into the tables of base types
        private int BaseTypeNum
        {
            // Every table lookup below uses this masked number, so each static table must hold its
            // entry for a base type at the same position.
            get { return this.BaseType & Fit.BASE_TYPE_NUM_MASK; }
        }

        public string BaseTypeName
        {
            get { return baseTypeNames[this.BaseTypeNum]; }
        }

        public int Size
        {
            get { return Fit.baseTypeSizes[this.BaseTypeNum]; }
        }

        public List<TypeValue> Values { get; private set; } = new List<TypeValue>();

        // True when a field of the current product uses this type
        public bool Enabled
        {
            // The answer depends on Program.Config.ProductIndex at the time of reading, so the
            // same type can be enabled for one product and not for another.
            get { return this.enabledProducts.Contains( Program.Config.ProductIndex ); }
        }

        // A profile type based on enum is named after itself in each language
        private bool IsProfileEnum
        {
            // Comparing Name with BaseTypeName separates a renamed enum type from the bare enum
            // base type, which keeps the name "enum" and falls back to the tables.
            get { return this.BaseType == Fit.BASE_TYPE_ENUM && this.Name != this.BaseTypeName; }
        }

        public string JavaType
        {
            // The tables map uint8, uint16 and uint32 to the next wider Java type, so "uint8"
            // gives "Short" and "uint32" gives "Long".
            get { return this.IsProfileEnum ? this.Name.ToUpperInterCaps() : javaTypes[this.BaseTypeNum]; }
        }

        public string CsType
        {
            get { return this.IsProfileEnum ? this.Name.ToUpperInterCaps() : csTypes[this.BaseTypeNum]; }
        }

        public string PrimativeCsType
        {
            get { return primativeCsTypes[this.BaseTypeNum]; }
        }

        public string ObjCppType
        {
            // Both branches add the "FIT" prefix, so a uint16 base type gives "FITUInt16".
            get { return this.IsProfileEnum ? "FIT" + this.Name.ToUpperInterCaps() : "FIT" + objCppTypes[this.BaseTypeNum]; }
        }

        public string SwiftProfileType
        {
            get { return this.IsProfileEnum ? this.Name.ToUpperInterCaps() : this.SwiftPrimativeType; }
        }

        public string SwiftReturnType
        {
            get { return this.SwiftProfileType; }
        }

        public string SwiftBaseType
        {
            // This prepends a dot to the base type's name, so uint16 gives ".uint16".
            get { return "." + this.BaseTypeName; }
        }

        public string SwiftPrimativeType
        {
            get { return swiftPrimativeTypes[this.BaseTypeNum]; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The search is linear and returns the first value with that exact name, so with duplicate
        /// names the later ones are never returned; an unknown name gives null.
        /// </summary>
        public TypeValue GetValue( string name )
        {
            foreach ( TypeValue value in this.Values )
            {
                if ( value.Name == name )
                    return value;
            }
            return null;
        }

        // Marks this type as used by the current product
        public void Enable()
        {
            // The set ignores repeats, so calling this more than once for the same product has no
            // further effect.
            this.enabledProducts.Add( Program.Config.ProductIndex );
        }

        // Returns the base type of the given name, or -1 if there is none
        public static int GetBaseType( string baseTypeName )
        {
            int index = Array.IndexOf( baseTypeNames, baseTypeName );
            // Names match exactly, since this compares them by string equality, and baseTypes is
            // read at the same position as baseTypeNames; for example "uint16" sits at position 4
            // and gives Fit.BASE_TYPE_UINT16.
            return index < 0 ? -1 : baseTypes[index];
        }
        #endregion

        #region Fields
        private HashSet<int> enabledProducts = new HashSet<int>();

        private static readonly int[] baseTypes = {
            Fit.BASE_TYPE_ENUM, Fit.BASE_TYPE_SINT8, Fit.BASE_TYPE_UINT8, Fit.BASE_TYPE_SINT16, Fit.BASE_TYPE_UINT16,
            Fit.BASE_TYPE_SINT32, Fit.BASE_TYPE_UINT32, Fit.BASE_TYPE_STRING, Fit.BASE_TYPE_FLOAT32, Fit.BASE_TYPE_FLOAT64,
            Fit.BASE_TYPE_UINT8Z, Fit.BASE_TYPE_UINT16Z, Fit.BASE_TYPE_UINT32Z, Fit.BASE_TYPE_BYTE, Fit.BASE_TYPE_SINT64,
            Fit.BASE_TYPE_UINT64, Fit.BASE_TYPE_UINT64Z };
        private static readonly string[] baseTypeNames = {
            "enum", "sint8", "uint8", "sint16", "uint16", "sint32", "uint32", "string", "float32", "float64",
            "uint8z", "uint16z", "uint32z", "byte", "sint64", "uint64", "uint64z" };
        private static readonly string[] javaTypes = {
            "Short", "Byte", "Short", "Short", "Integer", "Integer", "Long", "String", "Float", "Double",
            "Short", "Integer", "Long", "Byte", "Long", "Long", "Long" };
        private static readonly string[] csTypes = {
            "Byte", "SByte", "Byte", "Int16", "UInt16", "Int32", "UInt32", "String", "Single", "Double",
            "Byte", "UInt16", "UInt32", "Byte", "Int64", "UInt64", "UInt64" };
        private static readonly string[] primativeCsTypes = {
            "byte", "sbyte", "byte", "short", "ushort", "int", "uint", "string", "float", "double",
            "byte", "ushort", "uint", "byte", "long", "ulong", "ulong" };
        private static readonly string[] objCppTypes = {
            "Enum", "SInt8", "UInt8", "SInt16", "UInt16", "SInt32", "UInt32", "String", "Float32", "Float64",
            "UInt8Z", "UInt16Z", "UInt32Z", "Byte", "SInt64", "UInt64", "UInt64Z" };
        private static readonly string[] swiftPrimativeTypes = {
            "UInt8", "Int8", "UInt8", "Int16", "UInt16", "Int32", "UInt32", "String", "Float32", "Float64",
            "UInt8", "UInt16", "UInt32", "UInt8", "Int64", "UInt64", "UInt64" };
        #endregion
    }
    #endregion

    #region Class TypeValue
    // A named value of a type; Value holds the number as decimal text.
    public class TypeValue
    {
        /// <summary>
        /// This refers back to the type that owns the value.
        /// </summary>
        public Type Type { get; set; }

        public string Name { get; set; } = "";

        public string Value { get; set; } = "";
    }
    #endregion
}
