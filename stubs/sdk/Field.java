// Stands in for the FIT SDK file Field.java.
