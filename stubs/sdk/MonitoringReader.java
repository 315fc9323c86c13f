// Stands in for the FIT SDK file MonitoringReader.java.
