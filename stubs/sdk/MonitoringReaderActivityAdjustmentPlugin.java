// Stands in for the FIT SDK file MonitoringReaderActivityAdjustmentPlugin.java.
