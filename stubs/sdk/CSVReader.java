// Stands in for the FIT SDK file CSVReader.java.
