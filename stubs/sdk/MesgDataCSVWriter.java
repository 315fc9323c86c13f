// Stands in for the FIT SDK file MesgDataCSVWriter.java.
