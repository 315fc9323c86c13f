// Stands in for the FIT SDK file MesgBroadcaster.cs.
