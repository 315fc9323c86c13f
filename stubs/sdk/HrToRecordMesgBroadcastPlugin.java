// Stands in for the FIT SDK file HrToRecordMesgBroadcastPlugin.java.
