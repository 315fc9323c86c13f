/*
 * Splits the file names for a package built from Swift, C++, Objective-C headers and .mm sources
 * into six FitProfileResource lists. The lists cover package files, Swift sources, C++ sources,
 * C++ headers, Objective-C headers and implementation files. As in the other resource classes,
 * each method builds a new container, adds every name with the single "AllProfiles" tag and
 * returns it, reading no input and sharing no fields. The C++ names are a subset of
 * FitProfileResourcesCpp's list, separated here into .cpp and .hpp groups and kept in the same
 * relative order. The lists are typed out independently, so adding a C++ file to one class leaves
 * the other unchanged. The methods may be called in any order.
 */
using System;

namespace FitGen
{
  public static class FitProfileResourcesObjcpp
  {
    /// <summary>
    /// Two entries. LICENSE.txt is also registered by FitProfileResourcesCSharp.RootFiles, so the
    /// two classes each carry their own copy of that name.
    /// </summary>
    public static FitProfileResource PackageFiles()
    {
      FitProfileResource fitProfileResource = new FitProfileResource();
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "Package.swift", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "LICENSE.txt", new String[] { "AllProfiles" } ) );
      return fitProfileResource;
    }

    /// <summary>
    /// Only two Swift sources. Every other name in this class belongs to the C++ or header/.mm
    /// groups.
    /// </summary>
    public static FitProfileResource SwiftFiles()
    {
      FitProfileResource fitProfileResource = new FitProfileResource();
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITListener.swift", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITMessages.swift", new String[] { "AllProfiles" } ) );
      return fitProfileResource;
    }

    /// <summary>
    /// 19 .cpp names, each also listed by FitProfileResourcesCpp.FitFiles, in the same relative
    /// order. The five broadcaster and factory sources listed there are not among them: both
    /// buffered broadcasters, the factory, the message broadcaster and the mesg_with_event
    /// broadcaster.
    /// </summary>
    public static FitProfileResource CppSourceFiles()
    {
      FitProfileResource fitProfileResource = new FitProfileResource();
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulated_field.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulator.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffer_encode.cpp", new String[] { "AllProfiles" } ) );
      // The buffered broadcaster sources, which come between buffer_encode and crc in
      // FitProfileResourcesCpp, are skipped here. That is why crc follows buffer_encode directly.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_crc.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_date_time.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_decode.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_encode.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_base.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_definition.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_definition.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_description.cpp", new String[] { "AllProfiles" } ) );
      // This list goes straight from fit_mesg.cpp to fit_mesg_definition.cpp, leaving out the
      // message broadcaster that FitProfileResourcesCpp lists between them.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_definition.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_profile.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_unicode.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_protocol_validator.cpp", new String[] { "AllProfiles" } ) );
      return fitProfileResource;
    }

    /// <summary>
    /// 24 names in all. The list holds the .hpp counterpart of every .cpp in CppSourceFiles, plus
    /// the developer field description listener, runtime exception, definition listener and message
    /// listener headers, and FITDecoder-Bridge.h. That is 19 + 4 + 1 entries.
    /// </summary>
    public static FitProfileResource CppHeaderFiles()
    {
      FitProfileResource fitProfileResource = new FitProfileResource();
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulated_field.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulator.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffer_encode.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_crc.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_date_time.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_decode.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_encode.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_base.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_definition.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_definition.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_description.hpp", new String[] { "AllProfiles" } ) );
      // Header-only listener, also listed by FitProfileResourcesCpp. It has no .cpp in
      // CppSourceFiles.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_description_listener.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_definition.hpp", new String[] { "AllProfiles" } ) );
      // Here the runtime exception and the two listener headers sit after the message definition
      // header, in the same relative order as in FitProfileResourcesCpp.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_runtime_exception.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_definition_listener.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_listener.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_profile.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_unicode.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_protocol_validator.hpp", new String[] { "AllProfiles" } ) );
      // The only .h name in this list, and the only one here that FitProfileResourcesCpp does not
      // list.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDecoder-Bridge.h", new String[] { "AllProfiles" } ) );
      return fitProfileResource;
    }

    /// <summary>
    /// Eight .h names. Seven of them have a same-named .mm in ObjcImplementatioFiles; FITTypes.h is
    /// the one without a .mm in this class.
    /// </summary>
    public static FitProfileResource ObjcHeaderFiles()
    {
      FitProfileResource fitProfileResource = new FitProfileResource();
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDate.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITEncoder.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITMessage.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITTypes.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDeveloperFieldDef.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITMessageBroadcaster.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDecoder.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDeveloperFieldDefinition.h", new String[] { "AllProfiles" } ) );
      return fitProfileResource;
    }

    /// <summary>
    /// This list mixes file kinds: eleven entries, made up of eight .mm files and three .h files
    /// (the two +Internal headers and FITString.h). A file's group in this class is therefore not
    /// decided by its extension alone.
    /// </summary>
    public static FitProfileResource ObjcImplementatioFiles()
    {
      FitProfileResource fitProfileResource = new FitProfileResource();
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDate.mm", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITEncoder.mm", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITMessage.mm", new String[] { "AllProfiles" } ) );
      // This internal header comes right after FITMessage.mm and is not in ObjcHeaderFiles.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITMessage+Internal.h", new String[] { "AllProfiles" } ) );
      // FITString's header and .mm are both here, and ObjcHeaderFiles has no FITString entry.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITString.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITString.mm", new String[] { "AllProfiles" } ) );
      // The second +Internal header, placed just before the FITDeveloperFieldDef.mm that shares
      // its base name.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDeveloperFieldDef+Internal.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDeveloperFieldDef.mm", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITMessageBroadcaster.mm", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDecoder.mm", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "FITDeveloperFieldDefinition.mm", new String[] { "AllProfiles" } ) );
      // Returned as built. Like every method in this class, each call produces its own container.
      return fitProfileResource;
    }
  }
}
