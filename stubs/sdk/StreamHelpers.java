// Stands in for the FIT SDK file StreamHelpers.java.
