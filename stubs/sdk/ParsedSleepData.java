// Stands in for the FIT SDK file ParsedSleepData.java.
