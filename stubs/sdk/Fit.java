// Stands in for the FIT SDK file Fit.java.
