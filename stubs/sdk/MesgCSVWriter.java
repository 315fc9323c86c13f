// Stands in for the FIT SDK file MesgCSVWriter.java.
