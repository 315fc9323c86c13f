// Stands in for the FIT SDK file Extractor.java.
