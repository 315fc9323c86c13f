/*
 * Builds the C++ output's file list as one FitProfileResource of 57 names. Of these, 24 are .cpp
 * files, and each is written directly beside its .hpp. The other 9 are headers with no .cpp in the
 * list, such as the plugin, listener, runtime exception and buffered record message headers. As in
 * the other resource classes, FitFiles allocates a new container, registers every name with the
 * single tag "AllProfiles", and returns it. FitProfileResourcesObjcpp repeats many of these names
 * in two lists of its own. A rename or addition here is therefore not reflected there.
 */
using System;

namespace FitGen
{
  public static class FitProfileResourcesCpp
  {
    /// <summary>
    /// Takes no input and keeps no state. Each call rebuilds the full 57-entry list.
    /// </summary>
    public static FitProfileResource FitFiles()
    {
      // New container per call, so entries from one call never accumulate into the next.
      FitProfileResource fitProfileResource = new FitProfileResource();
      // This is the first .cpp/.hpp pair. Keeping each pair adjacent makes it easy to see that
      // every .cpp in the list has its header.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulated_field.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulated_field.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulator.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_accumulator.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffer_encode.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffer_encode.hpp", new String[] { "AllProfiles" } ) );
      // The two buffered broadcaster pairs and the plugin header after them are listed only here.
      // FitProfileResourcesObjcpp's C++ source and header lists do not contain them.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffered_record_mesg_broadcaster.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffered_record_mesg_broadcaster.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffered_mesg_broadcaster.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffered_mesg_broadcaster.hpp", new String[] { "AllProfiles" } ) );
      // The first of three consecutive headers with no matching .cpp in this list.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_broadcast_plugin.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffered_record_mesg.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_buffered_record_mesg_listener.hpp", new String[] { "AllProfiles" } ) );
      // From the crc pair down to the developer field description pair, every name also appears,
      // split by extension, in FitProfileResourcesObjcpp.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_crc.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_crc.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_date_time.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_date_time.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_decode.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_decode.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_encode.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_encode.hpp", new String[] { "AllProfiles" } ) );
      // The factory pair is another entry that FitProfileResourcesObjcpp does not list.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_factory.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_factory.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_base.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_base.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_definition.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_field_definition.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_definition.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_definition.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_description.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_description.hpp", new String[] { "AllProfiles" } ) );
      // This header-only listener sits beside the developer field description pair. It is one of
      // the four header-only names that FitProfileResourcesObjcpp.CppHeaderFiles also lists.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_developer_field_description_listener.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg.hpp", new String[] { "AllProfiles" } ) );
      // The message broadcaster pair appears only in this list.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_broadcaster.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_broadcaster.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_definition.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_definition.hpp", new String[] { "AllProfiles" } ) );
      // This entry and the next four are headers with no .cpp. The mesg_with_event broadcaster
      // after them is again a .cpp/.hpp pair, and none of these six names appears in
      // FitProfileResourcesObjcpp.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_runtime_exception.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_definition_listener.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_listener.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_with_event.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_with_event_listener.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_with_event_broadcaster.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_mesg_with_event_broadcaster.hpp", new String[] { "AllProfiles" } ) );
      // The profile, unicode and protocol validator pairs close the list. All six names also
      // appear in FitProfileResourcesObjcpp's C++ lists, in the same relative order.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_profile.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_profile.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_unicode.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_unicode.hpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_protocol_validator.cpp", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_protocol_validator.hpp", new String[] { "AllProfiles" } ) );
      // The caller receives the filled container. This method keeps no reference to it after
      // returning.
      return fitProfileResource;
    }
  }
}
