// Stands in for the FIT SDK file SleepDataParser.java.
