// Stands in for the FIT SDK file FloatingPointConverter.java.
