// Stands in for the FIT SDK file MesgBroadcastPlugin.java.
