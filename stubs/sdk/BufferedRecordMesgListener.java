// Stands in for the FIT SDK file BufferedRecordMesgListener.java.
