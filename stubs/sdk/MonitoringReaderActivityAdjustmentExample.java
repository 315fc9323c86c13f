// Stands in for the FIT SDK file MonitoringReaderActivityAdjustmentExample.java.
