// Stands in for the FIT SDK file Computer.java.
