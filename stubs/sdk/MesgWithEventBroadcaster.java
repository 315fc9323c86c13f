// Stands in for the FIT SDK file MesgWithEventBroadcaster.java.
