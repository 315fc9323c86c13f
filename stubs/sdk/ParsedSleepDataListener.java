// Stands in for the FIT SDK file ParsedSleepDataListener.java.
