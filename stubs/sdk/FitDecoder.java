// Stands in for the FIT SDK file FitDecoder.java.
