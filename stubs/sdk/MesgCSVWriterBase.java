// Stands in for the FIT SDK file MesgCSVWriterBase.java.
