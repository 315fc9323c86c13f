// Stands in for the FIT SDK file FitRuntimeException.java.
