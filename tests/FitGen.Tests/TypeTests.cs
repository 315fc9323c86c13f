/*
 * Checks the names Type gives for each target language. A profile enum type is named after itself,
 * while the base enum and a profile type over uint32 take names from their base type. A uint64z
 * type is 8 bytes wide, and GetBaseType returns -1 for an unknown name.
 */
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class TypeTests
    {
        [Fact]
        public void ProfileEnumTypesAreNamedAfterThemselvesOtherTypesAfterTheirBase()
        {
            Type sport = new Type(Type.GetBaseType("enum")) { Name = "sub_sport" };
            // sub_sport becomes SubSport for Java, C# and Swift and gains a FIT prefix for
            // ObjCppType; its C# primitive stays byte.
            Assert.Equal(("SubSport", "SubSport", "byte", "FITSubSport", "SubSport", "SubSport", ".enum", "UInt8"),
                (sport.JavaType, sport.CsType, sport.PrimativeCsType, sport.ObjCppType, sport.SwiftProfileType, sport.SwiftReturnType, sport.SwiftBaseType, sport.SwiftPrimativeType));

            Type baseEnum = new Type(Fit.BASE_TYPE_ENUM);
            Assert.Equal(("enum", "Short", "Byte", "FITEnum", "UInt8"), (baseEnum.Name, baseEnum.JavaType, baseEnum.CsType, baseEnum.ObjCppType, baseEnum.SwiftProfileType));

            Type dateTime = new Type(Type.GetBaseType("uint32")) { Name = "date_time" };
            // date_time is no enum, so every language name comes from uint32, its base.
            Assert.Equal(("uint32", 4, "Long", "UInt32", "uint", "FITUInt32", "UInt32", ".uint32"),
                (dateTime.BaseTypeName, dateTime.Size, dateTime.JavaType, dateTime.CsType, dateTime.PrimativeCsType, dateTime.ObjCppType, dateTime.SwiftReturnType, dateTime.SwiftBaseType));

            Type uint64z = new Type(Type.GetBaseType("uint64z"));
            Assert.Equal((Fit.BASE_TYPE_UINT64Z, 8, "Long", "UInt64", "ulong", "FITUInt64Z"), (uint64z.BaseType, uint64z.Size, uint64z.JavaType, uint64z.CsType, uint64z.PrimativeCsType, uint64z.ObjCppType));
            Assert.Equal(-1, Type.GetBaseType("int"));
        }
    }
}
