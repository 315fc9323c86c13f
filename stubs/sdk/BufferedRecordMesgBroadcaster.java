// Stands in for the FIT SDK file BufferedRecordMesgBroadcaster.java.
