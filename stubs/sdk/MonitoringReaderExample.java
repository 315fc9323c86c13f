// Stands in for the FIT SDK file MonitoringReaderExample.java.
