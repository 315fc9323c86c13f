// Stands in for the FIT SDK file Factory.java.
