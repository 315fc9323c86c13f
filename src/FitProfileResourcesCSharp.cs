/*
 * Sorts the C# output's file names into four FitProfileResource lists: a project file with a
 * license text, 28 library sources, two reader/writer sources and two further type sources. Every
 * method follows the same three steps. It constructs a new FitProfileResource, registers each name
 * through AddResourceFile with a FitProfileResourceFile whose second argument is the one-element
 * array { "AllProfiles" }, and returns the container. The methods take no arguments and touch no
 * fields, so they can be called in any order and any number of times. Each call yields a
 * separately built container with the same contents.
 */
using System;

namespace FitGen
{
  public static class FitProfileResourcesCSharp
  {
    /// <summary>
    /// Two entries. The LICENSE.txt name here is also registered by
    /// FitProfileResourcesObjcpp.PackageFiles, and the two lists are written out independently, so
    /// changing one leaves the other as it was.
    /// </summary>
    public static FitProfileResource RootFiles()
    {
        // A fresh container per call keeps this list apart from the containers built by the other
        // methods.
        FitProfileResource fitProfileResource = new FitProfileResource();
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fitsdk.csproj", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "LICENSE.txt", new String[] { "AllProfiles" } ) );
        return fitProfileResource;
    }
    /// <summary>
    /// The largest list in this class, 28 names, every one a .cs file. Names are added in the order
    /// written. To add a source, append another AddResourceFile call with its own { "AllProfiles" }
    /// array, matching the existing entries.
    /// </summary>
    public static FitProfileResource FitFiles()
    {
        FitProfileResource fitProfileResource = new FitProfileResource();
        // Every entry here carries the same single tag as the entries in the other three methods
        // of this class, so the tag does not tell these groups apart.
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Profile.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Accumulator.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "AccumulatedField.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Defines.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Decode.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "DecodeMode.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Encode.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FieldBase.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Field.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "DeveloperField.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "DeveloperDataKey.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "DeveloperFieldDescription.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "DeveloperDataLookup.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Mesg.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Header.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FieldComponent.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "MesgDefinition.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FieldDefinition.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "DeveloperFieldDefinition.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "MesgBroadcaster.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FitListener.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FitMessages.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FitException.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "ProtocolValidator.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Subfield.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Crc.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "BufferedMesgBroadcaster.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "IMesgBroadcastPlugin.cs", new String[] { "AllProfiles" } ) );
        // Returned as built. A second call repeats all 28 registrations on another new container.
        return fitProfileResource;
    }
    /// <summary>
    /// Only two names, kept out of FitFiles. A caller can therefore treat the reader and writer
    /// sources as their own group apart from the core library list.
    /// </summary>
    public static FitProfileResource UtilityFiles()
    {
        FitProfileResource fitProfileResource = new FitProfileResource();
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "EndianBinaryReader.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "EndianBinaryWriter.cs", new String[] { "AllProfiles" } ) );
        return fitProfileResource;
    }
    /// <summary>
    /// A two-entry group for Bool.cs and DateTime.cs, built the same way as the other lists in this
    /// class.
    /// </summary>
    public static FitProfileResource OtherTypeFiles()
    {
        FitProfileResource fitProfileResource = new FitProfileResource();
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Bool.cs", new String[] { "AllProfiles" } ) );
        fitProfileResource.AddResourceFile( new FitProfileResourceFile( "DateTime.cs", new String[] { "AllProfiles" } ) );
        return fitProfileResource;
    }
  }
}
