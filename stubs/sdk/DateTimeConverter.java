// Stands in for the FIT SDK file DateTimeConverter.java.
