/*
 * Lists, group by group, the files that go with the Java output, pairing each file name with an
 * array of profile tags. Every method here creates a new FitProfileResource, passes it one new
 * FitProfileResourceFile per entry through AddResourceFile in the order written, and returns it.
 * The methods share no state with each other, so they can be called in any order and each call
 * yields a separate resource. The methods differ only in the names and tags they list. Most
 * entries carry the single tag AllProfiles, and the rest name some of Dorleren, Internal and
 * HealthSDK.
 */
using System.Text;

namespace FitGen
{
   public static class FitProfileResourcesJava
   {
      /// <summary>
      /// Holds one entry, pom.xml, tagged AllProfiles. The resource is new on each call, so adding
      /// to or changing the returned object leaves later calls to this method unaffected.
      /// </summary>
      public static FitProfileResource RootFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("pom.xml", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Builds the largest list, 71 entries, and is the only method here that blank lines split
      /// into groups; the groups do not each share one set of tags. Every entry gets its own array
      /// literal, so moving one file between profiles means editing only that entry's array, and no
      /// other entry changes with it.
      /// </summary>
      public static FitProfileResource FitFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         // The first group, down to SubField.java, is 38 entries all tagged AllProfiles. It opens
         // with two text manifests, Manifest.txt and ManifestUsingJar.txt, listed alongside the
         // Java sources.
         Frp.AddResourceFile(new FitProfileResourceFile("Manifest.txt", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ManifestUsingJar.txt", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Bool.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BufferEncoder.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BufferedMesgBroadcaster.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BufferedRecordMesg.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BufferedRecordMesgBroadcaster.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BufferedRecordMesgListener.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("CRC.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("CRC16.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Decode.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldDefinition.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperField.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldDescription.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DeveloperFieldDescriptionListener.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldDefinitionBase.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldBase.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Factory.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Field.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldComponent.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FieldDefinition.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FileEncoder.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FileUtil.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Fit.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FitRuntimeException.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Mesg.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgBroadcaster.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgBroadcastPlugin.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgDefinition.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgDefinitionListener.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgListener.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgWithEvent.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgWithEventBroadcaster.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgWithEventListener.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Profile.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ProtocolValidator.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ProtocolValidatorFactory.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("SubField.java", new string[] { "AllProfiles" }));

         // MonitoringReader.java is tagged AllProfiles. Each of the fifteen entries after it in
         // this group, from AccumField.java through SummedInstField.java, carries only Dorleren,
         // Internal and HealthSDK.
         Frp.AddResourceFile(new FitProfileResourceFile("MonitoringReader.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("AccumField.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Broadcaster.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Computer.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Extractor.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ExtractState.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("IndependentAccumField.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("InstField.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Interpolator.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("IntervalBroadcaster.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("IntervalComputer.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("IntervalExtractor.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("IntervalInterpolator.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MonitoringReaderUtil.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ReaderField.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("SummedInstField.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));

         // These four entries carry the same three tags as the group above.
         // SleepDataParserExample.java in ExampleFiles is tagged Dorleren and Internal without
         // HealthSDK, so the two lists do not give these files the same tags.
         Frp.AddResourceFile(new FitProfileResourceFile("SleepDataParser.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FloatingPointConverter.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ParsedSleepData.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ParsedSleepDataListener.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));

         // The last group mixes tags. ShortCircuitDecoder.java and MemoGlobEncoder.java carry
         // Dorleren alone, and RemovePrivateDataFilter.java carries Dorleren, Internal and
         // HealthSDK. The other ten entries carry AllProfiles.
         Frp.AddResourceFile(new FitProfileResourceFile("FitDecoder.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FitListener.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FitMessages.java", new string[] { "AllProfiles" }));
         // ShortCircuitDecoderExample.java in ExampleFiles carries the same single Dorleren tag as
         // this entry.
         Frp.AddResourceFile(new FitProfileResourceFile("ShortCircuitDecoder.java", new string[] { "Dorleren" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Decoder.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DecoderBase.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("Accumulator.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ByteArrayDataInputStream.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MemoGlobEncoder.java", new string[] { "Dorleren" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgSource.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("BufferedMesgListener.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgFilterBase.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("RemovePrivateDataFilter.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));

         return Frp;
      }

      /// <summary>
      /// Eight entries, all tagged AllProfiles, including MesgFilter.java and
      /// CSVDataMesgFieldCounter.java. CSVToolExample.java is returned separately by
      /// CsvExampleFiles rather than here.
      /// </summary>
      public static FitProfileResource CsvFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("CSVReader.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("CSVTool.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("CSVWriter.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgCSVWriter.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgDataCSVWriter.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgCSVWriterBase.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MesgFilter.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("CSVDataMesgFieldCounter.java", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Wraps the single entry CSVToolExample.java, tagged AllProfiles, in a resource of its own,
      /// apart from both CsvFiles and ExampleFiles.
      /// </summary>
      public static FitProfileResource CsvExampleFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("CSVToolExample.java", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Ten entries: eight tagged AllProfiles, SleepDataParserExample.java tagged Dorleren and
      /// Internal, and ShortCircuitDecoderExample.java tagged Dorleren alone. Dorleren and Internal
      /// without HealthSDK appears nowhere else in these lists.
      /// </summary>
      public static FitProfileResource ExampleFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("DecodeExample.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DecoderExample.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("EncodeExample.java", new string[] { "AllProfiles" }));
         // MonitoringReaderExample.java carries AllProfiles. This matches MonitoringReader.java in
         // FitFiles rather than the three narrower tags on MonitoringReaderUtil.java.
         Frp.AddResourceFile(new FitProfileResourceFile("MonitoringReaderExample.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("SleepDataParserExample.java", new string[] { "Dorleren", "Internal" }));
         Frp.AddResourceFile(new FitProfileResourceFile("FitDecoderExample.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("EncodeActivity.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("EncodeCourse.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("EncodeWorkout.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ShortCircuitDecoderExample.java", new string[] { "Dorleren" }));

         return Frp;
      }

      /// <summary>
      /// Five entries. Only MonitoringReaderActivityAdjustmentPlugin.java is narrowed, to Dorleren,
      /// Internal and HealthSDK, the same tags as MonitoringReaderActivityAdjustmentExample.java in
      /// PluginExampleFiles. The other four carry AllProfiles.
      /// </summary>
      public static FitProfileResource PluginFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("HrToRecordMesgBroadcastPlugin.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MonitoringReaderActivityAdjustmentPlugin.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ThreeDSensorAdjustmentPlugin.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ActivityFileValidationPlugin.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ActivityFileValidationResult.java", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Four entries. MonitoringReaderActivityAdjustmentExample.java is the only one not tagged
      /// AllProfiles.
      /// </summary>
      public static FitProfileResource PluginExampleFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("HrToRecordReaderExample.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("MonitoringReaderActivityAdjustmentExample.java", new string[] { "Dorleren", "Internal", "HealthSDK" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ThreeDSensorAdjustmentExample.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ActivityFileValidationExample.java", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Three entries, all tagged AllProfiles. The converter and stream helper names are listed
      /// here rather than in FitFiles.
      /// </summary>
      public static FitProfileResource UtilFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("SemicirclesConverter.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("DateTimeConverter.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("StreamHelpers.java", new string[] { "AllProfiles" }));

         return Frp;
      }

      /// <summary>
      /// Two entries, both tagged AllProfiles. Repeated calls return distinct resources holding
      /// equal entries.
      /// </summary>
      public static FitProfileResource RepairFiles()
      {
         FitProfileResource Frp = new FitProfileResource();

         Frp.AddResourceFile(new FitProfileResourceFile("ActivityRepairFilter.java", new string[] { "AllProfiles" }));
         Frp.AddResourceFile(new FitProfileResourceFile("ActivityRepairTool.java", new string[] { "AllProfiles" }));

         return Frp;
      }
   }
}
