// Stands in for the FIT SDK file IMesgBroadcastPlugin.cs.
