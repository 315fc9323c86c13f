/*
 * Builds one FitProfileResource holding seven C file names, four .c and three .h, and tags each
 * with the single string "AllProfiles". FitFiles constructs a new container on every call and
 * reads no input. Entries are registered in the order written.
 */
using System;

namespace FitGen
{
  public static class FitProfileResourcesC
  {
    public static FitProfileResource FitFiles()
    {
      FitProfileResource fitProfileResource = new FitProfileResource();
      // Each entry gets its own new one-element array, so no two FitProfileResourceFile objects
      // are handed the same array instance.
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit.c", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_convert.c", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_convert.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_crc.c", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_crc.h", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_ram.c", new String[] { "AllProfiles" } ) );
      fitProfileResource.AddResourceFile( new FitProfileResourceFile( "fit_ram.h", new String[] { "AllProfiles" } ) );
      return fitProfileResource;
    }
  }
}
