// Stands in for the FIT SDK file SleepDataParserExample.java.
