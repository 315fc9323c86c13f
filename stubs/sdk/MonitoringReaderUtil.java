// Stands in for the FIT SDK file MonitoringReaderUtil.java.
