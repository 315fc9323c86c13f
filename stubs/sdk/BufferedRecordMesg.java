// Stands in for the FIT SDK file BufferedRecordMesg.java.
