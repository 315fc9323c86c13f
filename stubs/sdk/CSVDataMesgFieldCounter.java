// Stands in for the FIT SDK file CSVDataMesgFieldCounter.java.
