// Stands in for the FIT SDK file CSVWriter.java.
