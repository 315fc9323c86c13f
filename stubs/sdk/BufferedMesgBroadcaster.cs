// Stands in for the FIT SDK file BufferedMesgBroadcaster.cs.
