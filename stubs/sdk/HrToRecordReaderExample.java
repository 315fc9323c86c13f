// Stands in for the FIT SDK file HrToRecordReaderExample.java.
