/*
 * Lists, group by group, the files that go with the Swift output, in the same pattern as the Java
 * lists. Each method creates a new FitProfileResource, adds one new FitProfileResourceFile per
 * entry, each pairing a file name with its own array of profile tags, and returns it. Nothing is
 * shared between methods or calls, so each call yields a separate resource. The groups cover root
 * files, profile sources, other types, library sources, test examples, test data and tests. Every
 * entry except FITSwiftSDK.podspec is tagged AllProfiles.
 */
using System;
using System.Text;

namespace FitGen
{
   public static class FitProfileResourcesSwift
   {
      /// <summary>
      /// LICENSE.txt is tagged AllProfiles. FITSwiftSDK.podspec carries Dorleren, Internal and
      /// HealthSDK, the only narrower tags in the Swift lists. That array is written with no spaces
      /// after its commas, which changes nothing, since the spaces would sit outside the string
      /// literals.
      /// </summary>
      public static FitProfileResource RootFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("LICENSE.txt", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FITSwiftSDK.podspec", new string[] { "Dorleren","Internal","HealthSDK" }));

         return Frp;
      }

      /// <summary>
      /// Profile.swift and Factory.swift, both tagged AllProfiles, are returned in a resource of
      /// their own rather than with the library sources in SrcFiles.
      /// </summary>
      public static FitProfileResource ProfileFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("Profile.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Factory.swift", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Holds DateTime.swift alone, tagged AllProfiles.
      /// </summary>
      public static FitProfileResource OtherTypeFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("DateTime.swift", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Lists 37 library sources, all tagged AllProfiles. The order is close to alphabetical but
      /// not strict; for example, MesgBroadcaster.swift comes after MesgSource.swift. Names
      /// containing a plus sign, such as Array+Additions.swift, are ordinary string literals here
      /// and need no escaping.
      /// </summary>
      public static FitProfileResource SrcFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("Accumulator.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Array+Additions.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ArraySlice+Additions.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BaseType.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BitStream.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BufferedMesgBroadcaster.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("CrcCalculator.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Decoder.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperDataKey.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperDataLookup.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperField.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldDefinition.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldDescription.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldDescriptionListener.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Encoder.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Field.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldComponent.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Field+Additions.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldBase.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldDefinition.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FileHeader.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FIT.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("HrMesgUtil.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("InputStream.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Mesg.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgDefinition.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgDefinitionListener.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgDefinitionSource.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgFilter.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgListener.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgSource.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgBroadcaster.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgBroadcastPlugin.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Numeric+Additions.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("OutputStream.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("String+Additions.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("SubField.swift", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Three test entries, all tagged AllProfiles, kept in their own resource apart from the 23
      /// entries of TestFiles. None of these three names appears in that list.
      /// </summary>
      public static FitProfileResource TestExampleFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("ActivityReEncodeTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DecoderFitListenerTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DecoderMesgBroadcasterTests.swift", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// TestData.swift and ExpandedHrMesgs.swift, both tagged AllProfiles, in a resource separate
      /// from the test source lists.
      /// </summary>
      public static FitProfileResource TestDataFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("TestData.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ExpandedHrMesgs.swift", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Lists 23 test sources, all tagged AllProfiles. Most names are a SrcFiles name with Tests
      /// added, as BitStreamTests.swift for BitStream.swift. FactoryTests.swift matches
      /// Factory.swift in ProfileFiles instead, and names such as DecoderIntegrationTests.swift
      /// match no listed source.
      /// </summary>
      public static FitProfileResource TestFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("AccumulatorTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ArrayExtensionTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BaseTypeTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BitStreamTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("CrcCalculatorTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DecoderTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DecoderIntegrationTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperDataLookupTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldDescriptionTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("EncodeDecodeIntegrationTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("EncoderTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FileHeaderTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FileIdMesgTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FitListenerTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("HrMesgUtilTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("InputStreamTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgDefinitionTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgBroadcasterTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("SubFieldTests.swift", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FactoryTests.swift", new string[] { "AllProfiles" }));

         return Frp;
      }
   }
}
